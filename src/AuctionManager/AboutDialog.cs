/*
 * Shows a borderless about box whose pink back colour is also the transparency key, so only the
 * splash image drawn over it shows. On load it fills in the version text and a licence message
 * built from the options field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AuctionManager {
    public class AboutDialog : System.Windows.Forms.Form {
        /// <summary>
        /// Must be assigned before the dialog is shown, because the Load handler reads
        /// options.licence without a check.
        /// </summary>
        public Options options;
        private System.Windows.Forms.Label Label_Info;
        private AuctionManagerResources.Images resources;
        private System.Windows.Forms.Button Button_Close;

        private System.Windows.Forms.Label Label_Licence;
        private System.Windows.Forms.Label Label_Version;

        private System.ComponentModel.Container components = null;

        public AboutDialog() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
            this.Button_Close = new System.Windows.Forms.Button();
            this.Label_Licence = new System.Windows.Forms.Label();
            this.Label_Version = new System.Windows.Forms.Label();
            this.Label_Info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Button_Close
            // 
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_Close.Location = new System.Drawing.Point(363, 240);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(70, 22);
            this.Button_Close.TabIndex = 0;
            this.Button_Close.Text = "Close";
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // Label_Licence
            // 
            this.Label_Licence.BackColor = System.Drawing.Color.Transparent;
            this.Label_Licence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label_Licence.Location = new System.Drawing.Point(120, 218);
            this.Label_Licence.Name = "Label_Licence";
            this.Label_Licence.Size = new System.Drawing.Size(200, 35);
            this.Label_Licence.TabIndex = 1;
            this.Label_Licence.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label_Version
            // 
            this.Label_Version.AutoSize = true;
            this.Label_Version.BackColor = System.Drawing.Color.Transparent;
            this.Label_Version.Font = new System.Drawing.Font("Candara", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.Label_Version.Location = new System.Drawing.Point(360, 130);
            this.Label_Version.Name = "Label_Version";
            this.Label_Version.Size = new System.Drawing.Size(46, 26);
            this.Label_Version.TabIndex = 2;
            this.Label_Version.Text = "v1.0";
            // 
            // Label_Info
            // 
            this.Label_Info.BackColor = System.Drawing.Color.Transparent;
            this.Label_Info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label_Info.Location = new System.Drawing.Point(120, 254);
            this.Label_Info.Name = "Label_Info";
            this.Label_Info.Size = new System.Drawing.Size(200, 21);
            this.Label_Info.TabIndex = 3;
            this.Label_Info.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.Button_Close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(102)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(450, 280);
            this.Controls.Add(this.Label_Info);
            this.Controls.Add(this.Label_Version);
            this.Controls.Add(this.Label_Licence);
            this.Controls.Add(this.Button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auction Manager";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(102)))));
            this.Load += new System.EventHandler(this.AboutDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        /// <summary>
        /// The splash image is loaded from the resource class when the form loads, not in the
        /// constructor.
        /// </summary>
        private void AboutDialog_Load(object sender, System.EventArgs e)
        {
            this.resources = new AuctionManagerResources.Images();
            this.BackgroundImage = resources.image_splash_screen;

            this.Label_Version.Text = "v" + "1.9.11";
            
            // The designer gives both labels a single border; it is cleared here so they appear
            // bare on the splash image.
            this.Label_Licence.BorderStyle = BorderStyle.None;
            // Three outcomes: a valid licence shows the holder and expiry date, an invalid one
            // that still carries a name reports bad licence data, and no name means the copy is
            // unregistered.
            if (this.options.licence.valid)
            {
                this.Label_Licence.Text = "Registered to " + this.options.licence.name + 
                    "\nExpires on " + this.options.licence.ends.ToLongDateString() + ".";
            } else if (options.licence.name != null) {
                this.Label_Licence.Text = "Licence information is invalid.";
            } else
            {
                this.Label_Licence.Text = "This copy is not registered.";
            }
            this.Label_Info.BorderStyle = BorderStyle.None;
        }
    }
}
