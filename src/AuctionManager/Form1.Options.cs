using System;
using System.Data;
using System.Windows.Forms;

namespace AuctionManager {
    public partial class Form1 {
        /// <summary>
        /// Tools › Options. The dialog writes the profile and the shared configuration when OK closes it,
        /// and edits these tables in place: OK saves them and the profile, Cancel takes their edits back.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e) {
            OptionsDialog dlg = new OptionsDialog();
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            DataTable[] tables = { data.databaseDataSet.Users, data.databaseDataSet.SaleSource, data.databaseDataSet.ShippingMethods, data.databaseDataSet.WebshopOrderStatus };
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                // A shipping method added as the default gets its server ID only when it is saved.
                DataRow default_method = data.databaseDataSet.ShippingMethods.Rows.Find(data.Configuration.SaleDefaultShippingMethodID);
                foreach (DataTable table in tables) data.UpdateTable(table, options.general.current_user_id, true);
                if (default_method != null && default_method.RowState != DataRowState.Detached) data.Configuration.SaleDefaultShippingMethodID = (int)default_method["ID"];
                save_profile(options.general.profile_file);
            } else {
                foreach (DataTable table in tables) table.RejectChanges();
            }
            if (dlg.databaseSettingsChanged && connect_database() && login_user()) database_opened();
            dlg.Dispose();
        }
    }
}
