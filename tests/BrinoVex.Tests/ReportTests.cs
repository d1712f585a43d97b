/*
 * Reports results that have been read, through the log-on, register, round and all-rounds buttons.
 * It checks the rows written to the Tables, PlayerNumbers, IntermediateData and ReceivedData
 * tables. It also covers a database error, two sections running at once and a stop in the middle
 * of a run.
 */
using BrinoVex;
using static Harness;

public class ReportTests
{
    [Fact]
    public void LogOnTables_MarksTheSectionsTablesLoggedOn() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Section(0);
        run.Read(Stub("example.scrp"));

        a.B_LogonTables.PerformClick();

        // Only section 1's three tables get LogOnOff and Status 1; section 2's rows keep 0.
        Assert.Equal(new[] { "1|1|1|1", "1|2|1|1", "1|3|1|1", "2|1|0|0", "2|2|0|0" }, Rows(run.File, "SELECT Section, [Table], LogOnOff, Status FROM Tables ORDER BY Section, [Table]"));
        Assert.Contains("Section A, 3 Tables Logged On", run.Log(0));
        Assert.True(a.B_RegisterPlayers.Enabled);
        Assert.False(a.B_NextRound.Enabled);
    });

    [Fact]
    public void RegisterPlayers_WritesEachSeatWithTheNameCutTo18Characters() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());

        Uc_Section a = run.Ready(0, Stub("example.scrp"));

        List<string> seats = Rows(run.File, "SELECT [Table], Direction, Number, Name, Round FROM PlayerNumbers WHERE Section = 1 ORDER BY [Table], Direction");
        Assert.Equal(12, seats.Count);
        Assert.Contains("1|N|101|Ann Smith|0", seats);
        Assert.Contains("1|W|108|Henry King|0", seats);
        // The stored name is 18 characters: Alexandra (9), a space and Whitwort (8); Round 0 marks
        // registration before the first round.
        Assert.Contains("2|E|109|Alexandra Whitwort|0", seats);
        Assert.All(Rows(run.File, "SELECT TimeLog FROM PlayerNumbers WHERE Section = 1"), t => Assert.NotEqual("", t));
        // Section 2's seats exist but stay unnamed.
        Assert.Empty(Rows(run.File, "SELECT * FROM PlayerNumbers WHERE Section = 2 AND Name IS NOT NULL"));
        Assert.Contains("Section A, 12  Players registered at start of Event", run.Log(0));
        Assert.True(a.B_AllRounds.Enabled);
    });

    [Fact]
    public void RoundButton_ReportsContractsThenResultsRoundByRound() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Ready(0, Stub("example.scrp"));

        a.B_NextRound.PerformClick();
        Pump(() => a.B_NextRound.Text == "Round 2" && a.B_NextRound.Enabled);

        // Each contract row carries the section, round, board, both pairs, declaring side and lead
        // card; in ID order come every table's first board, then every table's second board.
        Assert.Equal(new[] { "1|1|1|1|1|1|N|4S|KH", "1|2|1|3|2|2|S|2H|AC", "1|3|1|5|3|3|N|5D|QS", "1|1|1|2|1|1|E|3NT|4S", "1|2|1|4|2|2|W|1NT|7D", "1|3|1|6|3|3|E|3C|2H" },
            Rows(run.File, "SELECT Section, [Table], Round, Board, PairNS, PairEW, [NS/EW], Contract, LeadCard FROM IntermediateData ORDER BY ID"));
        Assert.Equal(new[] { "1|1|4S|+1", "2|3|2H|=", "3|5|5D|-1", "1|2|3NT|-1", "2|4|1NT|=", "3|6|3C|=" },
            Rows(run.File, "SELECT [Table], Board, Contract, Result FROM ReceivedData ORDER BY ID"));

        a.B_NextRound.PerformClick();
        Pump(() => a.B_NextRound.Text == "Round 3" && a.B_NextRound.Enabled);
        a.B_NextRound.PerformClick();
        Pump(() => run.Log(0).Contains("Section A, all Results for all Rounds reported"));
        // Three rounds of six results make 18.
        Assert.Equal(18, Rows(run.File, "SELECT * FROM ReceivedData WHERE Round = 3 OR Round = 2 OR Round = 1").Count);
        Assert.False(a.B_NextRound.Enabled || a.B_AllRounds.Enabled);
    });

    [Fact]
    public void FirstTableWithoutABoard_OtherTablesReportItOnce() => OnUi(() =>
    {
        string scrp = Path.Combine(TempDir(), "short.scrp");
        // Dropping the line for board 2 with NS pair 1 leaves table 1 without its second board in
        // round 1.
        File.WriteAllLines(scrp, File.ReadAllLines(Stub("example.scrp")).Where(l => !l.Contains("BoardNbr=\"2\" NS=\"1\"")));
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Ready(0, scrp);

        a.B_NextRound.PerformClick();
        Pump(() => a.B_NextRound.Text == "Round 2" && a.B_NextRound.Enabled);

        // Table 1 reports board 1 only, while tables 2 and 3 report both their boards, so there
        // are five rows and none repeats.
        Assert.Equal(new[] { "1|1", "2|3", "3|5", "2|4", "3|6" }, Rows(run.File, "SELECT [Table], Board FROM ReceivedData ORDER BY ID"));
    });

    [Fact]
    public void DatabaseErrorInARound_IsLoggedAndTheRoundStillEnds() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Ready(0, Stub("example.scrp"));
        // Dropping a table the round writes to makes its reporting fail partway through the round.
        Execute(run.File, "DROP TABLE IntermediateData;");

        a.B_NextRound.PerformClick();
        Pump(() => a.B_NextRound.Text == "Round 2" && a.B_NextRound.Enabled);

        // The error is logged under the failing method's name, the button still returns for round
        // 2, and the connection is released.
        Assert.Contains("C_Round Reporter.ReportResult", run.Log(0));
        Assert.Null(a.S_OleDbConnection);
    });

    [Fact]
    public void AllRoundsInTwoSections_ShareOneConnectionAndRunToTheEnd() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Ready(0, Stub("example.scrp"));
        Uc_Section b = run.Ready(1, Data("section2.scrp"));

        // Section B starts first, and its button reads Stop while it runs.
        b.B_AllRounds.PerformClick();
        Assert.Equal("Stop", b.B_AllRounds.Text);
        run.Select(0);
        a.B_AllRounds.PerformClick();
        // Section A reuses B's open connection; the user count stays at 2 until both sections
        // finish, then falls back to 0.
        Assert.Same(b.S_OleDbConnection, a.S_OleDbConnection);
        Assert.Equal(2, F_Main.NbrOleDbUsers);

        Pump(() => run.Log(0).Contains("all Results for all Rounds reported") && run.Log(1).Contains("all Results for all Rounds reported"));
        Assert.Equal(new[] { "1|18", "2|4" }, Rows(run.File, "SELECT Section, COUNT(*) FROM ReceivedData GROUP BY Section"));
        // Section 2 yields four results, two per round, and round 2's are boards 1 and 2.
        Assert.Equal(new[] { "2|1|-2", "2|2|+1" }, Rows(run.File, "SELECT Round, Board, Result FROM ReceivedData WHERE Section = 2 AND Round = 2 ORDER BY ID"));
        Assert.Equal(0, F_Main.NbrOleDbUsers);
        Assert.Equal("All Rounds", a.B_AllRounds.Text);
    });

    [Fact]
    public void Stop_EndsTheRunAfterTheRoundInProgress() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Uc_Section a = run.Ready(0, Stub("example.scrp"));

        // The second click, straight after the first, is Stop; the round already started still
        // finishes.
        a.B_AllRounds.PerformClick();
        a.B_AllRounds.PerformClick();
        Pump(() => a.B_NextRound.Enabled);

        Assert.Equal("Round 2", a.B_NextRound.Text);
        // Waiting a further second shows that no round 2 follows: there are only round 1's six
        // results, and the connection is released.
        Pump(1);
        Assert.Equal(new[] { "1|6" }, Rows(run.File, "SELECT Round, COUNT(*) FROM ReceivedData GROUP BY Round"));
        Assert.Null(a.S_OleDbConnection);
    });
}
