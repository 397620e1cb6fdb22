using System;
using System.Windows.Forms;

namespace AuctionManager {
    public partial class Form1 {
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e) {
            OptionsDialog dlg = new OptionsDialog();
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            dlg.ShowDialog(this);
            if (dlg.databaseSettingsChanged && connect_database()) login_user();
            dlg.Dispose();
        }
    }
}
