using System;
using System.Windows.Forms;

namespace AuctionManager {
    public partial class Form1 {
        private void mailingListsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void sendMessageToolStripMenuItem_Click(object sender, EventArgs e) { }
    }
}
