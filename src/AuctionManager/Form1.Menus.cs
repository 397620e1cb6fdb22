using System;
using System.Windows.Forms;

namespace AuctionManager {
    public partial class Form1 {
        private void exportCardsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void exportSalesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void exportStockToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void exportSuppliersToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void exportPurchaseOrdersToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void emailTemplatesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void automatedSaleEmailsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void feedbackTextsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void remindersToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void printLabelsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void recentCrashesToolStripMenuItem_Click(object sender, EventArgs e) { }
    }
}
