using System;
using System.Drawing;
using System.Windows.Forms;

namespace AuctionManager {
    /// <summary>
    /// The main window. Module1.Main runs it with the command line arguments; its tab control holds
    /// the program's pages.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form {
        public Options options;
        private string[] args;

        public Form1(string[] args) {
            this.args = args;
            options = new Options();
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e) {
            SplashStruct splash = new SplashStruct();
            splash.start();
            splash.status("Loading...", 0);

            splash.status("Ready", 100);
            splash.quit();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            AboutDialog dlg = new AboutDialog();
            dlg.options = options;
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
    }
}
