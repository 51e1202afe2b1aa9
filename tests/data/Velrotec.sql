INSERT INTO Company (Code, Name) VALUES (7, 'Otis'), (8, 'Kone');
INSERT INTO Chapter (Code, ChapterName, SubjectCode, companyid) VALUES
    (1, 'Hoists', 3, 7), (2, 'Doors', 3, 7), (3, 'Cables', 4, 7), (4, 'Motors', 3, 8);
