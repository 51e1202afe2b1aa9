-- Catalog newswire: sectors and their news.
CREATE TABLE CodeMaster (code INT, name NVARCHAR(200), imagepath NVARCHAR(400));
CREATE TABLE NewsWire (codeid INT, speci INT, msghead NVARCHAR(400), dateofref NVARCHAR(50), dof NVARCHAR(50),
    lastmoddate NVARCHAR(50), ldate NVARCHAR(50), sourceref NVARCHAR(400), URL NVARCHAR(400));
GO
CREATE PROCEDURE Pr_CodeMaster_SelectforSearch_full_time
AS
SELECT code, name, imagepath FROM CodeMaster
GO
CREATE PROCEDURE Pr_CodeMaster_SelectforSearch_full_time_withCode @SCode INT
AS
SELECT code, name, imagepath FROM CodeMaster WHERE code = @SCode
GO
CREATE PROCEDURE PR_SEARCH_STUDENT_FULLTIME @speci INT
AS
SELECT codeid, msghead, dateofref, dof, lastmoddate, ldate, sourceref, URL FROM NewsWire WHERE speci = @speci
GO
