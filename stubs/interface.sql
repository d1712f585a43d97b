-- STAND-IN for the scoring program's part: it creates a Quavovio interface file (.bws) with the
-- tables that the simulator reads and writes, as a SQLite database that stubs/OleDb.cs opens.
-- Columns that the program reads by position keep their place.
CREATE TABLE Section (ID INTEGER, Letter TEXT, Tables INTEGER, MissingPair INTEGER,
    EWMoveBeforePlay INTEGER, Session INTEGER, ScoringType INTEGER, Winners INTEGER);
CREATE TABLE Tables (Section INTEGER, [Table] INTEGER, Status INTEGER DEFAULT 0, LogOnOff INTEGER DEFAULT 0);
CREATE TABLE RoundData (Section INTEGER, [Table] INTEGER, Round INTEGER, NSPair INTEGER, EWPair INTEGER,
    LowBoard INTEGER, HighBoard INTEGER, CustomBoards TEXT);
CREATE TABLE PlayerNames (ID INTEGER, Name TEXT);
CREATE TABLE PlayerNumbers (Section INTEGER, [Table] INTEGER, Direction TEXT, Number TEXT, Name TEXT,
    Round INTEGER, Processed INTEGER, TimeLog TEXT);
CREATE TABLE IntermediateData (ID INTEGER PRIMARY KEY, Section INTEGER, [Table] INTEGER, Round INTEGER,
    Board INTEGER, PairNS INTEGER, PairEW INTEGER, South INTEGER, West INTEGER, Declarer INTEGER,
    [NS/EW] TEXT, Contract TEXT, LeadCard TEXT, Remarks TEXT, DateLog TEXT, TimeLog TEXT);
CREATE TABLE ReceivedData (ID INTEGER PRIMARY KEY, Section INTEGER, [Table] INTEGER, Round INTEGER,
    Board INTEGER, PairNS INTEGER, PairEW INTEGER, South INTEGER, West INTEGER, Declarer INTEGER,
    [NS/EW] TEXT, Contract TEXT, Result TEXT, LeadCard TEXT, Remarks TEXT, DateLog TEXT, TimeLog TEXT);
