/*
 * Runs a splash form on its own thread so the main thread can keep loading and report progress.
 * SplashStruct.start creates the form and starts a thread whose ShowDialog gives the form its own
 * message loop. It then polls until the form's Shown event sets form_shown. After that, status and
 * quit marshal calls onto the splash thread through delegates the form creates in its Load
 * handler, so they are usable only once start returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AuctionManager {
    class SplashStruct {
        public SplashScreen form;
        public System.Threading.Thread sp_thread;
        /// <summary>
        /// Set to true when start returns and to false by quit, always on the calling thread.
        /// </summary>
        public bool shown;

        public SplashStruct() {
            shown = false;
        }

        public void start() {
            shown = false;
            form = new SplashScreen();
            sp_thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.running));
            sp_thread.Start();

            // Polls every 20 ms. Shown follows Load, so waiting for it also guarantees the
            // delegates assigned in Load exist before any status call.
            while (!form.form_shown) {
                System.Threading.Thread.Sleep(20);
            }
            
            shown = true;
        }

        public void running() {
            // ShowDialog blocks this thread and runs the form's message loop until the form
            // closes.
            form.ShowDialog();
        }

        public void status(string text, int val) {
            // Invoke runs the update on the form's thread and waits for it, because controls may
            // be touched only by the thread that created them.
            form.Invoke(form.UpdateTextDelegate, new object[] { text });
            form.Invoke(form.UpdateProgressDelegate, new object[] { val });
        }
        public void status(int val) {
            form.Invoke(form.UpdateProgressDelegate, new object[] { val });
        }
        public void status(string text) {
            form.Invoke(form.UpdateTextDelegate, new object[] { text });

        }
        public void quit() {
            shown = false;
            // Closing runs on the splash thread, which ends ShowDialog and lets that thread exit.
            form.Invoke(form.QuitDelegate);
        }
    }
    public class SplashScreen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label Label_Version;
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Label Status;

		private AuctionManagerResources.Images resources;
        public delegate void stringDelegate(string str);
        /// <summary>
        /// Assigned in SplashScreen_Load and null until the form has loaded.
        /// </summary>
        public stringDelegate UpdateTextDelegate;
        public delegate void intDelegate(int val);
        public intDelegate UpdateProgressDelegate;
        public delegate void updateDelegate(string txt, int val);
        public updateDelegate UpdateDelegate;
        public delegate void voidDelegate();
        public voidDelegate QuitDelegate;
        public intDelegate TopMostDelegate;

        /// <summary>
        /// Written on the splash thread and polled from the thread inside SplashStruct.start.
        /// </summary>
        public bool form_shown;

        /// <summary>
        /// Right-pads to at least 50 characters, e.g. "Loading" (7 characters) gets 43 spaces;
        /// longer text is kept whole.
        /// </summary>
        public void set_text(string str) {

            while (str.Length < 50)
                str += " ";

            Status.Text = str;
            this.Invalidate();
        }

        public void set_progress(int val) {
            // Values outside 0 to 100 hide the bar rather than reaching ProgressBar.Value, which
            // rejects values beyond its default range. For example, -1 hides the bar and 40 shows
            // it at 40.
            if (val < 0 || val > 100) {
                ProgressBar.Visible = false;
            } else {

                ProgressBar.Visible = true;
                ProgressBar.Value = val;
            }
        }

        public void status(int val) {
            set_progress(val);
        }
        public void status(string str) {
            set_text(str);
        }
        public void status(string str, int val) {
            set_text(str);
            set_progress(val);
        }

        public void quit() {
            this.Close();
        }

        /// <summary>
        /// Negative values turn topmost off, and zero or above keep the splash above other windows.
        /// </summary>
        public void topmost(int val) {
            if (val < 0)
                TopMost = false;
            else
                TopMost = true;
        }

        public SplashScreen() {

            // Required for Windows Form Designer support

			try
			{
				InitializeComponent();
                form_shown = false;
			}
			catch
			{
				Dispose();
				throw;
			}
		}




		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				try {
					if (components != null) 
						components.Dispose();
				} finally {
					base.Dispose( disposing );
				}
			} else {
				base.Dispose( disposing );
			}
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.Status = new System.Windows.Forms.Label();
            this.Label_Version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ProgressBar
            // 
            this.ProgressBar.ForeColor = System.Drawing.Color.SteelBlue;
            this.ProgressBar.Location = new System.Drawing.Point(30, 238);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(390, 15);
            this.ProgressBar.Step = 2;
            this.ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBar.TabIndex = 1;
            // 
            // Status
            // 
            this.Status.AutoSize = true;
            this.Status.BackColor = System.Drawing.Color.White;
            this.Status.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Status.Location = new System.Drawing.Point(27, 220);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(0, 14);
            this.Status.TabIndex = 3;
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
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(102)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(450, 280);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.Label_Version);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(102)))));
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            this.Shown += new System.EventHandler(this.SplashScreen_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SplashScreen_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void SplashScreen_Load(object sender, EventArgs e) {
            resources = new AuctionManagerResources.Images();

            DoubleBuffered = true;
            this.BackgroundImage = resources.image_splash_screen;
            Label_Version.Text = "v" + "1.9.11";

            UpdateTextDelegate = new stringDelegate(set_text);
            UpdateProgressDelegate = new intDelegate(set_progress);
            UpdateDelegate = new updateDelegate(status);
            QuitDelegate = new voidDelegate(quit);
            TopMostDelegate = new intDelegate(topmost);

            // Moves the status label and bar at run time, which overrides their designer
            // locations.
            Status.Top = 230;
            ProgressBar.Top = 250;
            Height = 280;
        }

        private void SplashScreen_Shown(object sender, EventArgs e) {
            form_shown = true;
        }

        /// <summary>
        /// Clears the flag so a later start waits for the new form's Shown event.
        /// </summary>
        private void SplashScreen_FormClosing(object sender, FormClosingEventArgs e) {
            form_shown = false;
        }
    }
}
