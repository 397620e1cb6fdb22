/*
 * Checks for a newer release of the application, shows its details, downloads the installer on a
 * worker thread and then launches it. When the form is shown, a version lookup starts and reports
 * back through update_check_complete, which hands off to version_retrieved on the UI thread. The
 * Update button starts download_file, which reports progress through Invoke and switches the
 * button to "Install" when it finishes. The button's Text serves as the mode flag that both the
 * click handler and the closing handler read. download_quit is the flag that the UI thread sets
 * and the worker thread reads.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Utilities;

namespace AuctionManager
{
    public class SoftwareUpdateDialog : Form
    {
        /// <summary>
        /// Folder the installer is saved to. Load reads it to build downloaded_filename, so it must
        /// be set before the form loads.
        /// </summary>
        public String app_path = "";

        /// <summary>
        /// Full path of the installer. Load sets a default, and version_retrieved may replace it
        /// with the server's filename. The download, the launch and the delete on cancel all use
        /// it.
        /// </summary>
        private String downloaded_filename = "";

        private AppVersion current_version;
        private AppVersion latest_version;

        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.TextBox TextBox_Details;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label Label_Status;
        private System.Windows.Forms.Button Button_Update;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Must run on the UI thread, so the worker reaches it only through Invoke. The value must
        /// fit the progress bar's range.
        /// </summary>
        private void update_progress(int value, String str)
        {
            progressBar.Value = value;
            Label_Status.Text = str;
        }

        private System.Threading.Thread downloadThread = null;
        /// <summary>
        /// Written by FormClosing and polled by the worker's loop. Button_Update_Click resets it
        /// before each download.
        /// </summary>
        private bool download_quit = false;
        private System.Threading.Thread thread = null;

        private delegate void updateDelegate(int value, String str);

        private AuctionManagerResources.Images resources;

        /// <summary>
        /// Runs on the worker thread and loops while WebInterface.busy, pushing progress to the UI
        /// on each pass. On an error it resets the bar to 0 with a message. On success it writes
        /// the bytes to disk and then enables install mode.
        /// </summary>
        private void download_file()
        {
            WebInterface w = null;
            String msg = null;
            w = new WebInterface(30 * 1000, new System.Net.CookieContainer());

            WebInterface.get(latest_version.url);

            // Keep updating progress bar until all bytes are read.
            while (WebInterface.busy)
            {
                // Integer division truncates: 524288 of 2097152 bytes shows as "512kB of 2048kB",
                // and anything under 1024 bytes shows 0kB.
                msg = "Downloading latest version...(" + (WebInterface.data_received / 1024) + "kB of " + (WebInterface.data_length / 1024) + "kB)";
                Invoke(new updateDelegate(update_progress), new object[] { WebInterface.progress, msg });

                // A cancel ends the worker here without writing a file or touching the UI again,
                // so FormClosing's wait can finish.
                if (download_quit)
                {
                    WebInterface.Abort();
                    IDisposable disposable = w as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                    return;
                }
            }

            if (WebInterface.error)
            {
                // A server error text containing "Not Found" gets its own message; every other
                // error gets the generic one.
                if (WebInterface.error_message.Contains("Not Found"))
                {
                    Invoke(new updateDelegate(update_progress), new object[] { 0,
                        "The file was not found. Download failed."});
                }
                else
                {
                    Invoke(new updateDelegate(update_progress), new object[] { 0,
                        "There was an error downloading the file. Download failed."});
                }
            }
            else
            {
                // Update progress bar.
                Invoke(new updateDelegate(update_progress), new object[] { 100, "Done." });
                try
                {
                    // If the write fails, the method returns before file_downloaded, so the Update
                    // button stays disabled.
                    File.WriteAllBytes(downloaded_filename, WebInterface.response_bytes);
                }
                catch (Exception)
                {
                    Invoke(new updateDelegate(update_progress), new object[] { 0,
                        "There was an error saving the file. Download failed."});
                    return;
                }
                Invoke(new voidDelegate(file_downloaded));
            }
        }

        private delegate void voidDelegate();

        private void version_retrieved()
        {
            // Accepts the server's name only as a bare file name: no path separators or invalid
            // characters, not empty, and not "." or "..". For example, "setup.exe" becomes
            // app_path\setup.exe, while "..\x.exe" keeps the default from Load.
            if (latest_version.filename.Length != 0
                && latest_version.filename.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && latest_version.filename != "."
                && latest_version.filename != "..")
                downloaded_filename = app_path + "\\" + latest_version.filename;

            TextBox_Details.Clear();

            // If either check fails, no usable version came back, and the method returns with
            // Update still disabled.
            if (latest_version.IsZero() || !latest_version.has_version)
            {
                TextBox_Details.AppendText("There was an error retrieving the latest version number.");
                Label_Status.Text = "Not Found!";
                return;
            }

            Label_Status.Text = "Found.";
            progressBar.Value = 0;
            TextBox_Details.AppendText("The latest version is " + latest_version.ToString() + ", released on " + Time.ShortDateString(latest_version.release_date) + System.Environment.NewLine);
            // Treats file_size as bytes and shows megabytes to two decimals, so 1572864 shows as
            // "1.50 MB".
            TextBox_Details.AppendText("Download Size: " + string.Format("{0:N2}", latest_version.file_size / (1024.0 * 1024)) + " MB" + System.Environment.NewLine);
            TextBox_Details.AppendText("-------------------------------------------------------------------" + System.Environment.NewLine);
            TextBox_Details.AppendText("" + latest_version.description + System.Environment.NewLine);
            TextBox_Details.AppendText("-------------------------------------------------------------------" + System.Environment.NewLine);
            TextBox_Details.AppendText("You have version " + current_version.ToString() + " installed." + System.Environment.NewLine);

            // Only a strictly newer release enables Update. An equal or older one leaves the
            // button disabled.
            if (AppVersion.Compare(latest_version, current_version) > 0)
            {
                TextBox_Details.AppendText("Press Update below to perform the update." + System.Environment.NewLine);
                TextBox_Details.AppendText("URL: " + latest_version.url);
                Button_Update.Enabled = true;
                return;
            }
            else
            {
                TextBox_Details.AppendText("You are already up to date.");
            }
        }


        /// <summary>
        /// Puts the button into install mode. The "Install" text is what Button_Update_Click and
        /// FormClosing test.
        /// </summary>
        private void file_downloaded()
        {
            Button_Update.Text = "Install";
            Button_Update.Enabled = true;
        }


        /// <summary>
        /// Passed to GetLatest as its completion callback. Invoke makes version_retrieved run on
        /// the UI thread.
        /// </summary>
        private void update_check_complete(object sender, EventArgs e)
        {
            Invoke(new voidDelegate(version_retrieved));
        }

        public SoftwareUpdateDialog(AppVersion ver)
        {
            // If control setup throws, the form is disposed before the exception is rethrown to
            // the caller.
            try
            {
                InitializeComponent();
                current_version = ver;
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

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
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.TextBox_Details = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.Label_Status = new System.Windows.Forms.Label();
            this.Button_Update = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(543, 436);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 0;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // TextBox_Details
            // 
            this.TextBox_Details.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_Details.Location = new System.Drawing.Point(11, 10);
            this.TextBox_Details.Multiline = true;
            this.TextBox_Details.Name = "TextBox_Details";
            this.TextBox_Details.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextBox_Details.Size = new System.Drawing.Size(622, 381);
            this.TextBox_Details.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(11, 397);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(622, 27);
            this.progressBar.TabIndex = 2;
            // 
            // Label_Status
            // 
            this.Label_Status.AutoSize = true;
            this.Label_Status.Location = new System.Drawing.Point(11, 427);
            this.Label_Status.Name = "Label_Status";
            this.Label_Status.Size = new System.Drawing.Size(182, 13);
            this.Label_Status.TabIndex = 3;
            this.Label_Status.Text = "Searching for latest version number...";
            // 
            // Button_Update
            // 
            this.Button_Update.Enabled = false;
            this.Button_Update.Location = new System.Drawing.Point(444, 436);
            this.Button_Update.Name = "Button_Update";
            this.Button_Update.Size = new System.Drawing.Size(90, 26);
            this.Button_Update.TabIndex = 4;
            this.Button_Update.Text = "Update";
            this.Button_Update.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Update.UseVisualStyleBackColor = true;
            this.Button_Update.Click += new System.EventHandler(this.Button_Update_Click);
            // 
            // SoftwareUpdateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 472);
            this.Controls.Add(this.Button_Update);
            this.Controls.Add(this.Label_Status);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.TextBox_Details);
            this.Controls.Add(this.Button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoftwareUpdateDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Software Update";
            this.Load += new System.EventHandler(this.SoftwareUpdateDialog_Load);
            this.Shown += new System.EventHandler(this.SoftwareUpdateDialog_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SoftwareUpdateDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Resets the controls and sets the default installer path, which version_retrieved may
        /// later replace.
        /// </summary>
        private void SoftwareUpdateDialog_Load(object sender, EventArgs e)
        {
            resources = new AuctionManagerResources.Images();
            // Icons
            Button_Update.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;

            TextBox_Details.Clear();
            Label_Status.Text = "";
            progressBar.Value = 0;
            downloaded_filename = app_path + "\\" + "Auction_Manager_Install.exe";
        }

        private void SoftwareUpdateDialog_Shown(object sender, EventArgs e)
        {
            // The lookup starts only once the form is visible, and its result arrives via
            // update_check_complete.
            Label_Status.Text = "Searching for latest version number...";
            latest_version = new AppVersion();
            latest_version.GetLatest(
                "http://updates.example/webservice/updater.php",
                new EventHandler(update_check_complete)
            );
        }

        private void SoftwareUpdateDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            Stopwatch sw = null;

            // Cleanup runs only for a Cancel result. A successful install sets OK before closing,
            // so the launched file is kept.
            if (DialogResult == DialogResult.Cancel)
            {
                latest_version.Cancel();

                if (downloadThread != null)
                {
                    if (downloadThread.IsAlive)
                    {
                        Label_Status.Text = "Aborting...";

                        // Post a request to exit the thread, and wait up to 5 seconds for the thread to exit.
                        download_quit = true;
                        sw = new Stopwatch();
                        sw.Start();

                        // DoEvents keeps the message loop running, so the worker's pending Invoke
                        // calls can complete. Without it, the worker would block in Invoke and the
                        // wait could end only by timeout.
                        while (downloadThread.IsAlive)
                        {
                            Application.DoEvents(); 
                            // After 5000 ms the dialog closes even if the worker is still alive.
                            if (sw.ElapsedMilliseconds >= 5000)
                                break;
                        }
                        sw.Stop();
                    }
                }

                // The installer is deleted only after a completed download, so a cancelled dialog
                // leaves no installer behind.
                if ((Button_Update.Text == "Install") && File.Exists(downloaded_filename))
                    File.Delete(downloaded_filename);
            }
        }

        private void Button_Update_Click(object sender, EventArgs e)
        {
            // In install mode this starts the saved file and closes with OK. Otherwise it disables
            // the button against a second start, resets the progress display and starts a new
            // download thread.
            if (Button_Update.Text == "Install")
            {
                Process.Start(downloaded_filename);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                Button_Update.Enabled = false;
                Label_Status.Text = "";
                progressBar.Value = 0;
                download_quit = false;
                downloadThread = new System.Threading.Thread(new System.Threading.ThreadStart(download_file));
                downloadThread.Start();
            }
        }

    }
}
