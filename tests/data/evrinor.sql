INSERT INTO GenricInfo (SpeciCode, companyname, remark, Link) VALUES
    (1, 'Otis', 'Safety handbook', 'http://read.test/1'), (1, 'Kone', 'Design guide', 'http://read.test/2'),
    (2, 'Schindler', 'Escalator notes', 'http://read.test/3');
INSERT INTO SectorVideo (code, SpeciCode, IsDomain, videotitle, VideoLink, thambnillimg, sourceurl) VALUES
    (21, 1, 0, 'Lift basics', 'http://video.test/21', '21.jpg', 'http://src.test/21'),
    (22, 1, 1, 'Lift domain', 'http://video.test/22', '22.jpg', 'http://src.test/22'),
    (23, 2, 0, 'Escalator basics', 'http://video.test/23', '23.jpg', 'http://src.test/23');
INSERT INTO JobPrecept (IsVideo, companyname, link, remark, SpeciName, thambnillimg) VALUES
    (0, 'Otis', 'http://article.test/1', 'Interview tips', 'Lifts', NULL),
    (1, 'Kone', 'http://video.test/31', 'Mock interview', 'Lifts', '31.jpg');
INSERT INTO SoftSkillCategory (Code, Name) VALUES (1, 'Speaking'), (2, 'Writing');
INSERT INTO SoftSkillVideo (Code, categoryID, VideoLink, videotitle, thambnillimg) VALUES
    (41, 1, 'http://video.test/41', 'Speak up', '41.jpg'), (42, 2, 'http://video.test/42', 'Write well', '42.jpg');
INSERT INTO CompanyVideo (CompanyID, CompanyName, VideoLink, videotitle, thambnillimg) VALUES
    (7, 'Otis', 'http://video.test/51', 'Otis plant', '51.jpg'), (8, 'Kone', 'http://video.test/52', 'Kone plant', '52.jpg');
INSERT INTO Verticle (code, name) VALUES (1, 'Installation'), (2, 'Maintenance');
INSERT INTO Sector (SectorCode, VerticalCode, Name) VALUES (1, 1, 'Lift installation'), (1, 2, 'Lift maintenance');
INSERT INTO JobDetails (Code, SectorCode, VerticalCode, Name, CompanyName, Designation, LastModeDate, PostedDate, FilePath, WebAddress) VALUES
    (61, 1, 1, 'Installer', 'Otis', 'Technician', '2026-03-02', '2026-03-01', 'jd61.pdf', 'http://jobs.test/61'),
    (62, 1, 2, 'Service engineer', 'Kone', 'Engineer', '2026-03-04', '2026-03-03', 'jd62.pdf', 'http://jobs.test/62');
