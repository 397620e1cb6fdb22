/*
 * Modal prompt that collects one block of multiline text and a case-sensitivity choice, and
 * returns OK or Cancel through its two buttons. Callers set the public replace flag before showing
 * it. The Load handler reads that flag to pick the prompt wording, and in replace mode it
 * collapses the case-sensitive row. Callers read TextBox and CheckBox_CaseSensitive after the
 * dialog closes.
 */
using System;
using System.Windows.Forms;

namespace AuctionManager {
    public class FindAndReplaceDialog : System.Windows.Forms.Form {
        /// <summary>
        /// Must be set after construction and before the form loads, because the constructor resets
        /// it to false.
        /// </summary>
        public bool replace = false;
        public System.Windows.Forms.TextBox TextBox;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Label Label;
        private System.Windows.Forms.Panel Panel_Bottom;
        public System.Windows.Forms.CheckBox CheckBox_CaseSensitive;
        private System.Windows.Forms.Panel Panel_CaseSensitive;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.Container components = null;

        public FindAndReplaceDialog() {

            // Required for Windows Form Designer support

            try {
                this.InitializeComponent();
                this.replace = false;
            } catch {
                Dispose();
                throw;
            }
        }




        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    if (components != null)
                        components.Dispose();
                } finally {
                    base.Dispose(disposing);
                }
            } else {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent() {
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.TextBox = new System.Windows.Forms.TextBox();
            this.Label = new System.Windows.Forms.Label();
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Panel_CaseSensitive = new System.Windows.Forms.Panel();
            this.CheckBox_CaseSensitive = new System.Windows.Forms.CheckBox();
            this.Panel_Bottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Panel_CaseSensitive.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(110, -1);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 25);
            this.Button_Cancel.TabIndex = 6;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(14, -1);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 25);
            this.Button_OK.TabIndex = 5;
            this.Button_OK.Text = "  OK  ";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // TextBox
            // 
            this.TextBox.AcceptsReturn = true;
            this.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox.Location = new System.Drawing.Point(8, 21);
            this.TextBox.MaxLength = 10000;
            this.TextBox.Multiline = true;
            this.TextBox.Name = "TextBox";
            this.TextBox.Size = new System.Drawing.Size(368, 141);
            this.TextBox.TabIndex = 3;
            // 
            // Label
            // 
            this.Label.AutoSize = true;
            this.Label.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label.Location = new System.Drawing.Point(8, 8);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(36, 13);
            this.Label.TabIndex = 4;
            this.Label.Text = "Label:";
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.panel1);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(8, 180);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(368, 24);
            this.Panel_Bottom.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Button_OK);
            this.panel1.Controls.Add(this.Button_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(168, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 24);
            this.panel1.TabIndex = 7;
            // 
            // Panel_CaseSensitive
            // 
            this.Panel_CaseSensitive.Controls.Add(this.CheckBox_CaseSensitive);
            this.Panel_CaseSensitive.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_CaseSensitive.Location = new System.Drawing.Point(8, 162);
            this.Panel_CaseSensitive.Name = "Panel_CaseSensitive";
            this.Panel_CaseSensitive.Size = new System.Drawing.Size(368, 18);
            this.Panel_CaseSensitive.TabIndex = 8;
            // 
            // CheckBox_CaseSensitive
            // 
            this.CheckBox_CaseSensitive.AutoSize = true;
            this.CheckBox_CaseSensitive.Location = new System.Drawing.Point(3, 3);
            this.CheckBox_CaseSensitive.Name = "CheckBox_CaseSensitive";
            this.CheckBox_CaseSensitive.Size = new System.Drawing.Size(96, 17);
            this.CheckBox_CaseSensitive.TabIndex = 0;
            this.CheckBox_CaseSensitive.Text = "Case Sensitive";
            this.CheckBox_CaseSensitive.UseVisualStyleBackColor = true;
            // 
            // FindAndReplaceDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(384, 212);
            this.Controls.Add(this.TextBox);
            this.Controls.Add(this.Panel_CaseSensitive);
            this.Controls.Add(this.Panel_Bottom);
            this.Controls.Add(this.Label);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindAndReplaceDialog";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find and Replace";
            this.Load += new System.EventHandler(this.FindAndReplaceDialog_Load);
            this.Panel_Bottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.Panel_CaseSensitive.ResumeLayout(false);
            this.Panel_CaseSensitive.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void FindAndReplaceDialog_Load(object sender, EventArgs e) {
            if (!this.replace) {
                Label.Text = "Enter the text to find:";
            } else {
                Label.Text = "Enter replacement text:";
                // Zero height collapses the bottom-docked checkbox row, so the fill-docked text
                // box takes over its space.
                Panel_CaseSensitive.Height = 0;
            }
        }
    }
}
