-- Example event for stubs/interface.sql: two pairs sections with two winners, Mitchell.
-- Section 1 (A): 3 tables, 3 rounds of 2 boards. Section 2 (B): 2 tables, 2 rounds of 2 boards,
-- EW pair 2 sits out. Names are held as the interface holds them, cut to 18 characters.
INSERT INTO Section VALUES (1, 'A', 3, 0, 0, 1, 1, 2), (2, 'B', 2, 0, 0, 1, 1, 2);
INSERT INTO Tables (Section, [Table]) VALUES (1, 1), (1, 2), (1, 3), (2, 1), (2, 2);
INSERT INTO RoundData VALUES
    (1, 1, 1, 1, 1, 1, 2, ''), (1, 2, 1, 2, 2, 3, 4, ''), (1, 3, 1, 3, 3, 5, 6, ''),
    (1, 1, 2, 1, 3, 3, 4, ''), (1, 2, 2, 2, 1, 5, 6, ''), (1, 3, 2, 3, 2, 1, 2, ''),
    (1, 1, 3, 1, 2, 5, 6, ''), (1, 2, 3, 2, 3, 1, 2, ''), (1, 3, 3, 3, 1, 3, 4, ''),
    (2, 1, 1, 1, 1, 1, 2, ''), (2, 2, 1, 2, 0, 3, 4, ''),
    (2, 1, 2, 1, 0, 3, 4, ''), (2, 2, 2, 2, 1, 1, 2, '');
INSERT INTO PlayerNames VALUES
    (101, 'Ann Smith'), (102, 'Bob Jones'), (103, 'Carol White'), (104, 'David Brown'),
    (105, 'Emma Green'), (106, 'Frank Black'), (107, 'Grace Hall'), (108, 'Henry King'),
    (109, 'Alexandra Whitwort'), (110, 'Jack Lee'), (111, 'Kate Moore'), (112, 'Liam Scott'),
    (201, 'Mary Ann Taylor'), (202, 'Nick Ward'), (203, 'Olive Price'), (204, 'Paul Reed'),
    (205, 'Rose Bell'), (206, 'Sam Cook');
INSERT INTO PlayerNumbers (Section, [Table], Direction, Round, Processed)
    SELECT Section, [Table], d.Direction, 0, 0 FROM Tables,
    (SELECT 'N' AS Direction UNION ALL SELECT 'S' UNION ALL SELECT 'E' UNION ALL SELECT 'W') d;
