using Bridge_Scorer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.Versioning;
using System.Threading;
using System.Text.RegularExpressions; //  Needed for Regex searchPair()
using System.Windows.Forms;

namespace BrinoVex
{
    [SupportedOSPlatform("windows")]
	public partial class Uc_Section : UserControl
	{
		// Properties populated by F_Main.OpenResultsFile.FileOk
		internal OleDbConnection S_OleDbConnection;
		internal OleDbCommand S_OleDbInsertCmd;
		internal OleDbCommand S_OleDbUpdateCmd;

		// Local variables
		private C_ActionLogger Alog;
		private C_RoundReporter RndReporter;

		// 'this' sections's players
		public List<C_Player> Players = new List<C_Player>(50);

		// 'this' Section's rounds scraped from the Traveller section of http://www.bridgewebs results
		public List<C_Round> Rounds = new List<C_Round>(20);

		// 'this' sections's tables
		public List<C_Table> Tables = new List<C_Table>(20);

		/// <summary>
		/// These lines are cleared, not replaced, when a new file is read, and the list may be null
		/// before the first read.
		/// </summary>
		public List<string> ScoreBridgeLines;


		// Public Properties
		public string SectionId { get; set; }
		public string SectionLetter { get; set; }
		internal F_Main MainForm { get; set; }
		public int BoardsPerSet { get; set; }
		public int LowestTeamDelta { get; set; }
		public int LowestEWTeamDelta { get; set; }
		public int LowestTableDelta { get; set; }
		public int LowestEWTeamNbr { get; set; }
		public int LowestTeamNbr { get; set; }
		public int LowestTableNbr { get; set; }
		public bool IsMissingPair { get; set; }
		public int MissingPair { get; set; }
		public int MissingPairTable { get; set; }
		public string MovementName { get; set; }
		public int NbrBoards { get; set; }
		public int NbrPairs { get; set; }
		public int NbrPlayers { get; set; }
		public int NbrRounds { get; set; }
		public int NbrTables { get; set; }
		public int NbrWinners { get; set; }
		public int NextRound { get; set; }
		public int RoundsPlayed { get; set; }
		private bool IsBridgewebsScraper { get; set; }

		/// <summary>
		/// Holds the round numbers in which UpdateTablesAndTeams swaps the NS and EW team deltas.
		/// </summary>
		public List<int> ArrowSwitchedRounds = new List<int>(5);
		public string MissingPairOrientation { get; set; } = string.Empty;
		public List<C_RoundConfig> RoundConfigs = new List<C_RoundConfig>();

		public Uc_Section()
		{
			InitializeComponent();
			RndReporter = new C_RoundReporter(this);
			Alog = new C_ActionLogger(this);
		}

		internal void Uc_Section_Enter(object sender, EventArgs e)
		{
		}

		// Section numbers are numeric in the interface database
		private object SectionParameter()
		{
			// SectionId is passed as an int when it parses, otherwise as its text, and null is
			// sent as an empty string. Example: "2" goes as 2, while "A" stays "A".
			return int.TryParse(SectionId, out int sectionNbr) ? sectionNbr : (object)(SectionId ?? string.Empty);
		}

		/// <summary>
		/// B_AllRounds doubles as a start and stop button, and its Text decides which action is
		/// taken.
		/// </summary>
		private void B_AllRounds_Click(object sender, EventArgs e)
		{
			if (B_AllRounds.Text == "Stop")
			{
				// This does not interrupt the running round. When that round finishes,
				// RoundComplete sees the flag, takes the single-round branch and re-enables the
				// buttons.
				F_Main.CancelAllRounds = true;
				B_AllRounds.Enabled = false;
				B_AllRounds.Text = "All Rounds";
				return;
			}

			// Get existing connection otherwise new one will be opened when the RendReporter is revoked below
			foreach (var section in F_Main.Sections)
			{
				// Only the first other section holding a connection is borrowed. Each borrow adds
				// one user, so the last section to finish is the one that closes it.
				if (section != this && section.S_OleDbConnection != null)
				{
					S_OleDbConnection = section.S_OleDbConnection;
					F_Main.NbrOleDbUsers++;
					break;
				}
			}

			//  No other OleDb connection has yet been made so create a new one
			  try
			{
				if (S_OleDbConnection == null)
				{
					S_OleDbConnection = new OleDbConnection();
				}

				// Open a Database connection, if one has not been made by an earlier section
				if (S_OleDbConnection.State == ConnectionState.Closed)
				{
					Alog.Log($"Section {SectionLetter}, Round {NextRound + 1}, opening connection to the Database\r\n", true);
					// Share Deny None leaves the file open to other connections, including the
					// scoring program's, while this one is held.
					S_OleDbConnection.ConnectionString = $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={F_Main.AccessIfFile}; Mode=Share Deny None;";
					S_OleDbConnection.Open();
					// The section that opens the file sets the user count to one. Borrowers add to
					// it and RoundComplete subtracts, closing the connection at zero.
					F_Main.NbrOleDbUsers = 1;
				}
			}
			catch (Exception ex)
			{
				if (Debugger.IsAttached)
					Debugger.Break();
				Alog.Log("Error opening connection to Quavovio (Access 2000) interface file\r\n", true, Color.Red);
				Alog.Log($"Error Source: Section {SectionLetter}'s Round Reporter\r\n", true, Color.Red);
				Alog.Log($"Error Description: {ex.Message}\r\n", true, Color.Red);
				S_OleDbConnection.Close();
				S_OleDbConnection = null;
				F_Main.NbrOleDbUsers = 0;
				return;
			}

			// Make sure the static cancelling bool is clear
			F_Main.CancelAllRounds = false;

			// Add object OnCompleted EventHandler - executes when all rounds complete
			RndReporter.RoundComplete += RoundComplete;
			// Start(true) asks for all rounds, and RoundComplete then starts each later round
			// until NbrRounds is reached or CancelAllRounds is set. That flag is static, so
			// clearing it above clears it for every section. The background thread does not keep
			// the process alive at exit.
			var reportingThread = new Thread(RndReporter.ReportRound) { IsBackground = true };
			reportingThread.SetApartmentState(ApartmentState.STA);
			reportingThread.Start(true);

			// Disable form buttons
			B_ReadFile.Enabled = false;
			B_LogonTables.Enabled = false;
			B_RegisterPlayers.Enabled = false;

			// Enable stop button
			B_AllRounds.Text = "Stop";
			B_AllRounds.Enabled = true;
			B_NextRound.Enabled = false;
		}

		private void B_NextRound_Click(object sender, EventArgs e)
		{
			// Disable form buttons
			B_NextRound.Enabled = false;
			B_AllRounds.Enabled = false;

			//Get existed connection, otherwise new one will be opened when the RendReporter is revoked below
			foreach (var section in F_Main.Sections)
			{
				if (section != this && section.S_OleDbConnection != null)
				{
					S_OleDbConnection = section.S_OleDbConnection;
					F_Main.NbrOleDbUsers++;
					break;
				}
			}

			//  No other OleDb connection has yet been made so create a new one
			try
			{
				if (S_OleDbConnection == null)
				{
					S_OleDbConnection = new OleDbConnection();
				}

				// Open a Database connection, if one has not been made by an earlier section
				if (S_OleDbConnection.State == ConnectionState.Closed)
				{
					Alog.Log($"Section {SectionLetter}, Round {NextRound + 1}, opening connection to the Database\r\n", true);
					S_OleDbConnection.ConnectionString =  $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={F_Main.AccessIfFile}; Mode=Share Deny None;";
					S_OleDbConnection.Open();
					F_Main.NbrOleDbUsers = 1;
				}
			}
			catch (Exception ex)
			{
				if (Debugger.IsAttached)
					Debugger.Break();
				Alog.Log("Error opening connection to Quavovio (Access 2000) interface file\r\n", true, Color.Red);
				Alog.Log($"Error Source: Section {SectionLetter}'s Round Reporter\r\n", true, Color.Red);
				Alog.Log($"Error Description: {ex.Message}\r\n", true, Color.Red);
				S_OleDbConnection.Close();
				S_OleDbConnection = null;
				F_Main.NbrOleDbUsers = 0;
				return;
			}

			// Passing false runs a single round. RoundComplete removes its handler afterwards, so
			// each click subscribes it once more, before the round can complete.
			RndReporter.RoundComplete += RoundComplete;
			var reportingThread = new Thread(RndReporter.ReportRound) { IsBackground = true };
			reportingThread.SetApartmentState(ApartmentState.STA);
			reportingThread.Start(false);
		}

		/// <summary>
		/// Clears this section's counters, asks for a results file and reads it by extension: "dat"
		/// as Score Bridge, "scrp" as a Bridgewebs scrape. IsMissingPair is recomputed from
		/// MissingPair, which must already be set.
		/// </summary>
		internal void B_ReadFile_Click(object sender, EventArgs e)
		{
			// Disable form buttons									
			B_ReadFile.Enabled = false;
			B_RegisterPlayers.Enabled = false;
			B_NextRound.Enabled = false;
			B_LogonTables.Enabled = false;
			B_AllRounds.Enabled = false;

			// Re-set local flags and counters
			IsMissingPair = MissingPair > 0;
			NbrPairs = 0;
			NbrBoards = 0;
			RoundsPlayed = 0;
			NextRound = 0;
			MissingPairOrientation = String.Empty;
			if (ScoreBridgeLines != null)
				ScoreBridgeLines.Clear();

			// Open results file 
			if (F_Main.OpenResultsFile.ShowDialog() == DialogResult.OK)
			{
				// Test for results file type
				var splitFileName = F_Main.OpenResultsFile.FileName.Split('.');
				// The extension is the text after the last dot and the match is case-sensitive, so
				// "DAT", or a name with no dot, is rejected as unsupported.
				switch (splitFileName[splitFileName.Length - 1])
				{
					case "dat":
						{
							IsBridgewebsScraper = false;
							break;
						}
					case "scrp":
						{
							IsBridgewebsScraper = true;
							break;
						}
					default:
						{
							using (var dialog = new CentreWinDialog(Application.OpenForms[0]))
								MessageBox.Show($"\"{splitFileName[splitFileName.Length - 1]}\" is an unsupported type of Results file", "Quavovio Simulator  (v" + F_Main.VersionNbr + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							B_ReadFile.Enabled = true;
							return;
						}
				}

				if (IsBridgewebsScraper)
				{
					if (F_Main.ReadBridgewebsFile())
					{
						// The file may have been read into another section, named by its Event.
						B_ReadFile.Enabled = F_Main.Sections[F_Main.SectIdx] != this;
						F_Main.Sections[F_Main.SectIdx].B_LogonTables.Enabled = true;
						return;
					}
					else
					{
						// Report result
						B_ReadFile.Enabled = true;
						B_LogonTables.Enabled = false;
						return;
					}
				}
				else  // Must be a Score Bridge results file
				  {
					// The buttons for this path stay as they were disabled above.
					F_Main.ReadScoreBridgeFile();
					return;
				}
			}

			// == Else == A user cancel or other bridgewebs file error
			// Centre the dialong on the parent form
			using (var dialog1 = new CentreWinDialog(Application.OpenForms[0]))
				MessageBox.Show("User cancelled", "Quavovio Simulator  (v" + F_Main.VersionNbr + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
			B_ReadFile.Enabled = true;
		}

		/// <summary>
		/// Writes every seated player into the PlayerNumbers rows for round 1, then enables the
		/// round buttons. It runs after the tables are logged on.
		/// </summary>
		private void B_RegisterPlayers_Click(object sender, EventArgs e)
		{

			string pName = string.Empty;
			string updateSql = string.Empty;
			int playerCount;

			// Disable B_Register button
			B_RegisterPlayers.Enabled = false;

			// Create a new OleDb connection
			using (S_OleDbConnection = new OleDbConnection())
			{
				// Open the OleDb connection
				try
				{
					S_OleDbConnection.ConnectionString = $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={F_Main.AccessIfFile}; Mode=Share Deny None;";
 					Alog.Log($"Section {SectionLetter}, Re-opening connection to the Database to register Players\r\n", true);
					Alog.Log(F_Main.AccessIfFile + "\r\n", true);
					S_OleDbConnection.Open();

				}
				catch (Exception ex)
				{
					if (Debugger.IsAttached)
						Debugger.Break();
					Alog.Log("Error opening connection to Quavovio (Access 2000) interface file\r\n", true, Color.Red);
					Alog.Log($"Error Source:       Section {SectionLetter}, B_RegisterPlayers\r\n", true, Color.Red);
					Alog.Log($"Error Description:  {ex.Message}\r\n", true, Color.Red);
					S_OleDbConnection.Close();
					S_OleDbConnection = null;
					return;
				}

				// We are re-registering all the connected players in case of a late start
				playerCount = 0;

				foreach (C_Player player in Players)
				{
					// Floaters have no round 1 seat and are not written here.
					if (player.Rnd1Position == "Undefined")
						continue;    // Must be a Floater, who will connect at the end of the event

					pName = player.Name;

					// Shorten player names to 18 characters
					if (pName.Length > 18)
					{
						pName = player.Name.Substring(0, 18);
					}

					// Define the player's EBU Master Point Number
					string memberNbr = player.Id;

					// This is an UPDATE, so a PlayerNumbers row must already exist for the
					// section, table and direction. If none matches, nothing is written and the
					// player is still counted.
					updateSql = "UPDATE [PlayerNumbers] SET [Number]= ?, [Name]= ?, [TimeLog]= ?, [Round]= 0, [Processed]= 0 WHERE Section= ? AND Table= ? AND Direction= ?";

					// Define the UpdateSQL command
					S_OleDbUpdateCmd = new OleDbCommand { CommandText = updateSql, CommandType = CommandType.Text, Connection = S_OleDbConnection };
					// OleDb parameters bind by position, so these must stay in the order of the
					// question marks.
					S_OleDbUpdateCmd.Parameters.AddWithValue("?", memberNbr ?? string.Empty);
					S_OleDbUpdateCmd.Parameters.AddWithValue("?", pName);
					// The type is set to Date explicitly because AddWithValue would infer
					// DBTimeStamp from a DateTime.
					S_OleDbUpdateCmd.Parameters.Add("?", OleDbType.Date).Value = DateTime.Now;
					S_OleDbUpdateCmd.Parameters.AddWithValue("?", SectionParameter());
					S_OleDbUpdateCmd.Parameters.AddWithValue("?", player.Rnd1TableNbr);
					S_OleDbUpdateCmd.Parameters.AddWithValue("?", player.Rnd1Position ?? string.Empty);

					// Report player registration
					Alog.Log($"Register Player - Name: {pName}, Player Id: {memberNbr}, Table Number: {player.Rnd1TableNbr}, Direction: {player.Rnd1Position}\r\n");

					// Execute the command string
					try
					{
						// On failure the remaining players are skipped, and rows already updated
						// stay written.
						S_OleDbUpdateCmd.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						if (Debugger.IsAttached)
							Debugger.Break();
						Alog.Log($"Error Description: {ex.Message}\r\n", true, Color.Red);
						Alog.Log($"Error Source:       Section {SectionLetter}, B_RegisterPlayers\r\n", true, Color.Red);
						Alog.Log($"OleDb Command String: {updateSql}\r\n", true, Color.Red);
						S_OleDbConnection.Close();
						S_OleDbConnection = null;
						return;
					}

					// Increment the player count
					playerCount++;
				}

				Alog.Log($"Section {SectionLetter}, Closing connection to the Database\r\n", true);
				S_OleDbConnection.Close();
				S_OleDbConnection = null;
			}

			// Report result
			Alog.Log($"Section {SectionLetter}, {playerCount}  Players registered at start of Event\r\n", true);

			// Disable form buttons
			B_ReadFile.Enabled = false;
			B_LogonTables.Enabled = false;
			B_RegisterPlayers.Enabled = false;

			// Enable Round buttons
			B_NextRound.Enabled = true;
			B_AllRounds.Enabled = true;
		}

		/// <summary>
		/// Marks each table in Tables as logged on and then allows player registration. The round
		/// buttons stay off until players are registered.
		/// </summary>
		private void B_TablesLogon_Click(object sender, EventArgs e)
		{
			string updateStr = string.Empty;

			//Disable form buttons
			B_LogonTables.Enabled = false;
			B_ReadFile.Enabled = false;

			// Create a new OleDb connection
			using (S_OleDbConnection = new System.Data.OleDb.OleDbConnection())
			{
				// Open the OleDb connection
				try
				{
					S_OleDbConnection.ConnectionString = $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={F_Main.AccessIfFile}; Mode=Share Deny None;";
					Alog.Log($"Section {SectionLetter}, Opening connection to the Database to report Logged On Tables\r\n", true);
					Alog.Log(F_Main.AccessIfFile + "\r\n", true);
					S_OleDbConnection.Open();
				}
				catch (Exception ex)
				{
					if (Debugger.IsAttached)
						Debugger.Break();
					Alog.Log("Error opening connection to Quavovio (Access 2000) interface file\r\n", true, Color.Red);
					Alog.Log($"Error Source:       Section {SectionLetter}, B_TablesLogon\r\n", true, Color.Red);
					Alog.Log($"Error Description:  {ex.Message}\r\n", true, Color.Red);
					S_OleDbConnection?.Close();
					S_OleDbConnection = null;
					return;
				}

				foreach (C_Table cTable in Tables)
				{
					// Build sql string to log the curent table on
					updateStr = "UPDATE [Tables] SET [LogOnOff]= 1, [Status]= 1 WHERE Section= ? AND Table= ?";

					// Instantiate the command object
					S_OleDbUpdateCmd = new OleDbCommand(updateStr, S_OleDbConnection);
					S_OleDbUpdateCmd.Parameters.AddWithValue("?", SectionParameter());
					S_OleDbUpdateCmd.Parameters.AddWithValue("?", cTable.TableNbr);

					// Execute the command string
					try
					{
						S_OleDbUpdateCmd.ExecuteNonQuery();
						Alog.Log($"Table {cTable.TableNbr} logged on\r\n");
					}
					catch (Exception ex)
					{
						if (Debugger.IsAttached)
							Debugger.Break();
						Alog.Log($"Error Description:    {ex.Message}\r\n");
						Alog.Log($"Error Source:        Section {SectionLetter}, B_TablesLogon\r\n", true, Color.Red);
						Alog.Log($"OleDb Command String: {updateStr}\r\n");
						S_OleDbConnection?.Close();
						S_OleDbConnection = null;
						return;
					}
				}

				Alog.Log($"Section {SectionLetter}, Closing connection to the Database\r\n", true);
				S_OleDbConnection?.Close();
				S_OleDbConnection = null;
			}

			// Report completion
			Alog.Log($"Section {SectionLetter}, {NbrTables} Tables Logged On\r\n", true);

			// Disable form buttons in case of a restart
			B_ReadFile.Enabled = false;
			B_LogonTables.Enabled = false;

			// Enable form buttons
			B_RegisterPlayers.Enabled = true;
			B_NextRound.Enabled = false;//  False for buTables scraper as we need to register players first
			B_AllRounds.Enabled = false; //  False for buTables scraper as we need to register players first
		}

		/// <summary>
		/// Seats the player from the RoundConfigs of ThisRound and inserts a PlayerNumbers row on
		/// the already open S_OleDbConnection. Configs are checked in list order, and N, S, E, W
		/// within each; the first match wins. If no config seats the team, Rnd1Position and
		/// Rnd1TableNbr keep their previous values, and only "Undefined" stops the insert. The
		/// TeamNbr parse sits outside the try, so a non-numeric value throws to the caller.
		/// </summary>
		public bool RegisterPlayer(C_Player ThisPlayer, int ThisRound)
		{
			// Find player position
			int team = int.Parse(ThisPlayer.TeamNbr);
			string sql = String.Empty;
			var currentRoundConfigs = RoundConfigs.FindAll(x => x.RoundNbr == ThisRound);
			foreach (var config in currentRoundConfigs)
			{
				if (config.NTeamNbr == team)
				{
					ThisPlayer.Rnd1Position = "N";
					ThisPlayer.Rnd1TableNbr = config.TableNbr;
					break;
				}

				if (config.STeamNbr == team)
				{
					ThisPlayer.Rnd1Position = "S";
					ThisPlayer.Rnd1TableNbr = config.TableNbr;
					break;
				}

				if (config.ETeamNbr == team)
				{
					ThisPlayer.Rnd1Position = "E";
					ThisPlayer.Rnd1TableNbr = config.TableNbr;
					break;
				}

				if (config.WTeamNbr == team)
				{
					ThisPlayer.Rnd1Position = "W";
					ThisPlayer.Rnd1TableNbr = config.TableNbr;
					break;
				}
			}

			if (ThisPlayer.Rnd1Position == "Undefined")
				return false;   //  No -  player is a floater - no further action

			// Register player in db
			// =====================

			string playerName = ThisPlayer.Name;
			string shortenPlayerName = playerName.Length > 18 ? playerName.Substring(0, 18) : playerName;

			try
			{
				// Build the InsertSQL string
				sql = $"INSERT INTO [PlayerNumbers] ([Section], [Table], [Round], Direction, [Name], [Number], [TimeLog], Processed)" +
					 $"VALUES(?, ?, ?, ?, ?, ?, ?, '0')";

				// Instantiate the command object
				S_OleDbUpdateCmd = new OleDbCommand(sql, S_OleDbConnection);
				S_OleDbUpdateCmd.CommandType = CommandType.Text;
				S_OleDbUpdateCmd.Parameters.AddWithValue("?", SectionParameter());
				S_OleDbUpdateCmd.Parameters.AddWithValue("?", ThisPlayer.Rnd1TableNbr);
				S_OleDbUpdateCmd.Parameters.AddWithValue("?", ThisRound);
				S_OleDbUpdateCmd.Parameters.AddWithValue("?", ThisPlayer.Rnd1Position ?? string.Empty);
				S_OleDbUpdateCmd.Parameters.AddWithValue("?", shortenPlayerName);
				S_OleDbUpdateCmd.Parameters.AddWithValue("?", ThisPlayer.Id ?? string.Empty);
				S_OleDbUpdateCmd.Parameters.Add("?", OleDbType.Date).Value = DateTime.Now;
				S_OleDbUpdateCmd.ExecuteNonQuery();
				Alog.Log($"Register Player - Name: {shortenPlayerName}, EBU Number: {ThisPlayer.Id}, Table Number: {ThisPlayer.Rnd1TableNbr}, Direction: {ThisPlayer.Rnd1Position}\r\n");

				return true;
			}
			catch (Exception ex)
			{

				if (Debugger.IsAttached)
					Debugger.Break();
				Alog.Log($"Error Source: Uc_Section.RegisterPlayer - Player {shortenPlayerName}\r\n", true, Color.Red);
				Alog.Log($"Error Description: {ex.Message}\r\n", true, Color.Red);
				Alog.Log($"OleDb Command String: {sql}\r\n", true, Color.Red);
				// A failed insert closes the connection, which other sections may be sharing, and
				// returns false.
				S_OleDbConnection.Close();
				S_OleDbConnection = null;
				return false;
			}
		}

		private delegate void RoundCompleteThreadSafeDelegate(object sender, C_RoundCompleteEventArgs e);

		private void RoundComplete(object sender, C_RoundCompleteEventArgs e)
		{
			// RoundComplete is raised on the reporting thread, so it re-enters itself on the UI
			// thread before touching any control.
			if (InvokeRequired)
			{
				Invoke(new RoundCompleteThreadSafeDelegate(RoundComplete), new object[] { sender, e });
			}
			else
			{
				if (e.IsAllRounds && !F_Main.CancelAllRounds)
				{
					// Continue with next round...
					if (NextRound + 1 <= NbrRounds)
					{
						B_NextRound.Text = $"Round {NextRound + 1}";
						var reportingThread = new Thread(RndReporter.ReportRound) { IsBackground = true };
						reportingThread.SetApartmentState(ApartmentState.STA);
						reportingThread.Start(true);
					}
					else
					{
						// ...Unless there are no more rounds to play
						// Remove object OnCompleted EventHandler
						RndReporter.RoundComplete -= RoundComplete;

						// Disable form buttons
						B_LogonTables.Enabled = false;
						B_RegisterPlayers.Enabled = false;

						// Return to Round 1 in case of a restart
						B_NextRound.Enabled = false;
						B_NextRound.Text = "Round 1";
						B_AllRounds.Enabled = false;
						B_AllRounds.Text = "All Rounds";
						// This changes from the designer's value to mark this section as having
						// reported every round.
						B_AllRounds.AccessibleName = "AllRoundsReported";
						B_ReadFile.Enabled = false;

						// Report completion
						Alog.Log($"Section {SectionLetter}, all Results for all Rounds reported\r\n", true, Color.Blue);

						// Tidy Up
						F_Main.NbrOleDbUsers--;
						if (F_Main.NbrOleDbUsers == 0)
						{
							Alog.Log($"Section {SectionLetter}, Round {NextRound}, closing connection to the Database\r\n", true);
							S_OleDbConnection?.Close();
							S_OleDbConnection = null;
						}

						return;
					}
				}

				else // Single Round only...
				  {
					// Remove object OnCompleted EventHandler
					RndReporter.RoundComplete -= RoundComplete;

					// Disable form buttons
					B_LogonTables.Enabled = false;
					B_RegisterPlayers.Enabled = false;

					// Reset Next Round form button & enble buttons for the next round
					if (NextRound + 1 <= NbrRounds)
					{
						B_NextRound.Text = $"Round {NextRound + 1}";
						B_NextRound.Enabled = true;
						B_AllRounds.Enabled = true;
						B_ReadFile.Enabled = false;
					}

					// ...Unless there are no more rounds to play
					else
					  {
						B_NextRound.Enabled = false;
						B_AllRounds.Enabled = false;
						B_ReadFile.Enabled = false;
						Alog.Log($"Section {SectionLetter}, all Results for all Rounds reported\r\n", true, Color.Blue);
					}

					// Tidy Up
					F_Main.NbrOleDbUsers--;
					if (F_Main.NbrOleDbUsers == 0)
					{
						Alog.Log($"Section {SectionLetter}, Round {NextRound}, closing connection to the Database\r\n", true);
						S_OleDbConnection?.Close();
						S_OleDbConnection = null;
					}
				}
			}
		}//  End Round_Complete

		/// <summary>
		/// Shifts this section's table and team numbers by the deltas found when the file was read,
		/// then zeroes the deltas so a second call changes nothing. NS seats use LowestTeamDelta.
		/// EW seats use LowestEWTeamDelta, or LowestTeamDelta when NbrWinners is 1. Example: with
		/// two winners, LowestTeamDelta 4 and LowestEWTeamDelta 9, NS pair 2 becomes 6 and EW pair
		/// 1 becomes 10. If all three deltas are zero, nothing is changed.
		/// </summary>
		internal void UpdateTablesAndTeams()
		{
			// Called from F_Main.ReadBridgewebsFile & F_Main.ReadScoreBridgeFile
			// These files may have delta movement between Sections
			// Movement extensions lower than the Highest Section will have lesser Table and Team numbers
			// To normalise, all tables and teams must be increased by the size of the discovered Delta

			bool pairIsNS;

			// Select EW or NS - Nbr Winners is set in F_Main.OpenResultsFile.Dialog.FileOk after file is read
			int delta = NbrWinners == 1 ? LowestTeamDelta : LowestEWTeamDelta;

			// Only update tables and teams if there has been adjustments made
			if (LowestTableDelta == 0 && LowestTeamDelta == 0 && LowestEWTeamDelta == 0)
				return;

			// Update tables and all results within
			foreach (var searchTable in Tables)
			{
				// Update Table Number
				searchTable.TableNbr = searchTable.TableNbr + LowestTableDelta;

				foreach (var result in searchTable.Results)
				{
					// This must be read before NSPair is shifted below, because afterwards
					// Direction would no longer match it.
					pairIsNS = result.Direction == result.NSPair;
					// Update Table Number on the result
					result.TableNbr += LowestTableDelta;

					// In arrow-switched rounds the pairs sit the other way round, so the two
					// deltas are swapped between the NS and EW fields.
					if (ArrowSwitchedRounds.IndexOf(result.RoundNbr) < 0)
					{
						// This round is NOT ArrowSwitched
						// Section Team numbers have NS and EW teams numbered from 1, while overall numbering had NS and EW numbered consecutively
						// this means EW teams have a lower number than a section's lowest EW team, so must be zero adjusted to be positive
						result.NSPair += LowestTeamDelta;
						result.EWPair += delta;
						result.Direction = pairIsNS ? result.Direction + LowestTeamDelta : result.Direction + delta;
					}
					else
					{
						// This round is ArrowSwitched
						result.NSPair += delta;
						result.EWPair += LowestTeamDelta;
						result.Direction = pairIsNS ? result.Direction + delta : result.Direction + LowestTeamDelta;
					}
				};
			}

			// Update all players within
			foreach (var player in Players)
			{
				// Update Table Number
				player.Rnd1TableNbr += LowestTableDelta;

				// Update team
				int teamDelta = player.Rnd1Position == "N" || player.Rnd1Position == "S" ? LowestTeamDelta : delta;
				// TeamNbr is held as text, so it must parse as an integer or this throws. Any seat
				// other than N or S, including "Undefined", takes the EW delta.
				player.TeamNbr = (int.Parse(player.TeamNbr) + teamDelta).ToString();
			}

			// Reset flags
			LowestTableDelta = 0;
			LowestTeamDelta = 0;
			LowestEWTeamDelta = 0;

		}// End UpdateTablesAndTeams
	}
}
