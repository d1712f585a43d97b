/*
 * Reads results files into sections through the Read button and checks what each section then
 * holds. Both .scrp and .dat files are read. A file naming another section fills that section.
 * Wrong file types, cancels, malformed files and files that disagree with the interface file are
 * refused with a message or an aborting log line. Some tests go on to report rounds, to show that
 * the data read reaches the database.
 */
using BrinoVex;
using static Harness;

public class ReadTests
{
    /// <summary>
    /// The round-1 seat as direction plus table, for example N1 for North at table 1; Single throws
    /// if the name is absent or repeated.
    /// </summary>
    static string Seat(Uc_Section uc, string name) =>
        uc.Players.Where(p => p.Name == name).Select(p => $"{p.Rnd1Position}{p.Rnd1TableNbr}").Single();

    /// <summary>
    /// Writes an edited copy into a fresh folder; the extension is a separate argument because the
    /// program chooses the reader by extension.
    /// </summary>
    static string Copy(string source, string from, string to, string extension = ".scrp")
    {
        string file = Path.Combine(TempDir(), "results" + extension);
        File.WriteAllText(file, File.ReadAllText(source).Replace(from, to));
        return file;
    }

    [Fact]
    public void ReadBridgewebsFile_FillsTheSelectedSection() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Section(0);

        // Open is the file dialog's title; a good read shows no message box after it.
        Assert.Equal(new[] { "Open" }, run.Read(Stub("example.scrp")));

        Assert.Equal(new[] { "Mitchell", "3" }, new[] { a.Tb_Movement.Text, a.Tb_RoundsPlayed.Text });
        Assert.Equal(12, a.Players.Count);
        Assert.Equal(new[] { "N1", "S1", "E1", "W1", "E3" }, new[] { "Ann Smith", "Bob Jones", "Grace Hall", "Henry King", "Kate Moore" }.Select(n => Seat(a, n)));
        Assert.Equal("101", a.Players[0].Id);
        // Three rounds of six results each, as three tables each play two boards a round.
        Assert.Equal(new[] { 6, 6, 6 }, a.Rounds.Select(r => r.Results.Count));
        Assert.True(a.B_LogonTables.Enabled);
        // Once the section is filled, Read is disabled and Log On becomes the next step.
        Assert.False(a.B_ReadFile.Enabled);
    });

    [Fact]
    public void FileNamingAnotherSection_IsReadIntoThatSection() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Section(0), b = run.Section(1);

        // Section A's tab is selected, yet the file names section 2, so only section B fills.
        run.Read(Data("section2.scrp"));

        // The missing pair is EW pair 2 at table 2, and the arrow switch box shows 2.
        Assert.Equal(new[] { "Mitchell", "2", "2", "EW", "2" }, new[] { b.Tb_Movement, b.Tb_ArrowSwitch, b.Tb_MissingPairTable, b.Tb_MissingPairDiretion, b.Tb_MissingPair }.Select(t => t.Text));
        Assert.Equal(6, b.Players.Count);
        Assert.True(b.B_LogonTables.Enabled);
        Assert.Equal("", a.Tb_Movement.Text);
        Assert.Empty(a.Players);
        Assert.False(a.B_LogonTables.Enabled);
        Assert.True(a.B_ReadFile.Enabled);

        run.Select(1);
        b.B_LogonTables.PerformClick();
        b.B_RegisterPlayers.PerformClick();
        b.B_NextRound.PerformClick();
        Pump(() => b.B_NextRound.Text == "Round 2" && b.B_NextRound.Enabled);
        // Round 1 writes only table 1's two boards: board 1 with its result, and board 2 with an
        // empty result and the remark Not played.
        Assert.Equal(new[] { "2|1|1|1|=|", "2|1|2|1||Not played" }, Rows(run.File, "SELECT Section, [Table], Board, Round, Result, Remarks FROM ReceivedData ORDER BY ID"));
        Assert.Equal(new[] { "1|1", "1|1" }, Rows(run.File, "SELECT LogOnOff, Status FROM Tables WHERE Section = 2"));
    });

    [Fact]
    public void IndividualEvent_SeatsPlayersAndReportsAllFourSeats() => OnUi(() =>
    {
        // Replaces RoundData with a table that also seats South and West, then builds a one-table
        // section with five players; player 5 has no seat in round 1.
        string file = NewInterfaceFile(@"DROP TABLE RoundData;
            CREATE TABLE RoundData (Section INTEGER, [Table] INTEGER, Round INTEGER, NSPair INTEGER, EWPair INTEGER,
                South INTEGER, West INTEGER, LowBoard INTEGER, HighBoard INTEGER, CustomBoards TEXT);
            INSERT INTO Section VALUES (1, 'A', 1, 0, 0, 1, 1, 1);
            INSERT INTO Tables (Section, [Table]) VALUES (1, 1);
            INSERT INTO RoundData VALUES (1, 1, 1, 1, 2, 3, 4, 1, 2, ''), (1, 1, 2, 5, 1, 2, 3, 3, 4, '');
            INSERT INTO PlayerNames VALUES (1, 'Ann Smith'), (2, 'Bob Jones'), (3, 'Carol White'), (4, 'David Brown'), (5, 'Emma Green');
            INSERT INTO PlayerNumbers (Section, [Table], Direction) VALUES (1, 1, 'N'), (1, 1, 'S'), (1, 1, 'E'), (1, 1, 'W');", example: false);
        using var run = new Run(file);
        Assert.Equal("Individual", run.Section(0).Tb_MvmtType.Text);

        Uc_Section a = run.Ready(0, Data("individual.scrp"));
        // Seats follow RoundData's columns, so player 2 (EWPair) is E1 and player 3 (South) is S1;
        // player 5, unseated in round 1, shows Undefined0.
        Assert.Equal(new[] { "N1", "E1", "S1", "W1", "Undefined0" }, a.Players.Select(p => $"{p.Rnd1Position}{p.Rnd1TableNbr}"));
        a.B_AllRounds.PerformClick();
        Pump(() => run.Log(0).Contains("all Results for all Rounds reported"));

        // In these rows PairNS and PairEW hold the North and East players and Declarer holds a
        // player number; round 2 seats players 5, 1, 2 and 3.
        Assert.Equal(new[] { "1|1|1|2|3|4|1|N|4S", "1|2|1|2|3|4|2|E|3NT", "2|3|5|1|2|3|5|S|2H", "2|4|5|1|2|3|1|W|1NT" },
            Rows(file, "SELECT Round, Board, PairNS, PairEW, South, West, Declarer, [NS/EW], Contract FROM IntermediateData ORDER BY ID"));
        Assert.Equal(4, Rows(file, "SELECT * FROM ReceivedData").Count);
        // Player 5 sits out round 1 and is registered when round 2 starts.
        Assert.Equal(new[] { "1|N|Emma Green|5" }, Rows(file, "SELECT [Table], Direction, Name, Number FROM PlayerNumbers WHERE Round = 2"));
    });

    [Fact]
    public void InvalidFile_IsRefusedWithAMessage() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());

        // Renaming the Event Club attribute is enough for the file to be refused.
        Assert.Equal(new[] { "Open", "Invalid Bridgewebs Scraper File" }, run.Read(Copy(Stub("example.scrp"), "<Event Club=", "<Event Name=")));
        Assert.True(run.Section(0).B_ReadFile.Enabled);
        Assert.False(run.Section(0).B_LogonTables.Enabled);
    });

    /// <summary>
    /// Each case changes one value in the example file, so that it disagrees with the interface
    /// file or names a table or round the interface file lacks; the read logs why and aborts.
    /// </summary>
    [Theory]
    [InlineData("Type=\"Pairs\"", "Type=\"Individual\"", "Conflicting 'Event Type'")]
    [InlineData("SectionId=\"1\"", "SectionId=\"7\"", "Section 7, Invalid Section")]
    [InlineData("<Tables Nbr=\"3\">", "<Tables Nbr=\"4\">", "Conflicting 'Number of Tables'")]
    [InlineData("<Rounds>3<", "<Rounds>4<", "Conflicting 'Number of Rounds'")]
    [InlineData("<Winners>2<", "<Winners>1<", "Conflicting 'Number of Winners'")]
    [InlineData("<BoardsPerRound>2<", "<BoardsPerRound>3<", "Conflicting 'Number of Boards per Set'")]
    [InlineData("Round=\"3\" Table=\"3\"", "Round=\"3\" Table=\"9\"", "Result for unknown table 9")]
    [InlineData("Round=\"3\" Table=\"3\"", "Round=\"8\" Table=\"3\"", "Result for unknown round 8")]
    public void FileThatConflictsWithTheDatabase_AbortsTheRead(string from, string to, string logged) => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());

        run.Read(Copy(Stub("example.scrp"), from, to));

        Assert.Contains(logged, run.Log(0));
        // Line ends are normalised and one abort wording is mapped onto the other, so the log may
        // end with either.
        Assert.EndsWith("Aborting Reporting of Results\n", run.Log(0).Replace("\r", "").Replace("Aborting Quavovio Simulator", "Aborting Reporting of Results"));
        Assert.False(run.Section(0).B_LogonTables.Enabled);
    });

    [Fact]
    public void ReadScoreBridgeFile_FillsTheSectionOnceWithResultsPerRound() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Section(0);

        run.Read(Stub("example.dat"));

        // The missing pair and arrow switch boxes stay empty because the example file has neither.
        Assert.Equal(new[] { "3", "2", "3", "3", "2", "Mitchell", "", "" },
            new[] { a.Tb_NbrTables, a.Tb_NbrWinners, a.Tb_NbrRounds, a.Tb_RoundsPlayed, a.Tb_BoardsPerRound, a.Tb_Movement, a.Tb_MissingPair, a.Tb_ArrowSwitch }.Select(t => t.Text));
        Assert.Equal(8, run.Log(0).Split('\n').Count(l => l.Contains(" found")));
        Assert.Equal(new[] { "N1", "S1", "E1", "W1", "W3" }, new[] { "Ann Smith", "Bob Jones", "Grace Hall", "Henry King", "Liam Scott" }.Select(n => Seat(a, n)));
        Assert.Equal(new[] { 1, 2, 3 }, a.Tables.Select(t => t.TableNbr));
        Assert.Equal(new[] { 6, 6, 6 }, a.Rounds.Select(r => r.Results.Count));
        Assert.True(a.B_LogonTables.Enabled);

        a.B_LogonTables.PerformClick();
        Assert.Single(run.Log(0).Split('\n'), l => l.StartsWith("Table 1 logged on"));
        a.B_RegisterPlayers.PerformClick();
        a.B_NextRound.PerformClick();
        Pump(() => a.B_NextRound.Text == "Round 2" && a.B_NextRound.Enabled);
        // Round 1's contracts are written by board position: each table's first board (1, 3, 5),
        // then each table's second board (2, 4, 6).
        Assert.Equal(new[] { "1|1|1|1|N|4S", "2|2|3|2|S|2H", "3|3|5|3|N|5D", "1|1|2|1|E|3NT", "2|2|4|2|W|1NT", "3|3|6|3|E|3C" },
            Rows(run.File, "SELECT [Table], PairNS, Board, Declarer, [NS/EW], Contract FROM IntermediateData ORDER BY ID"));
        // The results come in the same order as the contracts above.
        Assert.Equal(new[] { "+1", "=", "-1", "-1", "=", "=" }, Rows(run.File, "SELECT Result FROM ReceivedData ORDER BY ID"));
    });

    [Fact]
    public void MissingPairAndArrowSwitchLines_AreShown() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Section(0);

        // The first copy sets an orientation of 3,-1, read as NS pair 3 missing; the second sets
        // an arrow count of 2, followed by rounds 2 and 3.
        run.Read(Copy(Copy(Stub("example.dat"), "Orientation\"\r\n0,0", "Orientation\"\r\n3,-1", ".dat"), "\"Arrow Count\",0", "\"Arrow Count\",2\r\n2\r\n3", ".dat"));

        Assert.Equal(new[] { "NS - 3", "2, 3" }, new[] { a.Tb_MissingPair.Text, a.Tb_ArrowSwitch.Text });
        Assert.Equal(new[] { 2, 3 }, a.ArrowSwitchedRounds);
        // With one pair missing, ten players remain of the usual twelve.
        Assert.Equal(10, a.Players.Count);
    });

    [Fact]
    public void FileMissingAMarker_IsReportedAndNotRead() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());

        // Deleting the Arrow Count line leaves a marker the reader needs.
        run.Read(Copy(Stub("example.dat"), "\"Arrow Count\",0", "", ".dat"));

        Assert.Contains("Missing data in  ScoreBridge Results File", run.Log(0));
        Assert.Empty(run.Section(0).Players);
        Assert.False(run.Section(0).B_LogonTables.Enabled);
        Assert.True(run.Section(0).B_ReadFile.Enabled);
    });

    [Fact]
    public void ReadButton_RefusesOtherFileTypesAndTellsOfACancel() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        string other = Path.Combine(TempDir(), "results.txt");
        File.WriteAllText(other, "");

        Assert.Equal(new[] { "Open", "\"txt\" is an unsupported type of Results file" }, run.Read(other));
        // With open false the harness cancels the file dialog; the program then shows User
        // cancelled, and the section stays empty.
        Assert.Equal(new[] { "Open", "User cancelled" }, run.Read(Stub("example.dat"), open: false));
        Assert.True(run.Section(0).B_ReadFile.Enabled);
        Assert.Empty(run.Section(0).Players);
    });
}
