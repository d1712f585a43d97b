/*
 * An About dialog of fixed size whose one OK button is both its accept and cancel button, so Enter
 * and Escape each close it; Load fills the version label, which the designer leaves empty.
 */
using System;
using System.Windows.Forms;

using BrinoVex;

namespace ScoreBridge_Common
    {
    public class F_About : Form
        {
        public F_About()
            {
            InitializeComponent();
            }

        private void F_About_Load( object sender, EventArgs e)
            {
            L_Version.Text = "Version " + F_Main.VersionNbr;
            }
        #region Windows Form Designer generated code

        void InitializeComponent()
            {
            this.B_OK = new System.Windows.Forms.Button();
            this.L_Product = new System.Windows.Forms.Label();
            this.L_Version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // B_OK
            // 
            this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_OK.Location = new System.Drawing.Point( 74, 72);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(75, 23);
            this.B_OK.TabIndex = 0;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            // 
            // L_Product
            // 
            this.L_Product.AutoSize = true;
            this.L_Product.Location = new System.Drawing.Point(28,18);
            this.L_Product.Name = "L_Product";
            this.L_Product.Size = new System.Drawing.Size(117, 15);
            this.L_Product.TabIndex = 1;
            this.L_Product.Text = "Quavovio Simulator";
            // 
            // L_Version
            // 
            this.L_Version.AutoSize = true;
            this.L_Version.Location = new System.Drawing.Point(28,42);
            this.L_Version.Name = "L_Version";
            this.L_Version.Size = new System.Drawing.Size(117, 15);
            this.L_Version.TabIndex = 2;
            // 
            // F_About
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.B_OK;
            this.ClientSize = new System.Drawing.Size(223,110);
            this.Controls.Add(this.L_Version);
            this.Controls.Add(this.L_Product);
            this.Controls.Add(this.B_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.F_About_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
            }

        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Label L_Product;
        private System.Windows.Forms.Label L_Version;

        #endregion
        }
    }
