using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using BrinoVex;
using Microsoft.Data.Sqlite;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program's windows on one UI thread for the whole test run, builds interface files
/// from the SQL in stubs/, and answers the dialogs the program opens.
/// </summary>
static class Harness
{
    public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
    static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

    static Harness()
    {
        var thread = new Thread(() => { foreach (Action a in Work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    static string FindRoot(string dir) =>
        File.Exists(Path.Combine(dir, "stubs", "interface.sql")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));

    /// <summary>Runs a test body on the UI thread.</summary>
    public static void OnUi(Action body)
    {
        ExceptionDispatchInfo error = null;
        using var done = new ManualResetEventSlim();
        Work.Add(() =>
        {
            try { body(); }
            catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            finally { done.Set(); }
        });
        done.Wait();
        error?.Throw();
    }

    public static string TempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "brinovex-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static string Stub(string name) => Path.Combine(Root, "stubs", name);
    public static string Data(string name) => Path.Combine(Root, "tests", "data", name);

    /// <summary>A new interface file from the schema, the example event unless told otherwise, and more SQL.</summary>
    public static string NewInterfaceFile(string sql = "", bool example = true, string dir = null)
    {
        string file = Path.Combine(dir ?? TempDir(), "event.bws");
        Execute(file, File.ReadAllText(Stub("interface.sql")) + (example ? File.ReadAllText(Stub("example.sql")) : "") + sql);
        return file;
    }

    public static void Execute(string file, string sql)
    {
        using var connection = new SqliteConnection("Pooling=False;Data Source=" + file);
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    /// <summary>Each row as its values joined by '|'.</summary>
    public static List<string> Rows(string file, string sql)
    {
        var rows = new List<string>();
        using var connection = new SqliteConnection("Pooling=False;Data Source=" + file);
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        using var reader = command.ExecuteReader();
        while (reader.Read())
            rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
        return rows;
    }

    /// <summary>Keeps the UI thread's messages flowing until the condition holds.</summary>
    public static void Pump(Func<bool> until, double seconds = 15)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!until())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static void Pump(double seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        Pump(() => DateTime.Now >= end, seconds + 5);
    }

    /// <summary>The window's timer that looks for new sections; null until Shown has read the file.</summary>
    public static System.Timers.Timer Poller(F_Main form) =>
        (System.Timers.Timer)typeof(F_Main).GetField("SectionPoller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    /// <summary>Where the last message box stood when it was answered.</summary>
    public static Rectangle LastBox;

    /// <summary>
    /// Does the action while answering each window it opens: the file dialog opens
    /// F_Main.OpenResultsFile.FileName, or is cancelled when open is false; a message box is
    /// recorded and closed; any other window goes to the handler, or is closed.
    /// </summary>
    public static List<string> Answer(Action action, bool open = true, Action<Form> handler = null)
    {
        var seen = new List<string>();
        var before = Application.OpenForms.Cast<Form>().ToList();
        var handled = new List<Form>();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (before.Contains(form) || handled.Contains(form) || !form.Visible)
                    continue;
                handled.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    seen.Add((string)text.GetValue(form));
                    LastBox = form.Bounds;
                    form.Close();
                }
                else if (form.AcceptButton != null && form.GetType().FullName.Contains("DialogForm"))
                {
                    seen.Add(form.Text);
                    (open ? form.AcceptButton : form.CancelButton).PerformClick();
                }
                else if (handler != null)
                {
                    seen.Add(form.Text);
                    handler(form);
                }
                else
                {
                    seen.Add(form.Text);
                    form.Close();
                }
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
        return seen;
    }
}

/// <summary>The program started on an interface file, with short timings.</summary>
sealed class Run : IDisposable
{
    public readonly F_Main Form;
    public readonly string File;

    public Run(string file, int playInterval = 200, int resultInterval = 0)
    {
        File = file;
        BrinoVex.Properties.Settings.Default.PlayInterval = playInterval;
        BrinoVex.Properties.Settings.Default.ResultInterval = resultInterval;
        Form = new F_Main(file);
        bool shown = false;
        Form.Shown += (s, e) => shown = true;
        Form.Show();
        Harness.Pump(() => shown);
    }

    public Uc_Section Section(int index) => F_Main.Sections[index];

    public string Log(int index) => Section(index).Rtb_Log.Text;

    /// <summary>Selects the section's tab, as a user's click on it does.</summary>
    public Uc_Section Select(int index)
    {
        Form.TabControl.SelectedIndex = index;
        Application.DoEvents();
        return Section(index);
    }

    /// <summary>Presses Read on the selected section's tab and opens the file; returns the messages shown.</summary>
    public List<string> Read(string resultsFile, bool open = true)
    {
        F_Main.OpenResultsFile.FileName = resultsFile;
        return Harness.Answer(() => F_Main.Sections[F_Main.SectIdx].B_ReadFile.PerformClick(), open);
    }

    /// <summary>Reads a results file into a section, logs its tables on and registers its players.</summary>
    public Uc_Section Ready(int index, string resultsFile)
    {
        Uc_Section uc = Select(index);
        Read(resultsFile);
        uc.B_LogonTables.PerformClick();
        uc.B_RegisterPlayers.PerformClick();
        Assert.True(uc.B_NextRound.Enabled);
        return uc;
    }

    public void Dispose()
    {
        // The poller of a closed window would go on reading the next test's interface file.
        Harness.Poller(Form)?.Stop();
        Form.Close();
    }
}
