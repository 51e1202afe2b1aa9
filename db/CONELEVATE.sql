-- Catalog CONELEVATE: students, domain dose, wekey, job profiles and help desk.
CREATE TABLE Student (Code INT, Name NVARCHAR(200), Email NVARCHAR(200), Password NVARCHAR(200), MobileNo NVARCHAR(50),
    IntrestedArea NVARCHAR(50), Token NVARCHAR(200), PaidStatus NVARCHAR(50), Programname NVARCHAR(200), Institutename NVARCHAR(200));
CREATE TABLE DomainDose (code INT, speci INT, description NVARCHAR(2000), url NVARCHAR(400), searchkeyword NVARCHAR(400),
    ImageFile NVARCHAR(400), searchtitle NVARCHAR(400), uploadate NVARCHAR(50));
CREATE TABLE WeKey (code INT, speci INT, title NVARCHAR(400), pdfurl NVARCHAR(400), searchkeyword NVARCHAR(400),
    imagefile NVARCHAR(400), uploadate NVARCHAR(50));
CREATE TABLE JobProfile (code INT, institutename NVARCHAR(200));
CREATE TABLE HelpDesk (code INT, NAME NVARCHAR(200), MOBILENO NVARCHAR(50), EMAIL NVARCHAR(200), INSTITUTENAME NVARCHAR(200),
    PROGRAMNAME NVARCHAR(200));
GO
CREATE PROCEDURE usp_elevatedomaindose @speci INT
AS
SELECT code, description, url, searchkeyword, ImageFile, searchtitle, uploadate FROM DomainDose WHERE speci = @speci
GO
CREATE PROCEDURE usp_select_studentdetailselevator @UserID NVARCHAR(200), @Password NVARCHAR(200)
AS
SELECT 'Login successful' AS msg, Name, IntrestedArea, Code, Token, PaidStatus FROM Student
WHERE Email = @UserID AND Password = @Password
GO
CREATE PROCEDURE usp_jobprofilecheck @code INT
AS
SELECT institutename FROM JobProfile WHERE code = @code
GO
CREATE PROCEDURE usp_wekey_select @speci INT
AS
SELECT code, title, pdfurl, searchkeyword, imagefile, uploadate FROM WeKey WHERE speci = @speci
GO
CREATE PROCEDURE sp_SelectStudent @Email NVARCHAR(200)
AS
SELECT Name, Email, MobileNo, Programname, Institutename FROM Student WHERE Email = @Email
GO
CREATE PROCEDURE usp_helpdeskdata @code INT
AS
SELECT NAME, MOBILENO, EMAIL, INSTITUTENAME, PROGRAMNAME FROM HelpDesk WHERE code = @code
GO
