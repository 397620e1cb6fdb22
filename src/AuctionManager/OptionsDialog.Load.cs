/*
 * Fills the options dialog's controls from the options object, the data set and the configuration
 * record when the form loads. It first sets the button images and moves the first tab page's
 * controls into Panel_Tabs. It then chooses a tree node: when visible_node names one section, the
 * tree is selected there and disabled, and only that section loads; otherwise the tree stays
 * enabled and every section loads. Each section is guarded by the same test, selected node text
 * equal to the section name or the tree enabled, and non-administrators get that section's
 * controls disabled. All section loading runs inside one try block, and the changed and editing
 * flags are reset at the end.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using CustomControls;
using System.Data.SqlClient;
using System.Drawing.Printing;

using System.Management;

using AuctionManagerResources;

namespace AuctionManager
{
    public partial class OptionsDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs once when the form loads, before it is shown. The isAdministrator field it computes
        /// is read by every section below, so it is worked out before any section loads.
        /// </summary>
        private void OptionsDialog_Load(object sender, EventArgs e)
        {
            #region Initialise
            // Every button image, and the feedback icons loaded later for the auto-place-feedback
            // combo, come from this one resources instance.
            resources = new AuctionManagerResources.Images();
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;
            Button_AddShippingMethod.Image = resources.image_button_add;
            Button_DeleteShippingMethod.Image = resources.image_button_remove;
            Button_SaleSourceAdd.Image = resources.image_button_add;
            Button_SaleSourceDelete.Image = resources.image_button_remove;

            // The main panel fills the client area, and the form width is fixed here rather than
            // taken from the designer.
            Panel_Main.Dock = DockStyle.Fill;
            this.Width = 730;
            #endregion
            // Show the requested window
            current_menu_index = 0;
            // Array.Resize on a null reference allocates a new array of the requested length, here
            // sized to the first page's control count. The controls are copied into a separate
            // array before being moved because adding a control to Panel_Tabs removes it from the
            // tab page, which would change the collection while it was being walked.
            Control[] controls = null; System.Array.Resize(ref controls, tabControl.TabPages[current_menu_index].Controls.Count);
            tabControl.TabPages[current_menu_index].Controls.CopyTo(controls, 0);
            // After AddRange, the controls of page current_menu_index belong to Panel_Tabs and are
            // no longer children of that tab page.
            Panel_Tabs.Controls.AddRange(controls);
            TreeView_Menu.ExpandAll();
            // A specific node locks the dialog to one section. Disabling the tree makes every
            // later "|| TreeView_Menu.Enabled" test false, so only the section whose name matches
            // the selected node text is filled.
            if (visible_node != Node.AllNodes)
            {
                select_tree_node(visible_node);
                TreeView_Menu.Enabled = false;
                // select_tree_node may leave nothing selected. The first root node is then chosen,
                // so the section guards below compare against that node's text instead of
                // dereferencing a null SelectedNode.
                if (TreeView_Menu.SelectedNode == null)
                {
                    // The tree stays disabled here, so only the section named by the first root
                    // node, if any, is loaded.
                    TreeView_Menu.SelectedNode = TreeView_Menu.Nodes[0];
                }
                else
                {
                    // Are we showing a specific tab in the visible columns view?
                    if (visible_tab != Tab.Default && visible_node == Node.VisibleColumnsNode)
                    {
                        // A Tab value with no branch below leaves TabControl_Columns on its
                        // designer-selected page.
                        if (visible_tab == Tab.Sales)
                        {
                            TabControl_Columns.SelectedIndex = 0;
                        }
                        else if (visible_tab == Tab.Cards)
                        {
                            TabControl_Columns.SelectedIndex = 1;
                            }
                        else if (visible_tab == Tab.Auctions)
                        {
                            TabControl_Columns.SelectedIndex = 2;
                            }
                        else if (visible_tab == Tab.Stock)
                        {
                            TabControl_Columns.SelectedIndex = 3;
                            }
                        else if (visible_tab == Tab.WebshopOrders)
                        {
                            // The three webshop tabs share outer page 4 and differ only in the
                            // inner tabControl2 index: orders 0, products 1, customers 2.
                            TabControl_Columns.SelectedIndex = 4;
                            tabControl2.SelectedIndex = 0;
                        }
                        else if (visible_tab == Tab.WebshopProducts)
                        {
                            TabControl_Columns.SelectedIndex = 4;
                            tabControl2.SelectedIndex = 1;
                        }
                        else if (visible_tab == Tab.WebshopCustomers)
                        {
                            TabControl_Columns.SelectedIndex = 4;
                            tabControl2.SelectedIndex = 2;
                        }
                        else if (visible_tab == Tab.TradeMeCurrent)
                        {
                            // The three Trade Me tabs share outer page 5 and differ only in the
                            // inner tabControl1 index: current 0, sold 1, unsold 2.
                            TabControl_Columns.SelectedIndex = 5;
                            tabControl1.SelectedIndex = 0;
                        }
                        else if (visible_tab == Tab.TradeMeSold)
                        {
                            TabControl_Columns.SelectedIndex = 5;
                            tabControl1.SelectedIndex = 1;
                        }
                        else if (visible_tab == Tab.TradeMeUnsold)
                        {
                            TabControl_Columns.SelectedIndex = 5;
                            tabControl1.SelectedIndex = 2;
                        }
                    }
                }
            }
            else
            {
                // With all nodes requested, the tree keeps its enabled state, so every section
                // guard below passes and all pages are filled.
                TreeView_Menu.SelectedNode = TreeView_Menu.Nodes[0];
            }

            // Mark that we are editing the controls
            editing = true;
            
            // Profile
            isAdministrator = false;
            // The filter text is built from the current user ID. Administrator rights are granted
            // only when exactly one row matches; zero or several matches leave isAdministrator
            // false, which locks the sections below.
            DataRow[] user_rows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
            if (user_rows.Length == 1)
            {
                isAdministrator = Utilities.Ddb.GetBoolValue(user_rows[0], "Administrator");
            }

            // One try covers all section loading. An exception in any section skips every later
            // section, shows the error, and still reaches the flag resets after the catch.
            try
            {
            // General section, covering profile, subscription, users, general settings, database
            // and company details.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.GeneralNode) || TreeView_Menu.Enabled)
            {
                // Profile
                TextBox_ProfileName.Text = options.general.profile_name;
                // The button wording depends only on whether a profile password is stored: a
                // non-empty string gives "Change Password", and an empty one gives "Set Password".
                if (options.general.profile_password.Length > 0)
                {
                    Button_ProfileChangePassword.Text = "Change Password";
                }
                else
                {
                    Button_ProfileChangePassword.Text = "Set Password";
                }
                TextBox_SubscriptionName.Text = options.licence.name;
                TextBox_SubscriptionKey.Text = options.licence.key;
                // An invalid licence always reports as expired, whatever its end date. A valid
                // licence with DateTime.MinValue as its end is treated as having no end date, and
                // the label is left blank.
                if (!options.licence.valid)
                {
                    Label_SubscriptionDate.Text = "Your licence has expired";
                }
                else if (options.licence.ends != DateTime.MinValue)
                {
                    Label_SubscriptionDate.Text = "Your licence expires on " + options.licence.ends.ToShortDateString();
                }
                else
                {
                    Label_SubscriptionDate.Text = "";
                }
                // Every user row's Username is listed, in the order Select returns them.
                DataRow[] rows = data.databaseDataSet.Users.Select("");
                for (int i = 0; i < rows.Length; i++)
                {
                    ListBox_Users.Items.Add(Utilities.Ddb.GetStrValue(rows[i], "Username"));
                }
                // The user ID field is reset to -1 before the first list entry is selected below.
                current_users_id = -1;
                // This is the same lookup as the administrator check, done again for the label.
                // Here any non-zero match count is enough, and the first row's Username is shown.
                rows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
                if (rows.Length != 0)
                {
                    Label_UsersCurrent.Text = "Logged in as user '" + rows[0]["Username"] + "'.";
                }
                else
                {
                    Label_UsersCurrent.Text = "The currently logged in user is unknown!";
                }
                // The first user is selected only when the list is non-empty; an empty Users table
                // leaves no selection.
                if (ListBox_Users.Items.Count > 0)
                {
                    ListBox_Users.SelectedIndex = 0;
                }
                // General
                int timeout_minutes = options.general.inactivity_timeout;
                string plural_suffix;
                // Only values above 1 get the plural suffix. For example, 5 gives "5 Minutes",
                // while 1 gives "1 Minute" and 0 gives "0 Minute".
                if (timeout_minutes > 1)
                {
                    plural_suffix = "s";
                }
                else
                {
                    plural_suffix = "";
                }
                // The combo box text is built from the stored minute count, not chosen by index.
                ComboBox_InactivityTimeout.Text = ("" + timeout_minutes + " Minute" + plural_suffix);
                CheckBox_GeneralTestMode.Checked = options.general.test_mode;
                CheckBox_GeneralLearnerMode.Checked = options.help.walkthrough_enabled;
                // Database
                TextBox_SqlComputerName.Text = options.general.sql_computer_name;
                TextBox_SqlServerPort.Text = options.general.sql_server_port;
                TextBox_SqlDatabaseName.Text = options.general.sql_database_name;
                TextBox_SqlServerName.Text = options.general.sql_server_name;
                TextBox_SqlUsername.Text = options.general.sql_username;
                TextBox_SqlPassword.Text = options.general.sql_password;
                TextBox_BrowserHomePage.Text = options.general.browser_homepage;
                TextBox_GeneralTaxRate.Text = "" + options.general.tax_rate;
                CheckBox_AutoCrashReports.Checked = options.general.crash_auto_submit;
                CheckBox_CrashReportLogFiles.Checked = options.general.crash_attach_logs;
                CheckBox_GeneralAutoStartServer.Checked = options.server.auto_start;
                // Company
                TextBox_CompanyPhone.Text = data.Configuration.CompanyPhone;
                TextBox_CompanyAddress.Text = data.Configuration.CompanyAddress;
                TextBox_CompanyBankAccount.Text = data.Configuration.CompanyBankAccount;
                // Non-administrators get the general groups disabled. The SQL database group stays
                // usable when enableDdbSettings is true, and the user list and its add button are
                // both locked.
                if (!isAdministrator)
                {
                    GroupBox_Profile.Enabled = false;
                    if (!enableDdbSettings)
                    {
                        GroupBox_SqlDatabase.Enabled = false;
                    }
                    GroupBox_CompanyInfo.Enabled = false;
                    TextBox_BrowserHomePage.Enabled = false;
                    GroupBox_Walkthrough.Enabled = false;
                    GroupBox_Tax.Enabled = false;
                    GroupBox_Debugging.Enabled = false;
                    GroupBox_MobileServer.Enabled = false;
                    Button_UsersAdd.Enabled = false;
                    GroupBox_Users.Enabled = false;
                }
            }

            // Shipping methods section. Its list and buttons need a loaded database; without one
            // they are disabled and no templates or methods are read.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.ShippingMethodsNode) || TreeView_Menu.Enabled)
            {
                if (options.general.database_loaded)
                {
                    // Templates are sorted by Label so the combo order and the ID array built next
                    // stay aligned position by position.
                    DataRow[] rows = data.databaseDataSet.EmailTemplates.Select("", "Label ASC");
                    // email_template_ids runs parallel to the combo items. Position 0 is the "-
                    // None -" entry with ID -1, and position i+1 holds the ID of template row i.
                    // For example, two templates give an array of length 3: -1, then the first ID,
                    // then the second.
                    Array.Resize(ref email_template_ids, rows.Length + 1);
                    ComboBox_ShippingMethodEmailTemplate.Items.Add("- None -");
                    email_template_ids[0] = -1;
                    for (int i = 0; i < rows.Length; i++)
                    {
                        ComboBox_ShippingMethodEmailTemplate.Items.Add(rows[i]["Label"]);
                        // The cast to int assumes the ID column holds an int; any other type
                        // throws and is caught by the outer handler.
                        email_template_ids[i + 1] = (int)rows[i]["ID"];
                    }
                    if (ComboBox_ShippingMethodEmailTemplate.Items.Count != 0)
                    {
                        ComboBox_ShippingMethodEmailTemplate.SelectedIndex = 0;
                    }
                    // The shipping method index and default method ID are set before
                    // load_shipping_method_list runs, and the first method is selected afterwards
                    // only when the list is non-empty.
                    shipping_method_index = -1;
                    sales_default_shipping_method = data.Configuration.SaleDefaultShippingMethodID;
                    load_shipping_method_list();
                    if (ListBox_ShippingMethods.Items.Count > 0)
                    {
                        ListBox_ShippingMethods.SelectedIndex = 0;
                    }
                }
                else
                {
                    ListBox_ShippingMethods.Enabled = false;
                    Button_AddShippingMethod.Enabled = false;
                    Button_DeleteShippingMethod.Enabled = false;
                }

                // Non-administrators see the shipping page read-only. Each direct child control of
                // the page is disabled, which in Windows Forms also disables anything nested
                // inside it.
                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageShippingMethods.Controls.Count; i++)
                    {
                        tabPageShippingMethods.Controls[i].Enabled = false;
                    }
                }       
            }

            editing = true;
            // Sounds and alerts section. Each alert has a file path text box paired with an enable
            // check box, followed by the balloon tip setting.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.SoundsAndAlertsNode) || TreeView_Menu.Enabled)
            {
                TextBox_AuctionSoldSound.Text = options.sounds.new_sale_file;

                CheckBox_AuctionSoldSound.Checked = options.sounds.new_sale_enabled;
                TextBox_NewFeedbackSound.Text = options.sounds.new_feedback_file;

                CheckBox_NewFeedbackSound.Checked = options.sounds.new_feedback_enabled;
                TextBox_ReminderSound.Text = options.sounds.reminder_due_file;
                CheckBox_ReminderSound.Checked = options.sounds.reminder_due_enabled;
                TextBox_QuestionSound.Text = options.sounds.question_received_file;
                CheckBox_QuestionSound.Checked = options.sounds.question_received_enabled;

                CheckBox_AlertBalloonTips.Checked = options.alerts.balloontip_enabled;
            }
            
            // Email section. It fills the server, sender and header/footer fields, then builds the
            // insert menus used to place macros and values into email text.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.EmailNode) || TreeView_Menu.Enabled)
            {
                TextBox_EmailHost.Text = options.email.host;
                // The port number is turned into text by concatenating it with an empty string;
                // the tax rate, intervals and day counts below are shown the same way.
                TextBox_EmailPort.Text = "" + options.email.port;
                TextBox_EmailUsername.Text = options.email.username;
                TextBox_EmailPassword.Text = options.email.password;
                CheckBox_EmailSSL.Checked = options.email.enable_ssl;
                TextBox_EmailName.Text = options.email.name;
                TextBox_EmailAddress.Text = options.email.address;
                TextBox_EmailStart.Text = options.email.start;
                TextBox_EmailEnd.Text = options.email.end;
                // Each macro string becomes a menu item whose Click event is AddMacro_Clicked; the
                // handler is attached by looking the item up at index i in the drop-down.
                string[] macros_list = AuctionManagerResources.Macros.Strings();
                for (int i = 0; i < macros_list.Length; i++)
                {
                    macroToolStripMenuItem.DropDownItems.Add(macros_list[i]);
                    macroToolStripMenuItem.DropDownItems[i].Click += new EventHandler(AddMacro_Clicked);
                }
                // The five sale status texts are added in a fixed order, indices 0 to 4, and each
                // is wired to InsertValue_Clicked, the same handler the sale source and shipping
                // method items use.
                saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Pending);
                saleStatusToolStripMenuItem.DropDownItems[0].Click += new EventHandler(InsertValue_Clicked);
                saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.FundsReceived);
                saleStatusToolStripMenuItem.DropDownItems[1].Click += new EventHandler(InsertValue_Clicked);
                saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Shipped);               
                saleStatusToolStripMenuItem.DropDownItems[2].Click += new EventHandler(InsertValue_Clicked);
                saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Complete);
                saleStatusToolStripMenuItem.DropDownItems[3].Click += new EventHandler(InsertValue_Clicked);
                saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Cancelled);
                saleStatusToolStripMenuItem.DropDownItems[4].Click += new EventHandler(InsertValue_Clicked);

                // Sale source labels are cast straight to string, so a DBNull label throws an
                // invalid cast and stops loading at the outer catch.
                DataRow[] rows = data.databaseDataSet.SaleSource.Select("");
                for (int i = 0; i < rows.Length; i++)
                {
                    saleSourceToolStripMenuItem.DropDownItems.Add((string)rows[i]["Label"]);
                    saleSourceToolStripMenuItem.DropDownItems[i].Click += new EventHandler(InsertValue_Clicked);
                }

                // Shipping method labels are read from the table's rows collection directly, not
                // through Select, and are wired by index in the same way as the sale sources.
                for (int i = 0; i < data.databaseDataSet.ShippingMethods.Rows.Count; i++)
                {
                    shippingMethodToolStripMenuItem.DropDownItems.Add((string)data.databaseDataSet.ShippingMethods.Rows[i]["Label"]);
                    shippingMethodToolStripMenuItem.DropDownItems[i].Click += new EventHandler(InsertValue_Clicked);
                }

                CheckBox_AutoSendShippingEmails.Checked = options.automation.send_shipping_email;
                CheckBox_EnableAutomatedSaleEmails.Checked = options.automation.auto_sale_emails_enabled;
                // The send-time picker is enabled exactly when automated sale emails are on,
                // matching the check box value set just before.
                DateTimePicker_AutoSaleEmailsTime.Enabled = CheckBox_EnableAutomatedSaleEmails.Checked;
                DateTimePicker_AutoSaleEmailsTime.Value = options.automation.auto_sale_email_time;

                // Non-administrators have both the email page and the email header page disabled,
                // control by control.
                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageEmail.Controls.Count; i++)
                    {
                        tabPageEmail.Controls[i].Enabled = false;
                    }
                    for (int i = 0; i < tabPageEmailHeader.Controls.Count; i++)
                    {
                        tabPageEmailHeader.Controls[i].Enabled = false;
                    }
                }
            }
            // Auctions section, covering template text, row colours, scheduling, trickle feed,
            // free listing limits, automatic feedback and the scheduler login.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.AuctionsNode) || TreeView_Menu.Enabled)
            {
                CheckBox_AuctionText.Checked = data.Configuration.AuctionTemplatesTextEndEnabled;
                TextBox_AuctionText.Text = data.Configuration.AuctionTemplatesTextEnd;
                CheckBox_AuctionComment.Checked = data.Configuration.AuctionTemplatesCommentEnabled;
                TextBox_AuctionComment.Text = data.Configuration.AuctionTemplatesComment;
                
                
                // editing is cleared while the colour check boxes and swatch colours are assigned,
                // then set back to true for the rest of the section.
                editing = false;
                CheckBox_AuctionsColourLoadingToday.Checked = options.auction.colour_loadingtoday_enabled;
                TextBox_AuctionsColourLoadingToday.BackColor = options.auction.colour_loadingtoday;
                CheckBox_AuctionsColourCannotLoad.Checked = options.auction.colour_cannotload_enabled;
                TextBox_AuctionsColourCannotLoad.BackColor = options.auction.colour_cannotload;
                CheckBox_AuctionsColourLimitedSales.Checked = options.auction.colour_limitedsales_enabled;
                TextBox_AuctionsColourLimitedSales.BackColor = options.auction.colour_limitedsales;
                editing = true;

                CheckBox_EnableAuctionSchedules.Checked = options.automation.enable_auction_scheduling;
                CheckBox_AuctionsTrickleFeed.Checked = options.auction.trickle_feed_enabled;
                TextBox_AuctionsTrickleFeedMinutes.Text = "" + options.auction.trickle_feed_minutes;
                CheckBox_AuctionIgnoreNegativeBalance.Checked = options.auction.check_balance;
                CheckBox_UpdateScheduleIfSkipped.Checked = options.auction.update_schedule_if_skipped;
                // The stored option picks one radio button: 0 selects the first, 1 the second, and
                // any other value, negative ones included, the third.
                if (options.auction.max_free_listing_option == 0)
                {
                    RadioButton_MaxFreeListings1.Checked = true;
                }
                else if (options.auction.max_free_listing_option == 1)
                {
                    RadioButton_MaxFreeListings2.Checked = true;
                }
                else
                {
                    RadioButton_MaxFreeListings3.Checked = true;
                }
                CheckBox_EnableAutomaticFPO.Checked = options.automation.enable_automatic_fpo;
                // A new image list is built with the sad, happy and neutral icons, in that order.
                ComboBox_AutoPlaceFeedback.Images = new ImageList();
                ComboBox_AutoPlaceFeedback.Images.Images.Add(resources.image_button_tmsad);
                ComboBox_AutoPlaceFeedback.Images.Images.Add(resources.image_button_tmhappy);
                ComboBox_AutoPlaceFeedback.Images.Images.Add(resources.image_button_tmneutral);
                // Feedback rows are sorted by Type, and each row's Text and Type are passed to the
                // item constructor.
                DataRow[] rows = data.databaseDataSet.TMFeedback.Select("", "Type ASC");
                for (int i = 0; i < rows.Length; i++)
                {
                    ComboBox_AutoPlaceFeedback.Items.Add(new CustomControls.ImageComboBox.ImageComboBoxItem(Utilities.Ddb.GetStrValue(rows[i], "Text"), Utilities.Ddb.GetIntValue(rows[i], "Type")));
                    // The entry whose row ID equals the configured automatic feedback ID is
                    // selected. Count - 1 is the index of the item just added. If no row matches,
                    // no selection is made here; if several match, the last one wins.
                    if (Utilities.Ddb.GetIntValue(rows[i], "ID") == data.Configuration.TradeMeAutomaticallyPlaceFeedbackID)
                    {
                        ComboBox_AutoPlaceFeedback.SelectedIndex = ComboBox_AutoPlaceFeedback.Items.Count - 1;
                    }
                }
                CheckBox_EnablePlaceFeedback.Checked = data.Configuration.TradeMeAutomaticallyPlaceFeedback;
                CheckBox_EnableScheduler.Checked = options.automation.scheduler_enabled;
                TextBox_SchedulerUsername.Text = options.automation.scheduler_username;
                TextBox_SchedulerPassword.Text = options.automation.scheduler_password;
                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageAuctions.Controls.Count; i++)
                    {
                        tabPageAuctions.Controls[i].Enabled = false;
                    }
                }       
            }
            // Trade Me section, covering update intervals, account login, balance warning, offer
            // pricing, row colours and the low stock comment.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.TrademeNode) || TreeView_Menu.Enabled)
            { 
                CheckBox_TMUpdateAccountOnStartup.Checked = options.trademe.update_account_on_startup;
                CheckBox_TMListingsUpdate.Checked = options.trademe.auto_update;
                // Each interval text box is enabled exactly when its matching auto-update option
                // is on.
                TextBox_TMListingsInterval.Enabled = options.trademe.auto_update;
                TextBox_TMListingsInterval.Text = "" + options.trademe.update_interval;
                CheckBox_TMCategoriesUpdate.Checked = options.trademe.auto_update_categories;
                TextBox_TMCategoriesInterval.Enabled = options.trademe.auto_update_categories;
                TextBox_TMCategoriesInterval.Text = "" + options.trademe.update_categories_interval;
                // The member ID label is replaced only when an ID is stored; an empty ID leaves
                // the label's designer text.
                if (data.Configuration.TradeMeMemberID.Length > 0)
                {
                    Label_MemberID.Text = "Your current member ID is " + data.Configuration.TradeMeMemberID;
                }
                TextBox_TrademeUsername.Text = data.Configuration.TradeMeUsername;
                TextBox_TrademePassword.Text = data.Configuration.TradeMePassword;
                CheckBox_TrademeStartupLogin.Checked = options.trademe.startup_login;
                CheckBox_TrademeCleanUnsold.Checked = options.trademe.auto_clean_unsold;
                // The balance warning amount is shown through the dollar-string formatter rather
                // than plain concatenation.
                TextBox_TrademeWarnBalance.Text = Utilities.Strings.Decimal2DollarString(data.Configuration.TradeMeBalanceWarning);
                CheckBox_TrademeWarnBalance.Checked = data.Configuration.TradeMeBalanceWarningEnable;
                // The two offer radio buttons always receive opposite values from the single
                // use_reserve_as_fpo_when_smaller setting.
                RadioButton_TrademeOfferReserve.Checked = options.trademe.use_reserve_as_fpo_when_smaller;
                RadioButton_TrademeOfferFixed.Checked = !options.trademe.use_reserve_as_fpo_when_smaller;

                // As with the auction colours, editing is false only while the colour settings are
                // applied.
                editing = false;
                CheckBox_TrademeColourCurrentClosing.Checked = options.trademe.colour_currentclosing_enabled;
                TextBox_TrademeColourCurrentClosing.BackColor = options.trademe.colour_currentclosing;
                CheckBox_TrademeColourCurrentBids.Checked = options.trademe.colour_currentbid_enabled;
                TextBox_TrademeColourCurrentBids.BackColor = options.trademe.colour_currentbid;
                CheckBox_TrademeColourCurrentQuestions.Checked = options.trademe.colour_currentquestions_enabled;
                TextBox_TrademeColourCurrentQuestions.BackColor = options.trademe.colour_currentquestions;
                CheckBox_TrademeColourSoldAddress.Checked = options.trademe.colour_soldaddress_enabled;
                TextBox_TrademeColourSoldAddress.BackColor = options.trademe.colour_soldaddress;
                CheckBox_TrademeColourSoldFeedback.Checked = options.trademe.colour_soldfeedback_enabled;
                TextBox_TrademeColourSoldFeedback.BackColor = options.trademe.colour_soldfeedback;
                CheckBox_TrademeColourUnsoldExpired.Checked = options.trademe.colour_unsoldexpired_enabled;
                TextBox_TrademeColourUnsoldExpired.BackColor = options.trademe.colour_unsoldexpired;
                CheckBox_TrademeEnableLowStockComment.Checked = options.trademe.low_stock_comment_enabled;
                TextBox_TrademeLowStockComment.Text = options.trademe.low_stock_comment_text;
                editing = true;

                // For non-administrators, every direct child of the Trade Me page is disabled
                // after it has been filled.
                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageTrademe.Controls.Count; i++)
                    {
                        tabPageTrademe.Controls[i].Enabled = false;
                    }
                }    
            }
            
            // Downloading section, covering the automatic retry of processing items.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.DownloadingNode) || TreeView_Menu.Enabled)
            {
                // Only the true case is applied here. When retry is off, the check box and period
                // text box keep their designer state, while the period value is still filled in.
                if (options.general.retry_process_items)
                {
                    CheckBox_DownloadingAutoRetryEnable.Checked = true;
                    TextBox_DownloadingAutoRetryPeriod.Enabled = true;
                }
                TextBox_DownloadingAutoRetryPeriod.Text = "" + options.general.retry_process_items_period;

                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageDownloading.Controls.Count; i++)
                    {
                        tabPageDownloading.Controls[i].Enabled = false;
                    }
                }
            }

            // Webshop section. The enabled panel and the shipping-method search box are switched
            // on only when the webshop is enabled; otherwise they keep their designer state.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.WebshopNode) || TreeView_Menu.Enabled)
            {
                CheckBox_WebShopEnable.Checked = data.Configuration.WebshopEnabled;
                if (CheckBox_WebShopEnable.Checked)
                {
                    Panel_WebshopEnabled.Enabled = true;
                    TextBox_ShippingMethodWebshopSearchText.Enabled = true;
                }
                TextBox_WebShopName.Text = data.Configuration.WebshopName;
                TextBox_WebShopAdminLoginURL.Text = options.webshop.admin_login_url;
                TextBox_WebshopAdminUsername.Text = options.webshop.admin_username;
                TextBox_WebshopAdminPassword.Text = options.webshop.admin_password;
                TextBox_WebshopOrderDays.Text = "" + options.webshop.download_order_days;
                TextBox_WebshopCustomerDays.Text = "" + options.webshop.download_customer_days;
                CheckBox_WebshopUpdate.Checked = options.webshop.auto_update_enabled;
                TextBox_WebshopInterval.Enabled = options.webshop.auto_update_enabled;
                TextBox_WebshopInterval.Text = "" + options.webshop.auto_update_interval;
                TextBox_WebshopTimezoneOffset.Text = "" + data.Configuration.WebshopServerTimezoneOffset;
                // The stored webshop type is used directly as a combo index, so a value outside
                // the item range throws and is reported by the outer catch.
                ComboBox_WebShopType.SelectedIndex = options.webshop.type;
                TextBox_WebShopOscomServer.Text = options.webshop.oscom_ddb_server;
                TextBox_WebShopOscomName.Text = options.webshop.oscom_ddb_name;
                TextBox_WebShopOscomUsername.Text = options.webshop.oscom_ddb_username;
                TextBox_WebShopOscomPassword.Text = options.webshop.oscom_ddb_password;
                CheckBox_WebShopManageProductQuantities.Checked = options.webshop.update_quantities;
                // The per-minute and daily radio buttons always take opposite values from the
                // update_quantities_daily setting.
                RadioButton_WebshopProductMinute.Checked = !options.webshop.update_quantities_daily;
                RadioButton_WebshopProductDay.Checked = options.webshop.update_quantities_daily;
                TextBox_WebshopProductMinute.Text = "" + options.webshop.update_quantities_minuterate;
                DateTimePicker_WebshopProductDay.Value = options.webshop.update_quantities_daytime;
                CheckBox_WebshopProductSlaveLocal.Checked = options.webshop.slave_local_quantities;
                CheckBox_WebshopUpdateOrderStatus.Checked = options.webshop.update_order_status;
                CheckBox_WebshopSetSaleStatus.Checked = options.webshop.set_sale_status;
                // The order status combo is cleared before filling, so each load rebuilds it.
                // "-None-" sits at index 0 and status row i sits at index i+1.
                DataRow[] status_rows = data.databaseDataSet.WebshopOrderStatus.Select("");
                ComboBox_WebshopOrderStatus.Items.Clear();
                ComboBox_WebshopOrderStatus.Items.Add("-None-");
                for (int i = 0; i < status_rows.Length; i++)
                {
                    ComboBox_WebshopOrderStatus.Items.Add("" + status_rows[i]["Name"]);
                }
                // The sale status combo is reset to its first entry and the colour settings are
                // applied while editing is false; editing returns to true afterwards.
                editing = false;
                ComboBox_WebshopSaleStatus.SelectedIndex = 0;
                CheckBox_WebshopColourPending.Checked = options.webshop.colour_pending_enabled;
                TextBox_WebshopColourPending.BackColor = options.webshop.colour_pending;
                CheckBox_WebshopColourProcessing.Checked = options.webshop.colour_processing_enabled;
                TextBox_WebshopColourProcessing.BackColor = options.webshop.colour_processing;
                CheckBox_WebshopColourDelivered.Checked = options.webshop.colour_delivered_enabled;
                TextBox_WebshopColourDelivered.BackColor = options.webshop.colour_delivered;
                editing = true;
                TextBox_WebShopPreviewCSSFile.Text = options.webshop.preview_css_filename;

                TextBox_WebShopAdminLoginURL.Text = options.webshop.admin_login_url;

                // For non-administrators, each direct child of the webshop page is disabled.
                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageWebShop.Controls.Count; i++)
                    {
                        tabPageWebShop.Controls[i].Enabled = false;
                    }
                }    

            }

            // Visible columns section. Each table's enabled columns are stored as a bit mask:
            // column i is checked when bit i is set. For example, mask 5 (binary 101) checks
            // columns 0 and 2.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.VisibleColumnsNode) || TreeView_Menu.Enabled)
            {
                // Sales
                SaleTableColumns sale_columns = new SaleTableColumns();
                // The ID and low-stock columns are never offered. Because of these gaps, a
                // checked-list position no longer equals the column number for columns after a
                // skipped one.
                for (int i = 0; i < SaleTableColumns.num_columns; i++)
                {
                    if (i != SaleTableColumns.i_id && i != SaleTableColumns.i_low_stock)
                        CheckedListBox_SalesTable.Items.Add(sale_columns.title[i], (options.enabled_columns.sales & 1 << i) != 0);
                }
                // Cards
                CardTableColumns card_columns = new CardTableColumns();
                // For cards, stock, current, unsold and webshop orders, only the ID column is left
                // out.
                for (int i = 0; i < CardTableColumns.num_columns; i++)
                {
                    if (i != CardTableColumns.i_id)
                        CheckedListBox_CardsTable.Items.Add(card_columns.title[i], (options.enabled_columns.cards & 1 << i) != 0);
                }
                // Auctions
                AuctionTableColumns auction_columns = new AuctionTableColumns();
                for (int i = 0; i < AuctionTableColumns.num_columns; i++)
                {
                    // The ID column is always left out. The webshop value column is listed only
                    // when the webshop is enabled, because && binds tighter than ||; every other
                    // column is listed.
                    if (i != AuctionTableColumns.i_id && (data.Configuration.WebshopEnabled && i == AuctionTableColumns.i_webshop_value || i != AuctionTableColumns.i_webshop_value))
                        CheckedListBox_AuctionsTable.Items.Add(auction_columns.title[i], (options.enabled_columns.auctions & 1 << i) != 0);
                }
                // Stock
                StockTableColumns stock_columns = new StockTableColumns();
                for (int i = 0; i < StockTableColumns.num_columns; i++)
                {
                    if (i != StockTableColumns.i_id)
                        CheckedListBox_StockTable.Items.Add(stock_columns.title[i], (options.enabled_columns.stock & 1 << i) != 0);
                }
                // TM Current
                CurrentAuctionTableColumns current_columns = new CurrentAuctionTableColumns();
                for (int i = 0; i < CurrentAuctionTableColumns.num_columns; i++)
                {
                    if (i != CurrentAuctionTableColumns.i_id)
                        CheckedListBox_TMListingsCurrent.Items.Add(current_columns.title[i], (options.enabled_columns.tm_current & 1 << i) != 0);
                }
                // TM Sold
                SoldAuctionTableColumns sold_columns = new SoldAuctionTableColumns();
                for (int i = 0; i < SoldAuctionTableColumns.num_columns; i++)
                {
                    // Sold listings leave out three columns: ID, offered and processed.
                    if (i != SoldAuctionTableColumns.i_id && i != SoldAuctionTableColumns.i_offered && i != SoldAuctionTableColumns.i_processed)
                        CheckedListBox_TMListingsSold.Items.Add(sold_columns.title[i], (options.enabled_columns.tm_sold & 1 << i) != 0);
                }
                // TM Unsold
                UnsoldAuctionTableColumns unsold_columns = new UnsoldAuctionTableColumns();
                for (int i = 0; i < UnsoldAuctionTableColumns.num_columns; i++)
                {
                    if (i != UnsoldAuctionTableColumns.i_id)
                        CheckedListBox_TMListingsUnsold.Items.Add(unsold_columns.title[i], (options.enabled_columns.tm_unsold & 1 << i) != 0);
                }
                // Webshop Orders
                WebshopOrderTableColumns webshop_orders_columns = new WebshopOrderTableColumns();
                for (int i = 0; i < WebshopOrderTableColumns.num_columns; i++)
                {
                    if (i != WebshopOrderTableColumns.i_id)
                        CheckedListBox_WebShopOrdersTable.Items.Add(webshop_orders_columns.title[i], (options.enabled_columns.webshop_orders & 1 << i) != 0);
                }
                // Webshop Products
                WebshopProductTableColumns webshop_products_columns = new WebshopProductTableColumns();
                for (int i = 0; i < WebshopProductTableColumns.num_columns; i++)
                {
                    // Webshop products and customers use a less-than test, so only columns
                    // numbered below the ID column are listed. The ID column and everything after
                    // it are left out.
                    if (i < WebshopProductTableColumns.i_id)
                        CheckedListBox_WebShopProductsTable.Items.Add(webshop_products_columns.title[i], (options.enabled_columns.webshop_products & 1 << i) != 0);
                }
                // Webshop Customers
                WebshopCustomerTableColumns webshop_customers_columns = new WebshopCustomerTableColumns();
                for (int i = 0; i < WebshopCustomerTableColumns.num_columns; i++)
                {
                    if (i < WebshopCustomerTableColumns.i_id)
                        CheckedListBox_WebShopCustomersTable.Items.Add(webshop_customers_columns.title[i], (options.enabled_columns.webshop_customers & 1 << i) != 0);
                }
            }

            // Sales section. The sale source list needs a loaded database; without one the list
            // and its add and delete buttons are disabled.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.SalesNode) || TreeView_Menu.Enabled)
            {
                if (options.general.database_loaded)
                {
                    // Load the sale source labels
                    DataRow[] rows = data.databaseDataSet.SaleSource.Select("");
                    // With at least one source, the first is selected and its label is copied into
                    // the enabled edit box. With no sources, the edit box keeps its designer
                    // state.
                    if (rows.Length > 0)
                    {
                        for (int i = 0; i < rows.Length; i++)
                        {
                            ListBox_SaleSourceList.Items.Add("" + rows[i]["Label"]);
                        }
                        if (ListBox_SaleSourceList.Items.Count > 0)
                        {
                            ListBox_SaleSourceList.SelectedIndex = 0;
                        }
                        TextBox_SaleSourceLabel.Text = "" + rows[0]["Label"];
                        TextBox_SaleSourceLabel.Enabled = true;
                    }
                }
                else
                {
                    ListBox_SaleSourceList.Enabled = false;
                    Button_SaleSourceAdd.Enabled = false;
                    Button_SaleSourceDelete.Enabled = false;
                }
                CheckBox_SaleRestockPartQuantities.Checked = options.sales.restock_part_quantities;
                // The five sale colour settings are applied while editing is false, then editing
                // is restored.
                editing = false;
                CheckBox_SaleColourPending.Checked = options.sales.colour_pending_enabled;
                TextBox_SaleColourPending.BackColor = options.sales.colour_pending;
                CheckBox_SaleColourFunds.Checked = options.sales.colour_funds_enabled;
                TextBox_SaleColourFunds.BackColor = options.sales.colour_funds;
                CheckBox_SaleColourShipped.Checked = options.sales.colour_shipped_enabled;
                TextBox_SaleColourShipped.BackColor = options.sales.colour_shipped;
                CheckBox_SaleColourQuote.Checked = options.sales.colour_quote_enabled;
                TextBox_SaleColourQuote.BackColor = options.sales.colour_quote;
                CheckBox_SaleColourServiceOrder.Checked = options.sales.colour_service_order_enabled;
                TextBox_SaleColourServiceOrder.BackColor = options.sales.colour_service_order;
                editing = true;
                // Bonus part settings for webshop and Trade Me Buy Now sales come from the
                // configuration record; the webshop total goes through the dollar formatter.
                CheckBox_SaleAutoWebshop.Checked = data.Configuration.AddWebshopBonusPart;
                TextBox_SaleAutoWebshopTotal.Text = Utilities.Strings.Decimal2DollarString(data.Configuration.WebshopBonusTotal);
                TextBox_SaleAutoWebshopParts.Text = data.Configuration.WebshopBonusPartList;
                CheckBox_SaleAutoTMBuyNow.Checked = data.Configuration.AddTradeMeBonusPart;
                TextBox_SaleAutoTMBuyNowParts.Text = data.Configuration.TradeMeBonusPartList;
                
                CheckBox_SalesShowMessages.Checked = options.sales.show_buyer_messages;
                CheckBox_SalesAddMessages.Checked = options.sales.add_buyer_messages;
                
                CheckBox_AutoCardUpdateShippingAddress.Checked = options.automation.update_card_address;
                CheckBox_AutoCombineSoldAuctions.Checked = options.automation.combine_sales;
                CheckBox_AutoCompleteSales.Checked = options.automation.auto_complete_sales;
                CheckBox_AutoCompleteTrademeSales.Checked = options.automation.auto_complete_trademe_sales;
                CheckBox_AutoCompleteTMSalesWithoutListings.Checked = options.automation.auto_complete_trademe_sales_without_sold_listings;
                ComboBox_SaleQIFDateFormat.Text = options.sales.qif_date_format;
                
                // The default and repeat-customer source IDs are kept in fields for use after
                // loading.
                sales_default_source = data.Configuration.SaleSourceDefaultID;
                sales_repeat_customer_source = data.Configuration.SaleSourceRepeatCustomerID;

                // For non-administrators, the sales page controls are disabled one by one.
                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageSales.Controls.Count; i++)
                    {
                        tabPageSales.Controls[i].Enabled = false;
                    }
                }    
            }

            // Customer cards section, holding only the show-new-addresses setting and the usual
            // administrator lock.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.CustomerCardsNode) || TreeView_Menu.Enabled)
            {
                // Cards
                CheckBox_CardShowNewAddresses.Checked = options.cards.show_new_addresses;
                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageCards.Controls.Count; i++)
                    {
                        tabPageCards.Controls[i].Enabled = false;
                    }
                }    
            }

            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.StockNode) || TreeView_Menu.Enabled)
            {
                // Stock
                int count_method;
                // The stored method picks a radio button: 1 selects sum, 2 selects average, and
                // any other value, 0 included, selects lowest.
                count_method = data.Configuration.StockCountCheckMethod;
                if (count_method == 1)
                {
                    RadioButton_StockCountSum.Checked = true;
                }
                else if (count_method == 2)
                {
                    RadioButton_StockCountAverage.Checked = true;
                }
                else
                {
                    RadioButton_StockCountLowest.Checked = true;
                }
                CheckBox_StockDivideShippingCosts.Checked = data.Configuration.DivideShippingCosts;
                CheckBox_StockUpdateStockHistory.Checked = data.Configuration.UpdateStockHistory;
                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageStock.Controls.Count; i++)
                    {
                        tabPageStock.Controls[i].Enabled = false;
                    }
                }    
            }

            // Shipping labels section. The label position comes from local options or from the
            // database configuration, depending on which tracking radio button the setting
            // selects.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.ShippingLabelsNode) || TreeView_Menu.Enabled)
            {
                // Labels
                CheckBox_LabelReversePrinting.Checked = options.labels.reverse_printing;
                if (options.labels.track_position_locally)
                {
                    RadioButton_LabelPositionLocal.Checked = true;
                    current_selected_label = options.labels.position;
                    // The stored position is zero-based and displayed one-based. Forward printing
                    // shows position + 1, while reverse printing counts from the end as num_labels
                    // - position. For example, with 24 labels and position 0, forward shows 1 and
                    // reverse shows 24; with position 23, forward shows 24 and reverse shows 1.
                    if (CheckBox_LabelReversePrinting.Checked)
                    {
                        TextBox_LabelPos.Text = "" + (options.labels.num_labels - current_selected_label);
                    }
                    else
                    {
                        TextBox_LabelPos.Text = "" + (current_selected_label + 1);
                    }
                }
                else
                {
                    // The database branch applies the same display formula; only the source of the
                    // stored position differs.
                    RadioButton_LabelPositionDatabase.Checked = true;
                    current_selected_label = data.Configuration.ShippingLabelsPosition;
                    if (CheckBox_LabelReversePrinting.Checked)
                    {
                        TextBox_LabelPos.Text = "" + (options.labels.num_labels - current_selected_label);
                    }
                    else
                    {
                        TextBox_LabelPos.Text = "" + (current_selected_label + 1);
                    }
                }
                // Only four sheet sizes map to combo entries: 30 to 3, 24 to 2, 16 to 1 and 1 to
                // 0. Any other count leaves the combo's current selection unchanged.
                if (options.labels.num_labels == 30)
                {
                    ComboBox_LabelCount.SelectedIndex = 3;
                }
                else if (options.labels.num_labels == 24)
                {
                    ComboBox_LabelCount.SelectedIndex = 2;
                }
                else if (options.labels.num_labels == 16)
                {
                    ComboBox_LabelCount.SelectedIndex = 1;
                }
                else if (options.labels.num_labels == 1)
                {
                    ComboBox_LabelCount.SelectedIndex = 0;
                }
                TextBox_LabelMarginTop.Text = "" + options.labels.margin_top;
                TextBox_LabelMarginBottom.Text = "" + options.labels.margin_bottom;
                TextBox_LabelMarginLeft.Text = "" + options.labels.margin_left;
                TextBox_LabelMarginRight.Text = "" + options.labels.margin_right;
                // The lines combo starts at 4 lines, so the index is num_lines minus 4; for
                // example, 4 lines selects entry 0 and 6 lines selects entry 2.
                ComboBox_LabelLines.SelectedIndex = options.labels.num_lines - 4;
                label_font_name = options.labels.font_name;
                label_font_style = options.labels.font_style;
                label_font_size = options.labels.font_size;
                label_alignment = options.labels.alignment;
                // The stored int is compared with the StringAlignment values. The matching
                // alignment button's click handler is called directly, with the button as sender
                // and null event args. A value matching none of the three clicks no button.
                if (label_alignment == (int)StringAlignment.Near)
                {
                    Button_LabelAlign_Clicked(Button_LabelAlignLeft, null);
                }
                else if (label_alignment == (int)StringAlignment.Center)
                {
                    Button_LabelAlign_Clicked(Button_LabelAlignCenter, null);
                }
                else if (label_alignment == (int)StringAlignment.Far)
                {
                    Button_LabelAlign_Clicked(Button_LabelAlignRight, null);
                }
                // The placeholder entry is added first, at index 0, followed by every installed
                // printer name.
                ComboBox_LabelSelectPrinter.Items.Add("NONE (User Select)");
                for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
                {
                    string name = PrinterSettings.InstalledPrinters[i];
                    ComboBox_LabelSelectPrinter.Items.Add(name);
                }
                // Setting Text selects a matching entry if one exists. When the saved name matches
                // no entry, for example a printer not currently installed, SelectedIndex stays
                // negative and the placeholder text is shown instead.
                ComboBox_LabelSelectPrinter.Text = options.labels.printer_name;
                if (ComboBox_LabelSelectPrinter.SelectedIndex < 0)
                {
                    ComboBox_LabelSelectPrinter.Text = "NONE (User Select)";
                }
            }

            // MYOB integration section. The invoice number format comes from the configuration
            // record and the other fields come from the myob options.
            if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.MYOBIntegrationNode) || TreeView_Menu.Enabled)
            {
                TextBox_MYOBInvoiceFormat.Text = data.Configuration.SaleInvoiceNumberFormat;
                TextBox_MYOBCardIDFormat.Text = options.myob.card_format;
                TextBox_MYOBCommentFormat.Text = options.myob.comment_format;
                CheckBox_MYOBExportOrders.Checked = options.myob.export_orders;
                TextBox_MYOBCategory.Text = options.myob.category;
                TextBox_MYOBFile.Text = options.myob.datafile;
                TextBox_MYOBUsername.Text = options.myob.username;
                TextBox_MYOBPassword.Text = options.myob.password;
                CheckBox_MYOBPre2007.Checked = options.myob.pre2007;
                TextBox_MYOBGSTCode.Text = options.myob.gst_code;
                TextBox_MYOBNonGSTCode.Text = options.myob.non_gst_code;
                TextBox_MYOBCOSAccount.Text = options.myob.account_cos;
                TextBox_MYOBIncomeAccount.Text = options.myob.account_income;
                TextBox_MYOBAssetAccount.Text = options.myob.account_asset;
                if (!isAdministrator)
                {
                    for (int i = 0; i < tabPageMYOB.Controls.Count; i++)
                    {
                        tabPageMYOB.Controls[i].Enabled = false;
                    }
                }    
            }
            }
            catch (Exception ex)
            {
                // The message includes the full exception text, stack trace included, from
                // ex.ToString().
                MessageBox.Show("There was an error loading the options.\nError: " + ex.ToString(), "Error Loading Window");
            }

            // Runs after the try whether or not loading failed. changed is cleared so the dialog
            // starts unchanged, and editing is cleared, whatever values the loading steps above
            // left in either flag.
            changed = false;
            editing = false;
        }
    }
}
