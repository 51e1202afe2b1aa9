-- Catalog evrinor: reading, videos, soft skills, verticals, sectors and jobs.
CREATE TABLE GenricInfo (SpeciCode INT, companyname NVARCHAR(200), remark NVARCHAR(400), Link NVARCHAR(400));
CREATE TABLE SectorVideo (code INT, SpeciCode INT, IsDomain INT, videotitle NVARCHAR(200), VideoLink NVARCHAR(400),
    thambnillimg NVARCHAR(400), sourceurl NVARCHAR(400));
CREATE TABLE JobPrecept (IsVideo INT, companyname NVARCHAR(200), link NVARCHAR(400), remark NVARCHAR(400),
    SpeciName NVARCHAR(200), thambnillimg NVARCHAR(400));
CREATE TABLE SoftSkillCategory (Code INT, Name NVARCHAR(200));
CREATE TABLE SoftSkillVideo (Code INT, categoryID INT, VideoLink NVARCHAR(400), videotitle NVARCHAR(200), thambnillimg NVARCHAR(400));
CREATE TABLE CompanyVideo (CompanyID INT, CompanyName NVARCHAR(200), VideoLink NVARCHAR(400), videotitle NVARCHAR(200),
    thambnillimg NVARCHAR(400));
CREATE TABLE Verticle (code INT, name NVARCHAR(200));
CREATE TABLE Sector (SectorCode INT, VerticalCode INT, Name NVARCHAR(200));
CREATE TABLE JobDetails (Code INT, SectorCode INT, VerticalCode INT, Name NVARCHAR(200), CompanyName NVARCHAR(200),
    Designation NVARCHAR(200), LastModeDate NVARCHAR(50), PostedDate NVARCHAR(50), FilePath NVARCHAR(400), WebAddress NVARCHAR(400));
GO
CREATE PROCEDURE usp_selectgenricinfoft @SpeciCode INT
AS
SELECT companyname, remark, Link FROM GenricInfo WHERE SpeciCode = @SpeciCode
GO
CREATE PROCEDURE Usp_selectSectorwisevideo @SpeciCode INT
AS
SELECT code, videotitle, VideoLink, thambnillimg, sourceurl FROM SectorVideo WHERE SpeciCode = @SpeciCode AND IsDomain = 0
GO
CREATE PROCEDURE Usp_selectSectorwisevideoDomain @SpeciCode INT
AS
SELECT code, videotitle, VideoLink, thambnillimg, sourceurl FROM SectorVideo WHERE SpeciCode = @SpeciCode AND IsDomain = 1
GO
CREATE PROCEDURE Usp_SelectJob_Precept
AS
SELECT companyname, link, remark, SpeciName FROM JobPrecept WHERE IsVideo = 0
GO
CREATE PROCEDURE Usp_SelectJob_Precept_Video
AS
SELECT companyname, link, remark, SpeciName, thambnillimg FROM JobPrecept WHERE IsVideo = 1
GO
CREATE PROCEDURE Usp_youtubesoftskillvideo @categoryID INT
AS
SELECT Code, VideoLink, videotitle, thambnillimg FROM SoftSkillVideo WHERE categoryID = @categoryID
GO
CREATE PROCEDURE usp_selectsoftskillVideocategory
AS
SELECT Code, Name FROM SoftSkillCategory
GO
CREATE PROCEDURE Usp_selectCompanywisevideonew @CompanyID INT
AS
SELECT VideoLink, videotitle, thambnillimg, CompanyName FROM CompanyVideo WHERE CompanyID = @CompanyID
GO
CREATE PROCEDURE bindverticle
AS
SELECT code, name FROM Verticle
GO
CREATE PROCEDURE usp_selectJobdetails @SectorCode INT, @VerticalCode INT
AS
SELECT Code, SectorCode, Name, CompanyName, Designation, LastModeDate, PostedDate, FilePath, WebAddress FROM JobDetails
WHERE SectorCode = @SectorCode AND VerticalCode = @VerticalCode
GO
CREATE PROCEDURE sector_list @SectorCode INT, @VerticalCode INT
AS
SELECT SectorCode, Name FROM Sector WHERE SectorCode = @SectorCode AND VerticalCode = @VerticalCode
GO
