#!/usr/bin/env bash
# Starts the service on http://127.0.0.1:8080/ and stops all it started when stopped (Ctrl-C):
# the SQL Server stand-in (stubs/SqlServer) with db/ and the data folders given, fastcgi-mono-server4 serving src/, and nginx.
# Usage: ./start.sh [DATA_FOLDER...]   each folder holding <catalog>.sql files of INSERTs
set -eu
data=()
for folder in "$@"; do data+=("$(cd "$folder" && pwd)"); done
cd "$(dirname "$0")"
[ -d src/bin ] && [ -f stubs/SqlServer/bin/SqlServer.dll ] || dotnet build
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
port=$(grep -o '127\.0\.0\.1,[0-9]*' src/Web.config | head -n 1 | cut -d, -f2)
dotnet stubs/SqlServer/bin/SqlServer.dll "$port" db "${data[@]}" &
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$run" -c "$PWD/nginx.conf" &
wait -n
