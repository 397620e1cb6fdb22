using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SqlDatabase;
using Xunit;
using static AuctionManager.Tests.Ui;

namespace AuctionManager.Tests {
  public class AttentionTests {
    internal const string mail_profile = "[email]\nhost=127.0.0.1\nport=2525\naddress=shop@example.com\nname=Shop";

    /// <summary>
    /// Selects the first attention entry whose label contains label_part, then raises the list
    /// box's double-click as a user would; FindIndex gives -1 when nothing matches, which the
    /// assert reports with the label.
    /// </summary>
    static void Open(Form1 form, string label_part) {
      form.ListBox_Attention.SelectedIndex = form.ListBox_Attention.Items.Cast<string>().ToList().FindIndex(l => l.Contains(label_part));
      Assert.True(form.ListBox_Attention.SelectedIndex >= 0, "no '" + label_part + "' in the attention list");
      // OnDoubleClick is protected on Control, so it is reached through reflection and invoked on
      // the list box itself.
      typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.ListBox_Attention, new object[] { EventArgs.Empty });
    }

    /// <summary>The messages the SMTP stand-in (stubs/smtp, started by the test command) kept that hold text.</summary>
    internal static string[] Mail(string text) => Kept(Path.Combine("smtp", "mail", "new"), File.ReadAllText, text);

    /// <summary>The text of the pages the printer stand-in (stubs/printer, started by the test command) wrote as PDF files that hold text.</summary>
    static string[] Printed(string text) => Kept(Path.Combine("printer", "pdf"), file => {
      // With "-" as its output, pdftotext writes the PDF's text to standard output; the file name
      // is quoted so paths with spaces stay one argument.
      var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
      // Reading all output before WaitForExit keeps the child from stalling on a full pipe.
      string pages = pdftotext.StandardOutput.ReadToEnd();
      pdftotext.WaitForExit();
      return pages;
    }, text);

    /// <summary>What read gives of each file a stand-in keeps in its folder below stubs/ that holds text.</summary>
    static string[] Kept(string folder, Func<string, string> read, string text) {
      string dir = AppDomain.CurrentDomain.BaseDirectory;
      while (!Directory.Exists(Path.Combine(dir, "stubs", "smtp"))) dir = Path.GetDirectoryName(dir);
      folder = Path.Combine(dir, "stubs", folder);
      return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(read).Where(m => m.Contains(text)).ToArray() : new string[0];
    }

    [Fact]
    public void SoldListingBecomesAnItemAndConfirmingItMakesTheSale() {
      // number is "L" plus 10 hex digits; rows with it belong to this run only, and the buyer's
      // name is built from it.
      string number = "L" + Guid.NewGuid().ToString("N").Substring(0, 10), buyer = "buyer" + number;
      Database db = Db();
      var ds = db.databaseDataSet;
      // The auction holds 2 of this part at 10 each; the sold listing's price of 25 with funds
      // received is what the sale must take on.
      DataRow part = Add(db, ds.Stock, "PartNumber", "P" + number, "Description", "Lamp", "Count", 5, "IsBuilt", false, "Inactive", false);
      DataRow auction = Add(db, ds.Auctions, "Title", "Lamp " + number);
      Add(db, ds.AuctionParts, "AuctionID", auction["ID"], "PartID", part["ID"], "GroupIndex", 0, "Quantity", 2, "Price", 10m, "Description", "Lamp");
      DataRow listing = Add(db, ds.TMSoldListings, "Number", number, "Title", "Lamp " + number, "BuyerName", buyer, "BuyerEmail", buyer + "@example.com",
        "BuyerAddressName", "Ann Lee", "BuyerAddress", "1 Main St", "BuyerAddressCity", "Town", "Price", 25m, "Date", DateTime.Today, "FundsReceived", true, "FBPlaced", false);
      Form1 form = TestProgram.Start();
      // The sale entry appears only once the program has scanned the sold listings, so the test
      // waits for it before opening it.
      Assert.True(Wait(() => form.ListBox_Attention.Items.Cast<string>().Any(l => l.Contains("New Trademe Sale"))));
      failure = null;
      When<NewSalesDialog>(d => {
        // Sold listings other tests left are ignored; the dialog then asks whether to go on.
        for (bool last = false; !last; ) {
          // Every sale but this test's is ticked to be ignored; the loop stops on the page whose
          // Next button reads "  Done  ".
          if (!Find(d, "TextBox_Title").Text.Contains(number)) ((CheckBox)Find(d, "CheckBox_IgnoreSale")).Checked = true;
          last = Find(d, "Button_Next").Text == "  Done  ";
          if (!last) Click(d, "Button_Next");
        }
        // The last Next click shows a question modally and blocks until it closes, so a timer
        // ticking every 100 ms answers Yes on any open form whose type is named MessageBoxForm.
        Timer yes = new Timer { Interval = 100 };
        yes.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.DialogResult = DialogResult.Yes; };
        yes.Start();
        Click(d, "Button_Next");
        yes.Dispose();
      });
      Open(form, "New Trademe Sale");
      Assert.Null(failure);
      var saved = Db().databaseDataSet;
      // Single fails unless exactly one sale carries the listing number.
      DataRow sale = saved.Sales.Select("Number = '" + number + "'").Single();
      Assert.Equal(buyer, saved.Cards.Select("ID = " + sale["CardID"]).Single()["Alias"]);
      Assert.Equal(Sale.Status.FundsReceived, (int)sale["Status"]);
      Assert.Equal(25m, (decimal)sale["Total"]);
      DataRow line = saved.SaleParts.Select("SaleID = " + sale["ID"]).Single();
      Assert.Equal((int)part["ID"], (int)line["PartID"]);
      Assert.Equal(2, (int)line["Quantity"]);
      // The line price expected is the listing's 25 spread over the 2 units of the auction's part:
      // 25 / 2 = 12.5.
      Assert.Equal(12.5m, (decimal)line["Price"]);
      // Once the sale is made, no attention data for this listing and number is left.
      Assert.Empty(saved.AttentionQueData.Select("TargetID = " + listing["ID"] + " AND Text = '" + number + "'"));
      Close(form);
    }

    [Fact]
    public void DueReminderPopsUpAndPostponingMovesIt() {
      Database db = Db();
      DateTime next = DateTime.Today.AddHours(-1);
      // Due an hour ago, with Frequency 24 * 7 = 168 hours and Reschedule on; UserIDs "-1" and the
      // -1 links tie it to no user, card, part, auction or sale.
      DataRow reminder = Add(db, db.databaseDataSet.Reminders, "Text", "Call " + Guid.NewGuid().ToString("N"), "NextReminder", next, "Frequency", 24 * 7,
        "Reschedule", true, "HighPriority", false, "UserIDs", "-1", "CardID", -1, "PartID", -1, "AuctionID", -1, "SaleID", -1);
      bool shown = false;
      failure = null;
      When<ReminderDialog>(d => { shown = true; Click(d, "Button_Postpone"); });
      Form1 form = TestProgram.Start();
      // Waits both for the dialog to have shown and for it to be closed again.
      Assert.True(Wait(() => shown && Application.OpenForms.OfType<ReminderDialog>().Count() == 0));
      Assert.Null(failure);
      // Postponing moves the reminder by the 168 hours, 7 days, counted from its old time and not
      // from now.
      Assert.Equal(next.AddDays(7), (DateTime)Db().databaseDataSet.Reminders.Select("ID = " + reminder["ID"]).Single()["NextReminder"]);
      Assert.DoesNotContain((string)reminder["Text"], form.ListBox_Attention.Items.Cast<string>());
      Close(form);
    }

    [Fact]
    public void DueReminderOfACardShowsTheCardsSales() {
      Database db = Db();
      DataRow card = Add(db, db.databaseDataSet.Cards, "FirstName", "Ned", "LastName", "Flanders", "Business", false);
      // The card's only sale; the reminder below links to the card by CardID.
      DataRow sale = Add(db, db.databaseDataSet.Sales, "CardID", card["ID"], "Date", DateTime.Now, "Status", Sale.Status.Pending, "Source", 0,
        "ShippingMethodID", -1, "Subtotal", 10m, "ShippingCost", 0m, "Total", 10m, "FundsApplied", 0m, "IsServiceOrder", false);
      string text = "Call Ned " + Guid.NewGuid().ToString("N");
      DataRow reminder = Add(db, db.databaseDataSet.Reminders, "Text", text, "NextReminder", DateTime.Today.AddHours(-1), "Frequency", 0,
        "Reschedule", false, "HighPriority", false, "UserIDs", "-1", "CardID", card["ID"], "PartID", -1, "AuctionID", -1, "SaleID", -1);
      bool shown = false;
      failure = null;
      // The second handler argument picks this reminder's dialog out of any other reminders that
      // are due.
      When<ReminderDialog>(d => { shown = true; Click(d, "Button_ChooseSale"); }, d => d.reminder.Text == text);
      Form1 form = TestProgram.Start();
      try {
        Assert.True(Wait(() => shown && Application.OpenForms.OfType<ReminderDialog>().Count() == 0));
        Assert.Null(failure);
        // Choosing the sale switches the main tabs to a SalesPage, whose table must list just this
        // card's sale.
        var sales = form.TabControl_Main.SelectedTab.Controls.OfType<SalesPage>().Single().SalesTable;
        Assert.Equal(new[] { sale["ID"] }, sales.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SaleID"].Value));
      } finally {
        // Viewing leaves the reminder due; it goes, so that no later start shows it.
        reminder.Delete();
        db.UpdateTable(db.databaseDataSet.Reminders, -1, true);
        Close(form);
      }
    }

    [Fact]
    public void RemindersAddedAfterADeleteAndACopyAreSavedWithTheCopysLinksAndUsers() {
      Database db = Db();
      string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
      DataRow card = Add(db, db.databaseDataSet.Cards, "FirstName", "Ann", "LastName", "Lee", "Business", false);
      // The existing reminder points at the card and at SaleID 7; the copy made below must carry
      // both links.
      Add(db, db.databaseDataSet.Reminders, "Text", "Call " + tag, "NextReminder", DateTime.Today.AddDays(9), "Frequency", 24,
        "Reschedule", false, "HighPriority", false, "UserIDs", "-1", "CardID", card["ID"], "SaleID", 7, "PartID", -1, "AuctionID", -1);
      Form1 form = TestProgram.Start();
      failure = null;
      When<ViewRemindersDialog>(d => {
        DataGridView grid = (DataGridView)Find(d, "RemindersTable");
        // Finds the grid row whose ColumnText is the word plus the tag; Single fails when none or
        // several match.
        void select(string text) => Utilities.DGV.SelectRow(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["ColumnText"].Equals(text + " " + tag)).Index);
        foreach (string text in new[] { "Drop", "Post" }) {
          // Each ReminderDialog handler is registered before its Add click, so the first new
          // reminder is "Drop" and the second "Post".
          When<ReminderDialog>(r => { Find(r, "TextBox_Reminder").Text = text + " " + tag; Click(r, "Button_OK"); });
          Click(d, "Button_Add");
        }
        // Drop is deleted and Call copied before OK, so saving has to cope with a removed row next
        // to added ones.
        select("Drop");
        Click(d, "Button_Delete");
        select("Call");
        Click(d, "Button_Copy");
        Click(d, "Button_OK");
      });
      Menu(form, "remindersToolStripMenuItem");
      Assert.Null(failure);
      // Sorted by Text, the saved rows are the original Call, its copy and Post; Drop must not be
      // among them.
      DataRow[] saved = Reread(form).Reminders.Select("Text LIKE '% " + tag + "'", "Text");
      Assert.Equal(new[] { "Call", "Call", "Post" }, saved.Select(r => ((string)r["Text"]).Split(' ')[0]));
      // Only the two Call rows are checked for the card link, SaleID 7 and UserIDs "-1" taken over
      // from the original.
      Assert.All(saved.Take(2), r => { Assert.Equal(card["ID"], r["CardID"]); Assert.Equal(7, r["SaleID"]); Assert.Equal("-1", r["UserIDs"]); });
      Close(form);
    }

    [Fact]
    public void MessageToAnotherUserLandsInTheirList() {
      string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 10), title = "Stocktake " + user;
      Form1 form = TestProgram.Start();
      var users = form.data.databaseDataSet.Users;
      // The user is added through the running form's data, so it shows in the message dialog's
      // user list straight away.
      Add(form.data, users, "Username", user, "Password", "", "FirstName", "Sam", "LastName", "", "Administrator", false);
      failure = null;
      When<InternalMessageDialog>(d => {
        ComboBox to = (ComboBox)Find(d, "ComboBox_User");
        // Entries in the user box begin with the username and a space, which keeps a name from
        // matching a longer one.
        to.SelectedIndex = to.Items.Cast<string>().ToList().FindIndex(i => i.StartsWith(user + " "));
        Find(d, "TextBox_Title").Text = title;
        Find(d, "TextBox_Message").Text = "Count the lamps";
        Click(d, "Button_OK");
      });
      Menu(form, "sendMessageToolStripMenuItem");
      Assert.Null(failure);
      // The sender's own list does not show the message.
      Assert.DoesNotContain("Message: " + title, form.ListBox_Attention.Items.Cast<string>());
      Close(form);
      // Restarting with last_username set logs in as the new user, whose list must then show the
      // message.
      form = TestProgram.Start("[general]\nlast_username=" + user);
      Assert.True(Wait(() => form.ListBox_Attention.Items.Contains("Message: " + title)));
      // Read there, the reply goes back to the sender and the message leaves the list.
      When<InternalMessageDialog>(d => {
        Find(d, "TextBox_Reply").Text = "Done: 12 lamps";
        Click(d, "Button_Reply");
      });
      Open(form, "Message: " + title);
      Assert.Null(failure);
      Assert.DoesNotContain("Message: " + title, form.ListBox_Attention.Items.Cast<string>());
      var saved = Db().databaseDataSet;
      // The reply is kept in attention data under the same title, with the original message and
      // the reply both in Text2.
      DataRow reply = saved.AttentionQueData.Select("Text = '" + title + "'").Single();
      Assert.Contains("Count the lamps", (string)reply["Text2"]);
      Assert.Contains("Done: 12 lamps", (string)reply["Text2"]);
      // The reply's queue item belongs to the Admin user, as the running form reads Admin's ID.
      Assert.Equal(form.data.databaseDataSet.Users.Select("Username = 'Admin'").Single()["ID"], saved.AttentionQueItems.Select("ID = " + reply["QueItemID"]).Single()["UserID"]);
      Close(form);
    }

    [Fact]
    public void PlacedFeedbackIsRecordedOnTheListing() {
      Database db = Db();
      DataRow listing = Add(db, db.databaseDataSet.TMSoldListings, "Number", "F" + Guid.NewGuid().ToString("N").Substring(0, 10), "Title", "Chair",
        "BuyerName", "sitter", "Price", 5m, "Date", DateTime.Today, "FBPlaced", false);
      Form1 form = TestProgram.Start();
      // The single TrademePage is found among the tabs; its tab and the sold sub-tab are selected,
      // and DoEvents lets the grid fill before rows are searched.
      TrademePage page = form.TabControl_Main.TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<TrademePage>()).Single();
      form.TabControl_Main.SelectedTab = (TabPage)page.Parent;
      page.TabControl_TMAuctions.SelectedTab = page.tabPageSold;
      Application.DoEvents();
      DataGridView grid = page.SoldTMAuctionsTable;
      // The grid's ID column is named by the label SoldAuctionTableColumns gives for i_id.
      string id = new SoldAuctionTableColumns().label(SoldAuctionTableColumns.i_id);
      // Clearing the selection first leaves only this listing selected when the context menu acts.
      grid.ClearSelection();
      grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[id].Value.Equals(listing["ID"])).Selected = true;
      failure = null;
      When<CustomFeedbackDialog>(d => {
        Find(d, "TextBox_FeedbackText").Text = "Quick payment";
        ((RadioButton)Find(d, "RadioButton_FBNeutral")).Checked = true;
        Click(d, "Button_OK");
      });
      grid.ContextMenuStrip.Items["placeFeedbackToolStripMenuItem"].PerformClick();
      Assert.Null(failure);
      DataRow saved = Db().databaseDataSet.TMSoldListings.Select("ID = " + listing["ID"]).Single();
      Assert.True((bool)saved["FBPlaced"]);
      Assert.Equal("Quick payment", saved["FBText"]);
      // Neutral is 1 among the feedback type codes.
      Assert.Equal(Trademe.Feedback.Neutral, (int)saved["FBType"]);
      Close(form);
    }

    [Fact]
    public void AnsweredQuestionShowsTheUserWhoAnsweredIt() {
      string user = "q" + Guid.NewGuid().ToString("N").Substring(0, 10);
      Database db = Db();
      Add(db, db.databaseDataSet.Users, "Username", user, "Password", "", "FirstName", "Kim", "LastName", "Ngata", "Administrator", false);
      // The user name also serves as the listing number, so the question's listing is this run's
      // own.
      Add(db, db.databaseDataSet.TMCurrentListings, "Number", user, "Title", "Kettle", "Date", DateTime.Today);
      DataRow question = Add(db, db.databaseDataSet.ListingQuestions, "ListingNumber", user, "Question", "Does it whistle?", "MemberName", "tea4two", "Answer", "", "Date", DateTime.Today);
      // Started as the new user, so the answer is recorded under them.
      Form1 form = TestProgram.Start("[general]\nlast_username=" + user);
      Assert.True(Wait(() => form.ListBox_Attention.Items.Cast<string>().Any(l => l.Contains("Unanswered Question"))));
      failure = null;
      When<ProcessQuestionsDialog>(d => {
        Find(d, "TextBox_Answer").Text = "Yes, loudly";
        Click(d, "Button_OK");
      });
      Open(form, "Unanswered Question");
      Assert.Null(failure);
      TrademePage page = form.TabControl_Main.TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<TrademePage>()).Single();
      form.TabControl_Main.SelectedTab = (TabPage)page.Parent;
      page.TabControl_TMAuctions.SelectedTab = page.tabPageAnswers;
      Application.DoEvents();
      var columns = new ListingQuestionsTableColumns();
      DataGridViewRow row = page.ListingAnswersTable.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[columns.label(ListingQuestionsTableColumns.i_id)].Value.Equals(question["ID"]));
      // The answered-by column shows the user's first and last names, "Kim Ngata".
      Assert.Equal("Kim Ngata", row.Cells[columns.label(ListingQuestionsTableColumns.i_answered_by)].Value);
      Assert.Equal(form.options.general.current_user_id, (int)Db().databaseDataSet.ListingQuestions.Select("ID = " + question["ID"]).Single()["UserID"]);
      Close(form);
    }

    [Fact]
    public void MailSentFromSendMailDialogReachesTheServerAndEmailsSent() {
      string subject = "Invoice " + Guid.NewGuid().ToString("N");
      Form1 form = TestProgram.Start(mail_profile);
      Add(form.data, form.data.databaseDataSet.EmailTemplates, "Label", subject, "ToName", "Ann Lee", "ToEmail", "ann@example.com", "Subject", subject, "Body", "Thanks");
      Add(form.data, form.data.databaseDataSet.ShippingMethods, "Label", "Courier " + subject);
      string[] shipping = null;
      failure = null;
      When<SendMailDialog>(d => {
        // The shipping-method menu is a private field of the dialog, so its item texts are read
        // through reflection.
        var menu = (ToolStripMenuItem)typeof(SendMailDialog).GetField("shippingMethodToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
        shipping = menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        ComboBox templates = (ComboBox)Find(d, "ComboBox_EmailTemplates");
        templates.SelectedIndex = templates.Items.IndexOf(subject);
        Click(d, "Button_OK");
      });
      // With all arguments null, send_mail opens the dialog whose handler is registered above.
      Assert.True(form.send_mail(null, null, null));
      Assert.Null(failure);
      // The menu must list every shipping method's label in the table's order.
      Assert.Equal(form.data.databaseDataSet.ShippingMethods.Select().Select(r => (string)r["Label"]), shipping);
      Assert.True(Wait(() => Mail(subject).Length == 1 && form.data.databaseDataSet.EmailsSent.Select("Subject = '" + subject + "'").Length == 1));
      Assert.Contains("ann@example.com", Mail(subject)[0]);
      // Read back from the database, the sent row keeps the template's address.
      Assert.Equal("ann@example.com", Db().databaseDataSet.EmailsSent.Select("Subject = '" + subject + "'").Single()["ToEmail"]);
      Close(form);
    }

    [Fact]
    public void TemplateWithTheDefaultToFieldsReachesTheCard() {
      string subject = "Hello " + Guid.NewGuid().ToString("N");
      Form1 form = TestProgram.Start(mail_profile);
      DataRow card = Add(form.data, form.data.databaseDataSet.Cards, "FirstName", "Ann", "LastName", "Lee", "Email", "ann@example.com", "Business", false);
      failure = null;
      When<EditEmailTemplatesDialog>(d => {
        // The new template gets only a label and a subject; its To fields stay at their defaults.
        Click(d, "Button_AddEmailTemplate");
        Find(d, "TextBox_TemplateLabel").Text = subject;
        Find(d, "TextBox_MailSubject").Text = subject;
        Click(d, "Button_OK");
      });
      Menu(form, "emailTemplatesToolStripMenuItem");
      When<SendMailDialog>(d => {
        ComboBox templates = (ComboBox)Find(d, "ComboBox_EmailTemplates");
        templates.SelectedIndex = templates.Items.IndexOf(subject);
        Click(d, "Button_OK");
      });
      // Passing the card gives the default To fields a name and address to fill in.
      Assert.True(form.send_mail(null, (databaseDataSet.CardsRow)card, null));
      Assert.Null(failure);
      Assert.True(Wait(() => Mail(subject).Length == 1));
      Assert.Contains("To: \"Ann Lee\" <ann@example.com>", Mail(subject)[0]);
      Close(form);
    }

    [Fact]
    public void MailingListSendDeliversOneMessagePerCard() {
      string subject = "News " + Guid.NewGuid().ToString("N");
      Form1 form = TestProgram.Start(mail_profile);
      var ds = form.data.databaseDataSet;
      DataRow ann = Add(form.data, ds.Cards, "FirstName", "Ann", "LastName", "Lee", "Email", "ann@example.com", "Business", false);
      DataRow bob = Add(form.data, ds.Cards, "FirstName", "Bob", "LastName", "Ray", "Email", "bob@example.com", "Business", false);
      // The list names both cards by comma-separated IDs; the template's To fields and body take
      // their values from each card.
      Add(form.data, ds.MailingLists, "Label", subject, "Cards", ann["ID"] + "," + bob["ID"], "LastTemplate", -1);
      Add(form.data, ds.EmailTemplates, "Label", subject, "ToName", "[CardName]", "ToEmail", "[CardEmail]", "Subject", subject, "Body", "Hello [CardFirstName]");
      failure = null;
      When<MailingListsDialog>(d => {
        DataGridView lists = (DataGridView)Find(d, "dataGridView_Lists");
        lists.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Label"].Value == subject).Selected = true;
        When<SendMailDialog>(s => {
          ComboBox templates = (ComboBox)Find(s, "ComboBox_EmailTemplates");
          templates.SelectedIndex = templates.Items.IndexOf(subject);
          Click(s, "Button_OK");
        });
        Click(d, "Button_SendMail");
        Click(d, "Button_OK");
      });
      Menu(form, "mailingListsToolStripMenuItem");
      Assert.Null(failure);
      // One message per card: two in all, each addressed to its card with the first name filled
      // into the body.
      Assert.True(Wait(() => Mail(subject).Length == 2));
      Assert.Single(Mail(subject), m => m.Contains("ann@example.com") && m.Contains("Hello Ann"));
      Assert.Single(Mail(subject), m => m.Contains("bob@example.com") && m.Contains("Hello Bob"));
      Close(form);
    }

    [Fact]
    public void ClientConnectingToTheMobileServerIsLogged() {
      // auto_start makes the mobile server start with the program.
      Form1 form = TestProgram.Start("[server]\nauto_start=true");
      string log = Path.Combine(form.options.files.user_path, "log.txt");
      // Read sharing the file, so that the server's thread can still write to it (Mono keeps to share modes).
      Func<string[]> lines = () => { using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return reader.ReadToEnd().Split('\n'); };
      // Splitting on '\n' leaves an unfinished last line as the final element, so Skip(before - 1)
      // starts there in case new text extended it.
      int before = lines().Length;
      var client = new System.Net.Sockets.TcpClient();
      try {
        // Connecting is retried until the server listens on port 5200.
        Assert.True(Wait(() => { try { client.Connect("127.0.0.1", 5200); return true; } catch (System.Net.Sockets.SocketException) { return false; } }));
        Assert.True(Wait(() => lines().Skip(before - 1).Any(l => l.Contains("Mobile client connected from 127.0.0.1"))));
      } finally {
        // The server's thread would keep the test run from ending.
        client.Close();
        Close(form);
      }
    }

    [Fact]
    public void QueuedLabelsPrintOnThePrinterChosenAndALongOneIsEditedFirst() {
      // Digits only: pdftotext gives letters such as "ff" back as one ligature.
      string id = DateTime.Now.Ticks.ToString().Substring(6), edited = null;
      Database db = Db();
      var ds = db.databaseDataSet;
      // The queue item for Tradesafe shipping labels is reused when one exists, otherwise added
      // with no user or target.
      DataRow item = ds.AttentionQueItems.Select("QueID = " + Constants.AttentionQueShippingLabelPrintTradesafe).FirstOrDefault()
        ?? Add(db, ds.AttentionQueItems, "QueID", Constants.AttentionQueShippingLabelPrintTradesafe, "UserID", -1, "TargetID", -1);
      Add(db, ds.AttentionQueData, "QueItemID", item["ID"], "TargetID", -1, "Text", "Ann " + id, "Text2", "1 Main St\r\nTown");
      // Bob's label is his name plus 5 address lines, 6 in all; Ann's is 3.
      Add(db, ds.AttentionQueData, "QueItemID", item["ID"], "TargetID", -1, "Text", "Bob " + id, "Text2", "Flat 2\r\n5 Long Rd\r\nHill\r\nTown\r\n1234");
      // queued counts every label on the item, those other tests left included, since printing
      // takes them all.
      int queued = ds.AttentionQueData.Select("QueItemID = " + item["ID"]).Length;
      Form1 form = TestProgram.Start();
      failure = null;
      // As the Options label page saves it when no installed printer is chosen.
      form.options.labels.printer_name = "NONE (User Select)";
      int position = form.options.labels.position;
      // Bob's label has 6 lines, more than the default 5: it is opened for editing before the printer is chosen.
      Action<string> print = button => {
        // Inside the labels dialog, Bob's label is edited down to 3 lines, then the form titled
        // "Print" gets the "Labels" printer from its combo box and the given button is clicked.
        When<PrintLabelsDialog>(d => {
          When<EditLabelDialog>(e => { edited = Find(e, "TextBox_Label").Text; Find(e, "TextBox_Label").Text = "Bob " + id + "\r\n5 Long Rd, Hill\r\nTown 1234"; Click(e, "Button_OK"); });
          When<Form>(p => {
            p.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<ComboBox>()).Single().SelectedItem = "Labels";
            p.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
          }, p => p.Text == "Print");
          Click(d, "Button_OK");
        });
        Open(form, "Shipping Label");
        Assert.Null(failure);
        Assert.Equal("Bob " + id + "\r\nFlat 2\r\n5 Long Rd\r\nHill\r\nTown\r\n1234", edited);
      };
      // Cancelling the printer choice must leave the label position and the whole queue as they
      // were.
      print("Cancel");
      Assert.Equal(position, form.options.labels.position);
      Assert.Equal(queued, form.data.databaseDataSet.AttentionQueData.Select("QueItemID = " + item["ID"]).Length);
      print("OK");
      // Printing moves the position on by the number printed, wrapping at num_labels: with
      // position 3, queued 4 and 6 labels a sheet, it becomes 7 % 6 = 1.
      Assert.Equal((position + queued) % form.options.labels.num_labels, form.options.labels.position);
      Assert.Empty(form.data.databaseDataSet.AttentionQueData.Select("QueItemID = " + item["ID"]));
      Assert.True(Wait(() => Printed("Bob " + id).Length == 1));
      Assert.Contains("Ann " + id + "\n1 Main St\nTown", Printed("Bob " + id)[0]);
      // The printed text is Bob's edited label, with pdftotext giving its line breaks as "\n".
      Assert.Contains("Bob " + id + "\n5 Long Rd, Hill\nTown 1234", Printed("Bob " + id)[0]);
      Close(form);
    }
  }
}
