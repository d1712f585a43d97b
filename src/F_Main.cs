/*
 * Drives the main window, which holds one tab and Uc_Section control per section of an event.
 * After Load binds the designer's first control, F_Main_Shown reads the SECTION, Tables and
 * RoundData tables of the interface file over OLE DB. It uses them to fill that control, add tabs
 * for further sections, and work out tables, rounds, lowest team numbers and any missing pair. A
 * one-shot timer then re-reads SECTION five seconds after each pass and sets up any new section
 * id. The static results readers fill Sections[SectIdx], and SectIdx follows the tab last entered.
 */
using Bridge_Scorer;
using ScoreBridge_Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Versioning;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace BrinoVex
{
    [SupportedOSPlatform("windows")]
    public partial class F_Main : Form
    {
        public static bool IsClubId = false;
        /// <summary>
        /// Kind of movement. SetUpTeams sets EventType to Pairs or Individual from the number of
        /// RoundData columns, and that choice decides which seat and board columns are read and how
        /// the lowest team numbers are found.
        /// </summary>
        public enum MovementClass { Pairs, Individual, IndividualWithQuintuple };
        /// <summary>
        /// Static and overwritten by every SetUpTeams call, so with several sections it holds the
        /// kind found for the section set up last, and every section's display and results reading
        /// use that one value.
        /// </summary>
        public static MovementClass EventType { get; set; } = MovementClass.Pairs;
        public static int NbrOleDbUsers { get; set; } = 0;
        /// <summary>
        /// Sections in tab order: index 0 is the designer's control, and CreateNewSection appends
        /// each new control as it adds that control's tab, so an index here matches a tab index and
        /// is what SectIdx selects.
        /// </summary>
        internal static List<Uc_Section> Sections = new List<Uc_Section>();
        /// <summary>
        /// One row of the SECTION table as read by ReadSECTIONTable; Id is the numeric section id
        /// turned into text, and it names tabs and controls and is the key that tells known
        /// sections from new ones.
        /// </summary>
        internal class C_SectionParams
        {
            public String Id { get; set; }
            public String Letter { get; set; }
            public int NbrTables { get; set; }
            public int MissingPair { get; set; }
            public int NbrWinners { get; set; }
        }

        /// <summary>
        /// Interface file path given to the constructor. It goes unchanged into every connection
        /// string; only the copies shown in the status strip and the log pass through
        /// Environment.ExpandEnvironmentVariables.
        /// </summary>
        internal static String AccessIfFile;

        /// <summary>
        /// File version of the running assembly, set in F_Main_Load and shown in the window title
        /// and in message box captions.
        /// </summary>
        internal static String VersionNbr { get; set; }
        /// <summary>
        /// Index into Sections of the section that the static results readers act on. F_Main_Load
        /// sets it to 0 and Tp_Section_Enter resets it on every tab entry.
        /// </summary>
        internal static int SectIdx { get; set; }

        /// <summary>
        /// Activity logger created in F_Main_Shown on Sections[0]; Switch points it at another
        /// section's log before that section is read. It is null until F_Main_Shown runs, so every
        /// logging method here relies on that order.
        /// </summary>
        private static C_ActionLogger Alog;

        internal static bool CancelAllRounds = false;

        /// <summary>
        /// Shared file dialog whose FileName both ReadBridgewebsFile and ReadScoreBridgeFile read,
        /// so a file must have been chosen in it before either is called.
        /// </summary>
        internal static OpenFileDialog OpenResultsFile = new OpenFileDialog();

        /// <summary>
        /// Only stores the path; nothing is read from it until the form is shown.
        /// </summary>
        public F_Main(string accessIfFile)
        {
            InitializeComponent();

            AccessIfFile = accessIfFile;
        }

        /// <summary>
        /// Closes any connection a section control still holds in S_OleDbConnection and clears the
        /// reference, so a second pass finds null and skips it. The readers in this file open and
        /// dispose their own connections and are not touched here.
        /// </summary>
        private void F_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Uc_Section uc in Sections)
            {
                if (uc.S_OleDbConnection != null)
                {
                    uc.S_OleDbConnection.Close();
                    uc.S_OleDbConnection = null;
                }
            }
        }

        /// <summary>
        /// Sets the window title from the file version and makes the designer's section control the
        /// sole entry in Sections, with SectIdx pointing at it, before F_Main_Shown reads any data.
        /// </summary>
        private void F_Main_Load(object sender, EventArgs e)
        {
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            VersionNbr = fileVersionInfo.FileVersion;
            this.Text = "Quavovio Simulator (v" + VersionNbr + ")";

            // Cleared first so the designer's control is at index 0.
            Sections.Clear();
            // Control collection lookup by key ignores case, so Uc_Section1 finds the designer's
            // control named uc_Section1. MainForm links the control back to this form.
            Uc_Section uc_Section = Tp_Section1.Controls["Uc_Section1"] as Uc_Section;
            uc_Section.MainForm = this;
            Sections.Add(uc_Section);
            SectIdx = 0;

            // Provisional id 1 matches the designer tab text Section 1; F_Main_Shown replaces it
            // with the first SECTION row's id when that table has rows.
            Sections[0].SectionId = "1";
            Sections[0].L_Log.Text += "1";
        }

        /// <summary>
        /// Runs once the window is visible. It creates the logger and stops early when no interface
        /// file path was given. Otherwise it reads the sections, their tables and rounds, and the
        /// player database, and finally starts the section poller. Without a path none of this
        /// happens, so Sections keeps only the designer's control and no poller runs.
        /// </summary>
        private void F_Main_Shown(object sender, EventArgs e)
        {
            // Create the Activity Logs
            Alog = new C_ActionLogger(Sections[0]);

            if (String.IsNullOrEmpty(AccessIfFile))
            {
                Alog.Log("No Quavovio Interface file\r\n", true, Color.Red);
                Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                return;
            }
            else
            {
                // Text longer than 125 characters is cut to its first 125, so a 140-character line
                // shows only its start; Update repaints the strip at once, before the slower
                // database reads below.
                string fileText = "I/f File:  " + Environment.ExpandEnvironmentVariables(AccessIfFile);
                toolStripStatusLabel1.Text = fileText.Length > 125 ? fileText.Substring(0, 125) : fileText;
                statusStrip1.Update();
            }

            Alog.Log("F_Main_Shown - Reading the Access Database\r\n");
            Alog.Log($"{Environment.ExpandEnvironmentVariables(AccessIfFile)}\r\n", true);

            // Read the SECTION table
            List<C_SectionParams> SectionParams = ReadSECTIONTable();
            // An empty list, which is also what a failed open gives, leaves the first section with
            // id 1 and its designer names, and the loop below still runs ReadInterfaceFile on it
            // with that id.
            if (SectionParams.Count > 0)
            {
                // The first row reuses the existing tab and control instead of creating new ones;
                // names built as Tp_Section and Uc_Section plus the id follow the same pattern
                // CreateNewSection uses for later rows.
                Sections[0].SectionId = SectionParams[0].Id;
                Sections[0].SectionLetter = SectionParams[0].Letter;

                Sections[0].L_Log.Text = "Activity Log - Section " + SectionParams[0].Letter;

                // Tp_Section_Enter strips Section from this text to find the id again, so the text
                // must keep the form Section plus id.
                TabControl.TabPages[0].Text = "Section " + SectionParams[0].Id;
                TabControl.TabPages[0].Name = "Tp_Section" + SectionParams[0].Id;
                TabControl.TabPages[0].AccessibleName = "Tp_Section" + SectionParams[0].Id;

                Sections[0].Name = "Uc_Section" + SectionParams[0].Id;
                Sections[0].AccessibleName = Sections[0].Name;

                // EventType here is whatever the last SetUpTeams left, the default Pairs on the
                // first run; ReadInterfaceFile writes Tb_MvmtType again after its own SetUpTeams
                // call.
                Sections[0].Tb_MvmtType.Text = EventType.ToString();

                Sections[0].NbrTables = SectionParams[0].NbrTables;
                Sections[0].Tb_NbrTables.Text = SectionParams[0].NbrTables.ToString();

                Sections[0].NbrWinners = SectionParams[0].NbrWinners;
                Sections[0].Tb_NbrWinners.Text = SectionParams[0].NbrWinners.ToString();

                Sections[0].MissingPair = SectionParams[0].MissingPair;
                // Only a positive missing pair number is shown; 0 leaves the box blank.
                if (SectionParams[0].MissingPair > 0)
                {
                    Sections[0].Tb_MissingPair.Text = SectionParams[0].MissingPair.ToString();
                }

                //Create a Tab and User Control for each other Section
                for (int i = 1; i < SectionParams.Count; i++)
                {
                    // Rows after the first become new tabs in row order, so tab order and Sections
                    // order follow the row order of SECTION.
                    CreateNewSection(SectionParams[i]);
                }
            }

            // Read the remaining tables from the Quavovio Interface file  
            foreach (Uc_Section uc in Sections)
            {
                // Each section's Tables and RoundData are read in turn; a false result is logged
                // inside ReadInterfaceFile and the loop carries on with the next section.
                ReadInterfaceFile(uc);
            }

            // Player data is loaded only after every section has been set up.
            C_PlayerDatabase.ReadPlayerDatabase();

            // Keep an eye open for new sections
            SectionPoller = new System.Timers.Timer(5000D); //5 seconds
            // AutoReset false makes the timer fire once; OnTimedEvent starts it again at its end,
            // so passes never overlap and each begins five seconds after the last one ends.
            // SynchronizingObject makes Elapsed run on this form's thread, which OnTimedEvent
            // needs because it creates tabs and controls.
            SectionPoller.AutoReset = false;

            SectionPoller.Enabled = true;
            SectionPoller.Start();
            SectionPoller.SynchronizingObject = this;
            SectionPoller.Elapsed += new ElapsedEventHandler(OnTimedEvent);
        }

        /// <summary>
        /// One-shot section poller created in F_Main_Shown and restarted by OnTimedEvent.
        /// </summary>
        System.Timers.Timer SectionPoller;
        private void AboutMenu_Click(object sender, EventArgs e)
        {
            // Modal About box.
            F_About f_About = new F_About();
            f_About.ShowDialog();
        }

        /// <summary>
        /// Builds a tab and section control for one SECTION row, copies its tables, winners and
        /// missing pair into fields and boxes, and appends the control to Sections. It reads
        /// nothing from Tables or RoundData; callers follow it with SetUpTables or
        /// ReadInterfaceFile.
        /// </summary>
        private void CreateNewSection(C_SectionParams NewSection)
        {
            // Create Tab Page and UserControl for each extra section 
            TabPage tabPage = new TabPage();
            Uc_Section uc_Section = new Uc_Section();

            tabPage.Name = "Tp_Section" + NewSection.Id;
            tabPage.AccessibleName = tabPage.Name;
            tabPage.BackColor = Color.Snow;
            tabPage.Text = "Section " + NewSection.Id;
            tabPage.Padding = new Padding(3, 6, 3, 3);
            // Entering this tab sets SectIdx to this section; the designer tab uses the same
            // handler.
            tabPage.Enter += Tp_Section_Enter;

            // The control's name and SectionId both come from the SECTION id, so Sections.Find by
            // id finds this control, and the tab text Section plus id lets Tp_Section_Enter
            // recover the id.
            uc_Section.Name = "Uc_Section" + NewSection.Id;
            uc_Section.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            uc_Section.AccessibleName = uc_Section.Name;

            uc_Section.NbrTables = NewSection.NbrTables;
            uc_Section.Tb_NbrTables.Text = NewSection.NbrTables.ToString();

            uc_Section.NbrWinners = NewSection.NbrWinners;
            uc_Section.Tb_NbrWinners.Text = NewSection.NbrWinners.ToString();

            uc_Section.MissingPair = NewSection.MissingPair;
            // Only a positive missing pair number is shown.
            if (uc_Section.MissingPair > 0)
            {
                uc_Section.Tb_MissingPair.Text = NewSection.MissingPair.ToString();
            }

            uc_Section.BackColor = SystemColors.Control;

            uc_Section.SectionId = NewSection.Id;
            uc_Section.SectionLetter = NewSection.Letter;
            uc_Section.L_Log.Text = "Activity Log - Section " + NewSection.Letter;
            uc_Section.MainForm = this;
            uc_Section.Enter += uc_Section.Uc_Section_Enter;

            // Add Controls
            TabControl.TabPages.Add(tabPage);
            // The tab is added first, then the control is found again by name and placed at (5, 6)
            // inside the tab.
            tabPage.Controls.Add(uc_Section);
            tabPage.Controls[uc_Section.Name].Location = new Point(5, 6);

            // Appended last, so its index in Sections equals its tab index.
            Sections.Add(uc_Section);
        }

        /// <summary>
        /// Works out the number of the missing pair from round 1 when the SECTION row gave none. It
        /// takes the positive North numbers when the empty seat is NS and the East numbers
        /// otherwise, sorts them and returns the first gap. With no gap, the missing pair is 1 when
        /// the list starts at 2, and otherwise one past the last. The result is stored in
        /// uc.MissingPair and returned as text for the box.
        /// </summary>
        private string FindMissingPair(Uc_Section uc)
        {
            List<int> TeamNbrs = new List<int>();

            if (uc.MissingPairOrientation == "NS")
            {
                foreach (C_RoundConfig Tc in uc.RoundConfigs)
                {
                    if (Tc.RoundNbr == 1 && Tc.NTeamNbr > 0)
                    {
                        TeamNbrs.Add(Tc.NTeamNbr);
                    }
                }
            }
            else
            {
                foreach (C_RoundConfig Tc in uc.RoundConfigs)
                {
                    if (Tc.RoundNbr == 1 && Tc.ETeamNbr > 0)
                    {
                        TeamNbrs.Add(Tc.ETeamNbr);
                    }
                }
            }
            // Sorting puts consecutive numbers side by side for the gap check. Example: North
            // numbers 4, 1, 5, 2 sort to 1, 2, 4, 5; 2 plus 1 is not 4, so the missing pair is 3.
            TeamNbrs.Sort();

            for (int j = 0; j < TeamNbrs.Count - 1; j++)
            {
                if (TeamNbrs[j] + 1 != TeamNbrs[j + 1])
                {
                    uc.MissingPair = TeamNbrs[j] + 1;
                    return uc.MissingPair.ToString();
                }
            }

            // No gap found: 2, 3, 4 gives 1, and 1, 2, 3 gives 4.
            if (TeamNbrs[0] == 2)
            {
                uc.MissingPair = 1;
            }
            else
            {
                uc.MissingPair = TeamNbrs.Last<int>() + 1;
            }

            return uc.MissingPair.ToString();
        }

        /// <summary>
        /// Modal manage dialog owned by this form.
        /// </summary>
        private void manageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F_Manage fManage = new F_Manage();
            fManage.ShowDialog(this);
        }

        /// <summary>
        /// Runs on the form's thread through SynchronizingObject. It re-reads SECTION and, for each
        /// row whose id no section has, creates the tab and control and then reads its tables and
        /// rounds. A failed SECTION read gives an empty list, so that pass adds nothing.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            List<C_SectionParams> SectionParams = ReadSECTIONTable();

            foreach (C_SectionParams sectionParams in SectionParams)
            {
                Uc_Section uc_Section = Sections.Find(x => x.SectionId == sectionParams.Id);
                if (uc_Section == null)
                {
                    // The section is in Sections from here on, so later passes skip its id whether
                    // or not its tables are found below.
                    CreateNewSection(sectionParams);

                    // Create Rounds and Round Configs 
                    uc_Section = Sections.Find(x => x.SectionId == sectionParams.Id);
                    // The table list is read here to set NbrTables and LowestTableNbr, and read
                    // again inside ReadInterfaceFile, which also adds the C_Table entries.
                    List<int> TableNbrs = SetUpTables(uc_Section);

                    if (TableNbrs.Count > 0)
                    {
                        // Create Tables and Results
                        uc_Section.NbrTables = TableNbrs.Count;
                        TableNbrs.Sort();
                        uc_Section.LowestTableNbr = TableNbrs[0];
                        uc_Section.LowestTableDelta = 0;

                        // Read the remaining tables from the Quavovio Interface file 
                        ReadInterfaceFile(uc_Section);
                    }
                    else
                    {
                        Alog.Log("F_Main.OnTimedEvent - Cannot find Section " + uc_Section.SectionLetter + "'s Tables\r\n", true, Color.Red);
                        Alog.Log("Aborting search for new Sections\r\n", true, Color.Red);
                    }
                }
            }

            // With AutoReset false, this restart is what makes the poller run again.
            SectionPoller.Start();
        }

        /// <summary>
        /// Loads a scraper results file into the section SectIdx names, through C_XMLDescriptor. It
        /// validates the lines and reads the event element, the movement, the pairs or players and
        /// the results, then updates tables and teams. It returns false at the first step that
        /// fails. Only reading the file and validating it are inside the try block, so exceptions
        /// from the later steps reach the caller.
        /// </summary>
        internal static bool ReadBridgewebsFile()
        {
            Uc_Section uc_Section = F_Main.Sections[SectIdx];
            C_XMLDescriptor xMLDescriptor = null;

            // Log lines go to this section until the switch further down.
            Alog.Switch(uc_Section);

            try
            {
                uc_Section.Tb_ResultsFileName.Text = OpenResultsFile.FileName;

                Alog.Log("Section " + uc_Section.SectionLetter + ", Reading Bridgewebs Scraper file:-\r\n");
                Alog.Log(OpenResultsFile.FileName + "\r\n",true);
                // The whole file is read into memory as a list of lines for the descriptor.
                xMLDescriptor = new C_XMLDescriptor(new List<string>(File.ReadAllLines(OpenResultsFile.FileName)));
                if (!xMLDescriptor.Validate())
                {
                    // The message box is shown while a CentreWinDialog on the first open form
                    // exists, and the read stops with false.
                    using (CentreWinDialog centreWinDialog = new CentreWinDialog(Application.OpenForms[0]))
                        MessageBox.Show("Invalid Bridgewebs Scraper File", "Quavovio Simulator  (v" + VersionNbr + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            catch (Exception e)
            {
                using (CentreWinDialog centreWinDialog = new CentreWinDialog(Application.OpenForms[0]))
                    MessageBox.Show("Failed to Read Bridgewebs Scraper File" + Environment.NewLine + Environment.NewLine + "Error Description: " + e.Message, "Quavovio Simulator  (v" + VersionNbr + ")", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
           
            if (!xMLDescriptor.ReadEventElement())
            {
                return false;
            }
            // The Event may name another section, and the rest of the read belongs to it.
            Alog.Switch(uc_Section = F_Main.Sections[SectIdx]);

            // Reading resumes at descriptor line index 4, whatever position ReadEventElement left.
            xMLDescriptor.XMLineIndex = 4;

            if (!xMLDescriptor.ReadBridgewebsMovement())
            {
                return false;
            }

            // The movement reader has filled MovementName, RoundsPlayed and the missing pair
            // fields, which are copied into the boxes; the missing pair boxes change only when
            // IsMissingPair is set.
            uc_Section.Tb_Movement.Text = uc_Section.MovementName;
            uc_Section.Tb_RoundsPlayed.Text = uc_Section.RoundsPlayed.ToString();
            if (uc_Section.IsMissingPair)
            {
                uc_Section.Tb_MissingPairTable.Text = uc_Section.MissingPairTable.ToString();
                uc_Section.Tb_MissingPairDiretion.Text = uc_Section.MissingPairOrientation;
                uc_Section.Tb_MissingPair.Text = uc_Section.MissingPair.ToString();
            }
            if (uc_Section.ArrowSwitchedRounds.Count > 0)
            {
                // Round numbers are joined with a comma and a space, and the last two characters
                // are dropped, so rounds 3 and 5 show as 3, 5.
                StringBuilder builder = new StringBuilder(20);

                for (int i = 0; i < uc_Section.ArrowSwitchedRounds.Count; i++)
                {
                    builder.Append(uc_Section.ArrowSwitchedRounds[i].ToString() + ", ");
                }
                builder.Length--;
                builder.Length--;

                uc_Section.Tb_ArrowSwitch.Text = builder.ToString();
            }


            // Pairs events read pairs and stop on failure; other kinds read players without
            // checking the result.
            if (EventType == MovementClass.Pairs)
            {
                if (!xMLDescriptor.ReadBridgewebsPairs())
                {
                    return false;
                }
            }
            else
            {
                xMLDescriptor.ReadBridgewebsPlayers();
            }

            if (!xMLDescriptor.ReadBridgewebsResults())
            {
                return false;
            }

            // The table offset is reset to 0 before UpdateTablesAndTeams is called.
            uc_Section.LowestTableDelta = 0;
            uc_Section.UpdateTablesAndTeams();

            return true;
        }

        /// <summary>
        /// Sets up one section from the interface file. It takes table numbers from Tables, then
        /// round configs, board count and round count from RoundData, then lowest team numbers and
        /// the missing pair, writing each value to its box. It returns false when the section has
        /// no table rows or no round configs. The C_Table entries are appended to uc.Tables without
        /// clearing it first.
        /// </summary>
        private bool ReadInterfaceFile(Uc_Section uc)
        {
            // 1. Create Tables and store the Lowest Table Nbr for the section
            List<int> TableNbrs = SetUpTables(uc);
            if (TableNbrs.Count > 0)
            {
                // Create Tables and Results
                uc.NbrTables = TableNbrs.Count;
                // SetUpTables returns the numbers sorted, so the first is the lowest table.
                uc.LowestTableNbr = TableNbrs[0];
                uc.Tb_LowestTable.Text = TableNbrs[0].ToString();
                uc.LowestTableDelta = 0;

                foreach (int TableNbr in TableNbrs)
                {
                    // Each new C_Table starts with an empty Results list.
                    uc.Tables.Add(new C_Table() { TableNbr = TableNbr, Results = new List<C_Result>() });
                }
            }
            else
            {
                Alog.Log("F_Main.CreateSection - Cannot find Section " + uc.SectionLetter + "'s Tables\r\n", true, Color.Red);
                Alog.Log("Aborting Reporting of Results\r\n", true, Color.Red);
                return false;
            }

            // 2. Create RoundConfigs - so we can work out the Lowest Team Nbr
            SetUpTeams(uc);

            // SetUpTeams leaves RoundConfigs empty when it cannot open or query RoundData, or when
            // the column count is neither of the two it knows.
            if (uc.RoundConfigs.Count == 0)
            {
                return false;
            }

            uc.Tb_MvmtType.Text = EventType.ToString();
            uc.Tb_BoardsPerRound.Text = uc.BoardsPerSet.ToString();
            uc.Tb_NbrRounds.Text = uc.NbrRounds.ToString();
            uc.Tb_RoundsPlayed.Text = "0";

            // For Individual events the lowest number is the smallest of N, E, S and W over the
            // round 1 and 2 rows that SetUpTeams keeps. It starts at 10000 and drops to each
            // smaller number seen; zeros are not skipped here.
            if (EventType == MovementClass.Individual)
            {
                uc.LowestTeamNbr = 10000;
                // Start from the top and work our way down
                foreach (C_RoundConfig Tc in uc.RoundConfigs)
                {
                    if (Tc.NTeamNbr < uc.LowestTeamNbr)
                    {
                        uc.LowestTeamNbr = Tc.NTeamNbr;
                    }
                    if (Tc.ETeamNbr < uc.LowestTeamNbr)
                    {
                        uc.LowestTeamNbr = Tc.ETeamNbr;
                    }
                    if (Tc.STeamNbr < uc.LowestTeamNbr)
                    {
                        uc.LowestTeamNbr = Tc.STeamNbr;
                    }
                    if (Tc.WTeamNbr < uc.LowestTeamNbr)
                    {
                        uc.LowestTeamNbr = Tc.WTeamNbr;
                    }
                }
                uc.Tb_LowestTeam.Text = uc.LowestTeamNbr.ToString();
                uc.LowestTeamDelta = 0;
            }
            else
            {
                // With one winner, a single lowest number is taken over both the N and E columns,
                // skipping zeros, which mark an empty seat. Example: N 1, 2, 3 and E 4, 5, 0 give
                // 1.
                if (uc.NbrWinners == 1)
                {
                    uc.LowestTeamNbr = 10000;
                    // Start from the top and work our way down
                    foreach (C_RoundConfig Tc in uc.RoundConfigs)
                    {
                        if (Tc.NTeamNbr > 0 && Tc.NTeamNbr < uc.LowestTeamNbr)
                        {
                            uc.LowestTeamNbr = Tc.NTeamNbr;
                        }
                        if (Tc.ETeamNbr > 0 && Tc.ETeamNbr < uc.LowestTeamNbr)
                        {
                            uc.LowestTeamNbr = Tc.ETeamNbr;
                        }

                    }
                    uc.Tb_LowestTeam.Text = uc.LowestTeamNbr.ToString();
                    uc.LowestTeamDelta = 0;
                }
                else
                {
                    // With two winners, NS and EW are tracked apart: LowestTeamNbr is the smallest
                    // positive N number and LowestEWTeamNbr the smallest positive E number, and
                    // the EW box and label are enabled. Example: N 1, 2, 3 and E 1, 2, 3 give 1
                    // and 1.
                    uc.LowestTeamNbr = 10000;
                    uc.LowestEWTeamNbr = 10000;

                    // Start from the top and work our way down
                    foreach (C_RoundConfig Tc in uc.RoundConfigs)
                    {
                        if (Tc.NTeamNbr > 0 && Tc.NTeamNbr < uc.LowestTeamNbr)
                        {
                            uc.LowestTeamNbr = Tc.NTeamNbr;
                        }
                        if (Tc.ETeamNbr > 0 && Tc.ETeamNbr < uc.LowestEWTeamNbr)
                        {
                            uc.LowestEWTeamNbr = Tc.ETeamNbr;
                        }
                    }
                    uc.Tb_LowestTeam.Text = uc.LowestTeamNbr.ToString();
                    uc.Tb_LowestEWTeam.Text = uc.LowestEWTeamNbr.ToString();
                    uc.LowestTeamDelta = 0;
                    uc.LowestEWTeamDelta = 0;
                    uc.Tb_LowestEWTeam.Enabled = true;
                    uc.L_LowestEWTeam.Enabled = true;
                }
            }

            // A round 1 row with a zero N or E team marks the table where a pair sits out.
            // Example: table 3 with N 0 gives MissingPairTable 3 and orientation NS. A missing
            // pair number already taken from SECTION is kept; only 0 makes FindMissingPair work it
            // out.
            C_RoundConfig missingPairConfig = uc.RoundConfigs.Find(x => x.RoundNbr == 1 && (x.NTeamNbr == 0 || x.ETeamNbr == 0));
            if (missingPairConfig != null)
            {
                uc.MissingPairTable = missingPairConfig.TableNbr;
                uc.MissingPairOrientation = (missingPairConfig.NTeamNbr == 0) ? "NS" : "EW";
                uc.Tb_MissingPairTable.Text = uc.MissingPairTable.ToString();
                uc.Tb_MissingPairDiretion.Text = uc.MissingPairOrientation;
                uc.Tb_MissingPair.Text = (uc.MissingPair == 0) ? FindMissingPair(uc) : uc.MissingPair.ToString();
            }
            else
            {
                // With no empty seat in round 1, the missing pair table, orientation and boxes are
                // cleared; MissingPair itself keeps its SECTION value.
                uc.MissingPairTable = 0;
                uc.MissingPairOrientation = String.Empty;
                uc.Tb_MissingPairTable.Text = String.Empty;
                uc.Tb_MissingPairDiretion.Text = String.Empty;
                uc.Tb_MissingPair.Text = String.Empty;
            }
            return true;
        }

        /// <summary>
        ///  Read the ScoreBridge Results file
        /// </summary>
        internal static void ReadScoreBridgeFile()
        {
            // Scans the results file for eight header lines, each known by its opening text. It
            // reads section values from the header or the line after it and notes where the table,
            // player and result blocks begin. Tables, players and results are read, and logon
            // enabled, only when the scan stops after the eighth header. An IOException is logged
            // with its message; any other exception, such as a bad number, logs the index of the
            // line being scanned.
            Uc_Section uc_Section = F_Main.Sections[SectIdx];
            Alog.Switch(uc_Section);

            // Block starts stay 0 until their header is seen.
            int ResultsStart = 0;
            int PlayersStart = 0;
            int TablesStart = 0;

            // NbrDataLines is the index of the line being scanned; NbrDataLinesOut counts
            // recognised headers.
            int NbrDataLines = 0, NbrDataLinesOut = 0;

            try
            {
                uc_Section.Tb_ResultsFileName.Text = OpenResultsFile.FileName;


                Alog.Log("Reading ScoreBridge Results file:  ");
                Alog.Log(OpenResultsFile.FileName + "\r\n", true);
                string[] lines = File.ReadAllLines(OpenResultsFile.FileName);
                uc_Section.ScoreBridgeLines = new List<string>(lines);

                // Parse the Data File, look at each line in turn
                for (NbrDataLines = 0; NbrDataLines < uc_Section.ScoreBridgeLines.Count; NbrDataLines++)
                {
                    // Each header test checks the length first, so Substring cannot run past a
                    // short line. This header's values are on the next line: field 0 is the tables
                    // and field 4 the winners.
                    if ((uc_Section.ScoreBridgeLines[NbrDataLines].Length >= 16) && (uc_Section.ScoreBridgeLines[NbrDataLines].Substring(0, 16) == "\"Tables, NTotal,"))
                    {
                        // This is the <Number of Tables> Line 
                        Alog.Log("Line " + (NbrDataLines + 1).ToString() + "  <Number of Tables> and <Number of Winners> found\r\n");
                        string[] Items = uc_Section.ScoreBridgeLines[NbrDataLines + 1].Split(',');
                        uc_Section.NbrTables = int.Parse(Items[0]);
                        uc_Section.Tb_NbrTables.Text = Items[0];

                        // Any nonzero winners field becomes 2, and a zero becomes 1.
                        uc_Section.NbrWinners = int.Parse(Items[4]);
                        if (uc_Section.NbrWinners == 0)
                        {
                            uc_Section.NbrWinners = 1;
                        }
                        else
                        {
                            uc_Section.NbrWinners = 2;
                        }
                        uc_Section.Tb_NbrWinners.Text = uc_Section.NbrWinners.ToString();

                        // NbrTables is set again from the box text, which holds the same field 0.
                        uc_Section.NbrTables = int.Parse(uc_Section.Tb_NbrTables.Text);
                        NbrDataLinesOut++;
                    }
                    else if ((uc_Section.ScoreBridgeLines[NbrDataLines].Length >= 23) && (uc_Section.ScoreBridgeLines[NbrDataLines].Substring(0, 23) == "\"N/S Pair, E/W Pair,4 x"))
                    {
                        // This is the Table List Line
                        TablesStart = NbrDataLines + 1;
                        // TablesStart is the index of the first table line, which is also the
                        // 1-based number of the header line shown in the log.
                        Alog.Log("Line " + TablesStart.ToString() + "  <Table List> found\r\n");
                        NbrDataLinesOut++;
                    }
                    else if ((uc_Section.ScoreBridgeLines[NbrDataLines].Length >= 19) && (uc_Section.ScoreBridgeLines[NbrDataLines].Substring(0, 19) == "\"Score Lines Count,"))
                    {
                        // This is the Players Names Line 
                        PlayersStart = NbrDataLines + 1;
                        Alog.Log("Line " + PlayersStart.ToString() + "  <Player Names> and <Numbers> found\r\n");
                        NbrDataLinesOut++;
                    }
                    else if ((uc_Section.ScoreBridgeLines[NbrDataLines].Length >= 28) && (uc_Section.ScoreBridgeLines[NbrDataLines].Substring(0, 28) == "\"Board Sets, Boards Per Set,"))
                    {
                        // This is the <Number of Rounds> Line 
                        Alog.Log("Line " + (NbrDataLines + 1).ToString() + "  <Number of Rounds> and <Board per Round> found\r\n");
                        string[] Items = uc_Section.ScoreBridgeLines[NbrDataLines + 1].Split(',');
                        uc_Section.NbrRounds = int.Parse(Items[0]);
                        uc_Section.Tb_NbrRounds.Text = Items[0];
                        // Field 3 counts rounds not yet played. Example: 7 rounds with field 3 at
                        // 2 gives 5 rounds played; with 3 boards per set, NbrBoards is 21.
                        uc_Section.RoundsPlayed = uc_Section.NbrRounds - int.Parse(Items[3]);
                        uc_Section.Tb_RoundsPlayed.Text = uc_Section.RoundsPlayed.ToString();
                        uc_Section.BoardsPerSet = (int.Parse(Items[1]));
                        uc_Section.Tb_BoardsPerRound.Text = Items[1];
                        uc_Section.NbrBoards = uc_Section.BoardsPerSet * uc_Section.NbrRounds;
                        NbrDataLinesOut++;
                    }
                    else if ((uc_Section.ScoreBridgeLines[NbrDataLines].Length >= 20) && (uc_Section.ScoreBridgeLines[NbrDataLines].Substring(0, 20) == "\"Not New Move, Name,"))
                    {
                        // This is the <Movement Type> Line 
                        Alog.Log("Line " + (NbrDataLines + 1).ToString() + "  <Movement Type> found\r\n");
                        // Unlike the other headers, the movement name is in field 4 of this same
                        // line. The tests run in order and the first match wins; a name matching
                        // none stays Unrecognised Movement.
                        string[] Items = uc_Section.ScoreBridgeLines[NbrDataLines].Split(',');
                        uc_Section.Tb_Movement.Text = "Unrecognised Movement";
                        if (Items[4].IndexOf("Straight Mitchell") != -1)
                        {
                            uc_Section.Tb_Movement.Text = "Mitchell";
                        }
                        else if (Items[4].IndexOf("Mitchell Share") != -1)
                        {
                            uc_Section.Tb_Movement.Text = "Share & Relay Mitchell";
                        }
                        else if (Items[4].IndexOf("Hesitation Mitchell") != -1)
                        {
                            uc_Section.Tb_Movement.Text = "Hesitation Mitchell";
                        }
                        else if (Items[4].IndexOf("Mitchell Skip") != -1)
                        {
                            uc_Section.Tb_Movement.Text = "Skip Mitchell";
                        }
                        else if (Items[4].IndexOf("Blackpool") != -1)
                        {
                            uc_Section.Tb_Movement.Text = "Blackpool";
                        }
                        else if (Items[4].IndexOf("3/4 Howell") != -1)
                        {
                            uc_Section.Tb_Movement.Text = "Three-Quarter Howell";
                        }
                        else
                        {
                            // Fallback for a Howell name not caught above: it is shown as
                            // Three-Quarter Howell only when the character just before Howell is
                            // U+FFFD, the replacement character a text decoder inserts for bytes
                            // it cannot map.
                            int End = Items[4].IndexOf(" Howell");
                            if (End != -1)
                            {
                                if (Items[4].ToCharArray()[End - 1] == '\uFFFD')
                                {
                                    uc_Section.Tb_Movement.Text = "Three-Quarter Howell";
                                }
                            }
                        }

                        NbrDataLinesOut++;
                    }
                    else if ((uc_Section.ScoreBridgeLines[NbrDataLines].Length >= 17) && (uc_Section.ScoreBridgeLines[NbrDataLines].Substring(0, 17) == "\"Missing Pair No,"))
                    {
                        // This is the <Missing Pair> Line 
                        Alog.Log("Line " + (NbrDataLines + 1).ToString() + "  <Missing Pair> found\r\n");
                        // Values are on the next line. Field 0 is the pair number, with 0 meaning
                        // none, and in field 1 a -1 gives NS and any other value EW. Example: 5
                        // and -1 show NS - 5.
                        string[] Items = uc_Section.ScoreBridgeLines[NbrDataLines + 1].Split(',');
                        if (Items[0] != "0")
                        {
                            uc_Section.IsMissingPair = true;
                            uc_Section.MissingPair = int.Parse(Items[0]);
                            if (int.Parse(Items[1]) == -1)
                            {
                                uc_Section.MissingPairOrientation = "NS";
                            }
                            else
                            {
                                uc_Section.MissingPairOrientation = "EW";
                            }
                            uc_Section.Tb_MissingPair.Text = uc_Section.MissingPairOrientation + " - " + Items[0];
                        }
                        else
                        {
                            uc_Section.IsMissingPair = false;
                            uc_Section.MissingPair = 0;
                            uc_Section.MissingPairOrientation = string.Empty;
                            uc_Section.Tb_MissingPair.Text = string.Empty;
                        }
                        NbrDataLinesOut++;
                    }
                    else if ((uc_Section.ScoreBridgeLines[NbrDataLines].Length >= 13) && (uc_Section.ScoreBridgeLines[NbrDataLines].Substring(0, 13) == "\"Arrow Count\""))
                    {
                        // This is/are <Arrow Switched Rounds> Line(s) 
                        Alog.Log("Line " + (NbrDataLines + 1).ToString() + "  <Arrow Count> found\r\n");
                        StringBuilder SBuilder = new StringBuilder();
                        SBuilder.Clear();
                        string[] Items = uc_Section.ScoreBridgeLines[NbrDataLines].Split(',');
                        int NbrArrowRounds;
                        if ((int.TryParse(Items[1], out NbrArrowRounds)) && (NbrArrowRounds > 0))
                        {
                            uc_Section.ArrowSwitchedRounds.Clear();
                            for (int j = 1; j <= NbrArrowRounds; j++)
                            {
                                SBuilder.Append(uc_Section.ScoreBridgeLines[NbrDataLines + j] + ", ");
                                uc_Section.ArrowSwitchedRounds.Add(int.Parse(uc_Section.ScoreBridgeLines[NbrDataLines + j]));
                            }
                            SBuilder.Remove(SBuilder.Length - 2, 2);
                            uc_Section.Tb_ArrowSwitch.Text = SBuilder.ToString();
                        }
                        NbrDataLinesOut++;
                    }
                    else if ((uc_Section.ScoreBridgeLines[NbrDataLines].Length >= 28) && (uc_Section.ScoreBridgeLines[NbrDataLines].Substring(0, 28) == "\"Score Lines then - Is Arrow"))
                    {
                        // This is the <Results> Line 
                        ResultsStart = NbrDataLines + 1;
                        Alog.Log("Line " + (NbrDataLines + 1).ToString() + "  <Results> found\r\n");
                        NbrDataLinesOut++;
                    }

                    // The header tests form one else-if chain, so a line counts at most once; the
                    // scan breaks as soon as eight have been counted, with NbrDataLines still on
                    // the last header's line.
                    if (NbrDataLinesOut >= 8)
                    {
                        break;
                    }
                }

                // Only a scan that ran to the end without breaking leaves NbrDataLines equal to
                // the line count, so finding fewer than eight headers means nothing more is read.
                if (NbrDataLines == uc_Section.ScoreBridgeLines.Count)
                {
                    Alog.Log("Missing data in  ScoreBridge Results File\r\n", true, Color.Red);
                }
                else
                {
                    // Tables come first; players need TablesStart to find each player's round 1
                    // seat, and results are read last.
                    ReadScoreBridgeTables(TablesStart);
                    ReadScoreBridgePlayers(PlayersStart, TablesStart);
                    ReadScoreBridgeResults(ResultsStart);
                    uc_Section.B_LogonTables.Enabled = true;
                }
                // The read button is enabled again whether or not the headers were complete.
                uc_Section.B_ReadFile.Enabled = true;
            }
            catch (IOException e)
            {
                Alog.Log("Error reading ScoreBridge Results file\r\n", true, Color.Red);
                Alog.Log("Error Source:       " + e.Source + "\r\n", true, Color.Red);
                Alog.Log("Error Description:  " + e.Message + "\r\n", true, Color.Red);
            }
            catch (Exception)
            {
                Alog.Log("Error parsing Results File line " + NbrDataLines.ToString() + "\r\n", true, Color.Red);
            }
        }

        /// <summary>
        /// Builds the section's player list from the player block: two pairs per table, less one
        /// when a pair is missing. Each pair has its own line followed by one that is skipped, so
        /// the loop steps by 2. Example: 5 tables with a missing pair give 9 pairs, read from
        /// PlayersStart, PlayersStart + 2 and so on up to PlayersStart + 16.
        /// </summary>
        internal static void ReadScoreBridgePlayers(int PlayersStart, int TablesStart)
        {
            Uc_Section uc_Section = F_Main.Sections[SectIdx];

            uc_Section.Players.Clear();
            uc_Section.NbrPairs = uc_Section.NbrTables * 2;

            if (uc_Section.IsMissingPair)
            {
                uc_Section.NbrPairs--;
            }

            for (int p = PlayersStart; p < PlayersStart + uc_Section.NbrPairs * 2; p += 2)
            {
                // Field 0 is the pair number, fields 1 and 2 the two players' numbers, and fields
                // 11 and 12 their names with quotes removed.
                string[] Items = uc_Section.ScoreBridgeLines[p].Split(',');

                uc_Section.Players.Add(new C_Player());
                F_Main.Sections[SectIdx].Players[uc_Section.Players.Count - 1].TeamNbr = Items[0];
                uc_Section.Players[uc_Section.Players.Count - 1].PlayerDbIndex = Items[1];
                uc_Section.Players[uc_Section.Players.Count - 1].Name = C_Utilities.RemoveQuotes(Items[11]);
                // ScoreBridgePlayerPosition writes to the last player in the list, so it must come
                // right after that player is added.
                ScoreBridgePlayerPosition(uc_Section.Players[uc_Section.Players.Count - 1].PlayerDbIndex, TablesStart);

                uc_Section.Players.Add(new C_Player());
                uc_Section.Players[uc_Section.Players.Count - 1].TeamNbr = Items[0];
                uc_Section.Players[uc_Section.Players.Count - 1].PlayerDbIndex = Items[2];
                uc_Section.Players[uc_Section.Players.Count - 1].Name = C_Utilities.RemoveQuotes(Items[12]);
                ScoreBridgePlayerPosition(uc_Section.Players[uc_Section.Players.Count - 1].PlayerDbIndex, TablesStart);
            }
        }

        /// <summary>
        /// Creates NbrRounds rounds, appended to Rounds, then reads the results block as a run of
        /// board sets. Each set is a header line whose field 0 gives the number of result lines for
        /// the next board, followed by those lines. Each result is filed under its own round
        /// number, so the rounds must exist before the loop. Reading stops once the lines of board
        /// NbrBoards are done or the file ends.
        /// </summary>
        internal static void ReadScoreBridgeResults(int LineNbr)
        {
            // Round	Board	Table		NS	EW	Score Declarer  Call    Lead   TwksMade
            Uc_Section uc_Section = F_Main.Sections[SectIdx];

            int LinesInSet = 0, LinesDone = 0, BoardNbr = 0;

            for (int r = 0; r < uc_Section.NbrRounds; r++)
            {
                uc_Section.Rounds.Add(new C_Round());
                uc_Section.Rounds[r].RoundNbr = r + 1;
                uc_Section.Rounds[r].Results = new List<C_Result>();
            }

            bool IsSetHeader = true;
            BoardNbr = 0;

            for (int p = LineNbr; p < uc_Section.ScoreBridgeLines.Count; p++)
            {
                string[] Items = uc_Section.ScoreBridgeLines[p].Split(',');

                if (IsSetHeader)
                {
                    LinesInSet = int.Parse(Items[0]);
                    // LinesDone starts at -1 so that counting the header line brings it to 0.
                    // Example: header 3 gives 0, then three result lines give 1, 2 and 3, and
                    // reaching LinesInSet makes the next line a header. A header of 0 is followed
                    // straight away by the next header.
                    LinesDone = -1;
                    BoardNbr++;
                    IsSetHeader = false;
                }
                else
                {
                    C_Result Result = new C_Result();
                    // Fields: 4 round, 16 table, 1 NS pair, 2 EW pair, 12 contract, 13 declarer,
                    // 14 tricks, 15 lead; text fields have their quotes removed.
                    Result.RoundNbr = Int32.Parse(Items[4]);
                    Result.BoardNbr = BoardNbr;
                    Result.TableNbr = Int32.Parse(Items[16]);
                    Result.NSPair = Int32.Parse(Items[1]);
                    Result.EWPair = Int32.Parse(Items[2]);
                    Result.Contract = Items[12].Replace("\"", String.Empty);
                    Result.By = Items[13].Replace("\"", String.Empty);
                    // Direction holds the declaring side's pair number: the NS pair for declarer N
                    // or S, and the EW pair for anything else, including an empty declarer.
                    if (Result.By == "N" || Result.By == "S")
                    {
                        Result.Direction = Result.NSPair;
                    }
                    else
                    {
                        Result.Direction = Result.EWPair;
                    }
                    Result.Lead = Items[15].Replace("\"", String.Empty);
                    Result.TricksMade = Items[14].Replace("\"", String.Empty);
                    // Rounds is indexed from 0, so a round 1 result goes to Rounds[0].
                    uc_Section.Rounds[Result.RoundNbr - 1].Results.Add(Result);
                }
                LinesDone++;

                if (LinesDone >= LinesInSet)
                {
                    // Board numbers count headers, so the read ends when the last line of board
                    // NbrBoards is done.
                    if (BoardNbr >= uc_Section.NbrBoards)
                    {
                        break;
                    }
                    IsSetHeader = true;
                }
            }
        }

        internal static void ReadScoreBridgeTables(int StartLine)
        {
            Uc_Section uc_Section = F_Main.Sections[SectIdx];

            for (int p = StartLine; p < StartLine + uc_Section.NbrTables; p++)
            {
                string[] Items = uc_Section.ScoreBridgeLines[p].Split(',');

                string NbrStr;
                if (Items[6] == "\"S\"")
                { 
                    NbrStr = (p - (StartLine - 1) + uc_Section.LowestTableDelta).ToString();
                }
                else
                {
                    NbrStr = (int.Parse(Items[6].Trim('"')) + uc_Section.LowestTableDelta).ToString();
                }

                // The interface file's tables are already there; only a table it lacks is added.
                if (!uc_Section.Tables.Exists(t => t.TableNbr == int.Parse(NbrStr)))
                    uc_Section.Tables.Add(new C_Table() { TableNbr = int.Parse(NbrStr) });
            }
        }

        /// <summary>
        /// Reads every row of the SECTION table through a fresh connection, which the using block
        /// disposes. Share Deny None opens the file without denying other processes access. Any
        /// failure is logged and the rows read so far are returned, so a failed open gives an empty
        /// list that callers treat as no sections.
        /// </summary>
        private static List<C_SectionParams> ReadSECTIONTable()
        {
            OleDbConnection S_OleDbConnection = null;
            OleDbDataReader S_OleDbReader = null;
            OleDbCommand S_OleDbCommand = null;
            List<C_SectionParams> SectionParams = new List<C_SectionParams>(5);

            SectionParams.Clear();

            // Create a connection to the main Database. 
            using (S_OleDbConnection = new OleDbConnection())
            {
                try
                {
                    S_OleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + AccessIfFile + "; Mode=Share Deny None;";
                    S_OleDbConnection.Open();
                }
                catch (Exception e)
                {
                    // Breaks into an attached debugger before logging; without a debugger this
                    // only logs.
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    Alog.Log("Error opening connection to Quavovio (Access 2000) interface file\r\n", true, Color.Red);
                    Alog.Log($"Error Source:       F_Main.ReadEventData\r\n", true, Color.Red);
                    Alog.Log("Error Description:  " + e.Message + "\r\n", true, Color.Red);
                    if (S_OleDbConnection != null)
                    {
                        S_OleDbConnection.Close();
                    }
                    return SectionParams;
                }

                S_OleDbCommand = new OleDbCommand(@"SELECT * FROM [Section]", S_OleDbConnection);
                try
                {
                    S_OleDbReader = S_OleDbCommand.ExecuteReader();
                }
                catch (Exception e)
                {
                    Alog.Log("Error Selecting  records from the SECTION Table", true, Color.Red);
                    Alog.Log("Error Source:       F_Main.SECTIONTable\r\n", true, Color.Red);
                    Alog.Log(e.Message, false, Color.Red);
                    return SectionParams;
                }

                if (!S_OleDbReader.IsClosed)
                {
                    if (S_OleDbReader.HasRows)
                    {
                        while (S_OleDbReader.Read())
                        {
                            // Columns read are 0 id, 1 letter, 2 tables, 3 missing pair and 7
                            // winners. A null keeps the default of empty text or 0, and a read
                            // that throws ends the scan with the rows gathered so far.
                            string IdStr = string.Empty;
                            string Letter = string.Empty;
                            int Tables = 0;
                            int MissingPair = 0;
                            int NbrWinners = 0;
                            try
                            {
                                // fetch the result
                                if (!S_OleDbReader.IsDBNull(0))
                                {
                                    // The id is read as a 16-bit integer and kept as text, the
                                    // form that SectionId and the tab names use.
                                    IdStr = S_OleDbReader.GetInt16(0).ToString();
                                }
                                if (!S_OleDbReader.IsDBNull(1))
                                {
                                    Letter = S_OleDbReader.GetString(1);
                                }
                                if (!S_OleDbReader.IsDBNull(2))
                                {
                                    Tables = S_OleDbReader.GetInt16(2);
                                }
                                if (!S_OleDbReader.IsDBNull(3))
                                {
                                    MissingPair = S_OleDbReader.GetInt16(3);
                                }
                                if (!S_OleDbReader.IsDBNull(7))
                                {
                                    NbrWinners = S_OleDbReader.GetInt16(7);
                                }

                                SectionParams.Add(new C_SectionParams() { Id = IdStr, Letter = Letter, NbrTables = Tables, MissingPair = MissingPair, NbrWinners = NbrWinners });
                            }
                            catch (Exception e)
                            {
                                if (Debugger.IsAttached)
                                    Debugger.Break();
                                Alog.Log("Error Reading records from the SECTION Table", true, Color.Red);
                                Alog.Log("Error Source:       F_Main.ReadSECTIONTable\r\n", true, Color.Red);
                                Alog.Log(e.Message + "\r\n", true, Color.Red);
                                if (S_OleDbReader != null)
                                {
                                    S_OleDbReader.Close();
                                }
                                if (S_OleDbConnection != null)
                                {
                                    S_OleDbConnection.Close();
                                }
                                return SectionParams;
                            }
                        }
                    }

                    if (S_OleDbReader != null)
                    {
                        S_OleDbReader.Close();
                    }
                }
            }

            if (S_OleDbConnection != null)
            {
                S_OleDbConnection.Close();
            }
            return SectionParams;
        }

        /// <summary>
        /// Finds the given player number among the seat fields 2 to 5 of each table line and
        /// records that seat and table on the last player added. The table number follows the same
        /// rule as ReadScoreBridgeTables: S gives the line's position plus one, otherwise the
        /// quoted number, each plus LowestTableDelta. Numbers are compared as text, and if more
        /// than one line matches, the last one wins.
        /// </summary>
        private static void ScoreBridgePlayerPosition(string PlayerNbr, int TablesStart)
        {
            Uc_Section uc_Section = F_Main.Sections[SectIdx];

            for (int n = TablesStart; n < TablesStart + uc_Section.NbrTables; n++)
            {
                if (!string.IsNullOrEmpty(uc_Section.ScoreBridgeLines[n]))
                {
                    string[] fields = uc_Section.ScoreBridgeLines[n].Split(',');
                    // N=2 S=3 E=4 W=5  6,1,7,34,26,11,"2",1
                    for (int j = 2; j <= 5; j++)
                    {
                        if (PlayerNbr == fields[j])
                        {
                            // TablePosition is indexed by field number minus 2, so field 2 uses
                            // entry 0.
                            uc_Section.Players[uc_Section.Players.Count - 1].Rnd1Position = C_Player.TablePosition[j - 2];
                            if (fields[6] == "\"S\"")
                            {
                                uc_Section.Players[uc_Section.Players.Count - 1].Rnd1TableNbr = (n - TablesStart) + 1 + uc_Section.LowestTableDelta;
                            }
                            else
                            {
                                uc_Section.Players[uc_Section.Players.Count - 1].Rnd1TableNbr = int.Parse(fields[6].Trim('"')) + uc_Section.LowestTableDelta;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the sorted table numbers of this section's Tables rows, taken from column 1 with
        /// null values skipped. Any failure is logged and gives an empty list, which
        /// ReadInterfaceFile and OnTimedEvent treat as a section without tables.
        /// </summary>
        private List<int> SetUpTables(Uc_Section ThisSection)
        {
            OleDbConnection S_OleDbConnection = null;
            OleDbDataReader S_OleDbReader = null;
            OleDbCommand S_OleDbCommand = null;
            string SQLCommand = string.Empty;

            List<int> TableNbrs = new List<int>();

            TableNbrs.Clear();

            // Create a connection to the main Database. 
            using (S_OleDbConnection = new OleDbConnection())
            {
                try
                {
                    S_OleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + AccessIfFile + "; Mode=Share Deny None;";
                    S_OleDbConnection.Open();
                }
                catch (Exception e)
                {
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    Alog.Log("Error opening connection to Quavovio (Access 2000) interface file\r\n", true, Color.Red);
                    Alog.Log($"Error Source:       F_Main.SetUpTables\r\n", true, Color.Red);
                    Alog.Log("Error Description:  " + e.Message + "\r\n", true, Color.Red);
                    if (S_OleDbConnection != null)
                    {
                        S_OleDbConnection.Close();
                    }
                    return TableNbrs;
                }

                // Only select the Tables records for this Section
                SQLCommand = "SELECT * FROM [Tables] WHERE [Section]= " + int.Parse(ThisSection.SectionId);
                S_OleDbCommand = new OleDbCommand(SQLCommand, S_OleDbConnection);
                try
                {
                    S_OleDbReader = S_OleDbCommand.ExecuteReader();
                }
                catch (Exception e)
                {
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    Alog.Log("Error Selecting records for Section " + ThisSection.SectionLetter + " from the TABLES Table", true, Color.Red);
                    Alog.Log(e.Message + "\r\n", true, Color.Red);
                    if (S_OleDbConnection != null)
                    {
                        S_OleDbConnection.Close();
                    }
                    return TableNbrs;
                }
                if (!S_OleDbReader.IsClosed)
                {
                    if (S_OleDbReader.HasRows)
                    {
                        while (S_OleDbReader.Read())
                        {
                            try
                            {
                                if (!S_OleDbReader.IsDBNull(1))
                                {
                                   TableNbrs.Add(S_OleDbReader.GetInt16(1));
                                }
                            }
                            catch (Exception e)
                            {
                                if (Debugger.IsAttached)
                                    Debugger.Break();
                                Alog.Log("Error Reading records for Section " + ThisSection.SectionLetter + " from the TABLES Table", true, Color.Red);
                                Alog.Log("Error Source:       F_Main.SetUpTables\r\n", true, Color.Red);
                                Alog.Log(e.Message + "\r\n", true, Color.Red);
                                if (S_OleDbReader != null)
                                {
                                    S_OleDbReader.Close();
                                }
                                if (S_OleDbConnection != null)
                                {
                                    S_OleDbConnection.Close();
                                }
                                // A read error discards the rows already read, so the caller sees
                                // no tables at all.
                                TableNbrs.Clear();
                                return TableNbrs;
                            }
                        }
                    }

                    if (S_OleDbReader != null)
                    {
                        S_OleDbReader.Close();
                    }
                }
            }
            if (S_OleDbConnection != null)
            {
                S_OleDbConnection.Close();
            }

            // Sorted so callers can take index 0 as the lowest table.
            TableNbrs.Sort();

            return TableNbrs;
        }

        /// <summary>
        /// Reads RoundData for this section twice. The first query, rounds 1 and 2 only, sets
        /// EventType from the column count, 8 for Pairs and 10 for Individual. It also builds
        /// RoundConfigs and takes BoardsPerSet from the first row with both board columns. The
        /// second query scans every round for the highest round number. Any failure is logged,
        /// leaves RoundConfigs as filled so far and returns.
        /// </summary>
        private void SetUpTeams(Uc_Section ThisSection)
        {
            OleDbConnection S_OleDbConnection = null;
            OleDbDataReader S_OleDbReader = null;
            OleDbCommand S_OleDbCommand = null;
            DataTable RoundDataSchema;
            C_RoundConfig roundConfig = null;
            string SQLCommand = string.Empty;

            ThisSection.RoundConfigs.Clear();

            // Create a connection to the main Database. 
            using (S_OleDbConnection = new OleDbConnection())
            {
                try
                {
                    S_OleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + AccessIfFile + "; Mode=Share Deny None;";
                    S_OleDbConnection.Open();
                }
                catch (Exception e)
                {
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    Alog.Log("Error opening connection to Quavovio (Access 2000) interface file\r\n", true, Color.Red);
                    Alog.Log($"Error Source:       F_Main.SetUpTables\r\n", true, Color.Red);
                    Alog.Log("Error Description:  " + e.Message + "\r\n", true, Color.Red);
                    if (S_OleDbConnection != null)
                    {
                        S_OleDbConnection.Close();
                    }
                    return;
                }

                SQLCommand = "SELECT * FROM [Rounddata] WHERE [Section]= " + int.Parse(ThisSection.SectionId) + " AND [Round]< 3";
                S_OleDbCommand = new OleDbCommand(SQLCommand, S_OleDbConnection);
                try
                {
                    S_OleDbReader = S_OleDbCommand.ExecuteReader();
                    RoundDataSchema = S_OleDbReader.GetSchemaTable();

                    // Any other column count is logged and leaves RoundConfigs empty, which makes
                    // ReadInterfaceFile give up on the section.
                    if (RoundDataSchema.Rows.Count == 8)
                    {
                        // Pairs Mode
                        EventType = MovementClass.Pairs;
                    }
                    else if (RoundDataSchema.Rows.Count == 10)
                    {
                        // Individual Mode
                        EventType = MovementClass.Individual;
                    }
                    else
                    {
                        Alog.Log($"Suspicious number of Columns {RoundDataSchema.Rows.Count} in the ROUNDDATA Table", true, Color.Red);
                        if (S_OleDbConnection != null)
                        {
                            S_OleDbConnection.Close();
                        }
                        return;
                    }
                }
                catch (Exception e)
                {
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    Alog.Log("Error Selecting records for Section " + ThisSection.SectionLetter + " from the ROUNDDATA Table", true, Color.Red);
                    Alog.Log(e.Message + "\r\n", true, Color.Red);
                    if (S_OleDbConnection != null)
                    {
                        S_OleDbConnection.Close();
                    }
                    return;
                }

                if (!S_OleDbReader.IsClosed)
                {
                    if (S_OleDbReader.HasRows)
                    {
                        // Reset so the first row with both board values sets it; later rows leave
                        // it alone.
                        ThisSection.BoardsPerSet = 0;
                        while (S_OleDbReader.Read())
                        {
                            try
                            {
                                roundConfig = new C_RoundConfig();

                                // fetch the result
                                if (!S_OleDbReader.IsDBNull(1))
                                {
                                    // Column 1 is the table, 2 the round, and 3 and 4 the N and E
                                    // team; Individual rows add S and W in columns 5 and 6.
                                    roundConfig.TableNbr = S_OleDbReader.GetInt16(1);
                                }
                                if (!S_OleDbReader.IsDBNull(2))
                                {
                                    roundConfig.RoundNbr = S_OleDbReader.GetInt16(2);
                                }
                                if (!S_OleDbReader.IsDBNull(3))
                                {
                                    roundConfig.NTeamNbr = S_OleDbReader.GetInt16(3);
                                }
                                if (!S_OleDbReader.IsDBNull(4))
                                {
                                    roundConfig.ETeamNbr = S_OleDbReader.GetInt16(4);
                                }
                                if (EventType == MovementClass.Individual)
                                {
                                    if (!S_OleDbReader.IsDBNull(5))
                                    {
                                        roundConfig.STeamNbr = S_OleDbReader.GetInt16(5);
                                    }
                                    if (!S_OleDbReader.IsDBNull(6))
                                    {
                                        roundConfig.WTeamNbr = S_OleDbReader.GetInt16(6);
                                    }
                                }

                                ThisSection.RoundConfigs.Add(roundConfig);

                                // Board range columns are 5 and 6 for Pairs, and 7 and 8 for
                                // Individual, after the extra seats. Example: boards 1 to 3 give
                                // BoardsPerSet 3.
                                if (EventType == MovementClass.Pairs)
                                {
                                    if (ThisSection.BoardsPerSet == 0)
                                    {
                                        if (!S_OleDbReader.IsDBNull(5) && !S_OleDbReader.IsDBNull(6))
                                        {
                                            ThisSection.BoardsPerSet = S_OleDbReader.GetInt16(6) - S_OleDbReader.GetInt16(5) + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    if (ThisSection.BoardsPerSet == 0)
                                    {
                                        if (!S_OleDbReader.IsDBNull(7) && !S_OleDbReader.IsDBNull(8))
                                        {
                                            ThisSection.BoardsPerSet = S_OleDbReader.GetInt16(8) - S_OleDbReader.GetInt16(7) + 1;
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                if (Debugger.IsAttached)
                                    Debugger.Break();
                                Alog.Log("Error Reading records for Section " + ThisSection.SectionLetter + " from the TABLES Table", true, Color.Red);
                                Alog.Log("Error Source:       F_Main.SetUpTables\r\n", true, Color.Red);
                                Alog.Log(e.Message + "\r\n", true, Color.Red);
                                if (S_OleDbReader != null)
                                {
                                    S_OleDbReader.Close();
                                }
                                if (S_OleDbConnection != null)
                                {
                                    S_OleDbConnection.Close();
                                }
                                return;
                            }
                        }
                    }
                }

                // The rounds 1 and 2 reader is done with before the next query.
                S_OleDbReader.Close();

                // Only select the RoundData records for this Section
                SQLCommand = "SELECT * FROM [RoundData] WHERE [Section]=" + int.Parse(ThisSection.SectionId);
                S_OleDbCommand = new OleDbCommand(SQLCommand, S_OleDbConnection);
                try
                {
                    S_OleDbReader = S_OleDbCommand.ExecuteReader();
                }
                catch (Exception e)
                {
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    Alog.Log("Error Selecting records for Section " + ThisSection.SectionLetter + " from the ROUNDDATA Table", true, Color.Red);
                    Alog.Log(e.Message + "\r\n", true, Color.Red);
                    if (S_OleDbConnection != null)
                    {
                        S_OleDbConnection.Close();
                    }
                    return;
                }
                if (!S_OleDbReader.IsClosed)
                {
                    if (S_OleDbReader.HasRows)
                    {
                        // Determine the largest Round Nbr in this Event
                        ThisSection.NbrRounds = 0;
                        // NbrRounds ends as the highest round number seen in column 2, or 0 if
                        // every value is null.
                        while (S_OleDbReader.Read())
                        {
                            try
                            {
                                if (!S_OleDbReader.IsDBNull(2))
                                {
                                    if (S_OleDbReader.GetInt16(2) >= ThisSection.NbrRounds)
                                    {
                                        ThisSection.NbrRounds = S_OleDbReader.GetInt16(2);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                if (Debugger.IsAttached)
                                    Debugger.Break();
                                Alog.Log("Error reading Number of Rounds for Section " + ThisSection.SectionLetter + " from the ROUNDDATA Table", true, Color.Red);
                                Alog.Log("Error Source:       F_Main.SetUpTables\r\n", true, Color.Red);
                                Alog.Log(e.Message + "\r\n", true, Color.Red);
                                if (S_OleDbReader != null)
                                {
                                    S_OleDbReader.Close();
                                }
                                if (S_OleDbConnection != null)
                                {
                                    S_OleDbConnection.Close();
                                }
                                return;
                            }
                        }
                    }

                    if (S_OleDbReader != null)
                    {
                        S_OleDbReader.Close();
                    }
                }
            }
            if (S_OleDbConnection != null)
            {
                S_OleDbConnection.Close();
            }
            return;
        }

        /// <summary>
        /// Sets SectIdx to the section whose id is this tab's text with Section removed. Both the
        /// designer tab and the tabs built by CreateNewSection use this handler.
        /// </summary>
        private void Tp_Section_Enter(object sender, EventArgs e)
        {
            TabPage tabPage = sender as TabPage;

            string SectionId = tabPage.Text.Replace("Section ", "");

            // List.FindIndex gives -1 when no section id matches.
            SectIdx = F_Main.Sections.FindIndex(x => x.SectionId == SectionId);
        }
    }
}
