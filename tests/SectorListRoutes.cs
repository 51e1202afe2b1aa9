using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace webapiforelevator.Tests
{
    // The routes as Global.asax joins them, in memory, over the SQL Server stand-in loaded with db/ and tests/data/
    // on the port that App.config names.
    public sealed class Service : IDisposable
    {
        readonly Process standIn;
        public readonly HttpClient Client;

        public Service()
        {
            var tests = Path.GetDirectoryName(SourceFile());
            var root = Path.GetDirectoryName(tests);
            // The data source is expected in the form "host,port", and the part after the comma is
            // passed as the port. A data source without a comma makes index [1] throw, so the
            // fixture fails before any test runs.
            var port = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["newswire"].ConnectionString).DataSource.Split(',')[1];
            var arguments = $"\"{Path.Combine(root, "stubs", "SqlServer", "bin", "SqlServer.dll")}\" {port} \"{Path.Combine(root, "db")}\" \"{Path.Combine(tests, "data")}\"";
            standIn = Process.Start(new ProcessStartInfo("dotnet", arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            standIn.StandardOutput.ReadLine();  // the line it prints once it listens

            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            // HttpServer serves as the client's handler, so requests go straight into the Web API
            // pipeline. The host in each request URL is therefore never looked up.
            Client = new HttpClient(new HttpServer(config));
        }

        static string SourceFile([CallerFilePath] string path = "") => path;

        public void Dispose()
        {
            Client.Dispose();
            // Killing the process frees the port for the next fixture; it keeps only in-memory
            // databases, so nothing is left on disk.
            standIn.Kill();
        }
    }

    public class SectorListRoutes : IClassFixture<Service>
    {
        readonly Service service;

        public SectorListRoutes(Service service)
        {
            this.service = service;
        }

        /// <summary>
        /// The route is appended to the base URL as it is given, so a trailing slash such as the
        /// one in "SectorListreturen/" reaches the router unchanged.
        /// </summary>
        Task<HttpResponseMessage> Get(string route) => service.Client.GetAsync("http://localhost/api/SectorList/" + route);

        // Each row's non-null fields joined by '|', the rows by ';'.
        async Task<string> Rows(string route)
        {
            var response = await Get(route);
            response.EnsureSuccessStatusCode();
            var rows = JArray.Parse(await response.Content.ReadAsStringAsync()).Cast<JObject>();
            // Null fields are dropped before joining, and the remaining fields keep the order of
            // the JSON properties. For example, the row {a:1, b:null, c:"x"} gives "1|x". An empty
            // array gives "", which is what the wrong-password test expects.
            return string.Join(";", rows.Select(row => string.Join("|", row.Values().Where(field => field.Type != JTokenType.Null))));
        }

        [Theory]
        [InlineData("SectorListreturen/", "1|Lifts|lifts.png;2|Escalators|escalators.png")]
        [InlineData("SectorListreturenwithID/2", "2|Escalators|escalators.png")]
        [InlineData("ReferenceLiterature/1", "Otis|http://read.test/1|Safety handbook;Kone|http://read.test/2|Design guide")]
        [InlineData("VideoReference/1", "21|Lift basics|http://video.test/21|21.jpg|http://src.test/21")]
        [InlineData("VideoReferenceDomain/1", "22|Lift domain|http://video.test/22|22.jpg|http://src.test/22")]
        [InlineData("InterviewSkillsArticles/0", "Otis|http://article.test/1|Interview tips|Lifts")]
        [InlineData("InterviewSkillsVideos/0", "Kone|http://video.test/31|Mock interview|Lifts|31.jpg")]
        [InlineData("SoftSkillsYoutube/1", "41|Speak up|http://video.test/41|41.jpg|0")]
        [InlineData("SoftSkillsCategoryCode/0", "1|Speaking|0;2|Writing|0")]
        [InlineData("newswire/2", "12|Escalator recall|2026-02-02|2026-02-01|2026-02-03|2026-02-04|Daily|http://news.test/12")]
        [InlineData("domaindose/2", "73|rail|Handrails|2026-04-03|73.png|Rails|http://dose.test/73")]
        [InlineData("CompanyWiseVideo/7", "0|Otis plant|http://video.test/51|51.jpg|Otis|0")]
        [InlineData("selectCompanyList/0", "7|Otis;8|Kone")]
        [InlineData("GetChaptersListWithUploadIC/7/3", "1|Hoists|3|7;2|Doors|3|7")]
        [InlineData("selectverticlelist/0", "1|Installation;2|Maintenance")]
        [InlineData("selectJobdetails/1/2", "62|Service engineer|Kone|Engineer|2026-03-04|2026-03-03|http://jobs.test/62|jd62.pdf|1")]
        [InlineData("verticleList/1/1", "0|Lift installation|1")]
        [InlineData("LoginSignup/asha@school.test/secret", "101|Asha|token-a|1|Login successful|Paid")]
        [InlineData("validjobdes/91", "0|City Institute")]
        [InlineData("wekey/2", "83|step|Steps|2026-05-03|83.png|http://wekey.test/83.pdf")]
        [InlineData("StudentLogin/ravi@school.test", "Ravi|ravi@school.test|5550102|Degree|State College")]
        [InlineData("helpdesk/6", "0|Mira|5550103|mira@school.test|State College|Degree")]
        public async Task Each_route_returns_the_rows_that_match_its_parameters(string route, string rows)
        {
            // Each expected string is written in Rows' format, with fields separated by '|' and
            // rows by ';'.
            Assert.Equal(rows, await Rows(route));
        }

        // The last row these select is NULL in every column the route reads but the one shown.
        [Theory]
        [InlineData("newswire/1", "10|Lift code revised|2026-01-02|2026-01-01|2026-01-03|2026-01-04|Gazette|http://news.test/10;11")]
        [InlineData("domaindose/1", "71|sensor|Door sensors|2026-04-01|71.png|Sensors|http://dose.test/71;72")]
        [InlineData("wekey/1", "81|brake|Brakes|2026-05-01|81.png|http://wekey.test/81.pdf;82")]
        [InlineData("validjobdes/92", "0")]
        [InlineData("helpdesk/5", "0|Asha|5550101|asha@school.test|City Institute|Diploma;0|Ravi")]
        public async Task A_null_column_leaves_its_field_null(string route, string rows)
        {
            // Because Rows drops null fields, a row whose only non-null field is an id shows as
            // just that field. For example, the last row of newswire/1 appears as ";11".
            Assert.Equal(rows, await Rows(route));
        }

        [Fact]
        public async Task A_wrong_password_gives_no_rows()
        {
            Assert.Equal("", await Rows("LoginSignup/asha@school.test/wrong"));
        }

        [Fact]
        public async Task A_non_numeric_code_gives_an_error_status()
        {
            // Only the status code is checked, so this test passes whatever error body comes back,
            // as long as a non-numeric code yields status 500.
            Assert.Equal(HttpStatusCode.InternalServerError, (await Get("newswire/abc")).StatusCode);
        }
    }
}
