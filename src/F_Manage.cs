/*
 * A dialog for editing two timing settings in whole seconds, stored in application settings as
 * milliseconds. On load it centres itself over its owner and shows each stored value divided by
 * 1000. Each text box is checked when it loses focus, and Accept writes both values back
 * multiplied by 1000 and saves them. Cancel does not trigger validation, so the dialog can be
 * closed while a box holds bad input.
 */
using System;
using System.Windows.Forms;

using Bridge_Scorer;

namespace BrinoVex
    {
    public class F_Manage : Form
        {
        public F_Manage()
            {
            InitializeComponent();
            }

        private void F_Manage_Load( object sender, EventArgs e)
            {
            // Needs Owner to be set. For example, an owner 800 wide and a form 240 wide put the
            // form 280 pixels right of the owner's left edge.
            Location = new System.Drawing.Point( Owner.Location.X + (Owner.Width - Width) / 2, Owner.Location.Y + (Owner.Height - Height) / 2);

            // Integer division drops fractions, so a stored 2500 ms shows as 2.
            Tb_ResultInterval.Text = (Properties.Settings.Default.ResultInterval / 1000).ToString();
            Tb_PlayTime.Text = (Properties.Settings.Default.PlayInterval / 1000).ToString();
            }
        private void B_Accept_Click( object sender, EventArgs e)
            {
            // int.Parse relies on Time_Validating having already rejected non-integer text.
            Properties.Settings.Default.PlayInterval = int.Parse( Tb_PlayTime.Text) * 1000;
            Properties.Settings.Default.ResultInterval = int.Parse( Tb_ResultInterval.Text) * 1000;
            Properties.Settings.Default.Save();
            Close();
            }
        private void Time_Validating( object sender, System.ComponentModel.CancelEventArgs e)
            {
            TextBox tb = sender as TextBox;

            if (string.IsNullOrWhiteSpace( tb.Text) || !int.TryParse( tb.Text, out int result))
                {
                using( var centerWinDialog = new CentreWinDialog(this))
                    MessageBox.Show( "Invalid Time -  must be an integer", "Quavovio Simulator  (v" + F_Main.VersionNbr + ")",  MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Cancelling keeps focus in this box until its value is valid.
                e.Cancel = true;

                return;
                }

            // Both times are capped at 20 seconds, but play time must be at least 1 while the
            // result interval may be 0.
            int limit = tb.Name == "Tb_PlayTime" ? 1 : 0;

            if (result > 20 || result < limit)
                {
                using( var centerWinDialog = new CentreWinDialog(this))
                    MessageBox.Show( "Invalid Time -  out of range", "Quavovio Simulator  (v" + F_Main.VersionNbr + ")",  MessageBoxButtons.OK, MessageBoxIcon.Warning);

                e.Cancel = true;

                return;
                }
            }
        #region Windows Form Designer generated code

        void InitializeComponent()
            {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Manage));
            this.B_Accept = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.L_PlayTimer = new System.Windows.Forms.Label();
            this.L_ResultInterval = new System.Windows.Forms.Label();
            this.Tb_PlayTime = new System.Windows.Forms.TextBox();
            this.Tb_ResultInterval = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // B_Accept
            // 
            this.B_Accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_Accept.Location = new System.Drawing.Point( 28, 83);
            this.B_Accept.Name = "B_Accept";
            this.B_Accept.Size = new System.Drawing.Size(75, 23);
            this.B_Accept.TabIndex = 0;
            this.B_Accept.Text = "Accept";
            this.B_Accept.UseVisualStyleBackColor = true;
            this.B_Accept.Click += new System.EventHandler(this.B_Accept_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.CausesValidation = false;
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point( 120, 83);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(75, 23);
            this.B_Cancel.TabIndex = 1;
            this.B_Cancel.Text = "Cancel";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // L_PlayTimer
            // 
            this.L_PlayTimer.AutoSize = true;
            this.L_PlayTimer.Location = new System.Drawing.Point(28,18);
            this.L_PlayTimer.Name = "L_PlayTimer";
            this.L_PlayTimer.Size = new System.Drawing.Size(94, 15);
            this.L_PlayTimer.TabIndex = 3;
            this.L_PlayTimer.Text = "Play Time (secs):";
            // 
            // L_ResultInterval
            // 
            this.L_ResultInterval.AutoSize = true;
            this.L_ResultInterval.Location = new System.Drawing.Point(28,51);
            this.L_ResultInterval.Name = "L_ResultInterval";
            this.L_ResultInterval.Size = new System.Drawing.Size(117, 15);
            this.L_ResultInterval.TabIndex = 4;
            this.L_ResultInterval.Text = "Result Interval (secs):";
            // 
            // Tb_PlayTime
            // 
            this.Tb_PlayTime.Location = new System.Drawing.Point(154,14);
            this.Tb_PlayTime.Name = "Tb_PlayTime";
            this.Tb_PlayTime.Size = new System.Drawing.Size(40, 23);
            this.Tb_PlayTime.TabIndex = 5;
            this.Tb_PlayTime.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            // 
            // Tb_ResultInterval
            // 
            this.Tb_ResultInterval.Location = new System.Drawing.Point(154,46);
            this.Tb_ResultInterval.Name = "Tb_ResultInterval";
            this.Tb_ResultInterval.Size = new System.Drawing.Size(40, 23);
            this.Tb_ResultInterval.TabIndex = 6;
            this.Tb_ResultInterval.Validating += new System.ComponentModel.CancelEventHandler(this.Time_Validating);
            // 
            // F_Manage
            // 
            this.AcceptButton = this.B_Accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.B_Cancel;
            this.ClientSize = new System.Drawing.Size(223,120);
            this.Controls.Add(this.Tb_ResultInterval);
            this.Controls.Add(this.Tb_PlayTime);
            this.Controls.Add(this.L_ResultInterval);
            this.Controls.Add(this.L_PlayTimer);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_Accept);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Manage";
            this.Text = "Manage Timings";
            this.Load += new System.EventHandler(this.F_Manage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
            }

        private System.Windows.Forms.Button B_Accept;
        private System.Windows.Forms.Button B_Cancel;
        private System.Windows.Forms.Label L_PlayTimer;
        private System.Windows.Forms.Label L_ResultInterval;
        private System.Windows.Forms.TextBox Tb_PlayTime;
        private System.Windows.Forms.TextBox Tb_ResultInterval;
        System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing)
            {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose( disposing);
            }

        #endregion
        }
    }
