/*
 * A fixed-size dialog with a label, a text box and OK and Cancel buttons. Enter and Escape trigger
 * OK and Cancel through AcceptButton and CancelButton, which set DialogResult.
 */
namespace AuctionManager {
    /// <summary>
    /// Asks for one line of text. The caller sets Text (the title), Label.Text and, for passwords,
    /// TextBox.UseSystemPasswordChar, then reads TextBox.Text after OK.
    /// </summary>
    public class TextInputDialog : System.Windows.Forms.Form {
        /// <summary>
        /// MaxLength is 250, so longer input is cut off as the user types.
        /// </summary>
        public System.Windows.Forms.TextBox TextBox;
        public System.Windows.Forms.Label Label;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Panel Panel_Bottom;
        private System.ComponentModel.Container components = null;

        public TextInputDialog() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box gets tab index 0, so it has focus when the dialog opens.
        /// </summary>
        private void InitializeComponent() {
            this.Label = new System.Windows.Forms.Label();
            this.TextBox = new System.Windows.Forms.TextBox();
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label
            // 
            this.Label.AutoSize = true;
            this.Label.Location = new System.Drawing.Point(8, 10);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(36, 13);
            this.Label.TabIndex = 2;
            this.Label.Text = "Label:";
            // 
            // TextBox
            // 
            this.TextBox.Location = new System.Drawing.Point(11, 28);
            this.TextBox.MaxLength = 250;
            this.TextBox.Name = "TextBox";
            this.TextBox.Size = new System.Drawing.Size(290, 20);
            this.TextBox.TabIndex = 0;
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.Button_OK);
            this.Panel_Bottom.Controls.Add(this.Button_Cancel);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 58);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(312, 32);
            this.Panel_Bottom.TabIndex = 1;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(115, 2);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 25);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.Text = "OK";
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(211, 2);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 25);
            this.Button_Cancel.TabIndex = 1;
            this.Button_Cancel.Text = "Cancel";
            // 
            // TextInputDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(312, 90);
            this.Controls.Add(this.TextBox);
            this.Controls.Add(this.Label);
            this.Controls.Add(this.Panel_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextInputDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter Text";
            this.Panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
