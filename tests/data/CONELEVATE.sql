INSERT INTO Student (Code, Name, Email, Password, MobileNo, IntrestedArea, Token, PaidStatus, Programname, Institutename) VALUES
    (101, 'Asha', 'asha@school.test', 'secret', '5550101', '1', 'token-a', 'Paid', 'Diploma', 'City Institute'),
    (102, 'Ravi', 'ravi@school.test', 'other', '5550102', '2', 'token-r', 'Unpaid', 'Degree', 'State College');
INSERT INTO DomainDose (code, speci, description, url, searchkeyword, ImageFile, searchtitle, uploadate) VALUES
    (71, 1, 'Door sensors', 'http://dose.test/71', 'sensor', '71.png', 'Sensors', '2026-04-01'),
    (72, 1, NULL, NULL, NULL, NULL, NULL, NULL), (73, 2, 'Handrails', 'http://dose.test/73', 'rail', '73.png', 'Rails', '2026-04-03');
INSERT INTO WeKey (code, speci, title, pdfurl, searchkeyword, imagefile, uploadate) VALUES
    (81, 1, 'Brakes', 'http://wekey.test/81.pdf', 'brake', '81.png', '2026-05-01'),
    (82, 1, NULL, NULL, NULL, NULL, NULL), (83, 2, 'Steps', 'http://wekey.test/83.pdf', 'step', '83.png', '2026-05-03');
INSERT INTO JobProfile (code, institutename) VALUES (91, 'City Institute'), (92, NULL);
INSERT INTO HelpDesk (code, NAME, MOBILENO, EMAIL, INSTITUTENAME, PROGRAMNAME) VALUES
    (5, 'Asha', '5550101', 'asha@school.test', 'City Institute', 'Diploma'), (5, 'Ravi', NULL, NULL, NULL, NULL),
    (6, 'Mira', '5550103', 'mira@school.test', 'State College', 'Degree');
