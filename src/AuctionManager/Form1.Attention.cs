using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using SqlDatabase;
using Utilities;

namespace AuctionManager {
    /// <summary>
    /// The attention list under the quick-info panel: what waits for the user, kept in the
    /// AttentionQueItems/AttentionQueData tables, looked for again on load and every minute, each
    /// item opened in its dialog. Also internal messages, placing feedback on the Trade Me page,
    /// sending e-mail through the process queue, and the mobile server.
    /// </summary>
    public partial class Form1 {
        /// <summary>
        /// QueID of an internal message (Constants has none). Its item's UserID is the user it is for
        /// and TargetID the sender; its data row holds the title (Text) and the message (Text2).
        /// </summary>
        private const int AttentionQueInternalMessage = 10;

        private AttentionQue attention_que;
        private System.Windows.Forms.Timer attention_timer;
        /// <summary>The queue item ID of each line of ListBox_Attention.</summary>
        private List<int> attention_ids = new List<int>();
        private ValteRen.Socket mobile_server;
        private List<ProcessQueItem> process_que = new List<ProcessQueItem>();
        private Thread process_thread;

        private class ProcessQueItem {
            public ParameterizedThreadStart function;
            public object data;
            public string label;
            public int tries;
            public DateTime next_try;
        }

        partial void load_attention() {
            attention_que = new AttentionQue(data.databaseDataSet.AttentionQueItems, data.databaseDataSet.AttentionQueData);
            if (attention_timer == null) {
                attention_timer = new System.Windows.Forms.Timer();
                attention_timer.Interval = 60000;
                attention_timer.Tick += new EventHandler(attention_timer_Tick);
                attention_timer.Start();
                if (options.server.auto_start) start_mobile_server();
            }
            hook_trademe_page();
            // The first look runs once the window is up, so a due reminder's popup does not hold up the start.
            BeginInvoke(new EventHandler(attention_timer_Tick), this, EventArgs.Empty);
        }

        partial void closing_attention() {
            if (attention_timer != null) attention_timer.Stop();
            if (mobile_server != null) mobile_server.StopListening();
            lock (process_que) {
                foreach (ProcessQueItem q in process_que) log.Error("#FRM.PQU.002", q.label + " was not done before the program closed.");
                process_que.Clear();
            }
        }

        /// <summary>
        /// Looks for what newly waits; each reminder newly due pops up.
        /// </summary>
        private void attention_timer_Tick(object sender, EventArgs e) {
            foreach (int id in update_attention()) open_attention_item(id);
        }

        #region Finding what waits

        /// <summary>
        /// Takes in messages to this user saved by other programs, adds a queue entry for each thing
        /// newly waiting and fills the list. Returns the reminder items it added.
        /// </summary>
        private List<int> update_attention() {
            List<int> due = new List<int>();
            if (data == null || attention_que == null || attention_que.working) return due;
            attention_que.working = true;
            try {
                lock (data.databaseDataSet) {
                    databaseDataSet ds = data.databaseDataSet;
                    int user = options.general.current_user_id;
                    read_messages();
                    foreach (DataRow r in ds.TMSoldListings.Select())
                        if (listing_auction(r) != null && ds.Sales.Select(listing_sales(r)).Length == 0 && !attention_que.TradeMeSaleExists(data, (int)r["ID"]))
                            add_attention(Constants.AttentionQueTrademeSale, -1, (int)r["ID"], "" + r["Number"], "");
                    foreach (DataRow r in ds.WebshopOrders.Select("(Ignore IS NULL) OR (Ignore = false)"))
                        if (ds.Sales.Select(order_sales(r)).Length == 0 && !attention_que.WebshopSaleExists(data, (int)r["ID"]))
                            add_attention(Constants.AttentionQueWebshopSale, -1, (int)r["ID"], "", "");
                    foreach (DataRow r in ds.ListingQuestions.Select("(Answer IS NULL) OR (Answer = '')"))
                        if (question_listing(r) != null && !attention_que.TradeMeQuestionExists(data, (int)r["ID"]))
                            add_attention(Constants.AttentionQueTradeMeQuestion, -1, (int)r["ID"], "" + r["ListingNumber"], "" + r["ID"]);
                    // Feedback the buyer left (before ours is placed) waits until its sale is closed.
                    foreach (DataRow r in ds.TMSoldListings.Select("((FBPlaced IS NULL) OR (FBPlaced = false)) AND (LEN(FBText) > 0)"))
                        if (ds.Sales.Select("(" + listing_sales(r) + ") AND (Status = " + Sale.Status.Complete + ")").Length == 0 && !attention_que.FeedbackExists(data, (int)r["ID"]))
                            add_attention(Constants.AttentionQueFeedback, -1, (int)r["ID"], "" + r["Number"], "");
                    foreach (DataRow r in ds.Reminders.Select()) {
                        // UserIDs "-1" is a reminder for every user.
                        List<string> users = new List<string>(Ddb.GetStrValue(r, "UserIDs").Split(','));
                        if (Ddb.GetDateTimeValue(r, "NextReminder") <= DateTime.Now && (users.Contains("-1") || users.Contains("" + user)) && !attention_que.ReminderExists(data, (int)r["ID"], user))
                            due.Add(add_attention(Constants.AttentionQueReminder, user, (int)r["ID"], "", ""));
                    }
                }
            } catch (Exception ex) {
                log.Error("#FRM.ATT.001", "Error updating the attention list. Error: " + ex.ToString());
            } finally {
                attention_que.working = false;
            }
            fill_attention_list();
            return due;
        }

        /// <summary>
        /// The sales made from a sold listing: not webshop sales, with the listing number in Number.
        /// </summary>
        private string listing_sales(DataRow listing) {
            return "(Source <> " + Sale.Source.Webshop + ") AND (Number LIKE '*" + Expression.EscapeChars("" + listing["Number"]) + "*')";
        }

        private string order_sales(DataRow order) {
            return "(Source = " + Sale.Source.Webshop + ") AND (Number = '" + order["ID"] + "')";
        }

        /// <summary>
        /// The listing template a sold listing came from, found by its title as ProcessQuestionsDialog does.
        /// </summary>
        private DataRow listing_auction(DataRow listing) {
            DataRow[] rows = data.databaseDataSet.Auctions.Select("Title = '" + Expression.EscapeChars("" + listing["Title"]) + "'");
            return rows.Length > 0 ? rows[0] : null;
        }

        private DataRow question_listing(DataRow question) {
            DataRow[] rows = data.databaseDataSet.TMCurrentListings.Select("Number = '" + Expression.EscapeChars("" + question["ListingNumber"]) + "'");
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Saves a data row for the target under the item of its kind (one item holds every sale,
        /// question, feedback or label waiting; each reminder and message has an item of its own, for
        /// user_id) and returns the item's ID.
        /// </summary>
        private int add_attention(int que_id, int user_id, int target_id, string text, string text2) {
            DataRow[] items = (user_id < 0) ? attention_que.itemsTable.Select("QueID = " + que_id) : new DataRow[0];
            DataRow item = (items.Length > 0) ? items[0] : attention_que.itemsTable.NewRow();
            if (items.Length == 0) {
                item["QueID"] = que_id;
                item["TargetID"] = target_id;
                item["UserID"] = user_id;
                if (!data.AddRow(attention_que.itemsTable, item, options.general.current_user_id, true)) return -1;
            }
            DataRow row = attention_que.dataTable.NewRow();
            row["QueItemID"] = item["ID"];
            row["TargetID"] = target_id;
            row["Text"] = text;
            row["Text2"] = text2;
            data.AddRow(attention_que.dataTable, row, options.general.current_user_id, true);
            return (int)item["ID"];
        }

        /// <summary>
        /// Messages to this user that another user's program saved since the tables were loaded.
        /// </summary>
        private void read_messages() {
            List<object> ids = new List<object>();
            foreach (DataRow r in data.ExecuteSelectQuery("SELECT * FROM `AttentionQueItems`"))
                if ("" + r["QueID"] == "" + AttentionQueInternalMessage && "" + r["UserID"] == "" + options.general.current_user_id && copy_row(r, attention_que.itemsTable))
                    ids.Add(r["ID"]);
            foreach (DataRow r in data.ExecuteSelectQuery("SELECT * FROM `AttentionQueData`"))
                if (ids.Contains(r["QueItemID"])) copy_row(r, attention_que.dataTable);
        }

        private static bool copy_row(DataRow from, DataTable table) {
            if (table.Rows.Find(from["ID"]) != null) return false;
            DataRow row = table.NewRow();
            foreach (DataColumn c in table.Columns) row[c] = from[c.ColumnName];
            table.Rows.Add(row);
            row.AcceptChanges();
            return true;
        }

        /// <summary>
        /// One line per item for every user (UserID -1) or this user, with GenerateLabel's text; a
        /// message shows its title.
        /// </summary>
        private void fill_attention_list() {
            ListBox_Attention.BeginUpdate();
            ListBox_Attention.Items.Clear();
            attention_ids.Clear();
            lock (data.databaseDataSet) {
                foreach (DataRow item in attention_que.itemsTable.Select("(UserID = -1) OR (UserID = " + options.general.current_user_id + ")", "ID ASC")) {
                    int id = (int)item["ID"];
                    DataRow[] rows = attention_que.dataTable.Select("QueItemID = " + id);
                    string label = attention_que.GenerateLabel(id, "", data.databaseDataSet.Reminders);
                    if (Ddb.GetIntValue(item, "QueID") == AttentionQueInternalMessage && rows.Length > 0) label = "Message: " + rows[0]["Text"];
                    if (label.Length == 0) continue;
                    ListBox_Attention.Items.Add(label);
                    attention_ids.Add(id);
                }
            }
            ListBox_Attention.EndUpdate();
        }

        #endregion

        #region Opening an item

        private void ListBox_Attention_DoubleClick(object sender, EventArgs e) {
            if (ListBox_Attention.SelectedIndex >= 0) open_attention_item(attention_ids[ListBox_Attention.SelectedIndex]);
        }

        /// <summary>
        /// Opens the item's dialog. The data rows it handles leave the queue, and the item with them
        /// once it has none left.
        /// </summary>
        private void open_attention_item(int id) {
            DataRow[] items = attention_que.itemsTable.Select("ID = " + id);
            List<DataRow> done = new List<DataRow>();
            if (items.Length == 0 || attention_que.working) return;
            DataRow[] rows = attention_que.dataTable.Select("QueItemID = " + id);
            attention_que.working = true;
            try {
                switch (Ddb.GetIntValue(items[0], "QueID")) {
                    case Constants.AttentionQueTrademeSale: trademe_sales(rows, done); break;
                    case Constants.AttentionQueWebshopSale: webshop_sales(rows, done); break;
                    case Constants.AttentionQueTradeMeQuestion: answer_questions(rows, done); break;
                    case Constants.AttentionQueFeedback: process_feedback(rows, done); break;
                    case Constants.AttentionQueReminder: show_reminder(items[0], rows, done); break;
                    case AttentionQueInternalMessage: read_message(items[0], rows, done); break;
                    case Constants.AttentionQueShippingLabelPrintTradesafe: print_shipping_labels(rows, done); break;
                }
            } catch (Exception ex) {
                log.Error("#FRM.ATT.002", "Error handling an attention item. Error: " + ex.ToString());
                MessageBox.Show("There was an error handling the item. Please see the log for details.", "Attention Error");
            } finally {
                lock (data.databaseDataSet) {
                    foreach (DataRow row in done) row.Delete();
                    data.UpdateTable(attention_que.dataTable, options.general.current_user_id, true);
                    foreach (DataRow item in attention_que.itemsTable.Select())
                        if (attention_que.dataTable.Select("QueItemID = " + item["ID"]).Length == 0) item.Delete();
                    data.UpdateTable(attention_que.itemsTable, options.general.current_user_id, true);
                }
                attention_que.working = false;
            }
            fill_attention_list();
        }

        /// <summary>
        /// NewSalesDialog on the sold listings; each complete sale not ignored is made. An ignored
        /// one stays in the list, as the listing has no place to keep that.
        /// </summary>
        private void trademe_sales(DataRow[] rows, List<DataRow> done) {
            List<NewTradeMeSaleData> sales = new List<NewTradeMeSaleData>();
            foreach (DataRow row in rows) {
                DataRow listing = Database.Row(data.databaseDataSet.TMSoldListings, row["TargetID"]);
                DataRow auction = (listing == null) ? null : listing_auction(listing);
                if (auction == null) {
                    done.Add(row);
                    continue;
                }
                NewTradeMeSaleData sale = new NewTradeMeSaleData();
                sale.soldListing = (databaseDataSet.TMSoldListingsRow)listing;
                sale.auction = (databaseDataSet.AuctionsRow)auction;
                sale.queDataID = (int)row["ID"];
                sales.Add(sale);
            }
            if (sales.Count == 0) return;
            NewSalesDialog dlg = new NewSalesDialog();
            dlg.data = data;
            dlg.options = options;
            dlg.tmSaleData = sales.ToArray();
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                for (int i = 0; i < dlg.tmSaleData.Length; i++) {
                    NewTradeMeSaleData s = dlg.tmSaleData[i];
                    if (!s.complete || dlg.sales_ignored[i]) continue;
                    string[] name = Ddb.GetStrValue(s.soldListing, "BuyerAddressName").Trim().Split(new char[] { ' ' }, 2);
                    int card_id = sale_card("Alias", Ddb.GetStrValue(s.soldListing, "BuyerName"), "Email", Ddb.GetStrValue(s.soldListing, "BuyerEmail"),
                        "FirstName", name[0], "LastName", (name.Length > 1) ? name[1] : "", "Address", Ddb.GetStrValue(s.soldListing, "BuyerAddress"),
                        "City", Ddb.GetStrValue(s.soldListing, "BuyerAddressCity"), "PostCode", Ddb.GetStrValue(s.soldListing, "BuyerAddressPostCode"));
                    // Source 0 is Trade Me.
                    make_sale(card_id, Ddb.GetDateTimeValue(s.soldListing, "Date"), "" + s.soldListing["Number"], 0,
                        Ddb.GetBoolValue(s.soldListing, "FundsReceived") ? Sale.Status.FundsReceived : Sale.Status.Pending, 0, s.soldListing.Price,
                        Array.FindAll(s.parts, p => p.partID >= 0));
                    done.Add(Array.Find(rows, r => (int)r["ID"] == s.queDataID));
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// NewSalesDialog on the webshop orders; an order with a part for each product is made into
        /// a sale with the status its order status maps to, an ignored one is marked Ignore.
        /// </summary>
        private void webshop_sales(DataRow[] rows, List<DataRow> done) {
            List<DataRow> orders = new List<DataRow>();
            List<DataRow> order_rows = new List<DataRow>();
            foreach (DataRow row in rows) {
                DataRow order = Database.Row(data.databaseDataSet.WebshopOrders, row["TargetID"]);
                if (order == null) done.Add(row);
                else {
                    orders.Add(order);
                    order_rows.Add(row);
                }
            }
            if (orders.Count == 0) return;
            NewSalesDialog dlg = new NewSalesDialog();
            dlg.data = data;
            dlg.options = options;
            dlg.webshop_sales = orders.ToArray();
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                for (int i = 0; i < orders.Count; i++) {
                    if (dlg.sales_ignored[i]) orders[i]["Ignore"] = true;
                    else if (Array.Exists(dlg.selected_parts[i], id => id < 0)) continue;
                    else {
                        DataRow[] lines = data.databaseDataSet.WebshopOrderProducts.Select("OrderID = " + orders[i]["ID"]);
                        DataRow[] customer = data.databaseDataSet.WebshopCustomers.Select("CustomerID = " + orders[i]["CustomerID"]);
                        NewTradeMeSalePartsData[] parts = new NewTradeMeSalePartsData[lines.Length];
                        for (int j = 0; j < lines.Length; j++) {
                            DataRow part = Database.Row(data.databaseDataSet.Stock, dlg.selected_parts[i][j]);
                            parts[j] = new NewTradeMeSalePartsData(dlg.selected_parts[i][j], Ddb.GetIntValue(lines[j], "Quantity"), Ddb.GetDecimalValue(lines[j], "Price"), -1, (part == null) ? "" : Ddb.GetStrValue(part, "Description"));
                        }
                        int status = Module1.NewSaleStatus(data, orders[i]);
                        int card_id = (customer.Length == 0) ? sale_card("Email", "") : sale_card("Email", Ddb.GetStrValue(customer[0], "Email"),
                            "FirstName", Ddb.GetStrValue(customer[0], "FirstName"), "LastName", Ddb.GetStrValue(customer[0], "LastName"));
                        make_sale(card_id, Ddb.GetDateTimeValue(orders[i], "Date"), "" + orders[i]["ID"], Sale.Source.Webshop, (status < 0) ? Sale.Status.Pending : status,
                            Ddb.GetDecimalValue(orders[i], "Shipping"), Ddb.GetDecimalValue(orders[i], "Total"), parts);
                    }
                    done.Add(order_rows[i]);
                }
                data.UpdateTable(data.databaseDataSet.WebshopOrders, options.general.current_user_id, true);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// The card whose first named column holds the first value, or else a new card with all the
        /// values (column, value, column, value...). An empty first value always makes a new card.
        /// </summary>
        private int sale_card(params string[] values) {
            DataRow[] cards = (values[1].Length == 0) ? new DataRow[0] : data.databaseDataSet.Cards.Select(values[0] + " = '" + Expression.EscapeChars(values[1]) + "'");
            if (cards.Length > 0) return (int)cards[0]["ID"];
            DataRow card = blank_row(data.databaseDataSet.Cards);
            for (int i = 0; i < values.Length; i += 2) card[values[i]] = values[i + 1];
            if (!data.AddRow(data.databaseDataSet.Cards, card, options.general.current_user_id, true)) throw new Exception("The new card could not be saved.");
            return (int)card["ID"];
        }

        /// <summary>
        /// A new row of the table with its text columns empty and its yes/no and amount columns false and 0.
        /// </summary>
        private static DataRow blank_row(DataTable table) {
            DataRow row = table.NewRow();
            foreach (DataColumn c in table.Columns) {
                if (c.DataType == typeof(string)) row[c] = "";
                else if (c.DataType == typeof(bool)) row[c] = false;
                else if (c.DataType == typeof(decimal)) row[c] = 0m;
            }
            return row;
        }

        /// <summary>
        /// Saves a sale and its parts (price is each unit's), and queues its card's shipping label.
        /// </summary>
        private void make_sale(int card_id, DateTime date, string number, int source, int status, decimal shipping, decimal total, NewTradeMeSalePartsData[] parts) {
            lock (data.databaseDataSet) {
                DataRow sale = blank_row(data.databaseDataSet.Sales);
                List<string> part_numbers = new List<string>();
                decimal subtotal = 0;
                foreach (NewTradeMeSalePartsData p in parts) {
                    DataRow part = Database.Row(data.databaseDataSet.Stock, p.partID);
                    if (part != null) part_numbers.Add(Ddb.GetStrValue(part, "PartNumber"));
                    subtotal += p.price * p.quantity;
                }
                sale["CardID"] = card_id;
                sale["Date"] = date;
                sale["Number"] = number;
                sale["Source"] = source;
                sale["Status"] = status;
                sale["ShippingMethodID"] = data.Configuration.SaleDefaultShippingMethodID;
                sale["Label"] = string.Join(", ", part_numbers);
                sale["Subtotal"] = subtotal;
                sale["ShippingCost"] = shipping;
                sale["Total"] = total;
                if (!data.AddRow(data.databaseDataSet.Sales, sale, options.general.current_user_id, true)) throw new Exception("The sale " + number + " could not be saved.");
                foreach (NewTradeMeSalePartsData p in parts) {
                    DataRow line = blank_row(data.databaseDataSet.SaleParts);
                    line["SaleID"] = sale["ID"];
                    line["PartID"] = p.partID;
                    line["Quantity"] = p.quantity;
                    line["Price"] = p.price;
                    line["Description"] = p.description;
                    line["PriceType"] = 0;
                    data.databaseDataSet.SaleParts.Rows.Add(line);
                }
                data.UpdateTable(data.databaseDataSet.SaleParts, options.general.current_user_id, true);
                string name = data.GetCardName(card_id);
                string address = data.GetSaleCardAddress(sale, "\r\n", false);
                address = address.Substring(Math.Min(name.Length, address.Length)).Trim();
                if (address.Length > 0 && !attention_que.ShippingLabelExists(data, name + address))
                    add_attention(Constants.AttentionQueShippingLabelPrintTradesafe, -1, (int)sale["ID"], name, address);
            }
        }

        /// <summary>
        /// ProcessQuestionsDialog on the questions; each answer given is saved and its question leaves the list.
        /// </summary>
        private void answer_questions(DataRow[] rows, List<DataRow> done) {
            List<ListingAnswerData> answers = new List<ListingAnswerData>();
            List<DataRow> questions = new List<DataRow>();
            List<DataRow> question_rows = new List<DataRow>();
            foreach (DataRow row in rows) {
                DataRow question = Database.Row(data.databaseDataSet.ListingQuestions, row["TargetID"]);
                DataRow listing = (question == null) ? null : question_listing(question);
                if (listing == null || Ddb.GetStrValue(question, "Answer").Length > 0) {
                    done.Add(row);
                    continue;
                }
                ListingAnswerData answer = new ListingAnswerData(data, listing, "" + question["ID"]);
                // The dialog finds the asker's card from the text after "Posted By: ".
                answer.question = Ddb.GetStrValue(question, "Question");
                if (Ddb.GetStrValue(question, "MemberName").Length > 0) answer.question += " Posted By: " + question["MemberName"];
                answers.Add(answer);
                questions.Add(question);
                question_rows.Add(row);
            }
            if (answers.Count == 0) return;
            ProcessQuestionsDialog dlg = new ProcessQuestionsDialog();
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            dlg.plaDataArray = answers.ToArray();
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                for (int i = 0; i < answers.Count; i++) {
                    if (answers[i].answer.Trim().Length == 0) continue;
                    questions[i]["Answer"] = answers[i].answer;
                    questions[i]["UserID"] = options.general.current_user_id;
                    done.Add(question_rows[i]);
                }
                data.UpdateTable(data.databaseDataSet.ListingQuestions, options.general.current_user_id, true);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// ProcessFeedbackDialog on the listings with new feedback: Close Sale completes the sales
        /// made from the listing, Delete Local Auction removes the listing. (Deleting the listing on
        /// Trade Me has no code here to do it.) A listing left as it was stays in the list.
        /// </summary>
        private void process_feedback(DataRow[] rows, List<DataRow> done) {
            List<DataRow> listings = new List<DataRow>();
            List<DataRow> listing_rows = new List<DataRow>();
            foreach (DataRow row in rows) {
                DataRow listing = Database.Row(data.databaseDataSet.TMSoldListings, row["TargetID"]);
                if (listing == null) done.Add(row);
                else {
                    listings.Add(listing);
                    listing_rows.Add(row);
                }
            }
            if (listings.Count == 0) return;
            ProcessFeedbackDialog dlg = new ProcessFeedbackDialog();
            dlg.auctions = listings.ToArray();
            dlg.options = options;
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                lock (data.databaseDataSet) {
                    for (int i = 0; i < listings.Count; i++) {
                        if (dlg.to_close[i])
                            foreach (DataRow sale in data.databaseDataSet.Sales.Select(listing_sales(listings[i]))) sale["Status"] = Sale.Status.Complete;
                        if (dlg.to_delete_local[i]) listings[i].Delete();
                        if (dlg.to_close[i] || dlg.to_delete_local[i]) done.Add(listing_rows[i]);
                    }
                    data.UpdateTable(data.databaseDataSet.Sales, options.general.current_user_id, true);
                    data.UpdateTable(data.databaseDataSet.TMSoldListings, options.general.current_user_id, true);
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// The due reminder's popup. Postpone and Remove are saved; Edit opens it for editing; its
        /// View buttons show the card, sales or part in the main window and leave it waiting.
        /// </summary>
        private void show_reminder(DataRow item, DataRow[] rows, List<DataRow> done) {
            DataRow reminder = Database.Row(data.databaseDataSet.Reminders, item["TargetID"]);
            if (reminder == null) {
                done.AddRange(rows);
                return;
            }
            ReminderDialog dlg = new ReminderDialog();
            dlg.editing = false;
            dlg.reminder = (databaseDataSet.RemindersRow)reminder;
            dlg.data = data;
            dlg.options = options;
            dlg.view_card_delegate = (id, title) => show_card(id);
            dlg.view_sales_delegate = (filter, title) => show_sales(filter);
            dlg.view_part_delegate = (id, title) => show_part(id);
            DialogResult result = dlg.ShowDialog(this);
            dlg.Dispose();
            if (result == DialogResult.Retry) {
                dlg = new ReminderDialog();
                dlg.editing = true;
                dlg.reminder = (databaseDataSet.RemindersRow)reminder;
                dlg.data = data;
                dlg.options = options;
                result = dlg.ShowDialog(this);
                dlg.Dispose();
            }
            if (result == DialogResult.OK) {
                data.UpdateTable(data.databaseDataSet.Reminders, options.general.current_user_id, true);
                done.AddRange(rows);
            }
        }

        /// <summary>
        /// A received message: Remove takes it from the list, Reply sends the whole thread back to the sender.
        /// </summary>
        private void read_message(DataRow item, DataRow[] rows, List<DataRow> done) {
            if (rows.Length == 0) return;
            InternalMessageDialog dlg = new InternalMessageDialog();
            dlg.editing = false;
            dlg.data = data;
            dlg.options = options;
            dlg.title = Ddb.GetStrValue(rows[0], "Text");
            dlg.message = Ddb.GetStrValue(rows[0], "Text2");
            dlg.userID = Ddb.GetIntValue(item, "TargetID");
            DialogResult result = dlg.ShowDialog(this);
            if (result == DialogResult.Retry)
                lock (data.databaseDataSet) add_attention(AttentionQueInternalMessage, dlg.userID, options.general.current_user_id, dlg.title, dlg.message);
            if (result != DialogResult.Cancel) done.AddRange(rows);
            dlg.Dispose();
        }

        /// <summary>
        /// PrintLabelsDialog on the waiting labels: Print Labels prints those left and, once printed,
        /// empties the list of them; Update Que only takes out the labels removed.
        /// </summary>
        private void print_shipping_labels(DataRow[] rows, List<DataRow> done) {
            ShippingLabel[] labels = Array.ConvertAll(rows, r => { ShippingLabel l = new ShippingLabel(); l.name = Ddb.GetStrValue(r, "Text"); l.address = Ddb.GetStrValue(r, "Text2"); return l; });
            PrintLabelsDialog dlg = new PrintLabelsDialog();
            dlg.options = options;
            dlg.data = data;
            dlg.labels = (ShippingLabel[])labels.Clone();
            DialogResult result = dlg.ShowDialog(this);
            if (result == DialogResult.OK && !print_labels(dlg.labels)) result = DialogResult.Cancel;
            for (int i = 0; i < rows.Length; i++)
                if (result == DialogResult.OK || (result == DialogResult.Retry && Array.IndexOf(dlg.labels, labels[i]) < 0)) done.Add(rows[i]);
            dlg.Dispose();
        }

        /// <summary>
        /// Prints the labels on the label sheet from the saved position on (16 labels are 2 across,
        /// 24 and 30 are 3; margins in millimetres) and moves the position past them. False when
        /// they could not be printed or the user chose no printer.
        /// </summary>
        private bool print_labels(ShippingLabel[] labels) {
            LabelOptions o = options.labels;
            int position = o.track_position_locally ? o.position : data.Configuration.ShippingLabelsPosition;
            int columns = (o.num_labels >= 24) ? 3 : ((o.num_labels > 1) ? 2 : 1);
            int next = 0;
            // A label of more lines than the setting opens in EditLabelDialog: OK prints it as edited, Cancel as it was.
            string[] texts = Array.ConvertAll(labels, l => l.name + "\r\n" + l.address);
            for (int i = 0; i < texts.Length; i++) {
                if (texts[i].Replace("\r", "").Split('\n').Length <= o.num_lines) continue;
                EditLabelDialog edit = new EditLabelDialog();
                edit.options = options;
                edit.label = texts[i];
                if (edit.ShowDialog(this) == DialogResult.OK) texts[i] = edit.label;
                edit.Dispose();
            }
            PrintDocument document = new PrintDocument();
            document.PrintPage += delegate (object sender, PrintPageEventArgs e) {
                float width = (e.PageBounds.Width * 0.254f - o.margin_left - o.margin_right) / columns;
                float height = (e.PageBounds.Height * 0.254f - o.margin_top - o.margin_bottom) / Math.Max(1, o.num_labels / columns);
                StringFormat format = new StringFormat();
                format.Alignment = (StringAlignment)o.alignment;
                // Drawn in points, the font sized in them too: Mono prints text in points whatever the page unit.
                float pt = 72 / 25.4f;
                e.Graphics.PageUnit = GraphicsUnit.Point;
                using (Font font = new Font(o.font_name, o.font_size, (FontStyle)o.font_style, GraphicsUnit.World)) {
                    for (; next < labels.Length && position < o.num_labels; next++, position++) {
                        int cell = o.reverse_printing ? o.num_labels - 1 - position : position;
                        RectangleF r = new RectangleF((o.margin_left + (cell % columns) * width) * pt, (o.margin_top + (cell / columns) * height) * pt, width * pt, height * pt);
                        e.Graphics.DrawString(texts[next], font, Brushes.Black, r, format);
                    }
                }
                if (position >= o.num_labels) position = 0;
                e.HasMorePages = next < labels.Length;
            };
            try {
                // A name that is no installed printer ("NONE (User Select)" among them): the user chooses one.
                if (PrinterSettings.InstalledPrinters.Cast<string>().Contains(o.printer_name)) document.PrinterSettings.PrinterName = o.printer_name;
                else {
                    PrintDialog choose = new PrintDialog();
                    choose.Document = document;
                    bool chosen = choose.ShowDialog(this) == DialogResult.OK;
                    choose.Dispose();
                    if (!chosen) return false;
                }
                document.Print();
            } catch (Exception ex) {
                log.Error("#FRM.LBL.001", "Error printing the labels. Error: " + ex.ToString());
                MessageBox.Show("The labels could not be printed. Please see the log for details.", "Print Labels Error");
                return false;
            } finally {
                document.Dispose();
            }
            if (o.track_position_locally) o.position = position;
            else data.Configuration.ShippingLabelsPosition = position;
            return true;
        }

        #endregion

        #region Messages and feedback

        /// <summary>
        /// Tools › Send Message: the message waits in the chosen user's attention list.
        /// </summary>
        private void sendMessageToolStripMenuItem_Click(object sender, EventArgs e) {
            if (attention_que == null) return;
            InternalMessageDialog dlg = new InternalMessageDialog();
            dlg.editing = true;
            dlg.data = data;
            dlg.options = options;
            dlg.title = "";
            dlg.message = "";
            if (dlg.ShowDialog(this) == DialogResult.OK)
                lock (data.databaseDataSet) add_attention(AttentionQueInternalMessage, dlg.userID, options.general.current_user_id, dlg.title, dlg.message);
            dlg.Dispose();
        }

        /// <summary>
        /// Adds Place Feedback… to the context menu of the Trade Me page's sold grid.
        /// </summary>
        private void hook_trademe_page() {
            foreach (TabPage tab in TabControl_Main.TabPages) {
                foreach (Control control in tab.Controls) {
                    TrademePage page = control as TrademePage;
                    if (page == null) continue;
                    DataGridView grid = page.SoldTMAuctionsTable;
                    if (grid.ContextMenuStrip == null) grid.ContextMenuStrip = new ContextMenuStrip();
                    if (grid.ContextMenuStrip.Items.ContainsKey("placeFeedbackToolStripMenuItem")) continue;
                    ToolStripMenuItem item = new ToolStripMenuItem("Place &Feedback...");
                    item.Name = "placeFeedbackToolStripMenuItem";
                    item.Click += delegate { place_feedback(grid); };
                    grid.ContextMenuStrip.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// CustomFeedbackDialog for the selected sold listings; its text and type are kept on each.
        /// </summary>
        private void place_feedback(DataGridView grid) {
            SoldAuctionTableColumns columns = new SoldAuctionTableColumns();
            string[] names = { columns.label(SoldAuctionTableColumns.i_fb_placed), columns.label(SoldAuctionTableColumns.i_fb_text), columns.label(SoldAuctionTableColumns.i_fb_type) };
            if (grid.SelectedRows.Count == 0) {
                MessageBox.Show("Please select a sold listing.", "Place Feedback Error");
                return;
            }
            CustomFeedbackDialog dlg = new CustomFeedbackDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                object[] values = { true, dlg.FeedbackText, dlg.FeedbackType };
                lock (data.databaseDataSet) {
                    foreach (DataGridViewRow row in grid.SelectedRows) {
                        DataRow listing = Database.Row(data.databaseDataSet.TMSoldListings, row.Cells[columns.label(SoldAuctionTableColumns.i_id)].Value);
                        if (listing == null) continue;
                        listing["FBPlaced"] = true;
                        listing["FBText"] = dlg.FeedbackText;
                        listing["FBType"] = dlg.FeedbackType;
                        for (int i = 0; i < names.Length; i++)
                            if (grid.Columns.Contains(names[i])) row.Cells[names[i]].Value = values[i];
                    }
                    data.UpdateTable(data.databaseDataSet.TMSoldListings, options.general.current_user_id, true);
                }
            }
            dlg.Dispose();
        }

        #endregion

        #region Sending e-mail

        /// <summary>
        /// Tools › Mailing Lists. The lists it changed are saved when it closes.
        /// </summary>
        private void mailingListsToolStripMenuItem_Click(object sender, EventArgs e) {
            if (data == null) return;
            MailingListsDialog dlg = new MailingListsDialog();
            dlg.data = data;
            dlg.options = options;
            dlg.threadstart_send_email = new ParameterizedThreadStart(threadstart_send_email);
            dlg.delegate_process_que = new MailingListsDialog.queAddDelegate(process_que_add);
            dlg.ShowDialog(this);
            dlg.Dispose();
            data.UpdateTable(data.databaseDataSet.MailingLists, options.general.current_user_id, true);
        }

        /// <summary>
        /// Opens SendMailDialog on the sale, card or sent e-mail being answered (each may be null) and
        /// sends what it returns. False when it is cancelled.
        /// </summary>
        public bool send_mail(databaseDataSet.SalesRow sale, databaseDataSet.CardsRow card, databaseDataSet.EmailsSentRow sent_email) {
            SendMailDialog dlg = new SendMailDialog();
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            dlg.sale = sale;
            dlg.card = card;
            dlg.sentEmail = sent_email;
            bool ok = dlg.ShowDialog(this) == DialogResult.OK;
            if (ok) {
                SendEmailData mail = new SendEmailData();
                mail.sale = sale;
                mail.email = data.databaseDataSet.EmailTemplates.NewEmailTemplatesRow();
                mail.email.ToName = dlg.to_name;
                mail.email.ToEmail = dlg.to_email;
                mail.email.Subject = dlg.subject;
                mail.email.Body = dlg.body;
                mail.attachments = dlg.attachments;
                mail.userID = options.general.current_user_id;
                process_que_add(new ParameterizedThreadStart(threadstart_send_email), mail, "Send email to " + dlg.to_name, 15);
            }
            dlg.Dispose();
            return ok;
        }

        /// <summary>
        /// The process queue (MailingListsDialog.delegate_process_que): the queue's own thread runs
        /// each function on its item in turn. A failed item is tried again every
        /// retry_process_items_period minutes while retry_process_items is set, up to tries times in all.
        /// </summary>
        private void process_que_add(object function, object item, string label, int tries) {
            ProcessQueItem q = new ProcessQueItem();
            q.function = (ParameterizedThreadStart)function;
            q.data = item;
            q.label = label;
            q.tries = tries;
            q.next_try = DateTime.MinValue;
            lock (process_que) {
                process_que.Add(q);
                if (process_thread == null) {
                    process_thread = new Thread(process_que_thread);
                    process_thread.IsBackground = true;
                    process_thread.Start();
                }
            }
        }

        private void process_que_thread() {
            while (true) {
                ProcessQueItem q;
                lock (process_que) {
                    if (process_que.Count == 0) {
                        process_thread = null;
                        return;
                    }
                    q = process_que.Find(i => i.next_try <= DateTime.Now);
                    process_que.Remove(q);
                }
                if (q == null) {
                    Thread.Sleep(1000);
                    continue;
                }
                try {
                    q.function(q.data);
                } catch (Exception ex) {
                    log.Error("#FRM.PQU.001", q.label + " failed. Error: " + ex.Message);
                    if (options.general.retry_process_items && --q.tries > 0) {
                        q.next_try = DateTime.Now.AddMinutes(options.general.retry_process_items_period);
                        lock (process_que) process_que.Add(q);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one e-mail through the profile's mail server and records it in EmailsSent. A failure
        /// throws, for the process queue to retry.
        /// </summary>
        private void threadstart_send_email(object item) {
            SendEmailData mail = (SendEmailData)item;
            Database db = data;
            using (MailMessage message = new MailMessage(new MailAddress(options.email.address, options.email.name), new MailAddress(mail.email.ToEmail, mail.email.ToName)))
            using (SmtpClient client = new SmtpClient(options.email.host, options.email.port)) {
                message.Subject = mail.email.Subject;
                message.Body = mail.email.Body;
                message.IsBodyHtml = true;
                foreach (string file in mail.attachments) message.Attachments.Add(new Attachment(file));
                client.EnableSsl = options.email.enable_ssl;
                if (options.email.username.Length > 0) client.Credentials = new NetworkCredential(options.email.username, options.email.password);
                client.Send(message);
            }
            // The dataset is changed on the window's thread, where its tables are shown.
            BeginInvoke(new MethodInvoker(delegate {
                lock (db.databaseDataSet) {
                    databaseDataSet.EmailsSentRow sent = db.databaseDataSet.EmailsSent.NewEmailsSentRow();
                    sent.ToName = mail.email.ToName;
                    sent.ToEmail = mail.email.ToEmail;
                    sent.Subject = mail.email.Subject;
                    sent.Body = mail.email.Body;
                    sent.Time = DateTime.Now;
                    // The files' paths, which the E-mails page shows by name and its preview opens.
                    sent.Attachments = string.Join("; ", mail.attachments);
                    sent.UserID = mail.userID;
                    db.AddRow(db.databaseDataSet.EmailsSent, sent, mail.userID, true);
                }
            }));
        }

        #endregion

        #region Mobile server

        private void start_mobile_server() {
            mobile_server = new ValteRen.Socket();
            mobile_server.ClientConnected += new ValteRen.Socket.ClientConnectedEventHandler(mobile_server_ClientConnected);
            mobile_server.ClientDisconnected += new ValteRen.Socket.ClientDisconnectedEventHandler(mobile_server_ClientDisconnected);
            mobile_server.DataReceived += new ValteRen.Socket.DataReceivedEventHandler(mobile_server_DataReceived);
            mobile_server.SocketError += new ValteRen.Socket.SocketErrorEventHandler(mobile_server_SocketError);
            mobile_server.StartListening();
            log.Activity("Mobile server started on port " + mobile_server.Port);
        }

        // The socket raises these on its own thread; the log may be written from any thread.
        private void mobile_server_ClientConnected(object sender, ValteRen.ClientEventArgs e) {
            log.Activity("Mobile client connected from " + e.client.Address + ":" + e.client.Port);
        }

        private void mobile_server_ClientDisconnected(object sender, ValteRen.ClientEventArgs e) {
            log.Activity("Mobile client " + e.client.Address + ":" + e.client.Port + " disconnected: " + e.reason);
        }

        private void mobile_server_DataReceived(object sender, ValteRen.DataReceivedEventArgs e) {
            log.Activity("Mobile client " + e.client.Address + ":" + e.client.Port + " sent: " + System.Text.Encoding.ASCII.GetString(e.data));
        }

        private void mobile_server_SocketError(object sender, ValteRen.SocketErrorEventArgs e) {
            log.Error("#FRM.MSV.001", "Mobile server error: " + e.message);
        }

        #endregion
    }
}
