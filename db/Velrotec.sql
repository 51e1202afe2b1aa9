-- Catalog Velrotec: companies and their e-learning chapters.
CREATE TABLE Company (Code INT, Name NVARCHAR(200));
CREATE TABLE Chapter (Code INT, ChapterName NVARCHAR(200), SubjectCode INT, companyid INT);
GO
CREATE PROCEDURE usp_companylist
AS
SELECT Code, Name FROM Company
GO
CREATE PROCEDURE PR_ELearningMCQs_GetChaptersListWithUploadIC @SubjectCode INT, @CompanyID INT
AS
SELECT Code, ChapterName, SubjectCode, companyid FROM Chapter WHERE SubjectCode = @SubjectCode AND companyid = @CompanyID
GO
