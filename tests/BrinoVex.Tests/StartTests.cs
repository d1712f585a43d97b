/*
 * Tests the simulator's start-up and running behaviour on the UI thread, through the Harness
 * helpers. Most tests build an interface database file, open the main form on it through Run, and
 * check tabs, section fields, logs, player data or connections. StartWithNoArgument instead calls
 * the program's entry point by reflection and uses a timer to read the log and close the form once
 * start-up has ended.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using BrinoVex;
using ScoreBridge_Common;
using static Harness;

public class StartTests
{
    [Fact]
    public void StartWithInterfaceFile_OneTabPerSectionFilledFromTheDatabase() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());

        Assert.StartsWith("Quavovio Simulator (v", run.Form.Text);
        Assert.Contains("I/f File:  " + run.File, run.Form.statusStrip1.Items[0].Text);
        // Each section in the file gets its own tab, named by its number.
        Assert.Equal(new[] { "Section 1", "Section 2" }, run.Form.TabControl.TabPages.Cast<TabPage>().Select(t => t.Text));
        Uc_Section a = run.Section(0), b = run.Section(1);
        Assert.Equal(new[] { "3", "1", "Pairs", "2", "3", "1", "1", "2" },
            new[] { a.Tb_NbrTables, a.Tb_LowestTable, a.Tb_MvmtType, a.Tb_BoardsPerRound, a.Tb_NbrRounds, a.Tb_LowestTeam, a.Tb_LowestEWTeam, a.Tb_NbrWinners }.Select(t => t.Text));
        // No pair sits out in section 1, so the missing-pair box stays empty.
        Assert.Equal("", a.Tb_MissingPair.Text);
        // Section 2's EW pair 2 sits out at table 2: derived from round 1 of RoundData.
        Assert.Equal(new[] { "2", "2", "EW", "2" }, new[] { b.Tb_NbrTables, b.Tb_MissingPairTable, b.Tb_MissingPairDiretion, b.Tb_MissingPair }.Select(t => t.Text));
        // Table numbers run from Tb_LowestTable for Tb_NbrTables tables: 1, 2, 3.
        Assert.Equal(new[] { 1, 2, 3 }, a.Tables.Select(t => t.TableNbr));
        // PlayersRead runs only here, after the sections have been made.
        PlayersRead();
    });

    // Its own method, compiled only when called: Mono runs C_PlayerDatabase's field initialisers
    // when it compiles a method that reads its fields, and they need the sections made first.
    [MethodImpl(MethodImplOptions.NoInlining)]
    static void PlayersRead()
    {
        // 18 players are expected from the test database.
        Assert.Equal(18, C_PlayerDatabase.pDatabase.Count);
        Assert.Contains(C_PlayerDatabase.pDatabase, p => p.name1 == "Mary Ann" && p.name2 == "Taylor" && p.Id == "201");
    }

    [Fact]
    public void RoundDataWithAnotherColumnCount_LeavesTheSectionUnread() => OnUi(() =>
    {
        // The inserts below show eight values per RoundData row; the added column makes nine, so
        // the section is reported and left unread.
        string file = NewInterfaceFile("ALTER TABLE RoundData ADD COLUMN Extra INTEGER;");
        using var run = new Run(file);

        Assert.Contains("Suspicious number of Columns 9 in the ROUNDDATA Table", run.Log(0));
        Assert.Equal("", run.Section(0).Tb_BoardsPerRound.Text);
    });

    /// <summary>
    /// Starts the program with no file argument and returns the first section's log as the timer
    /// captured it when it closed the form.
    /// </summary>
    static string StartWithNoArgument()
    {
        string log = null;
        // Checks every 100 ms whether start-up has finished.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // The log lets messages through while Shown runs; Shown has ended once it has logged
            // the abort or started the section poller.
            if (Application.OpenForms["F_Main"] is F_Main form && form.Visible
                && (F_Main.Sections[0].Rtb_Log.Text.Contains("Aborting Reporting of Results") || Poller(form) != null))
            {
                timer.Stop();
                // Stops the section poller so it does not keep firing after the form closes.
                Poller(form)?.Stop();
                log = F_Main.Sections[0].Rtb_Log.Text;
                form.Close();
            }
        };
        timer.Start();
        // Main is static and non-public, so it is reached by reflection; the empty array means no
        // file is passed.
        typeof(F_Main).Assembly.GetType("BrinoVex.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
        timer.Dispose();
        return log;
    }

    [Fact]
    public void StartWithNoArgument_UsesTheNewestFileInTheConfiguredFolder() => OnUi(() =>
    {
        string home = TempDir();
        string folder = Path.Combine(home, "Quavovio");
        Directory.CreateDirectory(folder);
        // Points the user profile at the temp home, so the program looks for files in the folder
        // made above.
        Environment.SetEnvironmentVariable("USERPROFILE", home);

        // With the folder still empty, start-up logs that there is no file and aborts; the
        // carriage returns are removed so the text matches on any line ending.
        Assert.Contains("No Quavovio Interface file\nAborting Reporting of Results", StartWithNoArgument().Replace("\r", ""));

        NewInterfaceFile(dir: folder);
        File.Move(Path.Combine(folder, "event.bws"), Path.Combine(folder, "older.bws"));
        // The pause gives the second file a later timestamp than older.bws, so the two cannot tie.
        Thread.Sleep(1100);
        NewInterfaceFile(dir: folder);
        StartWithNoArgument();
        Assert.Equal(Path.Combine(folder, "event.bws"), F_Main.AccessIfFile);
        Assert.Equal(2, F_Main.Sections.Count);
    });

    [Fact]
    public void SectionAddedWhileRunning_GetsItsOwnTab() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());

        // Adds section 3, letter C, with tables 11 and 12 playing two rounds.
        Execute(run.File, @"INSERT INTO Section VALUES (3, 'C', 2, 0, 0, 1, 1, 1);
            INSERT INTO Tables (Section, [Table]) VALUES (3, 11), (3, 12);
            INSERT INTO RoundData VALUES (3, 11, 1, 5, 6, 1, 3, ''), (3, 12, 1, 7, 8, 4, 6, ''), (3, 11, 2, 5, 8, 4, 6, ''), (3, 12, 2, 7, 6, 1, 3, '');");
        Pump(() => run.Form.TabControl.TabPages.Count == 3, 12);

        Assert.Equal("Section 3", run.Form.TabControl.TabPages[2].Text);
        Uc_Section c = run.Section(2);
        Assert.Equal(new[] { "2", "11", "3", "2", "5", "1" }, new[] { c.Tb_NbrTables, c.Tb_LowestTable, c.Tb_BoardsPerRound, c.Tb_NbrRounds, c.Tb_LowestTeam, c.Tb_NbrWinners }.Select(t => t.Text));
        // The log label uses the section's letter rather than its number.
        Assert.Equal("Activity Log - Section C", c.L_Log.Text);
    });

    [Fact]
    public void ChoosingATab_MakesItTheSectionTheReadButtonFills() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());

        // Choosing the second tab sets SectIdx to 1, so the Read button fills that section.
        Uc_Section b = run.Select(1);
        Assert.Equal(1, F_Main.SectIdx);
        run.Read(Stub("example.dat"));

        Assert.Equal(Stub("example.dat"), b.Tb_ResultsFileName.Text);
        Assert.Equal(12, b.Players.Count);
        // The first section receives none of the players.
        Assert.Empty(run.Section(0).Players);
        Assert.Contains("<Results> found", run.Log(1));
    });

    [Fact]
    public void AboutMenu_OpensTheAboutBox() => OnUi(() =>
    {
        using var run = new Run(NewInterfaceFile());
        Form about = null;
        string text = null;

        // The handler gets the dialog the click opens, records its text and closes it so the click
        // can return.
        Answer(() => run.Form.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "A&bout").PerformClick(), handler: f =>
        {
            about = f;
            text = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
            f.Close();
        });

        Assert.IsType<F_About>(about);
        Assert.Contains("Quavovio Simulator", text);
        Assert.Contains(F_Main.VersionNbr, text);
    });

    [Fact]
    public void ClosingTheWindow_ClosesTheConnectionASectionHolds() => OnUi(() =>
    {
        // Not wrapped in using, because the test disposes the run itself and then checks the
        // connection.
        var run = new Run(NewInterfaceFile(), playInterval: 3000);
        Uc_Section a = run.Ready(0, Stub("example.scrp"));
        a.B_NextRound.PerformClick();
        Pump(() => Rows(run.File, "SELECT * FROM IntermediateData").Count == 3);
        // The reference is kept because disposal sets the field to null.
        var connection = a.S_OleDbConnection;
        Assert.Equal(System.Data.ConnectionState.Open, connection.State);

        run.Dispose();

        Assert.Null(a.S_OleDbConnection);
        Assert.Equal(System.Data.ConnectionState.Closed, connection.State);
    });
}
