INSERT INTO CodeMaster (code, name, imagepath) VALUES (1, 'Lifts', 'lifts.png'), (2, 'Escalators', 'escalators.png');
INSERT INTO NewsWire (codeid, speci, msghead, dateofref, dof, lastmoddate, ldate, sourceref, URL) VALUES
    (10, 1, 'Lift code revised', '2026-01-02', '2026-01-01', '2026-01-03', '2026-01-04', 'Gazette', 'http://news.test/10'),
    (11, 1, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (12, 2, 'Escalator recall', '2026-02-02', '2026-02-01', '2026-02-03', '2026-02-04', 'Daily', 'http://news.test/12');
