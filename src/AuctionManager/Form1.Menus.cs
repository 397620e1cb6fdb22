using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Utilities;

namespace AuctionManager {
    public partial class Form1 {
        #region Export

        private void exportCardsToolStripMenuItem_Click(object sender, EventArgs e) {
            int fields = -1;
            export_table(data.databaseDataSet.Cards, options.files.export_cards_filename, ref fields, false);
        }

        private void exportSalesToolStripMenuItem_Click(object sender, EventArgs e) {
            export_table(data.databaseDataSet.Sales, options.files.export_sales_filename, ref options.import_export.sale_selected_fields, true);
        }

        private void exportStockToolStripMenuItem_Click(object sender, EventArgs e) {
            export_table(data.databaseDataSet.Stock, options.files.export_stock_filename, ref options.import_export.part_selected_fields, false);
        }

        private void exportSuppliersToolStripMenuItem_Click(object sender, EventArgs e) {
            int fields = -1;
            export_table(data.databaseDataSet.Suppliers, options.files.export_suppliers_filename, ref fields, false);
        }

        private void exportPurchaseOrdersToolStripMenuItem_Click(object sender, EventArgs e) {
            int fields = -1;
            export_table(data.databaseDataSet.PurchaseOrders, options.files.export_purchase_orders_filename, ref fields, false);
        }

        /// <summary>
        /// Asks for the fields (and, for sales, the filters), then writes a line of the selected field
        /// names and a line for each chosen row, tab separated, to the export directory. checked_fields
        /// holds the fields ticked at the start and takes the user's choice.
        /// </summary>
        private void export_table(DataTable table, string file_name, ref int checked_fields, bool sales) {
            SelectExportOptionsDialog dlg = new SelectExportOptionsDialog();
            dlg.options = options;
            dlg.data = data;
            dlg.saleFilters = sales;
            dlg.checked_data_fields = checked_fields;
            dlg.data_fields = new string[table.Columns.Count];
            for (int i = 0; i < table.Columns.Count; i++) dlg.data_fields[i] = table.Columns[i].ColumnName;
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                dlg.Dispose();
                return;
            }
            checked_fields = dlg.checked_data_fields;
            List<string> names = new List<string>();
            for (int i = 0; i < dlg.data_fields.Length; i++) {
                if (dlg.selected_data_fields[i]) names.Add(dlg.data_fields[i]);
            }
            List<string> lines = new List<string>();
            lines.Add(string.Join("\t", names));
            lock (data.databaseDataSet) {
                foreach (DataRow row in table.Select("", "ID ASC")) {
                    if (sales && !export_sale_chosen(dlg, row)) continue;
                    List<string> values = new List<string>();
                    // A tab or line break inside a value would start a new field or line.
                    foreach (string name in names) values.Add(("" + row[name]).Replace("\r\n", " ").Replace('\n', ' ').Replace('\t', ' '));
                    lines.Add(string.Join("\t", values));
                }
            }
            dlg.Dispose();
            string path = options.files.export_directory + "\\" + file_name;
            try {
                Directory.CreateDirectory(options.files.export_directory);
                File.WriteAllLines(path, lines);
                Label_Status.Text = "Exported " + (lines.Count - 1) + " rows to " + path;
            } catch (Exception ex) {
                log.Error("#FRM.EXP.001", ex.Message);
                MessageBox.Show("The file \"" + path + "\" could not be written.", "Export Error");
            }
        }

        /// <summary>
        /// The sales table keeps no date of payment or shipping, so the sale's date stands for them:
        /// "funds received" or "shipped" between the dates is a sale of those dates that has reached
        /// that status (statuses run in order) and was not cancelled.
        /// </summary>
        private static bool export_sale_chosen(SelectExportOptionsDialog dlg, DataRow sale) {
            int status = Ddb.GetIntValue(sale, "Status", -1);
            DateTime date = sale["Date"] is DateTime ? (DateTime)sale["Date"] : DateTime.MinValue;
            if (dlg.event_filter > 0 && (status < dlg.event_filter || status > Sale.Status.Complete)) return false;
            return date >= dlg.date_from && date < dlg.date_to
                && (dlg.status_filter < 0 || status == dlg.status_filter)
                && (dlg.source_filter < 0 || Ddb.GetIntValue(sale, "Source", -1) == dlg.source_filter);
        }

        #endregion

        #region Tools

        /// <summary>
        /// The editing dialogs change the tables in place: OK saves them, anything else takes the edits back.
        /// </summary>
        private void save_tables(DialogResult result, params DataTable[] tables) {
            foreach (DataTable table in tables) {
                if (result == DialogResult.OK) data.UpdateTable(table, options.general.current_user_id, true);
                else table.RejectChanges();
            }
        }

        private void emailTemplatesToolStripMenuItem_Click(object sender, EventArgs e) {
            EditEmailTemplatesDialog dlg = new EditEmailTemplatesDialog();
            dlg.data = data;
            dlg.options = options;
            save_tables(dlg.ShowDialog(this), data.databaseDataSet.EmailTemplates);
            dlg.Dispose();
        }

        private void automatedSaleEmailsToolStripMenuItem_Click(object sender, EventArgs e) {
            EditAutomatedSaleEmails dlg = new EditAutomatedSaleEmails();
            dlg.data = data;
            dlg.options = options;
            save_tables(dlg.ShowDialog(this), data.databaseDataSet.AutomatedSaleEmails);
            dlg.Dispose();
        }

        private void feedbackTextsToolStripMenuItem_Click(object sender, EventArgs e) {
            FeedbackDialog dlg = new FeedbackDialog();
            dlg.feedback = data.databaseDataSet.TMFeedback;
            save_tables(dlg.ShowDialog(this), data.databaseDataSet.TMFeedback);
            dlg.Dispose();
        }

        private void remindersToolStripMenuItem_Click(object sender, EventArgs e) {
            ViewRemindersDialog dlg = new ViewRemindersDialog();
            dlg.data = data;
            dlg.options = options;
            save_tables(dlg.ShowDialog(this), data.databaseDataSet.Reminders);
            dlg.Dispose();
        }

        /// <summary>
        /// The shipping labels waiting are the attention list's item for them: it opens as from the list.
        /// </summary>
        private void printLabelsToolStripMenuItem_Click(object sender, EventArgs e) {
            DataRow[] items = attention_que == null ? new DataRow[0] : attention_que.itemsTable.Select("QueID = " + Constants.AttentionQueShippingLabelPrintTradesafe);
            if (items.Length > 0) open_attention_item((int)items[0]["ID"]);
            else MessageBox.Show("There are no shipping labels waiting to be printed.", "Print Labels");
        }

        #endregion

        #region Help

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e) {
            AppVersion version = new AppVersion();
            version.SetVersion("1.9.11", "");
            SoftwareUpdateDialog dlg = new SoftwareUpdateDialog(version);
            dlg.app_path = options.files.application_path;
            DialogResult result = dlg.ShowDialog(this);
            dlg.Dispose();
            // OK means the installer was started: the program closes so that it can be replaced.
            if (result == DialogResult.OK) Close();
        }

        /// <summary>
        /// An unhandled exception is logged under its own code; the log keeps the date.
        /// </summary>
        private void log_crash(object exception) {
            if (log != null) log.Error("#FRM.CRASH.001", "" + exception);
        }

        private void recentCrashesToolStripMenuItem_Click(object sender, EventArgs e) {
            DataTable crashes = new DataTable();
            crashes.Columns.Add("Date");
            crashes.Columns.Add("Exception");
            try {
                // Log lines are "time, level, code, message", tab separated. The last ten are the recent ones.
                foreach (string line in File.ReadAllLines(options.files.user_path + "\\log.txt")) {
                    string[] fields = line.Split('\t');
                    if (fields.Length > 3 && fields[2] == "#FRM.CRASH.001") crashes.Rows.Add(fields[0], fields[3]);
                    if (crashes.Rows.Count > 10) crashes.Rows.RemoveAt(0);
                }
            } catch (Exception ex) {
                log.Error("#FRM.CRS.001", ex.Message);
            }
            RecentCrashesDialog dlg = new RecentCrashesDialog();
            dlg.crash_rows = crashes.Select();
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        #endregion
    }
}
