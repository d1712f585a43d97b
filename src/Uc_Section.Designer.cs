namespace BrinoVex
{
	partial class Uc_Section
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Tb_MissingPairTable = new System.Windows.Forms.TextBox();
			this.L_AtTable = new System.Windows.Forms.Label();
			this.Tb_MissingPairDiretion = new System.Windows.Forms.TextBox();
			this.Tb_LowestTeam = new System.Windows.Forms.TextBox();
			this.L_LowestPair = new System.Windows.Forms.Label();
			this.Tb_LowestTable = new System.Windows.Forms.TextBox();
			this.L_LowestTable = new System.Windows.Forms.Label();
			this.Tb_ArrowSwitch = new System.Windows.Forms.TextBox();
			this.L_ArrowSwitch = new System.Windows.Forms.Label();
			this.Tb_RoundsPlayed = new System.Windows.Forms.TextBox();
			this.L_Of = new System.Windows.Forms.Label();
			this.B_AllRounds = new System.Windows.Forms.Button();
			this.Tb_BoardsPerRound = new System.Windows.Forms.TextBox();
			this.LBoardsPerRound = new System.Windows.Forms.Label();
			this.B_LogonTables = new System.Windows.Forms.Button();
			this.Tb_MissingPair = new System.Windows.Forms.TextBox();
			this.L_MissingPair = new System.Windows.Forms.Label();
			this.L_Log = new System.Windows.Forms.Label();
			this.Rtb_Log = new System.Windows.Forms.RichTextBox();
			this.B_NextRound = new System.Windows.Forms.Button();
			this.B_RegisterPlayers = new System.Windows.Forms.Button();
			this.Tb_NbrWinners = new System.Windows.Forms.TextBox();
			this.L_NbrWinners = new System.Windows.Forms.Label();
			this.Tb_NbrRounds = new System.Windows.Forms.TextBox();
			this.L_NbrRounds = new System.Windows.Forms.Label();
			this.Tb_NbrTables = new System.Windows.Forms.TextBox();
			this.L_NbrTables = new System.Windows.Forms.Label();
			this.Tb_Movement = new System.Windows.Forms.TextBox();
			this.L_Movement = new System.Windows.Forms.Label();
			this.B_ReadFile = new System.Windows.Forms.Button();
			this.Tb_ResultsFileName = new System.Windows.Forms.TextBox();
			this.L_ResultsFile = new System.Windows.Forms.Label();
			this.L_Playing = new System.Windows.Forms.Label();
			this.Tb_LowestEWTeam = new System.Windows.Forms.TextBox();
			this.L_LowestEWTeam = new System.Windows.Forms.Label();
			this.L_MvmtType = new System.Windows.Forms.Label();
			this.Tb_MvmtType = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// Tb_MissingPairTable
			// 
			this.Tb_MissingPairTable.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.Tb_MissingPairTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_MissingPairTable.Location = new System.Drawing.Point(679, 151);
			this.Tb_MissingPairTable.Name = "Tb_MissingPairTable";
			this.Tb_MissingPairTable.ReadOnly = true;
			this.Tb_MissingPairTable.Size = new System.Drawing.Size(30, 20);
			this.Tb_MissingPairTable.TabIndex = 100;
			this.Tb_MissingPairTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// L_AtTable
			// 
			this.L_AtTable.AutoSize = true;
			this.L_AtTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_AtTable.Location = new System.Drawing.Point(629, 156);
			this.L_AtTable.Name = "L_AtTable";
			this.L_AtTable.Size = new System.Drawing.Size(49, 13);
			this.L_AtTable.TabIndex = 290;
			this.L_AtTable.Text = "at Table;";
			// 
			// Tb_MissingPairDiretion
			// 
			this.Tb_MissingPairDiretion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Tb_MissingPairDiretion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_MissingPairDiretion.Location = new System.Drawing.Point(598, 151);
			this.Tb_MissingPairDiretion.Name = "Tb_MissingPairDiretion";
			this.Tb_MissingPairDiretion.ReadOnly = true;
			this.Tb_MissingPairDiretion.Size = new System.Drawing.Size(27, 20);
			this.Tb_MissingPairDiretion.TabIndex = 90;
			// 
			// Tb_LowestTeam
			// 
			this.Tb_LowestTeam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Tb_LowestTeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_LowestTeam.Location = new System.Drawing.Point(484, 93);
			this.Tb_LowestTeam.Name = "Tb_LowestTeam";
			this.Tb_LowestTeam.ReadOnly = true;
			this.Tb_LowestTeam.Size = new System.Drawing.Size(30, 20);
			this.Tb_LowestTeam.TabIndex = 40;
			this.Tb_LowestTeam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// L_LowestPair
			// 
			this.L_LowestPair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.L_LowestPair.AutoSize = true;
			this.L_LowestPair.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_LowestPair.Location = new System.Drawing.Point(394, 96);
			this.L_LowestPair.Name = "L_LowestPair";
			this.L_LowestPair.Size = new System.Drawing.Size(89, 13);
			this.L_LowestPair.TabIndex = 320;
			this.L_LowestPair.Text = "Lowest (NS) Pair:";
			// 
			// Tb_LowestTable
			// 
			this.Tb_LowestTable.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.Tb_LowestTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_LowestTable.Location = new System.Drawing.Point(283, 93);
			this.Tb_LowestTable.Name = "Tb_LowestTable";
			this.Tb_LowestTable.ReadOnly = true;
			this.Tb_LowestTable.Size = new System.Drawing.Size(30, 20);
			this.Tb_LowestTable.TabIndex = 35;
			this.Tb_LowestTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// L_LowestTable
			// 
			this.L_LowestTable.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.L_LowestTable.AutoSize = true;
			this.L_LowestTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_LowestTable.Location = new System.Drawing.Point(210, 96);
			this.L_LowestTable.Name = "L_LowestTable";
			this.L_LowestTable.Size = new System.Drawing.Size(74, 13);
			this.L_LowestTable.TabIndex = 310;
			this.L_LowestTable.Text = "Lowest Table:";
			// 
			// Tb_ArrowSwitch
			// 
			this.Tb_ArrowSwitch.BackColor = System.Drawing.SystemColors.Control;
			this.Tb_ArrowSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_ArrowSwitch.Location = new System.Drawing.Point(109, 151);
			this.Tb_ArrowSwitch.Name = "Tb_ArrowSwitch";
			this.Tb_ArrowSwitch.ReadOnly = true;
			this.Tb_ArrowSwitch.Size = new System.Drawing.Size(64, 20);
			this.Tb_ArrowSwitch.TabIndex = 80;
			// 
			// L_ArrowSwitch
			// 
			this.L_ArrowSwitch.AutoSize = true;
			this.L_ArrowSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_ArrowSwitch.Location = new System.Drawing.Point(6, 154);
			this.L_ArrowSwitch.Name = "L_ArrowSwitch";
			this.L_ArrowSwitch.Size = new System.Drawing.Size(72, 13);
			this.L_ArrowSwitch.TabIndex = 300;
			this.L_ArrowSwitch.Text = "Arrow Switch:";
			// 
			// Tb_RoundsPlayed
			// 
			this.Tb_RoundsPlayed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_RoundsPlayed.Location = new System.Drawing.Point(370, 122);
			this.Tb_RoundsPlayed.Name = "Tb_RoundsPlayed";
			this.Tb_RoundsPlayed.ReadOnly = true;
			this.Tb_RoundsPlayed.Size = new System.Drawing.Size(20, 20);
			this.Tb_RoundsPlayed.TabIndex = 55;
			this.Tb_RoundsPlayed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// L_Of
			// 
			this.L_Of.AutoSize = true;
			this.L_Of.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_Of.Location = new System.Drawing.Point(393, 126);
			this.L_Of.Name = "L_Of";
			this.L_Of.Size = new System.Drawing.Size(16, 13);
			this.L_Of.TabIndex = 250;
			this.L_Of.Text = "of";
			// 
			// B_AllRounds
			// 
			this.B_AllRounds.AccessibleName = "B_AllRounds";
			this.B_AllRounds.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.B_AllRounds.Enabled = false;
			this.B_AllRounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.B_AllRounds.Location = new System.Drawing.Point(521, 444);
			this.B_AllRounds.Name = "B_AllRounds";
			this.B_AllRounds.Size = new System.Drawing.Size(81, 20);
			this.B_AllRounds.TabIndex = 5;
			this.B_AllRounds.Text = "&All Rounds";
			this.B_AllRounds.UseVisualStyleBackColor = true;
			this.B_AllRounds.Click += new System.EventHandler(this.B_AllRounds_Click);
			// 
			// Tb_BoardsPerRound
			// 
			this.Tb_BoardsPerRound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Tb_BoardsPerRound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_BoardsPerRound.Location = new System.Drawing.Point(679, 122);
			this.Tb_BoardsPerRound.Name = "Tb_BoardsPerRound";
			this.Tb_BoardsPerRound.ReadOnly = true;
			this.Tb_BoardsPerRound.Size = new System.Drawing.Size(30, 20);
			this.Tb_BoardsPerRound.TabIndex = 70;
			this.Tb_BoardsPerRound.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LBoardsPerRound
			// 
			this.LBoardsPerRound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LBoardsPerRound.AutoSize = true;
			this.LBoardsPerRound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.LBoardsPerRound.Location = new System.Drawing.Point(581, 126);
			this.LBoardsPerRound.Name = "LBoardsPerRound";
			this.LBoardsPerRound.Size = new System.Drawing.Size(97, 13);
			this.LBoardsPerRound.TabIndex = 260;
			this.LBoardsPerRound.Text = "Boards Per Round:";
			// 
			// B_LogonTables
			// 
			this.B_LogonTables.AccessibleName = "B_LogonTables";
			this.B_LogonTables.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.B_LogonTables.Enabled = false;
			this.B_LogonTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.B_LogonTables.Location = new System.Drawing.Point(110, 441);
			this.B_LogonTables.Name = "B_LogonTables";
			this.B_LogonTables.Size = new System.Drawing.Size(87, 23);
			this.B_LogonTables.TabIndex = 2;
			this.B_LogonTables.Text = "&Log On Tables";
			this.B_LogonTables.UseVisualStyleBackColor = true;
			this.B_LogonTables.Click += new System.EventHandler(this.B_TablesLogon_Click);
			// 
			// Tb_MissingPair
			// 
			this.Tb_MissingPair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Tb_MissingPair.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_MissingPair.Location = new System.Drawing.Point(526, 151);
			this.Tb_MissingPair.Name = "Tb_MissingPair";
			this.Tb_MissingPair.ReadOnly = true;
			this.Tb_MissingPair.Size = new System.Drawing.Size(30, 20);
			this.Tb_MissingPair.TabIndex = 85;
			this.Tb_MissingPair.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// L_MissingPair
			// 
			this.L_MissingPair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.L_MissingPair.AutoSize = true;
			this.L_MissingPair.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_MissingPair.Location = new System.Drawing.Point(458, 154);
			this.L_MissingPair.Name = "L_MissingPair";
			this.L_MissingPair.Size = new System.Drawing.Size(66, 13);
			this.L_MissingPair.TabIndex = 270;
			this.L_MissingPair.Text = "Missing Pair:";
			// 
			// L_Log
			// 
			this.L_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.L_Log.AutoSize = true;
			this.L_Log.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.L_Log.Location = new System.Drawing.Point(269, 171);
			this.L_Log.Name = "L_Log";
			this.L_Log.Size = new System.Drawing.Size(183, 20);
			this.L_Log.TabIndex = 340;
			this.L_Log.Text = "Activity Log - Section ";
			// 
			// Rtb_Log
			// 
			this.Rtb_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Rtb_Log.Location = new System.Drawing.Point(6, 193);
			this.Rtb_Log.Name = "Rtb_Log";
			this.Rtb_Log.Size = new System.Drawing.Size(709, 246);
			this.Rtb_Log.TabIndex = 140;
			this.Rtb_Log.Text = "";
			// 
			// B_NextRound
			// 
			this.B_NextRound.AccessibleName = "B_NextRound";
			this.B_NextRound.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.B_NextRound.Enabled = false;
			this.B_NextRound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.B_NextRound.Location = new System.Drawing.Point(385, 444);
			this.B_NextRound.Name = "B_NextRound";
			this.B_NextRound.Size = new System.Drawing.Size(81, 20);
			this.B_NextRound.TabIndex = 4;
			this.B_NextRound.Text = "R&ound 1";
			this.B_NextRound.UseVisualStyleBackColor = true;
			this.B_NextRound.Click += new System.EventHandler(this.B_NextRound_Click);
			// 
			// B_RegisterPlayers
			// 
			this.B_RegisterPlayers.AccessibleName = "B_Register";
			this.B_RegisterPlayers.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.B_RegisterPlayers.Enabled = false;
			this.B_RegisterPlayers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.B_RegisterPlayers.Location = new System.Drawing.Point(247, 444);
			this.B_RegisterPlayers.Name = "B_RegisterPlayers";
			this.B_RegisterPlayers.Size = new System.Drawing.Size(81, 20);
			this.B_RegisterPlayers.TabIndex = 3;
			this.B_RegisterPlayers.Text = "Re&gister Players";
			this.B_RegisterPlayers.UseVisualStyleBackColor = true;
			this.B_RegisterPlayers.Click += new System.EventHandler(this.B_RegisterPlayers_Click);
			// 
			// Tb_NbrWinners
			// 
			this.Tb_NbrWinners.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.Tb_NbrWinners.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_NbrWinners.Location = new System.Drawing.Point(109, 122);
			this.Tb_NbrWinners.Name = "Tb_NbrWinners";
			this.Tb_NbrWinners.ReadOnly = true;
			this.Tb_NbrWinners.Size = new System.Drawing.Size(20, 20);
			this.Tb_NbrWinners.TabIndex = 50;
			this.Tb_NbrWinners.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// L_NbrWinners
			// 
			this.L_NbrWinners.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.L_NbrWinners.AutoSize = true;
			this.L_NbrWinners.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_NbrWinners.Location = new System.Drawing.Point(6, 126);
			this.L_NbrWinners.Name = "L_NbrWinners";
			this.L_NbrWinners.Size = new System.Drawing.Size(101, 13);
			this.L_NbrWinners.TabIndex = 230;
			this.L_NbrWinners.Text = "Number of Winners:";
			// 
			// Tb_NbrRounds
			// 
			this.Tb_NbrRounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_NbrRounds.Location = new System.Drawing.Point(413, 122);
			this.Tb_NbrRounds.Name = "Tb_NbrRounds";
			this.Tb_NbrRounds.ReadOnly = true;
			this.Tb_NbrRounds.Size = new System.Drawing.Size(20, 20);
			this.Tb_NbrRounds.TabIndex = 60;
			this.Tb_NbrRounds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// L_NbrRounds
			// 
			this.L_NbrRounds.AutoSize = true;
			this.L_NbrRounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_NbrRounds.Location = new System.Drawing.Point(288, 126);
			this.L_NbrRounds.Name = "L_NbrRounds";
			this.L_NbrRounds.Size = new System.Drawing.Size(82, 13);
			this.L_NbrRounds.TabIndex = 240;
			this.L_NbrRounds.Text = "Rounds Played:";
			// 
			// Tb_NbrTables
			// 
			this.Tb_NbrTables.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.Tb_NbrTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_NbrTables.Location = new System.Drawing.Point(109, 93);
			this.Tb_NbrTables.Name = "Tb_NbrTables";
			this.Tb_NbrTables.ReadOnly = true;
			this.Tb_NbrTables.Size = new System.Drawing.Size(20, 20);
			this.Tb_NbrTables.TabIndex = 30;
			this.Tb_NbrTables.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// L_NbrTables
			// 
			this.L_NbrTables.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.L_NbrTables.AutoSize = true;
			this.L_NbrTables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_NbrTables.Location = new System.Drawing.Point(6, 96);
			this.L_NbrTables.Name = "L_NbrTables";
			this.L_NbrTables.Size = new System.Drawing.Size(94, 13);
			this.L_NbrTables.TabIndex = 220;
			this.L_NbrTables.Text = "Number of Tables:";
			// 
			// Tb_Movement
			// 
			this.Tb_Movement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_Movement.Location = new System.Drawing.Point(109, 63);
			this.Tb_Movement.Name = "Tb_Movement";
			this.Tb_Movement.ReadOnly = true;
			this.Tb_Movement.Size = new System.Drawing.Size(375, 20);
			this.Tb_Movement.TabIndex = 20;
			// 
			// L_Movement
			// 
			this.L_Movement.AutoSize = true;
			this.L_Movement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_Movement.Location = new System.Drawing.Point(6, 67);
			this.L_Movement.Name = "L_Movement";
			this.L_Movement.Size = new System.Drawing.Size(91, 13);
			this.L_Movement.TabIndex = 210;
			this.L_Movement.Text = "Movement Name:";
			// 
			// B_ReadFile
			// 
			this.B_ReadFile.AccessibleName = "B_ReadFile";
			this.B_ReadFile.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.B_ReadFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.B_ReadFile.Location = new System.Drawing.Point(325, 9);
			this.B_ReadFile.Name = "B_ReadFile";
			this.B_ReadFile.Size = new System.Drawing.Size(81, 20);
			this.B_ReadFile.TabIndex = 1;
			this.B_ReadFile.Text = "&Read";
			this.B_ReadFile.UseVisualStyleBackColor = true;
			this.B_ReadFile.Click += new System.EventHandler(this.B_ReadFile_Click);
			// 
			// Tb_ResultsFileName
			// 
			this.Tb_ResultsFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Tb_ResultsFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_ResultsFileName.Location = new System.Drawing.Point(109, 34);
			this.Tb_ResultsFileName.MinimumSize = new System.Drawing.Size(4, 20);
			this.Tb_ResultsFileName.Name = "Tb_ResultsFileName";
			this.Tb_ResultsFileName.ReadOnly = true;
			this.Tb_ResultsFileName.Size = new System.Drawing.Size(600, 20);
			this.Tb_ResultsFileName.TabIndex = 10;
			// 
			// L_ResultsFile
			// 
			this.L_ResultsFile.AutoSize = true;
			this.L_ResultsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_ResultsFile.Location = new System.Drawing.Point(6, 43);
			this.L_ResultsFile.Name = "L_ResultsFile";
			this.L_ResultsFile.Size = new System.Drawing.Size(64, 13);
			this.L_ResultsFile.TabIndex = 200;
			this.L_ResultsFile.Text = "Results File:";
			// 
			// L_Playing
			// 
			this.L_Playing.AutoSize = true;
			this.L_Playing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_Playing.Location = new System.Drawing.Point(558, 154);
			this.L_Playing.Name = "L_Playing";
			this.L_Playing.Size = new System.Drawing.Size(40, 13);
			this.L_Playing.TabIndex = 280;
			this.L_Playing.Text = "playing";
			// 
			// Tb_LowestEWTeam
			// 
			this.Tb_LowestEWTeam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Tb_LowestEWTeam.Enabled = false;
			this.Tb_LowestEWTeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_LowestEWTeam.Location = new System.Drawing.Point(679, 93);
			this.Tb_LowestEWTeam.Name = "Tb_LowestEWTeam";
			this.Tb_LowestEWTeam.ReadOnly = true;
			this.Tb_LowestEWTeam.Size = new System.Drawing.Size(30, 20);
			this.Tb_LowestEWTeam.TabIndex = 45;
			this.Tb_LowestEWTeam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// L_LowestEWTeam
			// 
			this.L_LowestEWTeam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.L_LowestEWTeam.AutoSize = true;
			this.L_LowestEWTeam.Enabled = false;
			this.L_LowestEWTeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_LowestEWTeam.Location = new System.Drawing.Point(592, 97);
			this.L_LowestEWTeam.Name = "L_LowestEWTeam";
			this.L_LowestEWTeam.Size = new System.Drawing.Size(86, 13);
			this.L_LowestEWTeam.TabIndex = 342;
			this.L_LowestEWTeam.Text = "Lowest EW Pair:";
			// 
			// L_MvmtType
			// 
			this.L_MvmtType.AutoSize = true;
			this.L_MvmtType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.L_MvmtType.Location = new System.Drawing.Point(521, 67);
			this.L_MvmtType.Name = "L_MvmtType";
			this.L_MvmtType.Size = new System.Drawing.Size(87, 13);
			this.L_MvmtType.TabIndex = 343;
			this.L_MvmtType.Text = "Movement Type:";
			// 
			// Tb_MvmtType
			// 
			this.Tb_MvmtType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.Tb_MvmtType.Location = new System.Drawing.Point(609, 63);
			this.Tb_MvmtType.Name = "Tb_MvmtType";
			this.Tb_MvmtType.ReadOnly = true;
			this.Tb_MvmtType.Size = new System.Drawing.Size(100, 20);
			this.Tb_MvmtType.TabIndex = 25;
			// 
			// Uc_Section
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.Tb_MvmtType);
			this.Controls.Add(this.L_MvmtType);
			this.Controls.Add(this.Tb_LowestEWTeam);
			this.Controls.Add(this.L_LowestEWTeam);
			this.Controls.Add(this.L_Playing);
			this.Controls.Add(this.Tb_MissingPairTable);
			this.Controls.Add(this.L_AtTable);
			this.Controls.Add(this.Tb_MissingPairDiretion);
			this.Controls.Add(this.Tb_LowestTeam);
			this.Controls.Add(this.L_LowestPair);
			this.Controls.Add(this.Tb_LowestTable);
			this.Controls.Add(this.L_LowestTable);
			this.Controls.Add(this.Tb_ArrowSwitch);
			this.Controls.Add(this.L_ArrowSwitch);
			this.Controls.Add(this.Tb_RoundsPlayed);
			this.Controls.Add(this.L_Of);
			this.Controls.Add(this.B_AllRounds);
			this.Controls.Add(this.Tb_BoardsPerRound);
			this.Controls.Add(this.LBoardsPerRound);
			this.Controls.Add(this.B_LogonTables);
			this.Controls.Add(this.Tb_MissingPair);
			this.Controls.Add(this.L_MissingPair);
			this.Controls.Add(this.L_Log);
			this.Controls.Add(this.Rtb_Log);
			this.Controls.Add(this.B_NextRound);
			this.Controls.Add(this.B_RegisterPlayers);
			this.Controls.Add(this.Tb_NbrWinners);
			this.Controls.Add(this.L_NbrWinners);
			this.Controls.Add(this.Tb_NbrRounds);
			this.Controls.Add(this.L_NbrRounds);
			this.Controls.Add(this.Tb_NbrTables);
			this.Controls.Add(this.L_NbrTables);
			this.Controls.Add(this.Tb_Movement);
			this.Controls.Add(this.L_Movement);
			this.Controls.Add(this.B_ReadFile);
			this.Controls.Add(this.Tb_ResultsFileName);
			this.Controls.Add(this.L_ResultsFile);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.MinimumSize = new System.Drawing.Size(720, 470);
			this.Name = "Uc_Section";
			this.Size = new System.Drawing.Size(720, 470);
			this.Enter += new System.EventHandler(this.Uc_Section_Enter);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label L_AtTable;
		private System.Windows.Forms.Label L_ArrowSwitch;
		public System.Windows.Forms.TextBox Tb_RoundsPlayed;
		private System.Windows.Forms.Label L_Of;
		private System.Windows.Forms.Label LBoardsPerRound;
		private System.Windows.Forms.Label L_MissingPair;
		public System.Windows.Forms.Label L_Log;
		public System.Windows.Forms.RichTextBox Rtb_Log;
		private System.Windows.Forms.Label L_NbrWinners;
		private System.Windows.Forms.Label L_NbrRounds;
		private System.Windows.Forms.Label L_NbrTables;
		private System.Windows.Forms.Label L_Movement;
		public System.Windows.Forms.TextBox Tb_ResultsFileName;
		private System.Windows.Forms.Label L_ResultsFile;
		internal System.Windows.Forms.TextBox Tb_ArrowSwitch;
		internal System.Windows.Forms.Button B_AllRounds;
		internal System.Windows.Forms.Button B_LogonTables;
		internal System.Windows.Forms.Button B_NextRound;
		internal System.Windows.Forms.Button B_RegisterPlayers;
		internal System.Windows.Forms.Button B_ReadFile;
		internal System.Windows.Forms.TextBox Tb_BoardsPerRound;
		internal System.Windows.Forms.TextBox Tb_Movement;
		internal System.Windows.Forms.TextBox Tb_MissingPairTable;
		internal System.Windows.Forms.TextBox Tb_LowestTeam;
		internal System.Windows.Forms.TextBox Tb_LowestTable;
		internal System.Windows.Forms.TextBox Tb_MissingPair;
		internal System.Windows.Forms.TextBox Tb_NbrWinners;
		internal System.Windows.Forms.TextBox Tb_NbrRounds;
		internal System.Windows.Forms.TextBox Tb_NbrTables;
		internal System.Windows.Forms.TextBox Tb_MissingPairDiretion;
		internal System.Windows.Forms.Label L_LowestPair;
		internal System.Windows.Forms.Label L_LowestTable;
		private System.Windows.Forms.Label L_Playing;
		internal System.Windows.Forms.TextBox Tb_LowestEWTeam;
		internal System.Windows.Forms.Label L_LowestEWTeam;
		private System.Windows.Forms.Label L_MvmtType;
		public System.Windows.Forms.TextBox Tb_MvmtType;
	}
}
