using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SqlDatabase;


namespace AuctionManager 
{
    public partial class OptionsDialog : Form
    {
        void OptionsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            int i;
            string idlist;
            DataRow newrow;
            DataRow[] test;
            DataRow[] rows = null;
            
            idlist = null;
            test = null;
            newrow = null;
            rows = null;
                        
            // this is called when the use "escapes" the settings window, OR presses the OK button
            // if the user escaped from the window perform a check and make changes
            if (changed == true)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    if (MessageBox.Show("You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        // cancel the close process
                        e.Cancel = true;
                    }
                }
                else // otherwise the user has hit OK - so save the settings
                {
                    // the settings need to be saved here so that setting values that effect drawing on the main window are
                    // redrawn and refreshed immeadiately

                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.GeneralNode) || TreeView_Menu.Enabled == true)
                    {
                        // then misc settings                   
                        options.general.profile_name = TextBox_ProfileName.Text;
                        this.ListBox_Users_SelectedIndexChanged(null, null);
                        

                        options.general.inactivity_timeout = Utilities.Strings.ToInt(ComboBox_InactivityTimeout.Text.Replace(" Minute", "").Replace("s", ""));
                        
                        if( TextBox_SqlComputerName.Text != options.general.sql_computer_name || TextBox_SqlServerName.Text != options.general.sql_server_name || TextBox_SqlServerPort.Text != options.general.sql_server_port
                            || TextBox_SqlDatabaseName.Text != options.general.sql_database_name || TextBox_SqlUsername.Text != options.general.sql_username
                            || TextBox_SqlPassword.Text != options.general.sql_password)
                        {
                            databaseSettingsChanged = true;

                            if (options.general.database_loaded == true)
                                MessageBox.Show("Changes to the database settings will not take affect until Auction Manager is restarted.","Database Changes");

                        }
                        options.general.sql_computer_name = TextBox_SqlComputerName.Text;
                        options.general.sql_server_name = TextBox_SqlServerName.Text;
                        options.general.sql_server_port = TextBox_SqlServerPort.Text;
                        options.general.sql_database_name = TextBox_SqlDatabaseName.Text;
                        options.general.sql_username = TextBox_SqlUsername.Text;
                        options.general.sql_password = TextBox_SqlPassword.Text;
                        options.general.test_mode = CheckBox_GeneralTestMode.Checked;
                        options.help.walkthrough_enabled = CheckBox_GeneralLearnerMode.Checked;

                        options.general.browser_homepage = TextBox_BrowserHomePage.Text;
                        options.general.tax_rate = (float)Utilities.Strings.ToDouble(TextBox_GeneralTaxRate.Text);

                        // automation misc settings
                        options.general.crash_auto_submit = CheckBox_AutoCrashReports.Checked;
                        options.general.crash_attach_logs = CheckBox_CrashReportLogFiles.Checked;
                        

                        // server settings
                        options.server.auto_start = CheckBox_GeneralAutoStartServer.Checked;

                        data.Configuration.CompanyPhone = TextBox_CompanyPhone.Text;
                        data.Configuration.CompanyAddress = TextBox_CompanyAddress.Text;
                        data.Configuration.CompanyBankAccount = TextBox_CompanyBankAccount.Text;
                    }

                    // save the contents in the shipping methods tab
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.ShippingMethodsNode) || TreeView_Menu.Enabled == true)
                    {
                        this.ListBox_ShippingMethods_SelectedIndexChanged(null, null);
                    }
                    
                    // save the contents in the sounds / alerts tab 
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.SoundsAndAlertsNode) || TreeView_Menu.Enabled == true)
                    {
                        // sound files
                        options.sounds.new_sale_file = TextBox_AuctionSoldSound.Text;
                        options.sounds.new_sale_enabled = CheckBox_AuctionSoldSound.Checked;
                        options.sounds.new_feedback_file = TextBox_NewFeedbackSound.Text;
                        options.sounds.new_feedback_enabled = CheckBox_NewFeedbackSound.Checked;
                        options.sounds.reminder_due_file = TextBox_ReminderSound.Text;
                        options.sounds.reminder_due_enabled = CheckBox_ReminderSound.Checked;
                        options.sounds.question_received_file = TextBox_QuestionSound.Text;
                        options.sounds.question_received_enabled = CheckBox_QuestionSound.Checked;

                        // other alert settings
                        options.alerts.balloontip_enabled = CheckBox_AlertBalloonTips.Checked;
                    }

                    // save the contents in the downloading tab 
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.DownloadingNode) || TreeView_Menu.Enabled == true)
                    {
                        options.general.retry_process_items = CheckBox_DownloadingAutoRetryEnable.Checked;
                        options.general.retry_process_items_period = Utilities.Strings.ToInt(TextBox_DownloadingAutoRetryPeriod.Text);
                    }

                    // save the contents in the email templates tab 
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.EmailNode) || TreeView_Menu.Enabled == true)
                    {
                        // general
                        options.email.host = TextBox_EmailHost.Text;
                        options.email.port = Utilities.Strings.ToInt(TextBox_EmailPort.Text);
                        options.email.username = TextBox_EmailUsername.Text;
                        options.email.password = TextBox_EmailPassword.Text;
                        options.email.enable_ssl = CheckBox_EmailSSL.Checked;

                        options.email.name = TextBox_EmailName.Text;
                        options.email.address = TextBox_EmailAddress.Text;
                        options.email.start = TextBox_EmailStart.Text;
                        options.email.end = TextBox_EmailEnd.Text;


                        options.automation.send_shipping_email = CheckBox_AutoSendShippingEmails.Checked;
                        options.automation.auto_sale_emails_enabled = CheckBox_EnableAutomatedSaleEmails.Checked;
                        options.automation.auto_sale_email_time = DateTimePicker_AutoSaleEmailsTime.Value;
                    }

                    // save the contents in the auctions tab 
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.AuctionsNode) || TreeView_Menu.Enabled == true)
                    {
                        data.Configuration.AuctionTemplatesTextEndEnabled = CheckBox_AuctionText.Checked;
                        data.Configuration.AuctionTemplatesTextEnd = TextBox_AuctionText.Text;

                        data.Configuration.AuctionTemplatesCommentEnabled = CheckBox_AuctionComment.Checked;
                        data.Configuration.AuctionTemplatesComment = TextBox_AuctionComment.Text;

                        // colours
                        options.auction.colour_loadingtoday_enabled = CheckBox_AuctionsColourLoadingToday.Checked;
                        options.auction.colour_loadingtoday = TextBox_AuctionsColourLoadingToday.BackColor;
                        options.auction.colour_cannotload_enabled = CheckBox_AuctionsColourCannotLoad.Checked;
                        options.auction.colour_cannotload = TextBox_AuctionsColourCannotLoad.BackColor;
                        options.auction.colour_limitedsales_enabled = CheckBox_AuctionsColourLimitedSales.Checked;
                        options.auction.colour_limitedsales = TextBox_AuctionsColourLimitedSales.BackColor;

                        options.automation.enable_auction_scheduling = CheckBox_EnableAuctionSchedules.Checked;

                        options.auction.trickle_feed_enabled = CheckBox_AuctionsTrickleFeed.Checked;
                        options.auction.trickle_feed_minutes = Utilities.Strings.ToInt(TextBox_AuctionsTrickleFeedMinutes.Text);

                        options.auction.check_balance = CheckBox_AuctionIgnoreNegativeBalance.Checked;
                        options.auction.update_schedule_if_skipped = CheckBox_UpdateScheduleIfSkipped.Checked;

                        if (RadioButton_MaxFreeListings1.Checked == true)
                            options.auction.max_free_listing_option = 0;
                        else if (RadioButton_MaxFreeListings2.Checked == true)
                            options.auction.max_free_listing_option = 1;
                        else if (RadioButton_MaxFreeListings3.Checked == true)
                            options.auction.max_free_listing_option = 2;

                        // Automatically place feedback
                        data.Configuration.TradeMeAutomaticallyPlaceFeedback = CheckBox_EnablePlaceFeedback.Checked;
                        rows = ((databaseDataSet.TMFeedbackDataTable)data.databaseDataSet.TMFeedback).Select("Text = '" + ComboBox_AutoPlaceFeedback.Text.Replace("'", "''") + "'");
                        if (rows.Length > 0)
                            data.Configuration.TradeMeAutomaticallyPlaceFeedbackID = (int)rows[0]["ID"];
                        else
                            data.Configuration.TradeMeAutomaticallyPlaceFeedbackID = -1;

                        // automation / scheduling
                        options.automation.enable_automatic_fpo = CheckBox_EnableAutomaticFPO.Checked;
                        options.automation.scheduler_enabled = CheckBox_EnableScheduler.Checked;
                        
                        options.automation.scheduler_username = TextBox_SchedulerUsername.Text;
                        options.automation.scheduler_password = TextBox_SchedulerPassword.Text;
                    }

                    // save the contents in the trademe tab 
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.TrademeNode) || TreeView_Menu.Enabled == true)
                    {
                        // listings querys
                        options.trademe.update_account_on_startup = CheckBox_TMUpdateAccountOnStartup.Checked;
                        options.trademe.auto_update = CheckBox_TMListingsUpdate.Checked;
                        options.trademe.update_interval = Utilities.Strings.ToInt(TextBox_TMListingsInterval.Text);
                        options.trademe.auto_update_categories = CheckBox_TMCategoriesUpdate.Checked;
                        options.trademe.update_categories_interval = Utilities.Strings.ToInt(TextBox_TMCategoriesInterval.Text);

                        // clear the member id if the username is changed
                        if (data.Configuration.TradeMeUsername != TextBox_TrademeUsername.Text)
                            data.Configuration.TradeMeMemberID = "";

                        // tm username and password
                        data.Configuration.TradeMeUsername = TextBox_TrademeUsername.Text;
                        data.Configuration.TradeMePassword = TextBox_TrademePassword.Text;
                        options.trademe.startup_login = CheckBox_TrademeStartupLogin.Checked;

                        // listings
                        options.trademe.auto_clean_unsold = CheckBox_TrademeCleanUnsold.Checked;

                        // account balance warning
                        decimal limit = Utilities.Strings.DollarString2Decimal(TextBox_TrademeWarnBalance.Text);
                        data.Configuration.TradeMeBalanceWarning = limit;
                        data.Configuration.TradeMeBalanceWarningEnable = CheckBox_TrademeWarnBalance.Checked;

                        options.trademe.use_reserve_as_fpo_when_smaller = RadioButton_TrademeOfferReserve.Checked;

                        // update online listings colours
                        options.trademe.colour_currentclosing_enabled = CheckBox_TrademeColourCurrentClosing.Checked;
                        options.trademe.colour_currentclosing = TextBox_TrademeColourCurrentClosing.BackColor;
                        options.trademe.colour_currentbid_enabled = CheckBox_TrademeColourCurrentBids.Checked;
                        options.trademe.colour_currentbid = TextBox_TrademeColourCurrentBids.BackColor;
                        options.trademe.colour_currentquestions_enabled = CheckBox_TrademeColourCurrentQuestions.Checked;
                        options.trademe.colour_currentquestions = TextBox_TrademeColourCurrentQuestions.BackColor;
                        options.trademe.colour_soldaddress_enabled = CheckBox_TrademeColourSoldAddress.Checked;
                        options.trademe.colour_soldaddress = TextBox_TrademeColourSoldAddress.BackColor;
                        options.trademe.colour_soldfeedback_enabled  = CheckBox_TrademeColourSoldFeedback.Checked;
                        options.trademe.colour_soldfeedback = TextBox_TrademeColourSoldFeedback.BackColor;
                        options.trademe.colour_unsoldexpired_enabled = CheckBox_TrademeColourUnsoldExpired.Checked;
                        options.trademe.colour_unsoldexpired = TextBox_TrademeColourUnsoldExpired.BackColor;

                        options.trademe.low_stock_comment_enabled = CheckBox_TrademeEnableLowStockComment.Checked;
                        options.trademe.low_stock_comment_text = TextBox_TrademeLowStockComment.Text;
                    }

                    // save the contents in the webshop tab
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.WebshopNode) || TreeView_Menu.Enabled == true)
                    {
                        data.Configuration.WebshopEnabled = CheckBox_WebShopEnable.Checked;
                        data.Configuration.WebshopName = TextBox_WebShopName.Text;
                        
                        // download orders / customers information
                        options.webshop.admin_login_url = TextBox_WebShopAdminLoginURL.Text;
                        options.webshop.admin_username = TextBox_WebshopAdminUsername.Text;
                        options.webshop.admin_password = TextBox_WebshopAdminPassword.Text;
                        options.webshop.download_order_days = Utilities.Strings.ToInt(TextBox_WebshopOrderDays.Text);
                        options.webshop.download_customer_days = Utilities.Strings.ToInt(TextBox_WebshopCustomerDays.Text);
                        options.webshop.auto_update_enabled = CheckBox_WebshopUpdate.Checked;
                        options.webshop.auto_update_interval = Utilities.Strings.ToInt(TextBox_WebshopInterval.Text);
                        data.Configuration.WebshopServerTimezoneOffset = Utilities.Strings.ToInt(TextBox_WebshopTimezoneOffset.Text);

                        // automatic syncing of quantities
                        options.webshop.type = ComboBox_WebShopType.SelectedIndex;
                        options.webshop.oscom_ddb_server = TextBox_WebShopOscomServer.Text;
                        options.webshop.oscom_ddb_name = TextBox_WebShopOscomName.Text;
                        options.webshop.oscom_ddb_username = TextBox_WebShopOscomUsername.Text;
                        options.webshop.oscom_ddb_password = TextBox_WebShopOscomPassword.Text;
                        options.webshop.update_quantities = CheckBox_WebShopManageProductQuantities.Checked;
                        options.webshop.update_quantities_daily = RadioButton_WebshopProductDay.Checked;
                        options.webshop.update_quantities_minuterate = Utilities.Strings.ToInt(TextBox_WebshopProductMinute.Text);
                        options.webshop.update_quantities_daytime = DateTimePicker_WebshopProductDay.Value;
                        options.webshop.slave_local_quantities = CheckBox_WebshopProductSlaveLocal.Checked;
                        options.webshop.update_order_status = CheckBox_WebshopUpdateOrderStatus.Checked;
                        options.webshop.set_sale_status = CheckBox_WebshopSetSaleStatus.Checked;

                        // webshop comment colours
                        options.webshop.colour_pending_enabled = CheckBox_WebshopColourPending.Checked;
                        options.webshop.colour_processing_enabled = CheckBox_WebshopColourProcessing.Checked;
                        options.webshop.colour_delivered_enabled = CheckBox_WebshopColourDelivered.Checked;
                        options.webshop.colour_pending = TextBox_WebshopColourPending.BackColor;
                        options.webshop.colour_processing = TextBox_WebshopColourProcessing.BackColor;                
                        options.webshop.colour_delivered = TextBox_WebshopColourDelivered.BackColor;

                        // the preview css filename
                        options.webshop.preview_css_filename = TextBox_WebShopPreviewCSSFile.Text;

                        // new version using the ribbon
                        options.webshop.admin_login_url = TextBox_WebShopAdminLoginURL.Text;
                    }

                    // save the contents in the visible columns tab 
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.VisibleColumnsNode) || TreeView_Menu.Enabled == true)
                    {
                        options.enabled_columns.sales = 0;
                        for (int c = 0; c < CheckedListBox_SalesTable.CheckedIndices.Count; c++)                  
                            options.enabled_columns.sales = options.enabled_columns.sales | (1 << (CheckedListBox_SalesTable.CheckedIndices[c] + (CheckedListBox_SalesTable.CheckedIndices[c] >= SaleTableColumns.i_low_stock ? 1 : 0)));

                        options.enabled_columns.cards = 0;
                        for (int c = 0; c < CheckedListBox_CardsTable.CheckedIndices.Count; c++)                        
                            options.enabled_columns.cards = options.enabled_columns.cards | (1 << CheckedListBox_CardsTable.CheckedIndices[c]);
                        
                        options.enabled_columns.auctions = 0;
                        for (int c = 0; c < CheckedListBox_AuctionsTable.CheckedIndices.Count; c++)
                            options.enabled_columns.auctions = options.enabled_columns.auctions | (1 << CheckedListBox_AuctionsTable.CheckedIndices[c]);

                        options.enabled_columns.stock = 0;
                        for (int c = 0; c < CheckedListBox_StockTable.CheckedIndices.Count; c++)
                            options.enabled_columns.stock = options.enabled_columns.stock | (1 << CheckedListBox_StockTable.CheckedIndices[c]);

                        options.enabled_columns.tm_current = 0;
                        for (int c = 0; c < CheckedListBox_TMListingsCurrent.CheckedIndices.Count; c++)
                            options.enabled_columns.tm_current = options.enabled_columns.tm_current | (1 << CheckedListBox_TMListingsCurrent.CheckedIndices[c]);

                        options.enabled_columns.tm_sold = 0;
                        for (int c = 0; c < CheckedListBox_TMListingsSold.CheckedIndices.Count; c++)
                            options.enabled_columns.tm_sold = options.enabled_columns.tm_sold | (1 << CheckedListBox_TMListingsSold.CheckedIndices[c]);

                        options.enabled_columns.tm_unsold = 0;
                        for (int c = 0; c < CheckedListBox_TMListingsUnsold.CheckedIndices.Count; c++)
                            options.enabled_columns.tm_unsold = options.enabled_columns.tm_unsold | (1 << CheckedListBox_TMListingsUnsold.CheckedIndices[c]);

                        options.enabled_columns.webshop_orders = 0;
                        for (int c = 0; c < CheckedListBox_WebShopOrdersTable.CheckedIndices.Count; c++)
                            options.enabled_columns.webshop_orders = options.enabled_columns.webshop_orders | (1 << CheckedListBox_WebShopOrdersTable.CheckedIndices[c]);
                       
                        options.enabled_columns.webshop_products = 0;
                        for (int c = 0; c < CheckedListBox_WebShopProductsTable.CheckedIndices.Count; c++)
                            options.enabled_columns.webshop_products = options.enabled_columns.webshop_products | (1 << CheckedListBox_WebShopProductsTable.CheckedIndices[c]);

                        options.enabled_columns.webshop_customers = 0;
                        for (int c = 0; c < CheckedListBox_WebShopCustomersTable.CheckedIndices.Count; c++)
                            options.enabled_columns.webshop_customers = options.enabled_columns.webshop_customers | (1 << CheckedListBox_WebShopCustomersTable.CheckedIndices[c]);
                    }    
                   
                    // save the contents in the sales tab 
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.SalesNode) || TreeView_Menu.Enabled == true)
                    {
                        idlist = "";
                        if (options.general.database_loaded == true)
                        {
                            for (i = 0; i < ListBox_SaleSourceList.Items.Count; i++)
                            {
                                test = ((databaseDataSet.SaleSourceDataTable)data.databaseDataSet.SaleSource).Select("ID = " + i);
                                if (test.Length > 0)
                                {
                                    test[0]["Label"] = ListBox_SaleSourceList.Items[i].ToString();
                                }
                                else
                                {
                                    newrow = ((databaseDataSet.SaleSourceDataTable)data.databaseDataSet.SaleSource).NewRow();
                                    newrow["ID"] = i;
                                    newrow["Label"] = ListBox_SaleSourceList.Items[i].ToString();
                                    ((databaseDataSet.SaleSourceDataTable)data.databaseDataSet.SaleSource).Rows.Add(newrow);
                                }

                                if (idlist.Length > 0)
                                    idlist += ",";
                                idlist += "" + i;
                            }
                            if (idlist.Length > 0)
                            {
                                rows = ((databaseDataSet.SaleSourceDataTable)data.databaseDataSet.SaleSource).Select("ID NOT IN (" + idlist + ")");
                                for (i = 0; i < rows.Length; i++)
                                {
                                    rows[i].Delete();
                                }
                            }


                        }

                        options.sales.restock_part_quantities = CheckBox_SaleRestockPartQuantities.Checked;
                        options.sales.colour_pending_enabled = CheckBox_SaleColourPending.Checked;
                        options.sales.colour_funds_enabled = CheckBox_SaleColourFunds.Checked;
                        options.sales.colour_shipped_enabled = CheckBox_SaleColourShipped.Checked;
                        options.sales.colour_quote_enabled = CheckBox_SaleColourQuote.Checked;
                        options.sales.colour_pending = TextBox_SaleColourPending.BackColor;
                        options.sales.colour_funds = TextBox_SaleColourFunds.BackColor;
                        options.sales.colour_shipped = TextBox_SaleColourShipped.BackColor;
                        options.sales.colour_quote = TextBox_SaleColourQuote.BackColor;
                        options.sales.colour_service_order_enabled = CheckBox_SaleColourServiceOrder.Checked;
                        options.sales.colour_service_order = TextBox_SaleColourServiceOrder.BackColor;
                        data.Configuration.AddWebshopBonusPart = CheckBox_SaleAutoWebshop.Checked;
                        decimal temp = (decimal) Utilities.Strings.DollarString2Decimal(TextBox_SaleAutoWebshopTotal.Text);
                        data.Configuration.WebshopBonusTotal = temp;
                        data.Configuration.WebshopBonusPartList = TextBox_SaleAutoWebshopParts.Text;
                        data.Configuration.AddTradeMeBonusPart = CheckBox_SaleAutoTMBuyNow.Checked;
                        data.Configuration.TradeMeBonusPartList = TextBox_SaleAutoTMBuyNowParts.Text;
                        options.sales.show_buyer_messages = CheckBox_SalesShowMessages.Checked;
                        options.sales.add_buyer_messages = CheckBox_SalesAddMessages.Checked;
                        options.automation.update_card_address = CheckBox_AutoCardUpdateShippingAddress.Checked;
                        options.automation.combine_sales = CheckBox_AutoCombineSoldAuctions.Checked;
                        options.automation.auto_complete_sales = CheckBox_AutoCompleteSales.Checked;
                        options.automation.auto_complete_trademe_sales = CheckBox_AutoCompleteTrademeSales.Checked;
                        options.automation.auto_complete_trademe_sales_without_sold_listings = CheckBox_AutoCompleteTMSalesWithoutListings.Checked;
                        options.sales.qif_date_format = ComboBox_SaleQIFDateFormat.Text;
                        data.Configuration.SaleSourceDefaultID = this.sales_default_source;
                        data.Configuration.SaleSourceRepeatCustomerID = this.sales_repeat_customer_source;
                        data.Configuration.SaleDefaultShippingMethodID = this.sales_default_shipping_method;
                    }

                    // store the information in the customer cards tab
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.CustomerCardsNode) || TreeView_Menu.Enabled == true)
                    {
                        options.cards.show_new_addresses = CheckBox_CardShowNewAddresses.Checked;
                    }

                    // store the information in the stock screen tab
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.StockNode) || TreeView_Menu.Enabled == true)
                    {
                        if (RadioButton_StockCountSum.Checked == true)
                        {
                            data.Configuration.StockCountCheckMethod = 1;
                        }
                        else if (RadioButton_StockCountAverage.Checked == true)
                        {
                            data.Configuration.StockCountCheckMethod = 2;
                        }
                        else
                        {
                            // radiobutton #1 - count the number of "current" listings
                            data.Configuration.StockCountCheckMethod = 0;
                        }

                        data.Configuration.DivideShippingCosts = CheckBox_StockDivideShippingCosts.Checked;
                        data.Configuration.UpdateStockHistory = CheckBox_StockUpdateStockHistory.Checked;
                    }

                    // store the information in the shipping labels tab
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.ShippingLabelsNode) || TreeView_Menu.Enabled == true)
                    {
                        if (ComboBox_LabelCount.SelectedIndex == 0)
                        {
                            options.labels.num_labels = 1;
                        }
                        else if (ComboBox_LabelCount.SelectedIndex == 1)
                        {
                            options.labels.num_labels = 16;
                        }
                        else if (ComboBox_LabelCount.SelectedIndex == 2)
                        {
                            options.labels.num_labels = 24;
                        }
                        else
                        {
                            options.labels.num_labels = 30;
                        }
                        options.labels.reverse_printing = CheckBox_LabelReversePrinting.Checked;
                        
                        if(current_selected_label < 0 || current_selected_label >= options.labels.num_labels)
                            current_selected_label = 0;

                        options.labels.track_position_locally = RadioButton_LabelPositionLocal.Checked;
                        options.labels.position = current_selected_label;
                        if( options.labels.track_position_locally == false )
                            data.Configuration.ShippingLabelsPosition = current_selected_label;


                        options.labels.printer_name = ComboBox_LabelSelectPrinter.Text;
                        options.labels.margin_top = Utilities.Strings.ToInt(TextBox_LabelMarginTop.Text);
                        options.labels.margin_bottom = Utilities.Strings.ToInt(TextBox_LabelMarginBottom.Text);
                        options.labels.margin_left = Utilities.Strings.ToInt(TextBox_LabelMarginLeft.Text);
                        options.labels.margin_right = Utilities.Strings.ToInt(TextBox_LabelMarginRight.Text);
                        options.labels.num_lines = ComboBox_LabelLines.SelectedIndex + 4;
                        // new values set just by double clicking the label
                        options.labels.font_name = label_font_name;
                        options.labels.font_style = label_font_style;
                        options.labels.font_size = label_font_size;
                        options.labels.alignment = label_alignment;
                    }

                    // store the information in the MYOB tab
                    if (TreeView_Menu.SelectedNode.Text == NodeToString(Node.MYOBIntegrationNode) || TreeView_Menu.Enabled == true)
                    {
                        data.Configuration.SaleInvoiceNumberFormat = TextBox_MYOBInvoiceFormat.Text;
                        options.myob.card_format = TextBox_MYOBCardIDFormat.Text;
                        options.myob.comment_format = TextBox_MYOBCommentFormat.Text;
                        options.myob.export_orders = CheckBox_MYOBExportOrders.Checked;
                        options.myob.category = TextBox_MYOBCategory.Text;

                        options.myob.datafile = TextBox_MYOBFile.Text;
                        options.myob.username = TextBox_MYOBUsername.Text;
                        options.myob.password = TextBox_MYOBPassword.Text;
                        options.myob.pre2007 = CheckBox_MYOBPre2007.Checked;

                        options.myob.gst_code = TextBox_MYOBGSTCode.Text;
                        options.myob.non_gst_code = TextBox_MYOBNonGSTCode.Text;

                        options.myob.account_cos = TextBox_MYOBCOSAccount.Text;
                        options.myob.account_income = TextBox_MYOBIncomeAccount.Text;
                        options.myob.account_asset = TextBox_MYOBAssetAccount.Text;
                    }   
                }
            }
        }
    
        void Button_DatabaseSelect_Click(object sender, EventArgs e)
        {
        }



        #region handle the menu tree selection
        void TreeView_Menu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int i;
            int j;
            int newsel;
            int temph;
            Control[] controls;
            TreeNode node = null;
            controls = null;

            node = TreeView_Menu.SelectedNode.Parent;
            if (node != null)
            {
                i = node.Index;
                j = TreeView_Menu.SelectedNode.Index;
            }
            else
            {
                i = TreeView_Menu.SelectedNode.Index;
                j = 0;
            }

            for (int h = 0; h < i; h++)
            {
                temph = TreeView_Menu.Nodes[h].GetNodeCount(true);
                if (temph == 0) temph = 1;
                j += temph;
            }

            

            newsel = j;
            if (newsel < tabControl.TabPages.Count)
            {
                Point controlpoint = new Point(0, 0);
                this.Panel_Tabs.AutoScrollPosition = controlpoint;

                // move the tab controls onto the next tab page, and pick up the controls from the new one
                Array.Resize(ref controls, this.Panel_Tabs.Controls.Count);
                Panel_Tabs.Controls.CopyTo(controls, 0);
                tabControl.TabPages[current_menu_index].Controls.AddRange(controls);

                current_menu_index = newsel;        // store the new selection in the menu index
                Array.Resize(ref controls, tabControl.TabPages[current_menu_index].Controls.Count);
                tabControl.TabPages[current_menu_index].Controls.CopyTo(controls, 0);
                Panel_Tabs.Controls.AddRange(controls);

                if (tabControl.TabPages[current_menu_index] == tabPageEmailHeader)
                {
                    editing = true;
                    EmailStart_TextChanged(null, null);
                    editing = false;
                    createLinkToolStripMenuItem.Visible = true;
                }
                else if (tabControl.TabPages[current_menu_index] == tabPageMYOB)
                {
                    createLinkToolStripMenuItem.Visible = false;
                }

            }
        }

        #endregion

    }
}
