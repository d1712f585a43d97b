namespace BrinoVex
{
    partial class F_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.Tp_Section1 = new System.Windows.Forms.TabPage();
            this.uc_Section1 = new BrinoVex.Uc_Section();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.Tp_Section1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(739, 24);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.aboutToolStripMenuItem.Text = "A&bout";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutMenu_Click);
            // 
            // manageToolStripMenuItem
            // 
            this.manageToolStripMenuItem.Name = "manageToolStripMenuItem";
            this.manageToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.manageToolStripMenuItem.Text = "Manage";
            this.manageToolStripMenuItem.Click += new System.EventHandler(this.manageToolStripMenuItem_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AccessibleName = "statusStrip";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 549);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(739, 22);
            this.statusStrip1.TabIndex = 28;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // TabControl
            // 
            this.TabControl.AccessibleName = "TabControl";
            this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl.Controls.Add(this.Tp_Section1);
            this.TabControl.Location = new System.Drawing.Point(0, 36);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(739, 509);
            this.TabControl.TabIndex = 29;
            // 
            // Tp_Section1
            // 
            this.Tp_Section1.Controls.Add(this.uc_Section1);
            this.Tp_Section1.Location = new System.Drawing.Point(4, 22);
            this.Tp_Section1.Name = "Tp_Section1";
            this.Tp_Section1.Size = new System.Drawing.Size(731, 483);
            this.Tp_Section1.TabIndex = 0;
            this.Tp_Section1.Text = "Section 1";
            this.Tp_Section1.UseVisualStyleBackColor = true;
            this.Tp_Section1.Enter += new System.EventHandler(this.Tp_Section_Enter);
            // 
            // uc_Section1
            // 
            this.uc_Section1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.uc_Section1.BackColor = System.Drawing.SystemColors.Control;
            this.uc_Section1.BoardsPerSet = 0;
            this.uc_Section1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.uc_Section1.IsMissingPair = false;
            this.uc_Section1.Location = new System.Drawing.Point(6, 6);
            this.uc_Section1.LowestEWTeamDelta = 0;
            this.uc_Section1.LowestEWTeamNbr = 0;
            this.uc_Section1.LowestTableDelta = 0;
            this.uc_Section1.LowestTableNbr = 0;
            this.uc_Section1.LowestTeamDelta = 0;
            this.uc_Section1.LowestTeamNbr = 0;
            this.uc_Section1.MinimumSize = new System.Drawing.Size(720, 470);
            this.uc_Section1.MissingPair = 0;
            this.uc_Section1.MissingPairOrientation = "";
            this.uc_Section1.MissingPairTable = 0;
            this.uc_Section1.MovementName = null;
            this.uc_Section1.Name = "uc_Section1";
            this.uc_Section1.NbrBoards = 0;
            this.uc_Section1.NbrPairs = 0;
            this.uc_Section1.NbrPlayers = 0;
            this.uc_Section1.NbrRounds = 0;
            this.uc_Section1.NbrTables = 0;
            this.uc_Section1.NbrWinners = 0;
            this.uc_Section1.NextRound = 0;
            this.uc_Section1.RoundsPlayed = 0;
            this.uc_Section1.SectionId = null;
            this.uc_Section1.SectionLetter = null;
            this.uc_Section1.Size = new System.Drawing.Size(720, 470);
            this.uc_Section1.TabIndex = 0;
            // 
            // F_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 571);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(755, 610);
            this.Name = "F_Main";
            this.Text = "Quavovio Simulator : Section";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Main_FormClosing);
            this.Load += new System.EventHandler(this.F_Main_Load);
            this.Shown += new System.EventHandler(this.F_Main_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.Tp_Section1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        public System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.TabPage Tp_Section1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        internal System.Windows.Forms.TabControl TabControl;
        private Uc_Section uc_Section1;
        private System.Windows.Forms.ToolStripMenuItem manageToolStripMenuItem;

        #endregion
    }
}
