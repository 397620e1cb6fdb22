using System.Windows.Forms;

namespace AuctionManager
{
    public partial class OptionsDialog : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("General");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Visible Columns");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Sounds & Alerts");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Keyboard");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Downloading");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Settings");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Header/Footer");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Email", new System.Windows.Forms.TreeNode[] {
                        treeNode6,
                        treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Sales");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Customer Cards");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Auctions");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Stock");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Trade Me");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Webshop");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Shipping Methods");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Shipping Labels");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("MYOB Integration");
            this.components = new System.ComponentModel.Container();
            this.Panel_Main = new System.Windows.Forms.Panel();
            this.Panel_Tabs = new System.Windows.Forms.Panel();
            this.TreeView_Menu = new System.Windows.Forms.TreeView();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.GroupBox_Profile = new System.Windows.Forms.GroupBox();
            this.Label_ProfileName = new System.Windows.Forms.Label();
            this.TextBox_ProfileName = new System.Windows.Forms.TextBox();
            this.Button_ProfileChangePassword = new System.Windows.Forms.Button();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.TextBox_SubscriptionName = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.TextBox_SubscriptionKey = new System.Windows.Forms.TextBox();
            this.Label_SubscriptionDate = new System.Windows.Forms.Label();
            this.GroupBox_Users = new System.Windows.Forms.GroupBox();
            this.label103 = new System.Windows.Forms.Label();
            this.ListBox_Users = new System.Windows.Forms.ListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label117 = new System.Windows.Forms.Label();
            this.TextBox_UsersUsername = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.TextBox_UsersFirstName = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.TextBox_UsersLastName = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.TextBox_UsersTitle = new System.Windows.Forms.TextBox();
            this.label114 = new System.Windows.Forms.Label();
            this.TextBox_UsersPhone = new System.Windows.Forms.TextBox();
            this.CheckBox_UserAdminEnabled = new System.Windows.Forms.CheckBox();
            this.Button_UsersAdd = new System.Windows.Forms.Button();
            this.Button_UsersRemove = new System.Windows.Forms.Button();
            this.Button_UsersChangePassword = new System.Windows.Forms.Button();
            this.Label_UsersCurrent = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.ComboBox_InactivityTimeout = new System.Windows.Forms.ComboBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.GroupBox_SqlDatabase = new System.Windows.Forms.GroupBox();
            this.label109 = new System.Windows.Forms.Label();
            this.TextBox_SqlComputerName = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.TextBox_SqlServerName = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.TextBox_SqlServerPort = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.TextBox_SqlDatabaseName = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.TextBox_SqlUsername = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.TextBox_SqlPassword = new System.Windows.Forms.TextBox();
            this.GroupBox_CompanyInfo = new System.Windows.Forms.GroupBox();
            this.label121 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.TextBox_CompanyPhone = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.TextBox_CompanyAddress = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.TextBox_CompanyBankAccount = new System.Windows.Forms.TextBox();
            this.GroupBox_Tax = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.TextBox_GeneralTaxRate = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label77 = new System.Windows.Forms.Label();
            this.TextBox_BrowserHomePage = new System.Windows.Forms.TextBox();
            this.GroupBox_Walkthrough = new System.Windows.Forms.GroupBox();
            this.CheckBox_GeneralLearnerMode = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.Button_ResetWalkthrough = new System.Windows.Forms.Button();
            this.GroupBox_Debugging = new System.Windows.Forms.GroupBox();
            this.CheckBox_GeneralTestMode = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CheckBox_AutoCrashReports = new System.Windows.Forms.CheckBox();
            this.CheckBox_CrashReportLogFiles = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.GroupBox_MobileServer = new System.Windows.Forms.GroupBox();
            this.CheckBox_GeneralAutoStartServer = new System.Windows.Forms.CheckBox();
            this.label102 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tabPageColumns = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.TabControl_Columns = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_SalesTable = new System.Windows.Forms.CheckedListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_CardsTable = new System.Windows.Forms.CheckedListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_AuctionsTable = new System.Windows.Forms.CheckedListBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_StockTable = new System.Windows.Forms.CheckedListBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_WebShopOrdersTable = new System.Windows.Forms.CheckedListBox();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_WebShopProductsTable = new System.Windows.Forms.CheckedListBox();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_WebShopCustomersTable = new System.Windows.Forms.CheckedListBox();
            this.checkedListBox3 = new System.Windows.Forms.CheckedListBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_TMListingsCurrent = new System.Windows.Forms.CheckedListBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_TMListingsSold = new System.Windows.Forms.CheckedListBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.CheckedListBox_TMListingsUnsold = new System.Windows.Forms.CheckedListBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tabPageSounds = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.CheckBox_AuctionSoldSound = new System.Windows.Forms.CheckBox();
            this.TextBox_AuctionSoldSound = new System.Windows.Forms.TextBox();
            this.Button_ChooseAuctionSoldSound = new System.Windows.Forms.Button();
            this.Button_PlaySoundAuctionSells = new System.Windows.Forms.Button();
            this.CheckBox_NewFeedbackSound = new System.Windows.Forms.CheckBox();
            this.TextBox_NewFeedbackSound = new System.Windows.Forms.TextBox();
            this.Button_ChooseNewFeedbackSound = new System.Windows.Forms.Button();
            this.Button_PlaySoundFeedbackReceived = new System.Windows.Forms.Button();
            this.CheckBox_ReminderSound = new System.Windows.Forms.CheckBox();
            this.TextBox_ReminderSound = new System.Windows.Forms.TextBox();
            this.Button_ChooseReminderSound = new System.Windows.Forms.Button();
            this.Button_PlaySoundReminder = new System.Windows.Forms.Button();
            this.CheckBox_QuestionSound = new System.Windows.Forms.CheckBox();
            this.TextBox_QuestionSound = new System.Windows.Forms.TextBox();
            this.Button_ChooseQuestionSound = new System.Windows.Forms.Button();
            this.Button_PlaySoundQuestion = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.CheckBox_AlertBalloonTips = new System.Windows.Forms.CheckBox();
            this.tabPageKeyboard = new System.Windows.Forms.TabPage();
            this.tabPageDownloading = new System.Windows.Forms.TabPage();
            this.CheckBox_DownloadingAutoRetryEnable = new System.Windows.Forms.CheckBox();
            this.TextBox_DownloadingAutoRetryPeriod = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.tabPageEmail = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TextBox_EmailName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TextBox_EmailAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBox_EmailHost = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.TextBox_EmailPort = new System.Windows.Forms.TextBox();
            this.CheckBox_EmailSSL = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TextBox_EmailUsername = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TextBox_EmailPassword = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.groupBox41 = new System.Windows.Forms.GroupBox();
            this.CheckBox_AutoSendShippingEmails = new System.Windows.Forms.CheckBox();
            this.CheckBox_EnableAutomatedSaleEmails = new System.Windows.Forms.CheckBox();
            this.label96 = new System.Windows.Forms.Label();
            this.DateTimePicker_AutoSaleEmailsTime = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPageEmailHeader = new System.Windows.Forms.TabPage();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.TextBox_EmailStart = new System.Windows.Forms.TextBox();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.TextBox_EmailEnd = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.webBrowser_EmailStart = new System.Windows.Forms.WebBrowser();
            this.tabPageSales = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.ListBox_SaleSourceList = new System.Windows.Forms.ListBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.TextBox_SaleSourceLabel = new System.Windows.Forms.TextBox();
            this.RadioButton_SaleSourceDefault = new System.Windows.Forms.RadioButton();
            this.CheckBox_SaleSourceRepeatCustomer = new System.Windows.Forms.CheckBox();
            this.Button_SaleSourceAdd = new System.Windows.Forms.Button();
            this.Button_SaleSourceDelete = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.CheckBox_SaleColourPending = new System.Windows.Forms.CheckBox();
            this.TextBox_SaleColourPending = new System.Windows.Forms.TextBox();
            this.Button_SaleColourPending = new System.Windows.Forms.Button();
            this.Button_SaleColourPendingDefault = new System.Windows.Forms.Button();
            this.CheckBox_SaleColourFunds = new System.Windows.Forms.CheckBox();
            this.TextBox_SaleColourFunds = new System.Windows.Forms.TextBox();
            this.Button_SaleColourFunds = new System.Windows.Forms.Button();
            this.Button_SaleColourFundsDefault = new System.Windows.Forms.Button();
            this.CheckBox_SaleColourShipped = new System.Windows.Forms.CheckBox();
            this.TextBox_SaleColourShipped = new System.Windows.Forms.TextBox();
            this.Button_SaleColourShipped = new System.Windows.Forms.Button();
            this.Button_SaleColourShippedDefault = new System.Windows.Forms.Button();
            this.CheckBox_SaleColourQuote = new System.Windows.Forms.CheckBox();
            this.TextBox_SaleColourQuote = new System.Windows.Forms.TextBox();
            this.Button_SaleColourQuote = new System.Windows.Forms.Button();
            this.Button_SaleColourQuoteDefault = new System.Windows.Forms.Button();
            this.CheckBox_SaleColourServiceOrder = new System.Windows.Forms.CheckBox();
            this.TextBox_SaleColourServiceOrder = new System.Windows.Forms.TextBox();
            this.Button_SaleColourServiceOrder = new System.Windows.Forms.Button();
            this.Button_SaleColourServiceOrderDefault = new System.Windows.Forms.Button();
            this.PictureBox_SaleColourPending = new System.Windows.Forms.PictureBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.CheckBox_SaleAutoWebshop = new System.Windows.Forms.CheckBox();
            this.TextBox_SaleAutoWebshopTotal = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.TextBox_SaleAutoWebshopParts = new System.Windows.Forms.TextBox();
            this.Button_SaleAutoWebshopAddPart = new System.Windows.Forms.Button();
            this.CheckBox_SaleAutoTMBuyNow = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.TextBox_SaleAutoTMBuyNowParts = new System.Windows.Forms.TextBox();
            this.Button_SaleAutoTMBuyNowAddPart = new System.Windows.Forms.Button();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.CheckBox_AutoCardUpdateShippingAddress = new System.Windows.Forms.CheckBox();
            this.CheckBox_AutoCombineSoldAuctions = new System.Windows.Forms.CheckBox();
            this.CheckBox_AutoCompleteSales = new System.Windows.Forms.CheckBox();
            this.CheckBox_AutoCompleteTrademeSales = new System.Windows.Forms.CheckBox();
            this.CheckBox_AutoCompleteTMSalesWithoutListings = new System.Windows.Forms.CheckBox();
            this.LinkLabel_EditDeliveredSearchTerms = new System.Windows.Forms.LinkLabel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CheckBox_SaleRestockPartQuantities = new System.Windows.Forms.CheckBox();
            this.CheckBox_SalesShowMessages = new System.Windows.Forms.CheckBox();
            this.CheckBox_SalesAddMessages = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ComboBox_SaleQIFDateFormat = new System.Windows.Forms.ComboBox();
            this.tabPageCards = new System.Windows.Forms.TabPage();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.CheckBox_CardShowNewAddresses = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Button_CardDefaults = new System.Windows.Forms.Button();
            this.tabPageAuctions = new System.Windows.Forms.TabPage();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.CheckBox_AuctionText = new System.Windows.Forms.CheckBox();
            this.TextBox_AuctionText = new System.Windows.Forms.TextBox();
            this.groupBox40 = new System.Windows.Forms.GroupBox();
            this.CheckBox_AuctionComment = new System.Windows.Forms.CheckBox();
            this.label95 = new System.Windows.Forms.Label();
            this.TextBox_AuctionComment = new System.Windows.Forms.TextBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.CheckBox_AuctionsColourLoadingToday = new System.Windows.Forms.CheckBox();
            this.TextBox_AuctionsColourLoadingToday = new System.Windows.Forms.TextBox();
            this.Button_AuctionsColourLoadingToday = new System.Windows.Forms.Button();
            this.Button_AuctionsColourLoadingTodayDefault = new System.Windows.Forms.Button();
            this.CheckBox_AuctionsColourCannotLoad = new System.Windows.Forms.CheckBox();
            this.TextBox_AuctionsColourCannotLoad = new System.Windows.Forms.TextBox();
            this.Button_AuctionsColourCannotLoad = new System.Windows.Forms.Button();
            this.Button_AuctionsColourCannotLoadDefault = new System.Windows.Forms.Button();
            this.CheckBox_AuctionsColourLimitedSales = new System.Windows.Forms.CheckBox();
            this.TextBox_AuctionsColourLimitedSales = new System.Windows.Forms.TextBox();
            this.Button_AuctionsColourLimitedSales = new System.Windows.Forms.Button();
            this.Button_AuctionsColourLimitedSalesDefault = new System.Windows.Forms.Button();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.CheckBox_EnableAuctionSchedules = new System.Windows.Forms.CheckBox();
            this.CheckBox_AuctionsTrickleFeed = new System.Windows.Forms.CheckBox();
            this.TextBox_AuctionsTrickleFeedMinutes = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.CheckBox_AuctionIgnoreNegativeBalance = new System.Windows.Forms.CheckBox();
            this.label74 = new System.Windows.Forms.Label();
            this.CheckBox_UpdateScheduleIfSkipped = new System.Windows.Forms.CheckBox();
            this.Panel_MaxFreeListings = new System.Windows.Forms.Panel();
            this.label81 = new System.Windows.Forms.Label();
            this.RadioButton_MaxFreeListings1 = new System.Windows.Forms.RadioButton();
            this.RadioButton_MaxFreeListings2 = new System.Windows.Forms.RadioButton();
            this.RadioButton_MaxFreeListings3 = new System.Windows.Forms.RadioButton();
            this.panel15 = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.CheckBox_EnablePlaceFeedback = new System.Windows.Forms.CheckBox();
            this.ComboBox_AutoPlaceFeedback = new CustomControls.ImageComboBox();
            this.CheckBox_EnableAutomaticFPO = new System.Windows.Forms.CheckBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.CheckBox_EnableScheduler = new System.Windows.Forms.CheckBox();
            this.label72 = new System.Windows.Forms.Label();
            this.TextBox_SchedulerUsername = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.TextBox_SchedulerPassword = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.tabPageStock = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.RadioButton_StockCountLowest = new System.Windows.Forms.RadioButton();
            this.RadioButton_StockCountSum = new System.Windows.Forms.RadioButton();
            this.RadioButton_StockCountAverage = new System.Windows.Forms.RadioButton();
            this.groupBox43 = new System.Windows.Forms.GroupBox();
            this.CheckBox_StockDivideShippingCosts = new System.Windows.Forms.CheckBox();
            this.groupBox42 = new System.Windows.Forms.GroupBox();
            this.CheckBox_StockUpdateStockHistory = new System.Windows.Forms.CheckBox();
            this.tabPageTrademe = new System.Windows.Forms.TabPage();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label69 = new System.Windows.Forms.Label();
            this.TextBox_TrademeUsername = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.TextBox_TrademePassword = new System.Windows.Forms.TextBox();
            this.Label_MemberID = new System.Windows.Forms.Label();
            this.CheckBox_TrademeStartupLogin = new System.Windows.Forms.CheckBox();
            this.CheckBox_TMUpdateAccountOnStartup = new System.Windows.Forms.CheckBox();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.CheckBox_TMListingsUpdate = new System.Windows.Forms.CheckBox();
            this.TextBox_TMListingsInterval = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CheckBox_TMCategoriesUpdate = new System.Windows.Forms.CheckBox();
            this.TextBox_TMCategoriesInterval = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.CheckBox_TrademeCleanUnsold = new System.Windows.Forms.CheckBox();
            this.CheckBox_TrademeWarnBalance = new System.Windows.Forms.CheckBox();
            this.TextBox_TrademeWarnBalance = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.RadioButton_TrademeOfferReserve = new System.Windows.Forms.RadioButton();
            this.RadioButton_TrademeOfferFixed = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.CheckBox_TrademeColourCurrentClosing = new System.Windows.Forms.CheckBox();
            this.TextBox_TrademeColourCurrentClosing = new System.Windows.Forms.TextBox();
            this.Button_TrademeColourCurrentClosing = new System.Windows.Forms.Button();
            this.Button_TrademeColourCurrentClosingDefault = new System.Windows.Forms.Button();
            this.CheckBox_TrademeColourCurrentBids = new System.Windows.Forms.CheckBox();
            this.TextBox_TrademeColourCurrentBids = new System.Windows.Forms.TextBox();
            this.Button_TrademeColourCurrentBids = new System.Windows.Forms.Button();
            this.Button_TrademeColourCurrentBidsDefault = new System.Windows.Forms.Button();
            this.CheckBox_TrademeColourCurrentQuestions = new System.Windows.Forms.CheckBox();
            this.TextBox_TrademeColourCurrentQuestions = new System.Windows.Forms.TextBox();
            this.Button_TrademeColourCurrentQuestions = new System.Windows.Forms.Button();
            this.Button_TrademeColourCurrentQuestionsDefault = new System.Windows.Forms.Button();
            this.CheckBox_TrademeColourSoldAddress = new System.Windows.Forms.CheckBox();
            this.TextBox_TrademeColourSoldAddress = new System.Windows.Forms.TextBox();
            this.Button_TrademeColourSoldAddress = new System.Windows.Forms.Button();
            this.Button_TrademeColourSoldAddressDefault = new System.Windows.Forms.Button();
            this.CheckBox_TrademeColourSoldFeedback = new System.Windows.Forms.CheckBox();
            this.TextBox_TrademeColourSoldFeedback = new System.Windows.Forms.TextBox();
            this.Button_TrademeColourSoldFeedback = new System.Windows.Forms.Button();
            this.Button_TrademeColourSoldFeedbackDefault = new System.Windows.Forms.Button();
            this.CheckBox_TrademeColourUnsoldExpired = new System.Windows.Forms.CheckBox();
            this.TextBox_TrademeColourUnsoldExpired = new System.Windows.Forms.TextBox();
            this.Button_TrademeColourUnsoldExpired = new System.Windows.Forms.Button();
            this.Button_TrademeColourUnsoldExpiredDefault = new System.Windows.Forms.Button();
            this.groupBox39 = new System.Windows.Forms.GroupBox();
            this.CheckBox_TrademeEnableLowStockComment = new System.Windows.Forms.CheckBox();
            this.label94 = new System.Windows.Forms.Label();
            this.TextBox_TrademeLowStockComment = new System.Windows.Forms.TextBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabPageWebShop = new System.Windows.Forms.TabPage();
            this.GroupBox_WebShop = new System.Windows.Forms.GroupBox();
            this.CheckBox_WebShopEnable = new System.Windows.Forms.CheckBox();
            this.label80 = new System.Windows.Forms.Label();
            this.TextBox_WebShopName = new System.Windows.Forms.TextBox();
            this.Panel_WebshopEnabled = new System.Windows.Forms.Panel();
            this.GroupBox_WebShop2 = new System.Windows.Forms.GroupBox();
            this.label92 = new System.Windows.Forms.Label();
            this.ComboBox_WebShopType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TextBox_WebShopOscomServer = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TextBox_WebShopOscomName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TextBox_WebShopOscomUsername = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TextBox_WebShopOscomPassword = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.TextBox_WebshopTimezoneOffset = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.TextBox_WebShopAdminLoginURL = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label83 = new System.Windows.Forms.Label();
            this.TextBox_WebshopAdminUsername = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.TextBox_WebshopAdminPassword = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.TextBox_WebshopOrderDays = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.TextBox_WebshopCustomerDays = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.CheckBox_WebshopUpdate = new System.Windows.Forms.CheckBox();
            this.TextBox_WebshopInterval = new System.Windows.Forms.TextBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.CheckBox_WebShopManageProductQuantities = new System.Windows.Forms.CheckBox();
            this.Panel_WebshopProductQuantities = new System.Windows.Forms.Panel();
            this.RadioButton_WebshopProductMinute = new System.Windows.Forms.RadioButton();
            this.TextBox_WebshopProductMinute = new System.Windows.Forms.TextBox();
            this.RadioButton_WebshopProductDay = new System.Windows.Forms.RadioButton();
            this.DateTimePicker_WebshopProductDay = new System.Windows.Forms.DateTimePicker();
            this.CheckBox_WebshopProductSlaveLocal = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.CheckBox_WebshopUpdateOrderStatus = new System.Windows.Forms.CheckBox();
            this.CheckBox_WebshopSetSaleStatus = new System.Windows.Forms.CheckBox();
            this.Panel_WebshopOrderStatus = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.ComboBox_WebshopSaleStatus = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.ComboBox_WebshopOrderStatus = new System.Windows.Forms.ComboBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.CheckBox_WebshopColourPending = new System.Windows.Forms.CheckBox();
            this.TextBox_WebshopColourPending = new System.Windows.Forms.TextBox();
            this.Button_WebshopColourPending = new System.Windows.Forms.Button();
            this.Button_WebshopColourPendingDefault = new System.Windows.Forms.Button();
            this.CheckBox_WebshopColourProcessing = new System.Windows.Forms.CheckBox();
            this.TextBox_WebshopColourProcessing = new System.Windows.Forms.TextBox();
            this.Button_WebshopColourProcessing = new System.Windows.Forms.Button();
            this.Button_WebshopColourProcessingDefault = new System.Windows.Forms.Button();
            this.CheckBox_WebshopColourDelivered = new System.Windows.Forms.CheckBox();
            this.TextBox_WebshopColourDelivered = new System.Windows.Forms.TextBox();
            this.Button_WebshopColourDelivered = new System.Windows.Forms.Button();
            this.Button_WebshopColourDeliveredDefault = new System.Windows.Forms.Button();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.TextBox_WebShopPreviewCSSFile = new System.Windows.Forms.TextBox();
            this.tabPageShippingMethods = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.ListBox_ShippingMethods = new System.Windows.Forms.ListBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label63 = new System.Windows.Forms.Label();
            this.TextBox_ShippingMethodLabel = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.ComboBox_ShippingMethodEmailTemplate = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.TextBox_ShippingMethodTrackingURL = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.TextBox_ShippingMethodTrackingPrefix = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.TextBox_ShippingMethodWebshopSearchText = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.TextBox_ShippingMethodMYOBField = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.TextBox_ShippingMethodDeliveredTerm = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.RadioButton_ShippingMethodDefault = new System.Windows.Forms.RadioButton();
            this.Button_AddShippingMethod = new System.Windows.Forms.Button();
            this.Button_DeleteShippingMethod = new System.Windows.Forms.Button();
            this.tabPageLabels = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ComboBox_LabelSelectPrinter = new System.Windows.Forms.ComboBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ComboBox_LabelCount = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.TextBox_LabelPos = new System.Windows.Forms.TextBox();
            this.RadioButton_LabelPositionLocal = new System.Windows.Forms.RadioButton();
            this.RadioButton_LabelPositionDatabase = new System.Windows.Forms.RadioButton();
            this.CheckBox_LabelReversePrinting = new System.Windows.Forms.CheckBox();
            this.GroupBox_Label = new System.Windows.Forms.GroupBox();
            this.PictureBox_Labels = new System.Windows.Forms.PictureBox();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ComboBox_LabelLines = new System.Windows.Forms.ComboBox();
            this.Button_LabelFont = new System.Windows.Forms.Button();
            this.Label_LabelFont = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.Button_LabelAlignLeft = new System.Windows.Forms.Button();
            this.Button_LabelAlignCenter = new System.Windows.Forms.Button();
            this.Button_LabelAlignRight = new System.Windows.Forms.Button();
            this.PictureBox_Label = new System.Windows.Forms.PictureBox();
            this.groupBox38 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.TextBox_LabelMarginTop = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.TextBox_LabelMarginBottom = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.TextBox_LabelMarginLeft = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.TextBox_LabelMarginRight = new System.Windows.Forms.TextBox();
            this.tabPageMYOB = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.TextBox_MYOBFile = new System.Windows.Forms.TextBox();
            this.Button_SelectMYOBFile = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.TextBox_MYOBUsername = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.TextBox_MYOBPassword = new System.Windows.Forms.TextBox();
            this.CheckBox_MYOBPre2007 = new System.Windows.Forms.CheckBox();
            this.Button_MYOBTestConnection = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.label76 = new System.Windows.Forms.Label();
            this.TextBox_MYOBInvoiceFormat = new System.Windows.Forms.TextBox();
            this.Label_MYOBInvoiceFormatExample = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.TextBox_MYOBCardIDFormat = new System.Windows.Forms.TextBox();
            this.Label_MYOBCardIDFormatExample = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.TextBox_MYOBCommentFormat = new System.Windows.Forms.TextBox();
            this.Label_MYOBCommentFormatExample = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.groupBox45 = new System.Windows.Forms.GroupBox();
            this.CheckBox_MYOBExportOrders = new System.Windows.Forms.CheckBox();
            this.label93 = new System.Windows.Forms.Label();
            this.TextBox_MYOBCategory = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.TextBox_MYOBIncomeAccount = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.TextBox_MYOBCOSAccount = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.TextBox_MYOBAssetAccount = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.TextBox_MYOBGSTCode = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.TextBox_MYOBNonGSTCode = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.emailContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shippingMethodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.Panel_Main.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.GroupBox_Profile.SuspendLayout();
            this.groupBox37.SuspendLayout();
            this.GroupBox_Users.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.GroupBox_SqlDatabase.SuspendLayout();
            this.GroupBox_CompanyInfo.SuspendLayout();
            this.GroupBox_Tax.SuspendLayout();
            this.panel12.SuspendLayout();
            this.GroupBox_Walkthrough.SuspendLayout();
            this.GroupBox_Debugging.SuspendLayout();
            this.GroupBox_MobileServer.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tabPageColumns.SuspendLayout();
            this.TabControl_Columns.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPageSounds.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tabPageKeyboard.SuspendLayout();
            this.tabPageDownloading.SuspendLayout();
            this.tabPageEmail.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox41.SuspendLayout();
            this.tabPageEmailHeader.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabPageSales.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel16.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_SaleColourPending)).BeginInit();
            this.groupBox27.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPageCards.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.tabPageAuctions.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox40.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.panel14.SuspendLayout();
            this.Panel_MaxFreeListings.SuspendLayout();
            this.panel15.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tabPageStock.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox43.SuspendLayout();
            this.groupBox42.SuspendLayout();
            this.tabPageTrademe.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox39.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageWebShop.SuspendLayout();
            this.GroupBox_WebShop.SuspendLayout();
            this.Panel_WebshopEnabled.SuspendLayout();
            this.GroupBox_WebShop2.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.Panel_WebshopProductQuantities.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.Panel_WebshopOrderStatus.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.tabPageShippingMethods.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPageLabels.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.GroupBox_Label.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Labels)).BeginInit();
            this.groupBox34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Label)).BeginInit();
            this.groupBox38.SuspendLayout();
            this.tabPageMYOB.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox45.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.panel6.SuspendLayout();
            this.emailContextMenu.SuspendLayout();
            // 
            // Panel_Main
            // 
            this.Panel_Main.Controls.Add(this.Panel_Tabs);
            this.Panel_Main.Controls.Add(this.TreeView_Menu);
            this.Panel_Main.Controls.Add(this.tabControl);
            this.Panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Main.Location = new System.Drawing.Point(0, 0);
            this.Panel_Main.Name = "Panel_Main";
            this.Panel_Main.Size = new System.Drawing.Size(714, 500);
            this.Panel_Main.TabIndex = 0;
            // 
            // Panel_Tabs
            // 
            this.Panel_Tabs.AutoScroll = true;
            this.Panel_Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Tabs.Location = new System.Drawing.Point(160, 0);
            this.Panel_Tabs.Name = "Panel_Tabs";
            this.Panel_Tabs.Size = new System.Drawing.Size(554, 500);
            this.Panel_Tabs.TabIndex = 1;
            // 
            // TreeView_Menu
            // 
            treeNode1.Name = "GeneralNode";
            treeNode1.Text = "General";
            treeNode2.Name = "VisibleColumnsNode";
            treeNode2.Text = "Visible Columns";
            treeNode3.Name = "SoundsAndAlertsNode";
            treeNode3.Text = "Sounds & Alerts";
            treeNode4.Name = "KeyboardeNode";
            treeNode4.Text = "Keyboard";
            treeNode5.Name = "DownloadingNode";
            treeNode5.Text = "Downloading";
            treeNode6.Name = "EmailSettingsNode";
            treeNode6.Text = "Settings";
            treeNode7.Name = "HeaderFooterNode";
            treeNode7.Text = "Header/Footer";
            treeNode8.Name = "EmailNode";
            treeNode8.Text = "Email";
            treeNode9.Name = "SalesNode";
            treeNode9.Text = "Sales";
            treeNode10.Name = "CustomerCardsNode";
            treeNode10.Text = "Customer Cards";
            treeNode11.Name = "AuctionsNode";
            treeNode11.Text = "Auctions";
            treeNode12.Name = "StockNode";
            treeNode12.Text = "Stock";
            treeNode13.Name = "TrademeNode";
            treeNode13.Text = "Trade Me";
            treeNode14.Name = "WebshopNode";
            treeNode14.Text = "Webshop";
            treeNode15.Name = "ShippingMethodsNode";
            treeNode15.Text = "Shipping Methods";
            treeNode16.Name = "ShippingLabelsNode";
            treeNode16.Text = "Shipping Labels";
            treeNode17.Name = "MYOBIntegrationNode";
            treeNode17.Text = "MYOB Integration";
            this.TreeView_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.TreeView_Menu.HideSelection = false;
            this.TreeView_Menu.Location = new System.Drawing.Point(0, 0);
            this.TreeView_Menu.Name = "TreeView_Menu";
            this.TreeView_Menu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                        treeNode1,
                        treeNode2,
                        treeNode3,
                        treeNode4,
                        treeNode5,
                        treeNode8,
                        treeNode9,
                        treeNode10,
                        treeNode11,
                        treeNode12,
                        treeNode13,
                        treeNode14,
                        treeNode15,
                        treeNode16,
                        treeNode17});
            this.TreeView_Menu.Size = new System.Drawing.Size(160, 500);
            this.TreeView_Menu.TabIndex = 0;
            this.TreeView_Menu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_Menu_AfterSelect);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageColumns);
            this.tabControl.Controls.Add(this.tabPageSounds);
            this.tabControl.Controls.Add(this.tabPageKeyboard);
            this.tabControl.Controls.Add(this.tabPageDownloading);
            this.tabControl.Controls.Add(this.tabPageEmail);
            this.tabControl.Controls.Add(this.tabPageEmailHeader);
            this.tabControl.Controls.Add(this.tabPageSales);
            this.tabControl.Controls.Add(this.tabPageCards);
            this.tabControl.Controls.Add(this.tabPageAuctions);
            this.tabControl.Controls.Add(this.tabPageStock);
            this.tabControl.Controls.Add(this.tabPageTrademe);
            this.tabControl.Controls.Add(this.tabPageWebShop);
            this.tabControl.Controls.Add(this.tabPageShippingMethods);
            this.tabControl.Controls.Add(this.tabPageLabels);
            this.tabControl.Controls.Add(this.tabPageMYOB);
            this.tabControl.Location = new System.Drawing.Point(165, 5);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(545, 480);
            this.tabControl.TabIndex = 2;
            this.tabControl.Visible = false;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.GroupBox_Profile);
            this.tabPageGeneral.Controls.Add(this.groupBox37);
            this.tabPageGeneral.Controls.Add(this.GroupBox_Users);
            this.tabPageGeneral.Controls.Add(this.GroupBox_SqlDatabase);
            this.tabPageGeneral.Controls.Add(this.GroupBox_CompanyInfo);
            this.tabPageGeneral.Controls.Add(this.GroupBox_Tax);
            this.tabPageGeneral.Controls.Add(this.panel12);
            this.tabPageGeneral.Controls.Add(this.GroupBox_Walkthrough);
            this.tabPageGeneral.Controls.Add(this.GroupBox_Debugging);
            this.tabPageGeneral.Controls.Add(this.GroupBox_MobileServer);
            this.tabPageGeneral.Controls.Add(this.panel8);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(537, 1136);
            this.tabPageGeneral.Text = "General";
            // 
            // GroupBox_Profile
            // 
            this.GroupBox_Profile.Controls.Add(this.Label_ProfileName);
            this.GroupBox_Profile.Controls.Add(this.TextBox_ProfileName);
            this.GroupBox_Profile.Controls.Add(this.Button_ProfileChangePassword);
            this.GroupBox_Profile.Location = new System.Drawing.Point(6, 6);
            this.GroupBox_Profile.Name = "GroupBox_Profile";
            this.GroupBox_Profile.Size = new System.Drawing.Size(525, 47);
            this.GroupBox_Profile.TabIndex = 0;
            this.GroupBox_Profile.Text = "Profile";
            // 
            // Label_ProfileName
            // 
            this.Label_ProfileName.AutoSize = true;
            this.Label_ProfileName.Location = new System.Drawing.Point(8, 23);
            this.Label_ProfileName.Name = "Label_ProfileName";
            this.Label_ProfileName.Size = new System.Drawing.Size(78, 13);
            this.Label_ProfileName.TabIndex = 0;
            this.Label_ProfileName.Text = "Profile name:";
            // 
            // TextBox_ProfileName
            // 
            this.TextBox_ProfileName.Location = new System.Drawing.Point(134, 19);
            this.TextBox_ProfileName.Name = "TextBox_ProfileName";
            this.TextBox_ProfileName.Size = new System.Drawing.Size(200, 20);
            this.TextBox_ProfileName.TabIndex = 1;
            this.TextBox_ProfileName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Button_ProfileChangePassword
            // 
            this.Button_ProfileChangePassword.Location = new System.Drawing.Point(340, 18);
            this.Button_ProfileChangePassword.Name = "Button_ProfileChangePassword";
            this.Button_ProfileChangePassword.Size = new System.Drawing.Size(110, 23);
            this.Button_ProfileChangePassword.TabIndex = 2;
            this.Button_ProfileChangePassword.Text = "Set Password";
            this.Button_ProfileChangePassword.Click += new System.EventHandler(this.Button_ProfileChangePassword_Click);
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.label34);
            this.groupBox37.Controls.Add(this.TextBox_SubscriptionName);
            this.groupBox37.Controls.Add(this.label35);
            this.groupBox37.Controls.Add(this.TextBox_SubscriptionKey);
            this.groupBox37.Controls.Add(this.Label_SubscriptionDate);
            this.groupBox37.Location = new System.Drawing.Point(6, 58);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(525, 87);
            this.groupBox37.TabIndex = 1;
            this.groupBox37.Text = "Subscription";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 21);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(30, 13);
            this.label34.TabIndex = 0;
            this.label34.Text = "Name:";
            // 
            // TextBox_SubscriptionName
            // 
            this.TextBox_SubscriptionName.Location = new System.Drawing.Point(134, 18);
            this.TextBox_SubscriptionName.Name = "TextBox_SubscriptionName";
            this.TextBox_SubscriptionName.ReadOnly = true;
            this.TextBox_SubscriptionName.Size = new System.Drawing.Size(300, 20);
            this.TextBox_SubscriptionName.TabIndex = 1;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 46);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(24, 13);
            this.label35.TabIndex = 2;
            this.label35.Text = "Key:";
            // 
            // TextBox_SubscriptionKey
            // 
            this.TextBox_SubscriptionKey.Location = new System.Drawing.Point(134, 43);
            this.TextBox_SubscriptionKey.Name = "TextBox_SubscriptionKey";
            this.TextBox_SubscriptionKey.ReadOnly = true;
            this.TextBox_SubscriptionKey.Size = new System.Drawing.Size(300, 20);
            this.TextBox_SubscriptionKey.TabIndex = 3;
            // 
            // Label_SubscriptionDate
            // 
            this.Label_SubscriptionDate.AutoSize = true;
            this.Label_SubscriptionDate.Location = new System.Drawing.Point(8, 68);
            this.Label_SubscriptionDate.Name = "Label_SubscriptionDate";
            this.Label_SubscriptionDate.Size = new System.Drawing.Size(0, 13);
            this.Label_SubscriptionDate.TabIndex = 4;
            this.Label_SubscriptionDate.Text = "";
            // 
            // GroupBox_Users
            // 
            this.GroupBox_Users.Controls.Add(this.label103);
            this.GroupBox_Users.Controls.Add(this.ListBox_Users);
            this.GroupBox_Users.Controls.Add(this.groupBox4);
            this.GroupBox_Users.Controls.Add(this.Button_UsersAdd);
            this.GroupBox_Users.Controls.Add(this.Button_UsersRemove);
            this.GroupBox_Users.Controls.Add(this.Button_UsersChangePassword);
            this.GroupBox_Users.Controls.Add(this.Label_UsersCurrent);
            this.GroupBox_Users.Controls.Add(this.label110);
            this.GroupBox_Users.Controls.Add(this.ComboBox_InactivityTimeout);
            this.GroupBox_Users.Controls.Add(this.listBox1);
            this.GroupBox_Users.Controls.Add(this.button1);
            this.GroupBox_Users.Controls.Add(this.button2);
            this.GroupBox_Users.Controls.Add(this.panel3);
            this.GroupBox_Users.Location = new System.Drawing.Point(6, 150);
            this.GroupBox_Users.Name = "GroupBox_Users";
            this.GroupBox_Users.Size = new System.Drawing.Size(525, 287);
            this.GroupBox_Users.TabIndex = 2;
            this.GroupBox_Users.Text = "Users";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(8, 18);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(36, 13);
            this.label103.TabIndex = 0;
            this.label103.Text = "Users:";
            // 
            // ListBox_Users
            // 
            this.ListBox_Users.FormattingEnabled = true;
            this.ListBox_Users.Location = new System.Drawing.Point(8, 36);
            this.ListBox_Users.Name = "ListBox_Users";
            this.ListBox_Users.Size = new System.Drawing.Size(150, 173);
            this.ListBox_Users.TabIndex = 1;
            this.ListBox_Users.SelectedIndexChanged += new System.EventHandler(this.ListBox_Users_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label117);
            this.groupBox4.Controls.Add(this.TextBox_UsersUsername);
            this.groupBox4.Controls.Add(this.label115);
            this.groupBox4.Controls.Add(this.TextBox_UsersFirstName);
            this.groupBox4.Controls.Add(this.label116);
            this.groupBox4.Controls.Add(this.TextBox_UsersLastName);
            this.groupBox4.Controls.Add(this.label113);
            this.groupBox4.Controls.Add(this.TextBox_UsersTitle);
            this.groupBox4.Controls.Add(this.label114);
            this.groupBox4.Controls.Add(this.TextBox_UsersPhone);
            this.groupBox4.Controls.Add(this.CheckBox_UserAdminEnabled);
            this.groupBox4.Location = new System.Drawing.Point(164, 39);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(350, 166);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.Text = "User Details";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(8, 21);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(54, 13);
            this.label117.TabIndex = 0;
            this.label117.Text = "Username:";
            // 
            // TextBox_UsersUsername
            // 
            this.TextBox_UsersUsername.Enabled = false;
            this.TextBox_UsersUsername.Location = new System.Drawing.Point(94, 18);
            this.TextBox_UsersUsername.Name = "TextBox_UsersUsername";
            this.TextBox_UsersUsername.Size = new System.Drawing.Size(220, 20);
            this.TextBox_UsersUsername.TabIndex = 1;
            this.TextBox_UsersUsername.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(8, 46);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(66, 13);
            this.label115.TabIndex = 2;
            this.label115.Text = "First name:";
            // 
            // TextBox_UsersFirstName
            // 
            this.TextBox_UsersFirstName.Enabled = false;
            this.TextBox_UsersFirstName.Location = new System.Drawing.Point(94, 43);
            this.TextBox_UsersFirstName.Name = "TextBox_UsersFirstName";
            this.TextBox_UsersFirstName.Size = new System.Drawing.Size(220, 20);
            this.TextBox_UsersFirstName.TabIndex = 3;
            this.TextBox_UsersFirstName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(8, 71);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(60, 13);
            this.label116.TabIndex = 4;
            this.label116.Text = "Last name:";
            // 
            // TextBox_UsersLastName
            // 
            this.TextBox_UsersLastName.Enabled = false;
            this.TextBox_UsersLastName.Location = new System.Drawing.Point(94, 68);
            this.TextBox_UsersLastName.Name = "TextBox_UsersLastName";
            this.TextBox_UsersLastName.Size = new System.Drawing.Size(220, 20);
            this.TextBox_UsersLastName.TabIndex = 5;
            this.TextBox_UsersLastName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(8, 96);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(36, 13);
            this.label113.TabIndex = 6;
            this.label113.Text = "Title:";
            // 
            // TextBox_UsersTitle
            // 
            this.TextBox_UsersTitle.Enabled = false;
            this.TextBox_UsersTitle.Location = new System.Drawing.Point(94, 93);
            this.TextBox_UsersTitle.Name = "TextBox_UsersTitle";
            this.TextBox_UsersTitle.Size = new System.Drawing.Size(220, 20);
            this.TextBox_UsersTitle.TabIndex = 7;
            this.TextBox_UsersTitle.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(8, 121);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(36, 13);
            this.label114.TabIndex = 8;
            this.label114.Text = "Phone:";
            // 
            // TextBox_UsersPhone
            // 
            this.TextBox_UsersPhone.Enabled = false;
            this.TextBox_UsersPhone.Location = new System.Drawing.Point(94, 118);
            this.TextBox_UsersPhone.Name = "TextBox_UsersPhone";
            this.TextBox_UsersPhone.Size = new System.Drawing.Size(220, 20);
            this.TextBox_UsersPhone.TabIndex = 9;
            this.TextBox_UsersPhone.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // CheckBox_UserAdminEnabled
            // 
            this.CheckBox_UserAdminEnabled.AutoSize = true;
            this.CheckBox_UserAdminEnabled.Enabled = false;
            this.CheckBox_UserAdminEnabled.Location = new System.Drawing.Point(8, 143);
            this.CheckBox_UserAdminEnabled.Name = "CheckBox_UserAdminEnabled";
            this.CheckBox_UserAdminEnabled.Size = new System.Drawing.Size(98, 17);
            this.CheckBox_UserAdminEnabled.TabIndex = 10;
            this.CheckBox_UserAdminEnabled.Text = "Administrator";
            this.CheckBox_UserAdminEnabled.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // Button_UsersAdd
            // 
            this.Button_UsersAdd.Location = new System.Drawing.Point(8, 214);
            this.Button_UsersAdd.Name = "Button_UsersAdd";
            this.Button_UsersAdd.Size = new System.Drawing.Size(100, 23);
            this.Button_UsersAdd.TabIndex = 3;
            this.Button_UsersAdd.Text = "Add User";
            this.Button_UsersAdd.Click += new System.EventHandler(this.Button_UsersAdd_Click);
            // 
            // Button_UsersRemove
            // 
            this.Button_UsersRemove.Enabled = false;
            this.Button_UsersRemove.Location = new System.Drawing.Point(114, 214);
            this.Button_UsersRemove.Name = "Button_UsersRemove";
            this.Button_UsersRemove.Size = new System.Drawing.Size(100, 23);
            this.Button_UsersRemove.TabIndex = 4;
            this.Button_UsersRemove.Text = "Remove User";
            this.Button_UsersRemove.Click += new System.EventHandler(this.Button_UsersRemove_Click);
            // 
            // Button_UsersChangePassword
            // 
            this.Button_UsersChangePassword.Enabled = false;
            this.Button_UsersChangePassword.Location = new System.Drawing.Point(220, 214);
            this.Button_UsersChangePassword.Name = "Button_UsersChangePassword";
            this.Button_UsersChangePassword.Size = new System.Drawing.Size(120, 23);
            this.Button_UsersChangePassword.TabIndex = 5;
            this.Button_UsersChangePassword.Text = "Change Password";
            this.Button_UsersChangePassword.Click += new System.EventHandler(this.Button_UsersChangePassword_Click);
            // 
            // Label_UsersCurrent
            // 
            this.Label_UsersCurrent.AutoSize = true;
            this.Label_UsersCurrent.Location = new System.Drawing.Point(8, 242);
            this.Label_UsersCurrent.Name = "Label_UsersCurrent";
            this.Label_UsersCurrent.Size = new System.Drawing.Size(0, 13);
            this.Label_UsersCurrent.TabIndex = 6;
            this.Label_UsersCurrent.Text = "";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(8, 264);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(114, 13);
            this.label110.TabIndex = 7;
            this.label110.Text = "Inactivity timeout:";
            // 
            // ComboBox_InactivityTimeout
            // 
            this.ComboBox_InactivityTimeout.FormattingEnabled = true;
            this.ComboBox_InactivityTimeout.Items.AddRange(new object[] {
                        "1 Minute",
                        "5 Minutes",
                        "10 Minutes",
                        "15 Minutes",
                        "30 Minutes",
                        "60 Minutes"});
            this.ComboBox_InactivityTimeout.Location = new System.Drawing.Point(134, 260);
            this.ComboBox_InactivityTimeout.Name = "ComboBox_InactivityTimeout";
            this.ComboBox_InactivityTimeout.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_InactivityTimeout.TabIndex = 8;
            this.ComboBox_InactivityTimeout.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBox_InactivityTimeout.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(8, 18);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(20, 20);
            this.listBox1.TabIndex = 9;
            this.listBox1.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 20);
            this.button1.TabIndex = 10;
            this.button1.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(8, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(20, 20);
            this.button2.TabIndex = 11;
            this.button2.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(8, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(20, 20);
            this.panel3.TabIndex = 12;
            this.panel3.Visible = false;
            // 
            // GroupBox_SqlDatabase
            // 
            this.GroupBox_SqlDatabase.Controls.Add(this.label109);
            this.GroupBox_SqlDatabase.Controls.Add(this.TextBox_SqlComputerName);
            this.GroupBox_SqlDatabase.Controls.Add(this.label108);
            this.GroupBox_SqlDatabase.Controls.Add(this.TextBox_SqlServerName);
            this.GroupBox_SqlDatabase.Controls.Add(this.label104);
            this.GroupBox_SqlDatabase.Controls.Add(this.TextBox_SqlServerPort);
            this.GroupBox_SqlDatabase.Controls.Add(this.label107);
            this.GroupBox_SqlDatabase.Controls.Add(this.TextBox_SqlDatabaseName);
            this.GroupBox_SqlDatabase.Controls.Add(this.label106);
            this.GroupBox_SqlDatabase.Controls.Add(this.TextBox_SqlUsername);
            this.GroupBox_SqlDatabase.Controls.Add(this.label105);
            this.GroupBox_SqlDatabase.Controls.Add(this.TextBox_SqlPassword);
            this.GroupBox_SqlDatabase.Location = new System.Drawing.Point(6, 442);
            this.GroupBox_SqlDatabase.Name = "GroupBox_SqlDatabase";
            this.GroupBox_SqlDatabase.Size = new System.Drawing.Size(525, 169);
            this.GroupBox_SqlDatabase.TabIndex = 3;
            this.GroupBox_SqlDatabase.Text = "Database";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(8, 21);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(84, 13);
            this.label109.TabIndex = 0;
            this.label109.Text = "Computer name:";
            // 
            // TextBox_SqlComputerName
            // 
            this.TextBox_SqlComputerName.Location = new System.Drawing.Point(134, 18);
            this.TextBox_SqlComputerName.Name = "TextBox_SqlComputerName";
            this.TextBox_SqlComputerName.Size = new System.Drawing.Size(200, 20);
            this.TextBox_SqlComputerName.TabIndex = 1;
            this.TextBox_SqlComputerName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(8, 46);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(72, 13);
            this.label108.TabIndex = 2;
            this.label108.Text = "Server name:";
            // 
            // TextBox_SqlServerName
            // 
            this.TextBox_SqlServerName.Location = new System.Drawing.Point(134, 43);
            this.TextBox_SqlServerName.Name = "TextBox_SqlServerName";
            this.TextBox_SqlServerName.Size = new System.Drawing.Size(200, 20);
            this.TextBox_SqlServerName.TabIndex = 3;
            this.TextBox_SqlServerName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(8, 71);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(30, 13);
            this.label104.TabIndex = 4;
            this.label104.Text = "Port:";
            // 
            // TextBox_SqlServerPort
            // 
            this.TextBox_SqlServerPort.Location = new System.Drawing.Point(134, 68);
            this.TextBox_SqlServerPort.Name = "TextBox_SqlServerPort";
            this.TextBox_SqlServerPort.Size = new System.Drawing.Size(80, 20);
            this.TextBox_SqlServerPort.TabIndex = 5;
            this.TextBox_SqlServerPort.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(8, 96);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(84, 13);
            this.label107.TabIndex = 6;
            this.label107.Text = "Database name:";
            // 
            // TextBox_SqlDatabaseName
            // 
            this.TextBox_SqlDatabaseName.Location = new System.Drawing.Point(134, 93);
            this.TextBox_SqlDatabaseName.Name = "TextBox_SqlDatabaseName";
            this.TextBox_SqlDatabaseName.Size = new System.Drawing.Size(200, 20);
            this.TextBox_SqlDatabaseName.TabIndex = 7;
            this.TextBox_SqlDatabaseName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(8, 121);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(54, 13);
            this.label106.TabIndex = 8;
            this.label106.Text = "Username:";
            // 
            // TextBox_SqlUsername
            // 
            this.TextBox_SqlUsername.Location = new System.Drawing.Point(134, 118);
            this.TextBox_SqlUsername.Name = "TextBox_SqlUsername";
            this.TextBox_SqlUsername.Size = new System.Drawing.Size(200, 20);
            this.TextBox_SqlUsername.TabIndex = 9;
            this.TextBox_SqlUsername.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(8, 146);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(54, 13);
            this.label105.TabIndex = 10;
            this.label105.Text = "Password:";
            // 
            // TextBox_SqlPassword
            // 
            this.TextBox_SqlPassword.Location = new System.Drawing.Point(134, 143);
            this.TextBox_SqlPassword.Name = "TextBox_SqlPassword";
            this.TextBox_SqlPassword.Size = new System.Drawing.Size(200, 20);
            this.TextBox_SqlPassword.TabIndex = 11;
            this.TextBox_SqlPassword.UseSystemPasswordChar = true;
            this.TextBox_SqlPassword.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // GroupBox_CompanyInfo
            // 
            this.GroupBox_CompanyInfo.Controls.Add(this.label121);
            this.GroupBox_CompanyInfo.Controls.Add(this.label120);
            this.GroupBox_CompanyInfo.Controls.Add(this.TextBox_CompanyPhone);
            this.GroupBox_CompanyInfo.Controls.Add(this.label118);
            this.GroupBox_CompanyInfo.Controls.Add(this.TextBox_CompanyAddress);
            this.GroupBox_CompanyInfo.Controls.Add(this.label119);
            this.GroupBox_CompanyInfo.Controls.Add(this.TextBox_CompanyBankAccount);
            this.GroupBox_CompanyInfo.Location = new System.Drawing.Point(6, 616);
            this.GroupBox_CompanyInfo.Name = "GroupBox_CompanyInfo";
            this.GroupBox_CompanyInfo.Size = new System.Drawing.Size(525, 152);
            this.GroupBox_CompanyInfo.TabIndex = 4;
            this.GroupBox_CompanyInfo.Text = "Company Information";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(8, 18);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(300, 13);
            this.label121.TabIndex = 0;
            this.label121.Text = "Printed on invoices, quotations and packing slips.";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(8, 39);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(36, 13);
            this.label120.TabIndex = 1;
            this.label120.Text = "Phone:";
            // 
            // TextBox_CompanyPhone
            // 
            this.TextBox_CompanyPhone.Location = new System.Drawing.Point(134, 36);
            this.TextBox_CompanyPhone.Name = "TextBox_CompanyPhone";
            this.TextBox_CompanyPhone.Size = new System.Drawing.Size(200, 20);
            this.TextBox_CompanyPhone.TabIndex = 2;
            this.TextBox_CompanyPhone.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(8, 66);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(48, 13);
            this.label118.TabIndex = 3;
            this.label118.Text = "Address:";
            // 
            // TextBox_CompanyAddress
            // 
            this.TextBox_CompanyAddress.AcceptsReturn = true;
            this.TextBox_CompanyAddress.Location = new System.Drawing.Point(134, 61);
            this.TextBox_CompanyAddress.Multiline = true;
            this.TextBox_CompanyAddress.Name = "TextBox_CompanyAddress";
            this.TextBox_CompanyAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_CompanyAddress.Size = new System.Drawing.Size(300, 60);
            this.TextBox_CompanyAddress.TabIndex = 4;
            this.TextBox_CompanyAddress.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(8, 129);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(78, 13);
            this.label119.TabIndex = 5;
            this.label119.Text = "Bank account:";
            // 
            // TextBox_CompanyBankAccount
            // 
            this.TextBox_CompanyBankAccount.Location = new System.Drawing.Point(134, 126);
            this.TextBox_CompanyBankAccount.Name = "TextBox_CompanyBankAccount";
            this.TextBox_CompanyBankAccount.Size = new System.Drawing.Size(200, 20);
            this.TextBox_CompanyBankAccount.TabIndex = 6;
            this.TextBox_CompanyBankAccount.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // GroupBox_Tax
            // 
            this.GroupBox_Tax.Controls.Add(this.label53);
            this.GroupBox_Tax.Controls.Add(this.TextBox_GeneralTaxRate);
            this.GroupBox_Tax.Controls.Add(this.label52);
            this.GroupBox_Tax.Location = new System.Drawing.Point(6, 773);
            this.GroupBox_Tax.Name = "GroupBox_Tax";
            this.GroupBox_Tax.Size = new System.Drawing.Size(525, 44);
            this.GroupBox_Tax.TabIndex = 5;
            this.GroupBox_Tax.Text = "Tax";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(8, 21);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(54, 13);
            this.label53.TabIndex = 0;
            this.label53.Text = "Tax rate:";
            // 
            // TextBox_GeneralTaxRate
            // 
            this.TextBox_GeneralTaxRate.Location = new System.Drawing.Point(134, 18);
            this.TextBox_GeneralTaxRate.Name = "TextBox_GeneralTaxRate";
            this.TextBox_GeneralTaxRate.Size = new System.Drawing.Size(60, 20);
            this.TextBox_GeneralTaxRate.TabIndex = 1;
            this.TextBox_GeneralTaxRate.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_GeneralTaxRate.Leave += new System.EventHandler(this.DoubleTextBox_Leave);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(200, 21);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(6, 13);
            this.label52.TabIndex = 2;
            this.label52.Text = "%";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label77);
            this.panel12.Controls.Add(this.TextBox_BrowserHomePage);
            this.panel12.Location = new System.Drawing.Point(6, 822);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(525, 26);
            this.panel12.TabIndex = 6;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(3, 6);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(108, 13);
            this.label77.TabIndex = 0;
            this.label77.Text = "Browser home page:";
            // 
            // TextBox_BrowserHomePage
            // 
            this.TextBox_BrowserHomePage.Location = new System.Drawing.Point(137, 3);
            this.TextBox_BrowserHomePage.Name = "TextBox_BrowserHomePage";
            this.TextBox_BrowserHomePage.Size = new System.Drawing.Size(300, 20);
            this.TextBox_BrowserHomePage.TabIndex = 1;
            this.TextBox_BrowserHomePage.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // GroupBox_Walkthrough
            // 
            this.GroupBox_Walkthrough.Controls.Add(this.CheckBox_GeneralLearnerMode);
            this.GroupBox_Walkthrough.Controls.Add(this.label38);
            this.GroupBox_Walkthrough.Controls.Add(this.Button_ResetWalkthrough);
            this.GroupBox_Walkthrough.Location = new System.Drawing.Point(6, 853);
            this.GroupBox_Walkthrough.Name = "GroupBox_Walkthrough";
            this.GroupBox_Walkthrough.Size = new System.Drawing.Size(525, 87);
            this.GroupBox_Walkthrough.TabIndex = 7;
            this.GroupBox_Walkthrough.Text = "Learner Mode";
            // 
            // CheckBox_GeneralLearnerMode
            // 
            this.CheckBox_GeneralLearnerMode.AutoSize = true;
            this.CheckBox_GeneralLearnerMode.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_GeneralLearnerMode.Name = "CheckBox_GeneralLearnerMode";
            this.CheckBox_GeneralLearnerMode.Size = new System.Drawing.Size(134, 17);
            this.CheckBox_GeneralLearnerMode.TabIndex = 0;
            this.CheckBox_GeneralLearnerMode.Text = "Enable learner mode";
            this.CheckBox_GeneralLearnerMode.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 40);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(222, 13);
            this.label38.TabIndex = 1;
            this.label38.Text = "Learner mode shows hints as you work.";
            // 
            // Button_ResetWalkthrough
            // 
            this.Button_ResetWalkthrough.Location = new System.Drawing.Point(8, 58);
            this.Button_ResetWalkthrough.Name = "Button_ResetWalkthrough";
            this.Button_ResetWalkthrough.Size = new System.Drawing.Size(130, 23);
            this.Button_ResetWalkthrough.TabIndex = 2;
            this.Button_ResetWalkthrough.Text = "Reset Walkthrough";
            this.Button_ResetWalkthrough.Click += new System.EventHandler(this.Button_ResetWalkthrough_Click);
            // 
            // GroupBox_Debugging
            // 
            this.GroupBox_Debugging.Controls.Add(this.CheckBox_GeneralTestMode);
            this.GroupBox_Debugging.Controls.Add(this.label6);
            this.GroupBox_Debugging.Controls.Add(this.CheckBox_AutoCrashReports);
            this.GroupBox_Debugging.Controls.Add(this.CheckBox_CrashReportLogFiles);
            this.GroupBox_Debugging.Controls.Add(this.label61);
            this.GroupBox_Debugging.Location = new System.Drawing.Point(6, 945);
            this.GroupBox_Debugging.Name = "GroupBox_Debugging";
            this.GroupBox_Debugging.Size = new System.Drawing.Size(525, 121);
            this.GroupBox_Debugging.TabIndex = 8;
            this.GroupBox_Debugging.Text = "Debugging";
            // 
            // CheckBox_GeneralTestMode
            // 
            this.CheckBox_GeneralTestMode.AutoSize = true;
            this.CheckBox_GeneralTestMode.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_GeneralTestMode.Name = "CheckBox_GeneralTestMode";
            this.CheckBox_GeneralTestMode.Size = new System.Drawing.Size(74, 17);
            this.CheckBox_GeneralTestMode.TabIndex = 0;
            this.CheckBox_GeneralTestMode.Text = "Test mode";
            this.CheckBox_GeneralTestMode.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(360, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "In test mode mailing lists go to the first three cards only.";
            // 
            // CheckBox_AutoCrashReports
            // 
            this.CheckBox_AutoCrashReports.AutoSize = true;
            this.CheckBox_AutoCrashReports.Location = new System.Drawing.Point(8, 58);
            this.CheckBox_AutoCrashReports.Name = "CheckBox_AutoCrashReports";
            this.CheckBox_AutoCrashReports.Size = new System.Drawing.Size(212, 17);
            this.CheckBox_AutoCrashReports.TabIndex = 2;
            this.CheckBox_AutoCrashReports.Text = "Send crash reports automatically";
            this.CheckBox_AutoCrashReports.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_CrashReportLogFiles
            // 
            this.CheckBox_CrashReportLogFiles.AutoSize = true;
            this.CheckBox_CrashReportLogFiles.Location = new System.Drawing.Point(8, 80);
            this.CheckBox_CrashReportLogFiles.Name = "CheckBox_CrashReportLogFiles";
            this.CheckBox_CrashReportLogFiles.Size = new System.Drawing.Size(242, 17);
            this.CheckBox_CrashReportLogFiles.TabIndex = 3;
            this.CheckBox_CrashReportLogFiles.Text = "Attach the log files to crash reports";
            this.CheckBox_CrashReportLogFiles.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(8, 102);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(252, 13);
            this.label61.TabIndex = 4;
            this.label61.Text = "Crash reports help to find and fix faults.";
            // 
            // GroupBox_MobileServer
            // 
            this.GroupBox_MobileServer.Controls.Add(this.CheckBox_GeneralAutoStartServer);
            this.GroupBox_MobileServer.Controls.Add(this.label102);
            this.GroupBox_MobileServer.Location = new System.Drawing.Point(6, 1071);
            this.GroupBox_MobileServer.Name = "GroupBox_MobileServer";
            this.GroupBox_MobileServer.Size = new System.Drawing.Size(525, 59);
            this.GroupBox_MobileServer.TabIndex = 9;
            this.GroupBox_MobileServer.Text = "Mobile Server";
            // 
            // CheckBox_GeneralAutoStartServer
            // 
            this.CheckBox_GeneralAutoStartServer.AutoSize = true;
            this.CheckBox_GeneralAutoStartServer.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_GeneralAutoStartServer.Name = "CheckBox_GeneralAutoStartServer";
            this.CheckBox_GeneralAutoStartServer.Size = new System.Drawing.Size(260, 17);
            this.CheckBox_GeneralAutoStartServer.TabIndex = 0;
            this.CheckBox_GeneralAutoStartServer.Text = "Start the server when the program starts";
            this.CheckBox_GeneralAutoStartServer.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(8, 40);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(294, 13);
            this.label102.TabIndex = 1;
            this.label102.Text = "The server lets other devices reach this program.";
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(6, 6);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(20, 20);
            this.panel8.TabIndex = 10;
            this.panel8.Visible = false;
            // 
            // tabPageColumns
            // 
            this.tabPageColumns.Controls.Add(this.label14);
            this.tabPageColumns.Controls.Add(this.TabControl_Columns);
            this.tabPageColumns.Location = new System.Drawing.Point(4, 22);
            this.tabPageColumns.Name = "tabPageColumns";
            this.tabPageColumns.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageColumns.Size = new System.Drawing.Size(537, 410);
            this.tabPageColumns.Text = "Visible Columns";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(204, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Tick the columns each table shows:";
            // 
            // TabControl_Columns
            // 
            this.TabControl_Columns.Controls.Add(this.tabPage1);
            this.TabControl_Columns.Controls.Add(this.tabPage2);
            this.TabControl_Columns.Controls.Add(this.tabPage3);
            this.TabControl_Columns.Controls.Add(this.tabPage4);
            this.TabControl_Columns.Controls.Add(this.tabPage9);
            this.TabControl_Columns.Controls.Add(this.tabPage5);
            this.TabControl_Columns.Location = new System.Drawing.Point(6, 24);
            this.TabControl_Columns.Name = "TabControl_Columns";
            this.TabControl_Columns.Size = new System.Drawing.Size(525, 380);
            this.TabControl_Columns.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CheckedListBox_SalesTable);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(517, 354);
            this.tabPage1.Text = "Sales";
            // 
            // CheckedListBox_SalesTable
            // 
            this.CheckedListBox_SalesTable.CheckOnClick = true;
            this.CheckedListBox_SalesTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_SalesTable.FormattingEnabled = true;
            this.CheckedListBox_SalesTable.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_SalesTable.Name = "CheckedListBox_SalesTable";
            this.CheckedListBox_SalesTable.Size = new System.Drawing.Size(517, 354);
            this.CheckedListBox_SalesTable.TabIndex = 0;
            this.CheckedListBox_SalesTable.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.CheckedListBox_CardsTable);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(517, 354);
            this.tabPage2.Text = "Cards";
            // 
            // CheckedListBox_CardsTable
            // 
            this.CheckedListBox_CardsTable.CheckOnClick = true;
            this.CheckedListBox_CardsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_CardsTable.FormattingEnabled = true;
            this.CheckedListBox_CardsTable.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_CardsTable.Name = "CheckedListBox_CardsTable";
            this.CheckedListBox_CardsTable.Size = new System.Drawing.Size(517, 354);
            this.CheckedListBox_CardsTable.TabIndex = 0;
            this.CheckedListBox_CardsTable.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.CheckedListBox_AuctionsTable);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(517, 354);
            this.tabPage3.Text = "Auctions";
            // 
            // CheckedListBox_AuctionsTable
            // 
            this.CheckedListBox_AuctionsTable.CheckOnClick = true;
            this.CheckedListBox_AuctionsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_AuctionsTable.FormattingEnabled = true;
            this.CheckedListBox_AuctionsTable.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_AuctionsTable.Name = "CheckedListBox_AuctionsTable";
            this.CheckedListBox_AuctionsTable.Size = new System.Drawing.Size(517, 354);
            this.CheckedListBox_AuctionsTable.TabIndex = 0;
            this.CheckedListBox_AuctionsTable.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.CheckedListBox_StockTable);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(517, 354);
            this.tabPage4.Text = "Stock";
            // 
            // CheckedListBox_StockTable
            // 
            this.CheckedListBox_StockTable.CheckOnClick = true;
            this.CheckedListBox_StockTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_StockTable.FormattingEnabled = true;
            this.CheckedListBox_StockTable.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_StockTable.Name = "CheckedListBox_StockTable";
            this.CheckedListBox_StockTable.Size = new System.Drawing.Size(517, 354);
            this.CheckedListBox_StockTable.TabIndex = 0;
            this.CheckedListBox_StockTable.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.tabControl2);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(517, 354);
            this.tabPage9.Text = "Webshop";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Controls.Add(this.tabPage11);
            this.tabControl2.Controls.Add(this.tabPage12);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(517, 354);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.CheckedListBox_WebShopOrdersTable);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(509, 328);
            this.tabPage10.Text = "Orders";
            // 
            // CheckedListBox_WebShopOrdersTable
            // 
            this.CheckedListBox_WebShopOrdersTable.CheckOnClick = true;
            this.CheckedListBox_WebShopOrdersTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_WebShopOrdersTable.FormattingEnabled = true;
            this.CheckedListBox_WebShopOrdersTable.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_WebShopOrdersTable.Name = "CheckedListBox_WebShopOrdersTable";
            this.CheckedListBox_WebShopOrdersTable.Size = new System.Drawing.Size(509, 328);
            this.CheckedListBox_WebShopOrdersTable.TabIndex = 0;
            this.CheckedListBox_WebShopOrdersTable.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.CheckedListBox_WebShopProductsTable);
            this.tabPage11.Controls.Add(this.checkedListBox2);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(509, 328);
            this.tabPage11.Text = "Products";
            // 
            // CheckedListBox_WebShopProductsTable
            // 
            this.CheckedListBox_WebShopProductsTable.CheckOnClick = true;
            this.CheckedListBox_WebShopProductsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_WebShopProductsTable.FormattingEnabled = true;
            this.CheckedListBox_WebShopProductsTable.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_WebShopProductsTable.Name = "CheckedListBox_WebShopProductsTable";
            this.CheckedListBox_WebShopProductsTable.Size = new System.Drawing.Size(509, 328);
            this.CheckedListBox_WebShopProductsTable.TabIndex = 0;
            this.CheckedListBox_WebShopProductsTable.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // checkedListBox2
            // 
            this.checkedListBox2.Location = new System.Drawing.Point(3, 3);
            this.checkedListBox2.Name = "checkedListBox2";
            this.checkedListBox2.Size = new System.Drawing.Size(20, 20);
            this.checkedListBox2.TabIndex = 1;
            this.checkedListBox2.Visible = false;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.CheckedListBox_WebShopCustomersTable);
            this.tabPage12.Controls.Add(this.checkedListBox3);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(509, 328);
            this.tabPage12.Text = "Customers";
            // 
            // CheckedListBox_WebShopCustomersTable
            // 
            this.CheckedListBox_WebShopCustomersTable.CheckOnClick = true;
            this.CheckedListBox_WebShopCustomersTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_WebShopCustomersTable.FormattingEnabled = true;
            this.CheckedListBox_WebShopCustomersTable.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_WebShopCustomersTable.Name = "CheckedListBox_WebShopCustomersTable";
            this.CheckedListBox_WebShopCustomersTable.Size = new System.Drawing.Size(509, 328);
            this.CheckedListBox_WebShopCustomersTable.TabIndex = 0;
            this.CheckedListBox_WebShopCustomersTable.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // checkedListBox3
            // 
            this.checkedListBox3.Location = new System.Drawing.Point(3, 3);
            this.checkedListBox3.Name = "checkedListBox3";
            this.checkedListBox3.Size = new System.Drawing.Size(20, 20);
            this.checkedListBox3.TabIndex = 1;
            this.checkedListBox3.Visible = false;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tabControl1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(517, 354);
            this.tabPage5.Text = "Trade Me Listings";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(517, 354);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.CheckedListBox_TMListingsCurrent);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(509, 328);
            this.tabPage6.Text = "Current";
            // 
            // CheckedListBox_TMListingsCurrent
            // 
            this.CheckedListBox_TMListingsCurrent.CheckOnClick = true;
            this.CheckedListBox_TMListingsCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_TMListingsCurrent.FormattingEnabled = true;
            this.CheckedListBox_TMListingsCurrent.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_TMListingsCurrent.Name = "CheckedListBox_TMListingsCurrent";
            this.CheckedListBox_TMListingsCurrent.Size = new System.Drawing.Size(509, 328);
            this.CheckedListBox_TMListingsCurrent.TabIndex = 0;
            this.CheckedListBox_TMListingsCurrent.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.CheckedListBox_TMListingsSold);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(509, 328);
            this.tabPage7.Text = "Sold";
            // 
            // CheckedListBox_TMListingsSold
            // 
            this.CheckedListBox_TMListingsSold.CheckOnClick = true;
            this.CheckedListBox_TMListingsSold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_TMListingsSold.FormattingEnabled = true;
            this.CheckedListBox_TMListingsSold.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_TMListingsSold.Name = "CheckedListBox_TMListingsSold";
            this.CheckedListBox_TMListingsSold.Size = new System.Drawing.Size(509, 328);
            this.CheckedListBox_TMListingsSold.TabIndex = 0;
            this.CheckedListBox_TMListingsSold.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.CheckedListBox_TMListingsUnsold);
            this.tabPage8.Controls.Add(this.panel5);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(509, 328);
            this.tabPage8.Text = "Unsold";
            // 
            // CheckedListBox_TMListingsUnsold
            // 
            this.CheckedListBox_TMListingsUnsold.CheckOnClick = true;
            this.CheckedListBox_TMListingsUnsold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedListBox_TMListingsUnsold.FormattingEnabled = true;
            this.CheckedListBox_TMListingsUnsold.Location = new System.Drawing.Point(0, 0);
            this.CheckedListBox_TMListingsUnsold.Name = "CheckedListBox_TMListingsUnsold";
            this.CheckedListBox_TMListingsUnsold.Size = new System.Drawing.Size(509, 328);
            this.CheckedListBox_TMListingsUnsold.TabIndex = 0;
            this.CheckedListBox_TMListingsUnsold.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ItemCheck);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(20, 20);
            this.panel5.TabIndex = 1;
            this.panel5.Visible = false;
            // 
            // tabPageSounds
            // 
            this.tabPageSounds.Controls.Add(this.groupBox19);
            this.tabPageSounds.Controls.Add(this.groupBox13);
            this.tabPageSounds.Location = new System.Drawing.Point(4, 22);
            this.tabPageSounds.Name = "tabPageSounds";
            this.tabPageSounds.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSounds.Size = new System.Drawing.Size(537, 189);
            this.tabPageSounds.Text = "Sounds & Alerts";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.CheckBox_AuctionSoldSound);
            this.groupBox19.Controls.Add(this.TextBox_AuctionSoldSound);
            this.groupBox19.Controls.Add(this.Button_ChooseAuctionSoldSound);
            this.groupBox19.Controls.Add(this.Button_PlaySoundAuctionSells);
            this.groupBox19.Controls.Add(this.CheckBox_NewFeedbackSound);
            this.groupBox19.Controls.Add(this.TextBox_NewFeedbackSound);
            this.groupBox19.Controls.Add(this.Button_ChooseNewFeedbackSound);
            this.groupBox19.Controls.Add(this.Button_PlaySoundFeedbackReceived);
            this.groupBox19.Controls.Add(this.CheckBox_ReminderSound);
            this.groupBox19.Controls.Add(this.TextBox_ReminderSound);
            this.groupBox19.Controls.Add(this.Button_ChooseReminderSound);
            this.groupBox19.Controls.Add(this.Button_PlaySoundReminder);
            this.groupBox19.Controls.Add(this.CheckBox_QuestionSound);
            this.groupBox19.Controls.Add(this.TextBox_QuestionSound);
            this.groupBox19.Controls.Add(this.Button_ChooseQuestionSound);
            this.groupBox19.Controls.Add(this.Button_PlaySoundQuestion);
            this.groupBox19.Location = new System.Drawing.Point(6, 6);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(525, 131);
            this.groupBox19.TabIndex = 0;
            this.groupBox19.Text = "Sounds";
            // 
            // CheckBox_AuctionSoldSound
            // 
            this.CheckBox_AuctionSoldSound.AutoSize = true;
            this.CheckBox_AuctionSoldSound.Location = new System.Drawing.Point(8, 21);
            this.CheckBox_AuctionSoldSound.Name = "CheckBox_AuctionSoldSound";
            this.CheckBox_AuctionSoldSound.Size = new System.Drawing.Size(116, 17);
            this.CheckBox_AuctionSoldSound.TabIndex = 0;
            this.CheckBox_AuctionSoldSound.Text = "An auction sells";
            this.CheckBox_AuctionSoldSound.CheckedChanged += new System.EventHandler(this.CheckBox_AuctionSoldSound_CheckedChanged);
            // 
            // TextBox_AuctionSoldSound
            // 
            this.TextBox_AuctionSoldSound.Enabled = false;
            this.TextBox_AuctionSoldSound.Location = new System.Drawing.Point(164, 19);
            this.TextBox_AuctionSoldSound.Name = "TextBox_AuctionSoldSound";
            this.TextBox_AuctionSoldSound.Size = new System.Drawing.Size(230, 20);
            this.TextBox_AuctionSoldSound.TabIndex = 1;
            this.TextBox_AuctionSoldSound.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Button_ChooseAuctionSoldSound
            // 
            this.Button_ChooseAuctionSoldSound.Enabled = false;
            this.Button_ChooseAuctionSoldSound.Location = new System.Drawing.Point(400, 18);
            this.Button_ChooseAuctionSoldSound.Name = "Button_ChooseAuctionSoldSound";
            this.Button_ChooseAuctionSoldSound.Size = new System.Drawing.Size(30, 23);
            this.Button_ChooseAuctionSoldSound.TabIndex = 2;
            this.Button_ChooseAuctionSoldSound.Text = "...";
            this.Button_ChooseAuctionSoldSound.Click += new System.EventHandler(this.Button_ChooseAuctionSoldSound_Click);
            // 
            // Button_PlaySoundAuctionSells
            // 
            this.Button_PlaySoundAuctionSells.Location = new System.Drawing.Point(436, 18);
            this.Button_PlaySoundAuctionSells.Name = "Button_PlaySoundAuctionSells";
            this.Button_PlaySoundAuctionSells.Size = new System.Drawing.Size(50, 23);
            this.Button_PlaySoundAuctionSells.TabIndex = 3;
            this.Button_PlaySoundAuctionSells.Text = "Play";
            this.Button_PlaySoundAuctionSells.Click += new System.EventHandler(this.Button_PlaySoundAuctionSells_Click);
            // 
            // CheckBox_NewFeedbackSound
            // 
            this.CheckBox_NewFeedbackSound.AutoSize = true;
            this.CheckBox_NewFeedbackSound.Location = new System.Drawing.Point(8, 49);
            this.CheckBox_NewFeedbackSound.Name = "CheckBox_NewFeedbackSound";
            this.CheckBox_NewFeedbackSound.Size = new System.Drawing.Size(116, 17);
            this.CheckBox_NewFeedbackSound.TabIndex = 4;
            this.CheckBox_NewFeedbackSound.Text = "Feedback arrives";
            this.CheckBox_NewFeedbackSound.CheckedChanged += new System.EventHandler(this.CheckBox_NewFeedbackSound_CheckedChanged);
            // 
            // TextBox_NewFeedbackSound
            // 
            this.TextBox_NewFeedbackSound.Enabled = false;
            this.TextBox_NewFeedbackSound.Location = new System.Drawing.Point(164, 47);
            this.TextBox_NewFeedbackSound.Name = "TextBox_NewFeedbackSound";
            this.TextBox_NewFeedbackSound.Size = new System.Drawing.Size(230, 20);
            this.TextBox_NewFeedbackSound.TabIndex = 5;
            this.TextBox_NewFeedbackSound.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Button_ChooseNewFeedbackSound
            // 
            this.Button_ChooseNewFeedbackSound.Enabled = false;
            this.Button_ChooseNewFeedbackSound.Location = new System.Drawing.Point(400, 46);
            this.Button_ChooseNewFeedbackSound.Name = "Button_ChooseNewFeedbackSound";
            this.Button_ChooseNewFeedbackSound.Size = new System.Drawing.Size(30, 23);
            this.Button_ChooseNewFeedbackSound.TabIndex = 6;
            this.Button_ChooseNewFeedbackSound.Text = "...";
            this.Button_ChooseNewFeedbackSound.Click += new System.EventHandler(this.Button_ChooseNewFeedbackSound_Click);
            // 
            // Button_PlaySoundFeedbackReceived
            // 
            this.Button_PlaySoundFeedbackReceived.Location = new System.Drawing.Point(436, 46);
            this.Button_PlaySoundFeedbackReceived.Name = "Button_PlaySoundFeedbackReceived";
            this.Button_PlaySoundFeedbackReceived.Size = new System.Drawing.Size(50, 23);
            this.Button_PlaySoundFeedbackReceived.TabIndex = 7;
            this.Button_PlaySoundFeedbackReceived.Text = "Play";
            this.Button_PlaySoundFeedbackReceived.Click += new System.EventHandler(this.Button_PlaySoundFeedbackReceived_Click);
            // 
            // CheckBox_ReminderSound
            // 
            this.CheckBox_ReminderSound.AutoSize = true;
            this.CheckBox_ReminderSound.Location = new System.Drawing.Point(8, 77);
            this.CheckBox_ReminderSound.Name = "CheckBox_ReminderSound";
            this.CheckBox_ReminderSound.Size = new System.Drawing.Size(122, 17);
            this.CheckBox_ReminderSound.TabIndex = 8;
            this.CheckBox_ReminderSound.Text = "A reminder is due";
            this.CheckBox_ReminderSound.CheckedChanged += new System.EventHandler(this.CheckBox_ReminderSound_CheckedChanged);
            // 
            // TextBox_ReminderSound
            // 
            this.TextBox_ReminderSound.Enabled = false;
            this.TextBox_ReminderSound.Location = new System.Drawing.Point(164, 75);
            this.TextBox_ReminderSound.Name = "TextBox_ReminderSound";
            this.TextBox_ReminderSound.Size = new System.Drawing.Size(230, 20);
            this.TextBox_ReminderSound.TabIndex = 9;
            this.TextBox_ReminderSound.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Button_ChooseReminderSound
            // 
            this.Button_ChooseReminderSound.Enabled = false;
            this.Button_ChooseReminderSound.Location = new System.Drawing.Point(400, 74);
            this.Button_ChooseReminderSound.Name = "Button_ChooseReminderSound";
            this.Button_ChooseReminderSound.Size = new System.Drawing.Size(30, 23);
            this.Button_ChooseReminderSound.TabIndex = 10;
            this.Button_ChooseReminderSound.Text = "...";
            this.Button_ChooseReminderSound.Click += new System.EventHandler(this.Button_ChooseReminderSound_Click);
            // 
            // Button_PlaySoundReminder
            // 
            this.Button_PlaySoundReminder.Location = new System.Drawing.Point(436, 74);
            this.Button_PlaySoundReminder.Name = "Button_PlaySoundReminder";
            this.Button_PlaySoundReminder.Size = new System.Drawing.Size(50, 23);
            this.Button_PlaySoundReminder.TabIndex = 11;
            this.Button_PlaySoundReminder.Text = "Play";
            this.Button_PlaySoundReminder.Click += new System.EventHandler(this.Button_PlaySoundReminder_Click);
            // 
            // CheckBox_QuestionSound
            // 
            this.CheckBox_QuestionSound.AutoSize = true;
            this.CheckBox_QuestionSound.Location = new System.Drawing.Point(8, 105);
            this.CheckBox_QuestionSound.Name = "CheckBox_QuestionSound";
            this.CheckBox_QuestionSound.Size = new System.Drawing.Size(128, 17);
            this.CheckBox_QuestionSound.TabIndex = 12;
            this.CheckBox_QuestionSound.Text = "A question arrives";
            this.CheckBox_QuestionSound.CheckedChanged += new System.EventHandler(this.CheckBox_QuestionSound_CheckedChanged);
            // 
            // TextBox_QuestionSound
            // 
            this.TextBox_QuestionSound.Enabled = false;
            this.TextBox_QuestionSound.Location = new System.Drawing.Point(164, 103);
            this.TextBox_QuestionSound.Name = "TextBox_QuestionSound";
            this.TextBox_QuestionSound.Size = new System.Drawing.Size(230, 20);
            this.TextBox_QuestionSound.TabIndex = 13;
            this.TextBox_QuestionSound.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Button_ChooseQuestionSound
            // 
            this.Button_ChooseQuestionSound.Enabled = false;
            this.Button_ChooseQuestionSound.Location = new System.Drawing.Point(400, 102);
            this.Button_ChooseQuestionSound.Name = "Button_ChooseQuestionSound";
            this.Button_ChooseQuestionSound.Size = new System.Drawing.Size(30, 23);
            this.Button_ChooseQuestionSound.TabIndex = 14;
            this.Button_ChooseQuestionSound.Text = "...";
            this.Button_ChooseQuestionSound.Click += new System.EventHandler(this.Button_ChooseQuestionSound_Click);
            // 
            // Button_PlaySoundQuestion
            // 
            this.Button_PlaySoundQuestion.Location = new System.Drawing.Point(436, 102);
            this.Button_PlaySoundQuestion.Name = "Button_PlaySoundQuestion";
            this.Button_PlaySoundQuestion.Size = new System.Drawing.Size(50, 23);
            this.Button_PlaySoundQuestion.TabIndex = 15;
            this.Button_PlaySoundQuestion.Text = "Play";
            this.Button_PlaySoundQuestion.Click += new System.EventHandler(this.Button_PlaySoundQuestion_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.CheckBox_AlertBalloonTips);
            this.groupBox13.Location = new System.Drawing.Point(6, 142);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(525, 41);
            this.groupBox13.TabIndex = 1;
            this.groupBox13.Text = "Alerts";
            // 
            // CheckBox_AlertBalloonTips
            // 
            this.CheckBox_AlertBalloonTips.AutoSize = true;
            this.CheckBox_AlertBalloonTips.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_AlertBalloonTips.Name = "CheckBox_AlertBalloonTips";
            this.CheckBox_AlertBalloonTips.Size = new System.Drawing.Size(122, 17);
            this.CheckBox_AlertBalloonTips.TabIndex = 0;
            this.CheckBox_AlertBalloonTips.Text = "Show balloon tips";
            this.CheckBox_AlertBalloonTips.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // tabPageKeyboard
            // 
            this.tabPageKeyboard.Location = new System.Drawing.Point(4, 22);
            this.tabPageKeyboard.Name = "tabPageKeyboard";
            this.tabPageKeyboard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageKeyboard.Size = new System.Drawing.Size(537, 20);
            this.tabPageKeyboard.Text = "Keyboard";
            // 
            // tabPageDownloading
            // 
            this.tabPageDownloading.Controls.Add(this.CheckBox_DownloadingAutoRetryEnable);
            this.tabPageDownloading.Controls.Add(this.TextBox_DownloadingAutoRetryPeriod);
            this.tabPageDownloading.Controls.Add(this.label56);
            this.tabPageDownloading.Location = new System.Drawing.Point(4, 22);
            this.tabPageDownloading.Name = "tabPageDownloading";
            this.tabPageDownloading.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDownloading.Size = new System.Drawing.Size(537, 32);
            this.tabPageDownloading.Text = "Downloading";
            // 
            // CheckBox_DownloadingAutoRetryEnable
            // 
            this.CheckBox_DownloadingAutoRetryEnable.AutoSize = true;
            this.CheckBox_DownloadingAutoRetryEnable.Location = new System.Drawing.Point(6, 7);
            this.CheckBox_DownloadingAutoRetryEnable.Name = "CheckBox_DownloadingAutoRetryEnable";
            this.CheckBox_DownloadingAutoRetryEnable.Size = new System.Drawing.Size(188, 17);
            this.CheckBox_DownloadingAutoRetryEnable.TabIndex = 0;
            this.CheckBox_DownloadingAutoRetryEnable.Text = "Retry failed downloads every";
            this.CheckBox_DownloadingAutoRetryEnable.CheckedChanged += new System.EventHandler(this.CheckBox_DownloadingAutoRetryEnable_CheckedChanged);
            // 
            // TextBox_DownloadingAutoRetryPeriod
            // 
            this.TextBox_DownloadingAutoRetryPeriod.Enabled = false;
            this.TextBox_DownloadingAutoRetryPeriod.Location = new System.Drawing.Point(218, 6);
            this.TextBox_DownloadingAutoRetryPeriod.Name = "TextBox_DownloadingAutoRetryPeriod";
            this.TextBox_DownloadingAutoRetryPeriod.Size = new System.Drawing.Size(50, 20);
            this.TextBox_DownloadingAutoRetryPeriod.TabIndex = 1;
            this.TextBox_DownloadingAutoRetryPeriod.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_DownloadingAutoRetryPeriod.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(274, 9);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(42, 13);
            this.label56.TabIndex = 2;
            this.label56.Text = "minutes";
            // 
            // tabPageEmail
            // 
            this.tabPageEmail.Controls.Add(this.groupBox1);
            this.tabPageEmail.Controls.Add(this.groupBox2);
            this.tabPageEmail.Controls.Add(this.groupBox41);
            this.tabPageEmail.Location = new System.Drawing.Point(4, 22);
            this.tabPageEmail.Name = "tabPageEmail";
            this.tabPageEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEmail.Size = new System.Drawing.Size(537, 334);
            this.tabPageEmail.Text = "Settings";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TextBox_EmailName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TextBox_EmailAddress);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TextBox_EmailHost);
            this.groupBox1.Controls.Add(this.label60);
            this.groupBox1.Controls.Add(this.TextBox_EmailPort);
            this.groupBox1.Controls.Add(this.CheckBox_EmailSSL);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(525, 119);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Sender and Server";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Name:";
            // 
            // TextBox_EmailName
            // 
            this.TextBox_EmailName.Location = new System.Drawing.Point(134, 18);
            this.TextBox_EmailName.Name = "TextBox_EmailName";
            this.TextBox_EmailName.Size = new System.Drawing.Size(250, 20);
            this.TextBox_EmailName.TabIndex = 1;
            this.TextBox_EmailName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "E-mail address:";
            // 
            // TextBox_EmailAddress
            // 
            this.TextBox_EmailAddress.Location = new System.Drawing.Point(134, 43);
            this.TextBox_EmailAddress.Name = "TextBox_EmailAddress";
            this.TextBox_EmailAddress.Size = new System.Drawing.Size(250, 20);
            this.TextBox_EmailAddress.TabIndex = 3;
            this.TextBox_EmailAddress.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "SMTP server:";
            // 
            // TextBox_EmailHost
            // 
            this.TextBox_EmailHost.Location = new System.Drawing.Point(134, 68);
            this.TextBox_EmailHost.Name = "TextBox_EmailHost";
            this.TextBox_EmailHost.Size = new System.Drawing.Size(250, 20);
            this.TextBox_EmailHost.TabIndex = 5;
            this.TextBox_EmailHost.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(8, 96);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(30, 13);
            this.label60.TabIndex = 6;
            this.label60.Text = "Port:";
            // 
            // TextBox_EmailPort
            // 
            this.TextBox_EmailPort.Location = new System.Drawing.Point(134, 93);
            this.TextBox_EmailPort.Name = "TextBox_EmailPort";
            this.TextBox_EmailPort.Size = new System.Drawing.Size(60, 20);
            this.TextBox_EmailPort.TabIndex = 7;
            this.TextBox_EmailPort.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_EmailPort.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // CheckBox_EmailSSL
            // 
            this.CheckBox_EmailSSL.AutoSize = true;
            this.CheckBox_EmailSSL.Location = new System.Drawing.Point(200, 94);
            this.CheckBox_EmailSSL.Name = "CheckBox_EmailSSL";
            this.CheckBox_EmailSSL.Size = new System.Drawing.Size(62, 17);
            this.CheckBox_EmailSSL.TabIndex = 8;
            this.CheckBox_EmailSSL.Text = "Use SSL";
            this.CheckBox_EmailSSL.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.TextBox_EmailUsername);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.TextBox_EmailPassword);
            this.groupBox2.Controls.Add(this.label59);
            this.groupBox2.Location = new System.Drawing.Point(6, 130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(525, 87);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "Server Login";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Username:";
            // 
            // TextBox_EmailUsername
            // 
            this.TextBox_EmailUsername.Location = new System.Drawing.Point(134, 18);
            this.TextBox_EmailUsername.Name = "TextBox_EmailUsername";
            this.TextBox_EmailUsername.Size = new System.Drawing.Size(250, 20);
            this.TextBox_EmailUsername.TabIndex = 1;
            this.TextBox_EmailUsername.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Password:";
            // 
            // TextBox_EmailPassword
            // 
            this.TextBox_EmailPassword.Location = new System.Drawing.Point(134, 43);
            this.TextBox_EmailPassword.Name = "TextBox_EmailPassword";
            this.TextBox_EmailPassword.Size = new System.Drawing.Size(250, 20);
            this.TextBox_EmailPassword.TabIndex = 3;
            this.TextBox_EmailPassword.UseSystemPasswordChar = true;
            this.TextBox_EmailPassword.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(8, 68);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(282, 13);
            this.label59.TabIndex = 4;
            this.label59.Text = "Leave these empty if the server needs no login.";
            // 
            // groupBox41
            // 
            this.groupBox41.Controls.Add(this.CheckBox_AutoSendShippingEmails);
            this.groupBox41.Controls.Add(this.CheckBox_EnableAutomatedSaleEmails);
            this.groupBox41.Controls.Add(this.label96);
            this.groupBox41.Controls.Add(this.DateTimePicker_AutoSaleEmailsTime);
            this.groupBox41.Controls.Add(this.label12);
            this.groupBox41.Location = new System.Drawing.Point(6, 222);
            this.groupBox41.Name = "groupBox41";
            this.groupBox41.Size = new System.Drawing.Size(525, 106);
            this.groupBox41.TabIndex = 2;
            this.groupBox41.Text = "Automated E-mails";
            // 
            // CheckBox_AutoSendShippingEmails
            // 
            this.CheckBox_AutoSendShippingEmails.AutoSize = true;
            this.CheckBox_AutoSendShippingEmails.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_AutoSendShippingEmails.Name = "CheckBox_AutoSendShippingEmails";
            this.CheckBox_AutoSendShippingEmails.Size = new System.Drawing.Size(302, 17);
            this.CheckBox_AutoSendShippingEmails.TabIndex = 0;
            this.CheckBox_AutoSendShippingEmails.Text = "Send the shipping e-mail when a sale is shipped";
            this.CheckBox_AutoSendShippingEmails.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_EnableAutomatedSaleEmails
            // 
            this.CheckBox_EnableAutomatedSaleEmails.AutoSize = true;
            this.CheckBox_EnableAutomatedSaleEmails.Location = new System.Drawing.Point(8, 40);
            this.CheckBox_EnableAutomatedSaleEmails.Name = "CheckBox_EnableAutomatedSaleEmails";
            this.CheckBox_EnableAutomatedSaleEmails.Size = new System.Drawing.Size(206, 17);
            this.CheckBox_EnableAutomatedSaleEmails.TabIndex = 1;
            this.CheckBox_EnableAutomatedSaleEmails.Text = "Send the automated sale e-mails";
            this.CheckBox_EnableAutomatedSaleEmails.CheckedChanged += new System.EventHandler(this.CheckBox_EnableAutomatedSaleEmails_CheckedChanged);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(8, 65);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(78, 13);
            this.label96.TabIndex = 2;
            this.label96.Text = "Send them at:";
            // 
            // DateTimePicker_AutoSaleEmailsTime
            // 
            this.DateTimePicker_AutoSaleEmailsTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DateTimePicker_AutoSaleEmailsTime.Location = new System.Drawing.Point(134, 62);
            this.DateTimePicker_AutoSaleEmailsTime.Name = "DateTimePicker_AutoSaleEmailsTime";
            this.DateTimePicker_AutoSaleEmailsTime.ShowUpDown = true;
            this.DateTimePicker_AutoSaleEmailsTime.Size = new System.Drawing.Size(90, 20);
            this.DateTimePicker_AutoSaleEmailsTime.TabIndex = 3;
            this.DateTimePicker_AutoSaleEmailsTime.ValueChanged += new System.EventHandler(this.TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 87);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(282, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "The automated sale e-mails are sent once a day.";
            // 
            // tabPageEmailHeader
            // 
            this.tabPageEmailHeader.Controls.Add(this.groupBox30);
            this.tabPageEmailHeader.Controls.Add(this.groupBox36);
            this.tabPageEmailHeader.Controls.Add(this.panel9);
            this.tabPageEmailHeader.Location = new System.Drawing.Point(4, 22);
            this.tabPageEmailHeader.Name = "tabPageEmailHeader";
            this.tabPageEmailHeader.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEmailHeader.Size = new System.Drawing.Size(537, 410);
            this.tabPageEmailHeader.Text = "Header/Footer";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.TextBox_EmailStart);
            this.groupBox30.Location = new System.Drawing.Point(6, 6);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(525, 94);
            this.groupBox30.TabIndex = 0;
            this.groupBox30.Text = "Header";
            // 
            // TextBox_EmailStart
            // 
            this.TextBox_EmailStart.AcceptsReturn = true;
            this.TextBox_EmailStart.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_EmailStart.Location = new System.Drawing.Point(8, 18);
            this.TextBox_EmailStart.Multiline = true;
            this.TextBox_EmailStart.Name = "TextBox_EmailStart";
            this.TextBox_EmailStart.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_EmailStart.Size = new System.Drawing.Size(505, 70);
            this.TextBox_EmailStart.TabIndex = 0;
            this.TextBox_EmailStart.TextChanged += new System.EventHandler(this.EmailStart_TextChanged);
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.TextBox_EmailEnd);
            this.groupBox36.Location = new System.Drawing.Point(6, 105);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(525, 94);
            this.groupBox36.TabIndex = 1;
            this.groupBox36.Text = "Footer";
            // 
            // TextBox_EmailEnd
            // 
            this.TextBox_EmailEnd.AcceptsReturn = true;
            this.TextBox_EmailEnd.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_EmailEnd.Location = new System.Drawing.Point(8, 18);
            this.TextBox_EmailEnd.Multiline = true;
            this.TextBox_EmailEnd.Name = "TextBox_EmailEnd";
            this.TextBox_EmailEnd.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_EmailEnd.Size = new System.Drawing.Size(505, 70);
            this.TextBox_EmailEnd.TabIndex = 0;
            this.TextBox_EmailEnd.TextChanged += new System.EventHandler(this.EmailStart_TextChanged);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.webBrowser_EmailStart);
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Location = new System.Drawing.Point(6, 204);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(525, 200);
            this.panel9.TabIndex = 2;
            // 
            // webBrowser_EmailStart
            // 
            this.webBrowser_EmailStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser_EmailStart.Location = new System.Drawing.Point(0, 0);
            this.webBrowser_EmailStart.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_EmailStart.Name = "webBrowser_EmailStart";
            this.webBrowser_EmailStart.Size = new System.Drawing.Size(525, 200);
            this.webBrowser_EmailStart.TabIndex = 0;
            // 
            // tabPageSales
            // 
            this.tabPageSales.Controls.Add(this.groupBox10);
            this.tabPageSales.Controls.Add(this.groupBox9);
            this.tabPageSales.Controls.Add(this.groupBox27);
            this.tabPageSales.Controls.Add(this.groupBox20);
            this.tabPageSales.Controls.Add(this.groupBox6);
            this.tabPageSales.Location = new System.Drawing.Point(4, 22);
            this.tabPageSales.Name = "tabPageSales";
            this.tabPageSales.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSales.Size = new System.Drawing.Size(537, 703);
            this.tabPageSales.Text = "Sales";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.ListBox_SaleSourceList);
            this.groupBox10.Controls.Add(this.panel16);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(525, 132);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.Text = "Sale Sources";
            // 
            // ListBox_SaleSourceList
            // 
            this.ListBox_SaleSourceList.FormattingEnabled = true;
            this.ListBox_SaleSourceList.Location = new System.Drawing.Point(8, 18);
            this.ListBox_SaleSourceList.Name = "ListBox_SaleSourceList";
            this.ListBox_SaleSourceList.Size = new System.Drawing.Size(150, 108);
            this.ListBox_SaleSourceList.TabIndex = 0;
            this.ListBox_SaleSourceList.SelectedIndexChanged += new System.EventHandler(this.ListBox_SaleSourceList_SelectedIndexChanged);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.TextBox_SaleSourceLabel);
            this.panel16.Controls.Add(this.RadioButton_SaleSourceDefault);
            this.panel16.Controls.Add(this.CheckBox_SaleSourceRepeatCustomer);
            this.panel16.Controls.Add(this.Button_SaleSourceAdd);
            this.panel16.Controls.Add(this.Button_SaleSourceDelete);
            this.panel16.Location = new System.Drawing.Point(164, 23);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(340, 98);
            this.panel16.TabIndex = 1;
            // 
            // TextBox_SaleSourceLabel
            // 
            this.TextBox_SaleSourceLabel.Enabled = false;
            this.TextBox_SaleSourceLabel.Location = new System.Drawing.Point(3, 3);
            this.TextBox_SaleSourceLabel.Name = "TextBox_SaleSourceLabel";
            this.TextBox_SaleSourceLabel.Size = new System.Drawing.Size(250, 20);
            this.TextBox_SaleSourceLabel.TabIndex = 0;
            this.TextBox_SaleSourceLabel.TextChanged += new System.EventHandler(this.TextBox_SaleSourceLabel_TextChanged);
            // 
            // RadioButton_SaleSourceDefault
            // 
            this.RadioButton_SaleSourceDefault.AutoSize = true;
            this.RadioButton_SaleSourceDefault.Enabled = false;
            this.RadioButton_SaleSourceDefault.Location = new System.Drawing.Point(3, 28);
            this.RadioButton_SaleSourceDefault.Name = "RadioButton_SaleSourceDefault";
            this.RadioButton_SaleSourceDefault.Size = new System.Drawing.Size(188, 17);
            this.RadioButton_SaleSourceDefault.TabIndex = 1;
            this.RadioButton_SaleSourceDefault.Text = "Default source for new sales";
            this.RadioButton_SaleSourceDefault.CheckedChanged += new System.EventHandler(this.RadioButton_SaleSourceDefault_CheckedChanged);
            // 
            // CheckBox_SaleSourceRepeatCustomer
            // 
            this.CheckBox_SaleSourceRepeatCustomer.AutoSize = true;
            this.CheckBox_SaleSourceRepeatCustomer.Enabled = false;
            this.CheckBox_SaleSourceRepeatCustomer.Location = new System.Drawing.Point(3, 50);
            this.CheckBox_SaleSourceRepeatCustomer.Name = "CheckBox_SaleSourceRepeatCustomer";
            this.CheckBox_SaleSourceRepeatCustomer.Size = new System.Drawing.Size(182, 17);
            this.CheckBox_SaleSourceRepeatCustomer.TabIndex = 2;
            this.CheckBox_SaleSourceRepeatCustomer.Text = "Source for repeat customers";
            this.CheckBox_SaleSourceRepeatCustomer.CheckedChanged += new System.EventHandler(this.CheckBox_SaleSourceRepeatCustomer_CheckedChanged);
            // 
            // Button_SaleSourceAdd
            // 
            this.Button_SaleSourceAdd.Location = new System.Drawing.Point(3, 72);
            this.Button_SaleSourceAdd.Name = "Button_SaleSourceAdd";
            this.Button_SaleSourceAdd.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleSourceAdd.TabIndex = 3;
            this.Button_SaleSourceAdd.Text = "Add";
            this.Button_SaleSourceAdd.Click += new System.EventHandler(this.Button_SaleSourceAdd_Click);
            // 
            // Button_SaleSourceDelete
            // 
            this.Button_SaleSourceDelete.Location = new System.Drawing.Point(84, 72);
            this.Button_SaleSourceDelete.Name = "Button_SaleSourceDelete";
            this.Button_SaleSourceDelete.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleSourceDelete.TabIndex = 4;
            this.Button_SaleSourceDelete.Text = "Delete";
            this.Button_SaleSourceDelete.Click += new System.EventHandler(this.Button_SaleSourceDelete_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.CheckBox_SaleColourPending);
            this.groupBox9.Controls.Add(this.TextBox_SaleColourPending);
            this.groupBox9.Controls.Add(this.Button_SaleColourPending);
            this.groupBox9.Controls.Add(this.Button_SaleColourPendingDefault);
            this.groupBox9.Controls.Add(this.CheckBox_SaleColourFunds);
            this.groupBox9.Controls.Add(this.TextBox_SaleColourFunds);
            this.groupBox9.Controls.Add(this.Button_SaleColourFunds);
            this.groupBox9.Controls.Add(this.Button_SaleColourFundsDefault);
            this.groupBox9.Controls.Add(this.CheckBox_SaleColourShipped);
            this.groupBox9.Controls.Add(this.TextBox_SaleColourShipped);
            this.groupBox9.Controls.Add(this.Button_SaleColourShipped);
            this.groupBox9.Controls.Add(this.Button_SaleColourShippedDefault);
            this.groupBox9.Controls.Add(this.CheckBox_SaleColourQuote);
            this.groupBox9.Controls.Add(this.TextBox_SaleColourQuote);
            this.groupBox9.Controls.Add(this.Button_SaleColourQuote);
            this.groupBox9.Controls.Add(this.Button_SaleColourQuoteDefault);
            this.groupBox9.Controls.Add(this.CheckBox_SaleColourServiceOrder);
            this.groupBox9.Controls.Add(this.TextBox_SaleColourServiceOrder);
            this.groupBox9.Controls.Add(this.Button_SaleColourServiceOrder);
            this.groupBox9.Controls.Add(this.Button_SaleColourServiceOrderDefault);
            this.groupBox9.Controls.Add(this.PictureBox_SaleColourPending);
            this.groupBox9.Controls.Add(this.textBox5);
            this.groupBox9.Location = new System.Drawing.Point(6, 143);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(525, 159);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.Text = "Colours";
            // 
            // CheckBox_SaleColourPending
            // 
            this.CheckBox_SaleColourPending.AutoSize = true;
            this.CheckBox_SaleColourPending.Location = new System.Drawing.Point(8, 21);
            this.CheckBox_SaleColourPending.Name = "CheckBox_SaleColourPending";
            this.CheckBox_SaleColourPending.Size = new System.Drawing.Size(62, 17);
            this.CheckBox_SaleColourPending.TabIndex = 0;
            this.CheckBox_SaleColourPending.Text = "Pending";
            this.CheckBox_SaleColourPending.CheckedChanged += new System.EventHandler(this.CheckBox_SaleColourPending_CheckedChanged);
            // 
            // TextBox_SaleColourPending
            // 
            this.TextBox_SaleColourPending.Location = new System.Drawing.Point(244, 19);
            this.TextBox_SaleColourPending.Name = "TextBox_SaleColourPending";
            this.TextBox_SaleColourPending.ReadOnly = true;
            this.TextBox_SaleColourPending.Size = new System.Drawing.Size(50, 20);
            this.TextBox_SaleColourPending.TabIndex = 1;
            // 
            // Button_SaleColourPending
            // 
            this.Button_SaleColourPending.Enabled = false;
            this.Button_SaleColourPending.Location = new System.Drawing.Point(300, 18);
            this.Button_SaleColourPending.Name = "Button_SaleColourPending";
            this.Button_SaleColourPending.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourPending.TabIndex = 2;
            this.Button_SaleColourPending.Text = "Choose...";
            this.Button_SaleColourPending.Click += new System.EventHandler(this.Button_SaleColourPending_Click);
            // 
            // Button_SaleColourPendingDefault
            // 
            this.Button_SaleColourPendingDefault.Enabled = false;
            this.Button_SaleColourPendingDefault.Location = new System.Drawing.Point(381, 18);
            this.Button_SaleColourPendingDefault.Name = "Button_SaleColourPendingDefault";
            this.Button_SaleColourPendingDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourPendingDefault.TabIndex = 3;
            this.Button_SaleColourPendingDefault.Text = "Default";
            this.Button_SaleColourPendingDefault.Click += new System.EventHandler(this.Button_SaleColourPendingDefault_Click);
            // 
            // CheckBox_SaleColourFunds
            // 
            this.CheckBox_SaleColourFunds.AutoSize = true;
            this.CheckBox_SaleColourFunds.Location = new System.Drawing.Point(8, 49);
            this.CheckBox_SaleColourFunds.Name = "CheckBox_SaleColourFunds";
            this.CheckBox_SaleColourFunds.Size = new System.Drawing.Size(104, 17);
            this.CheckBox_SaleColourFunds.TabIndex = 4;
            this.CheckBox_SaleColourFunds.Text = "Funds received";
            this.CheckBox_SaleColourFunds.CheckedChanged += new System.EventHandler(this.CheckBox_SaleColourFunds_CheckedChanged);
            // 
            // TextBox_SaleColourFunds
            // 
            this.TextBox_SaleColourFunds.Location = new System.Drawing.Point(244, 47);
            this.TextBox_SaleColourFunds.Name = "TextBox_SaleColourFunds";
            this.TextBox_SaleColourFunds.ReadOnly = true;
            this.TextBox_SaleColourFunds.Size = new System.Drawing.Size(50, 20);
            this.TextBox_SaleColourFunds.TabIndex = 5;
            // 
            // Button_SaleColourFunds
            // 
            this.Button_SaleColourFunds.Enabled = false;
            this.Button_SaleColourFunds.Location = new System.Drawing.Point(300, 46);
            this.Button_SaleColourFunds.Name = "Button_SaleColourFunds";
            this.Button_SaleColourFunds.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourFunds.TabIndex = 6;
            this.Button_SaleColourFunds.Text = "Choose...";
            this.Button_SaleColourFunds.Click += new System.EventHandler(this.Button_SaleColourFunds_Click);
            // 
            // Button_SaleColourFundsDefault
            // 
            this.Button_SaleColourFundsDefault.Enabled = false;
            this.Button_SaleColourFundsDefault.Location = new System.Drawing.Point(381, 46);
            this.Button_SaleColourFundsDefault.Name = "Button_SaleColourFundsDefault";
            this.Button_SaleColourFundsDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourFundsDefault.TabIndex = 7;
            this.Button_SaleColourFundsDefault.Text = "Default";
            this.Button_SaleColourFundsDefault.Click += new System.EventHandler(this.Button_SaleColourFundsDefault_Click);
            // 
            // CheckBox_SaleColourShipped
            // 
            this.CheckBox_SaleColourShipped.AutoSize = true;
            this.CheckBox_SaleColourShipped.Location = new System.Drawing.Point(8, 77);
            this.CheckBox_SaleColourShipped.Name = "CheckBox_SaleColourShipped";
            this.CheckBox_SaleColourShipped.Size = new System.Drawing.Size(62, 17);
            this.CheckBox_SaleColourShipped.TabIndex = 8;
            this.CheckBox_SaleColourShipped.Text = "Shipped";
            this.CheckBox_SaleColourShipped.CheckedChanged += new System.EventHandler(this.CheckBox_SaleColourShipped_CheckedChanged);
            // 
            // TextBox_SaleColourShipped
            // 
            this.TextBox_SaleColourShipped.Location = new System.Drawing.Point(244, 75);
            this.TextBox_SaleColourShipped.Name = "TextBox_SaleColourShipped";
            this.TextBox_SaleColourShipped.ReadOnly = true;
            this.TextBox_SaleColourShipped.Size = new System.Drawing.Size(50, 20);
            this.TextBox_SaleColourShipped.TabIndex = 9;
            // 
            // Button_SaleColourShipped
            // 
            this.Button_SaleColourShipped.Enabled = false;
            this.Button_SaleColourShipped.Location = new System.Drawing.Point(300, 74);
            this.Button_SaleColourShipped.Name = "Button_SaleColourShipped";
            this.Button_SaleColourShipped.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourShipped.TabIndex = 10;
            this.Button_SaleColourShipped.Text = "Choose...";
            this.Button_SaleColourShipped.Click += new System.EventHandler(this.Button_SaleColourShipped_Click);
            // 
            // Button_SaleColourShippedDefault
            // 
            this.Button_SaleColourShippedDefault.Enabled = false;
            this.Button_SaleColourShippedDefault.Location = new System.Drawing.Point(381, 74);
            this.Button_SaleColourShippedDefault.Name = "Button_SaleColourShippedDefault";
            this.Button_SaleColourShippedDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourShippedDefault.TabIndex = 11;
            this.Button_SaleColourShippedDefault.Text = "Default";
            this.Button_SaleColourShippedDefault.Click += new System.EventHandler(this.Button_SaleColourShippedDefault_Click);
            // 
            // CheckBox_SaleColourQuote
            // 
            this.CheckBox_SaleColourQuote.AutoSize = true;
            this.CheckBox_SaleColourQuote.Location = new System.Drawing.Point(8, 105);
            this.CheckBox_SaleColourQuote.Name = "CheckBox_SaleColourQuote";
            this.CheckBox_SaleColourQuote.Size = new System.Drawing.Size(50, 17);
            this.CheckBox_SaleColourQuote.TabIndex = 12;
            this.CheckBox_SaleColourQuote.Text = "Quote";
            this.CheckBox_SaleColourQuote.Click += new System.EventHandler(this.CheckBox_SaleColourQuote_Click);
            // 
            // TextBox_SaleColourQuote
            // 
            this.TextBox_SaleColourQuote.Location = new System.Drawing.Point(244, 103);
            this.TextBox_SaleColourQuote.Name = "TextBox_SaleColourQuote";
            this.TextBox_SaleColourQuote.ReadOnly = true;
            this.TextBox_SaleColourQuote.Size = new System.Drawing.Size(50, 20);
            this.TextBox_SaleColourQuote.TabIndex = 13;
            // 
            // Button_SaleColourQuote
            // 
            this.Button_SaleColourQuote.Enabled = false;
            this.Button_SaleColourQuote.Location = new System.Drawing.Point(300, 102);
            this.Button_SaleColourQuote.Name = "Button_SaleColourQuote";
            this.Button_SaleColourQuote.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourQuote.TabIndex = 14;
            this.Button_SaleColourQuote.Text = "Choose...";
            this.Button_SaleColourQuote.Click += new System.EventHandler(this.Button_SaleColourQuote_Click);
            // 
            // Button_SaleColourQuoteDefault
            // 
            this.Button_SaleColourQuoteDefault.Enabled = false;
            this.Button_SaleColourQuoteDefault.Location = new System.Drawing.Point(381, 102);
            this.Button_SaleColourQuoteDefault.Name = "Button_SaleColourQuoteDefault";
            this.Button_SaleColourQuoteDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourQuoteDefault.TabIndex = 15;
            this.Button_SaleColourQuoteDefault.Text = "Default";
            this.Button_SaleColourQuoteDefault.Click += new System.EventHandler(this.Button_SaleColourQuoteDefault_Click);
            // 
            // CheckBox_SaleColourServiceOrder
            // 
            this.CheckBox_SaleColourServiceOrder.AutoSize = true;
            this.CheckBox_SaleColourServiceOrder.Location = new System.Drawing.Point(8, 133);
            this.CheckBox_SaleColourServiceOrder.Name = "CheckBox_SaleColourServiceOrder";
            this.CheckBox_SaleColourServiceOrder.Size = new System.Drawing.Size(98, 17);
            this.CheckBox_SaleColourServiceOrder.TabIndex = 16;
            this.CheckBox_SaleColourServiceOrder.Text = "Service order";
            this.CheckBox_SaleColourServiceOrder.CheckedChanged += new System.EventHandler(this.CheckBox_SaleColourServiceOrder_CheckedChanged);
            // 
            // TextBox_SaleColourServiceOrder
            // 
            this.TextBox_SaleColourServiceOrder.Location = new System.Drawing.Point(244, 131);
            this.TextBox_SaleColourServiceOrder.Name = "TextBox_SaleColourServiceOrder";
            this.TextBox_SaleColourServiceOrder.ReadOnly = true;
            this.TextBox_SaleColourServiceOrder.Size = new System.Drawing.Size(50, 20);
            this.TextBox_SaleColourServiceOrder.TabIndex = 17;
            // 
            // Button_SaleColourServiceOrder
            // 
            this.Button_SaleColourServiceOrder.Enabled = false;
            this.Button_SaleColourServiceOrder.Location = new System.Drawing.Point(300, 130);
            this.Button_SaleColourServiceOrder.Name = "Button_SaleColourServiceOrder";
            this.Button_SaleColourServiceOrder.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourServiceOrder.TabIndex = 18;
            this.Button_SaleColourServiceOrder.Text = "Choose...";
            this.Button_SaleColourServiceOrder.Click += new System.EventHandler(this.Button_SaleColourServiceOrder_Click);
            // 
            // Button_SaleColourServiceOrderDefault
            // 
            this.Button_SaleColourServiceOrderDefault.Enabled = false;
            this.Button_SaleColourServiceOrderDefault.Location = new System.Drawing.Point(381, 130);
            this.Button_SaleColourServiceOrderDefault.Name = "Button_SaleColourServiceOrderDefault";
            this.Button_SaleColourServiceOrderDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_SaleColourServiceOrderDefault.TabIndex = 19;
            this.Button_SaleColourServiceOrderDefault.Text = "Default";
            this.Button_SaleColourServiceOrderDefault.Click += new System.EventHandler(this.Button_SaleColourServiceOrderDefault_Click);
            // 
            // PictureBox_SaleColourPending
            // 
            this.PictureBox_SaleColourPending.Location = new System.Drawing.Point(8, 18);
            this.PictureBox_SaleColourPending.Name = "PictureBox_SaleColourPending";
            this.PictureBox_SaleColourPending.Size = new System.Drawing.Size(20, 20);
            this.PictureBox_SaleColourPending.TabIndex = 20;
            this.PictureBox_SaleColourPending.TabStop = false;
            this.PictureBox_SaleColourPending.Visible = false;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(8, 18);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(20, 20);
            this.textBox5.TabIndex = 21;
            this.textBox5.Visible = false;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.CheckBox_SaleAutoWebshop);
            this.groupBox27.Controls.Add(this.TextBox_SaleAutoWebshopTotal);
            this.groupBox27.Controls.Add(this.label31);
            this.groupBox27.Controls.Add(this.TextBox_SaleAutoWebshopParts);
            this.groupBox27.Controls.Add(this.Button_SaleAutoWebshopAddPart);
            this.groupBox27.Controls.Add(this.CheckBox_SaleAutoTMBuyNow);
            this.groupBox27.Controls.Add(this.label32);
            this.groupBox27.Controls.Add(this.TextBox_SaleAutoTMBuyNowParts);
            this.groupBox27.Controls.Add(this.Button_SaleAutoTMBuyNowAddPart);
            this.groupBox27.Location = new System.Drawing.Point(6, 307);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(525, 122);
            this.groupBox27.TabIndex = 2;
            this.groupBox27.Text = "Bonus Parts";
            // 
            // CheckBox_SaleAutoWebshop
            // 
            this.CheckBox_SaleAutoWebshop.AutoSize = true;
            this.CheckBox_SaleAutoWebshop.Location = new System.Drawing.Point(8, 19);
            this.CheckBox_SaleAutoWebshop.Name = "CheckBox_SaleAutoWebshop";
            this.CheckBox_SaleAutoWebshop.Size = new System.Drawing.Size(326, 17);
            this.CheckBox_SaleAutoWebshop.TabIndex = 0;
            this.CheckBox_SaleAutoWebshop.Text = "Add parts to webshop sales with a total of at least";
            this.CheckBox_SaleAutoWebshop.CheckedChanged += new System.EventHandler(this.CheckBox_SaleAutoWebshop_CheckedChanged);
            // 
            // TextBox_SaleAutoWebshopTotal
            // 
            this.TextBox_SaleAutoWebshopTotal.Enabled = false;
            this.TextBox_SaleAutoWebshopTotal.Location = new System.Drawing.Point(369, 18);
            this.TextBox_SaleAutoWebshopTotal.Name = "TextBox_SaleAutoWebshopTotal";
            this.TextBox_SaleAutoWebshopTotal.Size = new System.Drawing.Size(70, 20);
            this.TextBox_SaleAutoWebshopTotal.TabIndex = 1;
            this.TextBox_SaleAutoWebshopTotal.Leave += new System.EventHandler(this.TextBox_SaleAutoWebshopTotal_Leave);
            this.TextBox_SaleAutoWebshopTotal.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 48);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(36, 13);
            this.label31.TabIndex = 2;
            this.label31.Text = "Parts:";
            // 
            // TextBox_SaleAutoWebshopParts
            // 
            this.TextBox_SaleAutoWebshopParts.Enabled = false;
            this.TextBox_SaleAutoWebshopParts.Location = new System.Drawing.Point(74, 44);
            this.TextBox_SaleAutoWebshopParts.Name = "TextBox_SaleAutoWebshopParts";
            this.TextBox_SaleAutoWebshopParts.Size = new System.Drawing.Size(300, 20);
            this.TextBox_SaleAutoWebshopParts.TabIndex = 3;
            this.TextBox_SaleAutoWebshopParts.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Button_SaleAutoWebshopAddPart
            // 
            this.Button_SaleAutoWebshopAddPart.Enabled = false;
            this.Button_SaleAutoWebshopAddPart.Location = new System.Drawing.Point(380, 43);
            this.Button_SaleAutoWebshopAddPart.Name = "Button_SaleAutoWebshopAddPart";
            this.Button_SaleAutoWebshopAddPart.Size = new System.Drawing.Size(90, 23);
            this.Button_SaleAutoWebshopAddPart.TabIndex = 4;
            this.Button_SaleAutoWebshopAddPart.Text = "Add Part...";
            this.Button_SaleAutoWebshopAddPart.Click += new System.EventHandler(this.Button_SaleAutoWebshopAddPart_Click);
            // 
            // CheckBox_SaleAutoTMBuyNow
            // 
            this.CheckBox_SaleAutoTMBuyNow.AutoSize = true;
            this.CheckBox_SaleAutoTMBuyNow.Location = new System.Drawing.Point(8, 71);
            this.CheckBox_SaleAutoTMBuyNow.Name = "CheckBox_SaleAutoTMBuyNow";
            this.CheckBox_SaleAutoTMBuyNow.Size = new System.Drawing.Size(230, 17);
            this.CheckBox_SaleAutoTMBuyNow.TabIndex = 5;
            this.CheckBox_SaleAutoTMBuyNow.Text = "Add parts to Trade Me Buy Now sales";
            this.CheckBox_SaleAutoTMBuyNow.CheckedChanged += new System.EventHandler(this.CheckBox_SaleAutoTMBuyNow_CheckedChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 98);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(36, 13);
            this.label32.TabIndex = 6;
            this.label32.Text = "Parts:";
            // 
            // TextBox_SaleAutoTMBuyNowParts
            // 
            this.TextBox_SaleAutoTMBuyNowParts.Enabled = false;
            this.TextBox_SaleAutoTMBuyNowParts.Location = new System.Drawing.Point(74, 94);
            this.TextBox_SaleAutoTMBuyNowParts.Name = "TextBox_SaleAutoTMBuyNowParts";
            this.TextBox_SaleAutoTMBuyNowParts.Size = new System.Drawing.Size(300, 20);
            this.TextBox_SaleAutoTMBuyNowParts.TabIndex = 7;
            this.TextBox_SaleAutoTMBuyNowParts.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Button_SaleAutoTMBuyNowAddPart
            // 
            this.Button_SaleAutoTMBuyNowAddPart.Enabled = false;
            this.Button_SaleAutoTMBuyNowAddPart.Location = new System.Drawing.Point(380, 93);
            this.Button_SaleAutoTMBuyNowAddPart.Name = "Button_SaleAutoTMBuyNowAddPart";
            this.Button_SaleAutoTMBuyNowAddPart.Size = new System.Drawing.Size(90, 23);
            this.Button_SaleAutoTMBuyNowAddPart.TabIndex = 8;
            this.Button_SaleAutoTMBuyNowAddPart.Text = "Add Part...";
            this.Button_SaleAutoTMBuyNowAddPart.Click += new System.EventHandler(this.Button_SaleAutoTMBuyNowAddPart_Click);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.CheckBox_AutoCardUpdateShippingAddress);
            this.groupBox20.Controls.Add(this.CheckBox_AutoCombineSoldAuctions);
            this.groupBox20.Controls.Add(this.CheckBox_AutoCompleteSales);
            this.groupBox20.Controls.Add(this.CheckBox_AutoCompleteTrademeSales);
            this.groupBox20.Controls.Add(this.CheckBox_AutoCompleteTMSalesWithoutListings);
            this.groupBox20.Controls.Add(this.LinkLabel_EditDeliveredSearchTerms);
            this.groupBox20.Location = new System.Drawing.Point(6, 434);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(525, 147);
            this.groupBox20.TabIndex = 3;
            this.groupBox20.Text = "Automation";
            // 
            // CheckBox_AutoCardUpdateShippingAddress
            // 
            this.CheckBox_AutoCardUpdateShippingAddress.AutoSize = true;
            this.CheckBox_AutoCardUpdateShippingAddress.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_AutoCardUpdateShippingAddress.Name = "CheckBox_AutoCardUpdateShippingAddress";
            this.CheckBox_AutoCardUpdateShippingAddress.Size = new System.Drawing.Size(314, 17);
            this.CheckBox_AutoCardUpdateShippingAddress.TabIndex = 0;
            this.CheckBox_AutoCardUpdateShippingAddress.Text = "Update the card's shipping address from new sales";
            this.CheckBox_AutoCardUpdateShippingAddress.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_AutoCombineSoldAuctions
            // 
            this.CheckBox_AutoCombineSoldAuctions.AutoSize = true;
            this.CheckBox_AutoCombineSoldAuctions.Location = new System.Drawing.Point(8, 40);
            this.CheckBox_AutoCombineSoldAuctions.Name = "CheckBox_AutoCombineSoldAuctions";
            this.CheckBox_AutoCombineSoldAuctions.Size = new System.Drawing.Size(308, 17);
            this.CheckBox_AutoCombineSoldAuctions.TabIndex = 1;
            this.CheckBox_AutoCombineSoldAuctions.Text = "Combine sold auctions of one buyer into one sale";
            this.CheckBox_AutoCombineSoldAuctions.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_AutoCompleteSales
            // 
            this.CheckBox_AutoCompleteSales.AutoSize = true;
            this.CheckBox_AutoCompleteSales.Location = new System.Drawing.Point(8, 62);
            this.CheckBox_AutoCompleteSales.Name = "CheckBox_AutoCompleteSales";
            this.CheckBox_AutoCompleteSales.Size = new System.Drawing.Size(332, 17);
            this.CheckBox_AutoCompleteSales.TabIndex = 2;
            this.CheckBox_AutoCompleteSales.Text = "Complete sales automatically once they are delivered";
            this.CheckBox_AutoCompleteSales.CheckedChanged += new System.EventHandler(this.CheckBox_AutoCompleteSales_CheckedChanged);
            // 
            // CheckBox_AutoCompleteTrademeSales
            // 
            this.CheckBox_AutoCompleteTrademeSales.AutoSize = true;
            this.CheckBox_AutoCompleteTrademeSales.Enabled = false;
            this.CheckBox_AutoCompleteTrademeSales.Location = new System.Drawing.Point(8, 84);
            this.CheckBox_AutoCompleteTrademeSales.Name = "CheckBox_AutoCompleteTrademeSales";
            this.CheckBox_AutoCompleteTrademeSales.Size = new System.Drawing.Size(242, 17);
            this.CheckBox_AutoCompleteTrademeSales.TabIndex = 3;
            this.CheckBox_AutoCompleteTrademeSales.Text = "Complete Trade Me sales automatically";
            this.CheckBox_AutoCompleteTrademeSales.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_AutoCompleteTMSalesWithoutListings
            // 
            this.CheckBox_AutoCompleteTMSalesWithoutListings.AutoSize = true;
            this.CheckBox_AutoCompleteTMSalesWithoutListings.Location = new System.Drawing.Point(8, 106);
            this.CheckBox_AutoCompleteTMSalesWithoutListings.Name = "CheckBox_AutoCompleteTMSalesWithoutListings";
            this.CheckBox_AutoCompleteTMSalesWithoutListings.Size = new System.Drawing.Size(314, 17);
            this.CheckBox_AutoCompleteTMSalesWithoutListings.TabIndex = 4;
            this.CheckBox_AutoCompleteTMSalesWithoutListings.Text = "Complete Trade Me sales that have no sold listing";
            this.CheckBox_AutoCompleteTMSalesWithoutListings.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // LinkLabel_EditDeliveredSearchTerms
            // 
            this.LinkLabel_EditDeliveredSearchTerms.AutoSize = true;
            this.LinkLabel_EditDeliveredSearchTerms.Location = new System.Drawing.Point(8, 128);
            this.LinkLabel_EditDeliveredSearchTerms.Name = "LinkLabel_EditDeliveredSearchTerms";
            this.LinkLabel_EditDeliveredSearchTerms.Size = new System.Drawing.Size(186, 13);
            this.LinkLabel_EditDeliveredSearchTerms.TabIndex = 5;
            this.LinkLabel_EditDeliveredSearchTerms.Text = "Edit the delivered search terms";
            this.LinkLabel_EditDeliveredSearchTerms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_EditDeliveredSearchTerms_LinkClicked);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.CheckBox_SaleRestockPartQuantities);
            this.groupBox6.Controls.Add(this.CheckBox_SalesShowMessages);
            this.groupBox6.Controls.Add(this.CheckBox_SalesAddMessages);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.ComboBox_SaleQIFDateFormat);
            this.groupBox6.Location = new System.Drawing.Point(6, 586);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(525, 111);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.Text = "Other";
            // 
            // CheckBox_SaleRestockPartQuantities
            // 
            this.CheckBox_SaleRestockPartQuantities.AutoSize = true;
            this.CheckBox_SaleRestockPartQuantities.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_SaleRestockPartQuantities.Name = "CheckBox_SaleRestockPartQuantities";
            this.CheckBox_SaleRestockPartQuantities.Size = new System.Drawing.Size(158, 17);
            this.CheckBox_SaleRestockPartQuantities.TabIndex = 0;
            this.CheckBox_SaleRestockPartQuantities.Text = "Restock part quantities";
            this.CheckBox_SaleRestockPartQuantities.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_SalesShowMessages
            // 
            this.CheckBox_SalesShowMessages.AutoSize = true;
            this.CheckBox_SalesShowMessages.Location = new System.Drawing.Point(8, 40);
            this.CheckBox_SalesShowMessages.Name = "CheckBox_SalesShowMessages";
            this.CheckBox_SalesShowMessages.Size = new System.Drawing.Size(134, 17);
            this.CheckBox_SalesShowMessages.TabIndex = 1;
            this.CheckBox_SalesShowMessages.Text = "Show buyer messages";
            this.CheckBox_SalesShowMessages.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_SalesAddMessages
            // 
            this.CheckBox_SalesAddMessages.AutoSize = true;
            this.CheckBox_SalesAddMessages.Location = new System.Drawing.Point(8, 62);
            this.CheckBox_SalesAddMessages.Name = "CheckBox_SalesAddMessages";
            this.CheckBox_SalesAddMessages.Size = new System.Drawing.Size(200, 17);
            this.CheckBox_SalesAddMessages.TabIndex = 2;
            this.CheckBox_SalesAddMessages.Text = "Add buyer messages to the sale";
            this.CheckBox_SalesAddMessages.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "QIF date format:";
            // 
            // ComboBox_SaleQIFDateFormat
            // 
            this.ComboBox_SaleQIFDateFormat.FormattingEnabled = true;
            this.ComboBox_SaleQIFDateFormat.Items.AddRange(new object[] {
                        "dd/MM/yy",
                        "dd/MM/yyyy",
                        "MM/dd/yy",
                        "MM/dd/yyyy",
                        "yyyy-MM-dd"});
            this.ComboBox_SaleQIFDateFormat.Location = new System.Drawing.Point(134, 84);
            this.ComboBox_SaleQIFDateFormat.Name = "ComboBox_SaleQIFDateFormat";
            this.ComboBox_SaleQIFDateFormat.Size = new System.Drawing.Size(100, 21);
            this.ComboBox_SaleQIFDateFormat.TabIndex = 4;
            this.ComboBox_SaleQIFDateFormat.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBox_SaleQIFDateFormat.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // tabPageCards
            // 
            this.tabPageCards.Controls.Add(this.groupBox22);
            this.tabPageCards.Location = new System.Drawing.Point(4, 22);
            this.tabPageCards.Name = "tabPageCards";
            this.tabPageCards.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCards.Size = new System.Drawing.Size(537, 81);
            this.tabPageCards.Text = "Customer Cards";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.CheckBox_CardShowNewAddresses);
            this.groupBox22.Controls.Add(this.label16);
            this.groupBox22.Controls.Add(this.Button_CardDefaults);
            this.groupBox22.Location = new System.Drawing.Point(6, 6);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(525, 69);
            this.groupBox22.TabIndex = 0;
            this.groupBox22.Text = "Customer Cards";
            // 
            // CheckBox_CardShowNewAddresses
            // 
            this.CheckBox_CardShowNewAddresses.AutoSize = true;
            this.CheckBox_CardShowNewAddresses.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_CardShowNewAddresses.Name = "CheckBox_CardShowNewAddresses";
            this.CheckBox_CardShowNewAddresses.Size = new System.Drawing.Size(128, 17);
            this.CheckBox_CardShowNewAddresses.TabIndex = 0;
            this.CheckBox_CardShowNewAddresses.Text = "Show new addresses";
            this.CheckBox_CardShowNewAddresses.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 45);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(204, 13);
            this.label16.TabIndex = 1;
            this.label16.Text = "The values a new card starts with:";
            // 
            // Button_CardDefaults
            // 
            this.Button_CardDefaults.Location = new System.Drawing.Point(241, 40);
            this.Button_CardDefaults.Name = "Button_CardDefaults";
            this.Button_CardDefaults.Size = new System.Drawing.Size(110, 23);
            this.Button_CardDefaults.TabIndex = 2;
            this.Button_CardDefaults.Text = "Card Defaults...";
            this.Button_CardDefaults.Click += new System.EventHandler(this.Button_CardDefaults_Click);
            // 
            // tabPageAuctions
            // 
            this.tabPageAuctions.Controls.Add(this.groupBox16);
            this.tabPageAuctions.Controls.Add(this.groupBox40);
            this.tabPageAuctions.Controls.Add(this.groupBox21);
            this.tabPageAuctions.Controls.Add(this.panel14);
            this.tabPageAuctions.Controls.Add(this.groupBox7);
            this.tabPageAuctions.Controls.Add(this.groupBox18);
            this.tabPageAuctions.Location = new System.Drawing.Point(4, 22);
            this.tabPageAuctions.Name = "tabPageAuctions";
            this.tabPageAuctions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAuctions.Size = new System.Drawing.Size(537, 688);
            this.tabPageAuctions.Text = "Auctions";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.CheckBox_AuctionText);
            this.groupBox16.Controls.Add(this.TextBox_AuctionText);
            this.groupBox16.Location = new System.Drawing.Point(6, 6);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(525, 106);
            this.groupBox16.TabIndex = 0;
            this.groupBox16.Text = "Auction Text";
            // 
            // CheckBox_AuctionText
            // 
            this.CheckBox_AuctionText.AutoSize = true;
            this.CheckBox_AuctionText.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_AuctionText.Name = "CheckBox_AuctionText";
            this.CheckBox_AuctionText.Size = new System.Drawing.Size(266, 17);
            this.CheckBox_AuctionText.TabIndex = 0;
            this.CheckBox_AuctionText.Text = "Add this text to the end of every auction";
            this.CheckBox_AuctionText.CheckedChanged += new System.EventHandler(this.CheckBox_AuctionText_CheckedChanged);
            // 
            // TextBox_AuctionText
            // 
            this.TextBox_AuctionText.AcceptsReturn = true;
            this.TextBox_AuctionText.Enabled = false;
            this.TextBox_AuctionText.Location = new System.Drawing.Point(8, 40);
            this.TextBox_AuctionText.Multiline = true;
            this.TextBox_AuctionText.Name = "TextBox_AuctionText";
            this.TextBox_AuctionText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_AuctionText.Size = new System.Drawing.Size(505, 60);
            this.TextBox_AuctionText.TabIndex = 1;
            this.TextBox_AuctionText.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // groupBox40
            // 
            this.groupBox40.Controls.Add(this.CheckBox_AuctionComment);
            this.groupBox40.Controls.Add(this.label95);
            this.groupBox40.Controls.Add(this.TextBox_AuctionComment);
            this.groupBox40.Location = new System.Drawing.Point(6, 117);
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.Size = new System.Drawing.Size(525, 66);
            this.groupBox40.TabIndex = 1;
            this.groupBox40.Text = "Auction Comment";
            // 
            // CheckBox_AuctionComment
            // 
            this.CheckBox_AuctionComment.AutoSize = true;
            this.CheckBox_AuctionComment.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_AuctionComment.Name = "CheckBox_AuctionComment";
            this.CheckBox_AuctionComment.Size = new System.Drawing.Size(200, 17);
            this.CheckBox_AuctionComment.TabIndex = 0;
            this.CheckBox_AuctionComment.Text = "Add a comment to every auction";
            this.CheckBox_AuctionComment.CheckedChanged += new System.EventHandler(this.CheckBox_AuctionComment_CheckedChanged);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(8, 43);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(48, 13);
            this.label95.TabIndex = 1;
            this.label95.Text = "Comment:";
            // 
            // TextBox_AuctionComment
            // 
            this.TextBox_AuctionComment.Enabled = false;
            this.TextBox_AuctionComment.Location = new System.Drawing.Point(84, 40);
            this.TextBox_AuctionComment.Name = "TextBox_AuctionComment";
            this.TextBox_AuctionComment.Size = new System.Drawing.Size(430, 20);
            this.TextBox_AuctionComment.TabIndex = 2;
            this.TextBox_AuctionComment.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.CheckBox_AuctionsColourLoadingToday);
            this.groupBox21.Controls.Add(this.TextBox_AuctionsColourLoadingToday);
            this.groupBox21.Controls.Add(this.Button_AuctionsColourLoadingToday);
            this.groupBox21.Controls.Add(this.Button_AuctionsColourLoadingTodayDefault);
            this.groupBox21.Controls.Add(this.CheckBox_AuctionsColourCannotLoad);
            this.groupBox21.Controls.Add(this.TextBox_AuctionsColourCannotLoad);
            this.groupBox21.Controls.Add(this.Button_AuctionsColourCannotLoad);
            this.groupBox21.Controls.Add(this.Button_AuctionsColourCannotLoadDefault);
            this.groupBox21.Controls.Add(this.CheckBox_AuctionsColourLimitedSales);
            this.groupBox21.Controls.Add(this.TextBox_AuctionsColourLimitedSales);
            this.groupBox21.Controls.Add(this.Button_AuctionsColourLimitedSales);
            this.groupBox21.Controls.Add(this.Button_AuctionsColourLimitedSalesDefault);
            this.groupBox21.Controls.Add(this.textBox8);
            this.groupBox21.Controls.Add(this.textBox9);
            this.groupBox21.Controls.Add(this.button5);
            this.groupBox21.Controls.Add(this.button6);
            this.groupBox21.Controls.Add(this.button7);
            this.groupBox21.Controls.Add(this.button8);
            this.groupBox21.Controls.Add(this.checkBox4);
            this.groupBox21.Controls.Add(this.checkBox5);
            this.groupBox21.Location = new System.Drawing.Point(6, 188);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(525, 103);
            this.groupBox21.TabIndex = 2;
            this.groupBox21.Text = "Colours";
            // 
            // CheckBox_AuctionsColourLoadingToday
            // 
            this.CheckBox_AuctionsColourLoadingToday.AutoSize = true;
            this.CheckBox_AuctionsColourLoadingToday.Location = new System.Drawing.Point(8, 21);
            this.CheckBox_AuctionsColourLoadingToday.Name = "CheckBox_AuctionsColourLoadingToday";
            this.CheckBox_AuctionsColourLoadingToday.Size = new System.Drawing.Size(98, 17);
            this.CheckBox_AuctionsColourLoadingToday.TabIndex = 0;
            this.CheckBox_AuctionsColourLoadingToday.Text = "Loading today";
            this.CheckBox_AuctionsColourLoadingToday.CheckedChanged += new System.EventHandler(this.CheckBox_AuctionsColourLoadingToday_CheckedChanged);
            // 
            // TextBox_AuctionsColourLoadingToday
            // 
            this.TextBox_AuctionsColourLoadingToday.Location = new System.Drawing.Point(244, 19);
            this.TextBox_AuctionsColourLoadingToday.Name = "TextBox_AuctionsColourLoadingToday";
            this.TextBox_AuctionsColourLoadingToday.ReadOnly = true;
            this.TextBox_AuctionsColourLoadingToday.Size = new System.Drawing.Size(50, 20);
            this.TextBox_AuctionsColourLoadingToday.TabIndex = 1;
            // 
            // Button_AuctionsColourLoadingToday
            // 
            this.Button_AuctionsColourLoadingToday.Enabled = false;
            this.Button_AuctionsColourLoadingToday.Location = new System.Drawing.Point(300, 18);
            this.Button_AuctionsColourLoadingToday.Name = "Button_AuctionsColourLoadingToday";
            this.Button_AuctionsColourLoadingToday.Size = new System.Drawing.Size(75, 23);
            this.Button_AuctionsColourLoadingToday.TabIndex = 2;
            this.Button_AuctionsColourLoadingToday.Text = "Choose...";
            this.Button_AuctionsColourLoadingToday.Click += new System.EventHandler(this.Button_AuctionsColourLoadingToday_Click);
            // 
            // Button_AuctionsColourLoadingTodayDefault
            // 
            this.Button_AuctionsColourLoadingTodayDefault.Enabled = false;
            this.Button_AuctionsColourLoadingTodayDefault.Location = new System.Drawing.Point(381, 18);
            this.Button_AuctionsColourLoadingTodayDefault.Name = "Button_AuctionsColourLoadingTodayDefault";
            this.Button_AuctionsColourLoadingTodayDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_AuctionsColourLoadingTodayDefault.TabIndex = 3;
            this.Button_AuctionsColourLoadingTodayDefault.Text = "Default";
            this.Button_AuctionsColourLoadingTodayDefault.Click += new System.EventHandler(this.Button_AuctionsColourLoadingTodayDefault_Click);
            // 
            // CheckBox_AuctionsColourCannotLoad
            // 
            this.CheckBox_AuctionsColourCannotLoad.AutoSize = true;
            this.CheckBox_AuctionsColourCannotLoad.Location = new System.Drawing.Point(8, 49);
            this.CheckBox_AuctionsColourCannotLoad.Name = "CheckBox_AuctionsColourCannotLoad";
            this.CheckBox_AuctionsColourCannotLoad.Size = new System.Drawing.Size(86, 17);
            this.CheckBox_AuctionsColourCannotLoad.TabIndex = 4;
            this.CheckBox_AuctionsColourCannotLoad.Text = "Cannot load";
            this.CheckBox_AuctionsColourCannotLoad.CheckedChanged += new System.EventHandler(this.CheckBox_AuctionsColourCannotLoad_CheckedChanged);
            // 
            // TextBox_AuctionsColourCannotLoad
            // 
            this.TextBox_AuctionsColourCannotLoad.Location = new System.Drawing.Point(244, 47);
            this.TextBox_AuctionsColourCannotLoad.Name = "TextBox_AuctionsColourCannotLoad";
            this.TextBox_AuctionsColourCannotLoad.ReadOnly = true;
            this.TextBox_AuctionsColourCannotLoad.Size = new System.Drawing.Size(50, 20);
            this.TextBox_AuctionsColourCannotLoad.TabIndex = 5;
            // 
            // Button_AuctionsColourCannotLoad
            // 
            this.Button_AuctionsColourCannotLoad.Enabled = false;
            this.Button_AuctionsColourCannotLoad.Location = new System.Drawing.Point(300, 46);
            this.Button_AuctionsColourCannotLoad.Name = "Button_AuctionsColourCannotLoad";
            this.Button_AuctionsColourCannotLoad.Size = new System.Drawing.Size(75, 23);
            this.Button_AuctionsColourCannotLoad.TabIndex = 6;
            this.Button_AuctionsColourCannotLoad.Text = "Choose...";
            this.Button_AuctionsColourCannotLoad.Click += new System.EventHandler(this.Button_AuctionsColourCannotLoad_Click);
            // 
            // Button_AuctionsColourCannotLoadDefault
            // 
            this.Button_AuctionsColourCannotLoadDefault.Enabled = false;
            this.Button_AuctionsColourCannotLoadDefault.Location = new System.Drawing.Point(381, 46);
            this.Button_AuctionsColourCannotLoadDefault.Name = "Button_AuctionsColourCannotLoadDefault";
            this.Button_AuctionsColourCannotLoadDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_AuctionsColourCannotLoadDefault.TabIndex = 7;
            this.Button_AuctionsColourCannotLoadDefault.Text = "Default";
            this.Button_AuctionsColourCannotLoadDefault.Click += new System.EventHandler(this.Button_AuctionsColourCannotLoadDefault_Click);
            // 
            // CheckBox_AuctionsColourLimitedSales
            // 
            this.CheckBox_AuctionsColourLimitedSales.AutoSize = true;
            this.CheckBox_AuctionsColourLimitedSales.Location = new System.Drawing.Point(8, 77);
            this.CheckBox_AuctionsColourLimitedSales.Name = "CheckBox_AuctionsColourLimitedSales";
            this.CheckBox_AuctionsColourLimitedSales.Size = new System.Drawing.Size(98, 17);
            this.CheckBox_AuctionsColourLimitedSales.TabIndex = 8;
            this.CheckBox_AuctionsColourLimitedSales.Text = "Limited sales";
            this.CheckBox_AuctionsColourLimitedSales.CheckedChanged += new System.EventHandler(this.CheckBox_AuctionsColourLimitedSales_CheckedChanged);
            // 
            // TextBox_AuctionsColourLimitedSales
            // 
            this.TextBox_AuctionsColourLimitedSales.Location = new System.Drawing.Point(244, 75);
            this.TextBox_AuctionsColourLimitedSales.Name = "TextBox_AuctionsColourLimitedSales";
            this.TextBox_AuctionsColourLimitedSales.ReadOnly = true;
            this.TextBox_AuctionsColourLimitedSales.Size = new System.Drawing.Size(50, 20);
            this.TextBox_AuctionsColourLimitedSales.TabIndex = 9;
            // 
            // Button_AuctionsColourLimitedSales
            // 
            this.Button_AuctionsColourLimitedSales.Enabled = false;
            this.Button_AuctionsColourLimitedSales.Location = new System.Drawing.Point(300, 74);
            this.Button_AuctionsColourLimitedSales.Name = "Button_AuctionsColourLimitedSales";
            this.Button_AuctionsColourLimitedSales.Size = new System.Drawing.Size(75, 23);
            this.Button_AuctionsColourLimitedSales.TabIndex = 10;
            this.Button_AuctionsColourLimitedSales.Text = "Choose...";
            this.Button_AuctionsColourLimitedSales.Click += new System.EventHandler(this.Button_AuctionsColourLimitedSales_Click);
            // 
            // Button_AuctionsColourLimitedSalesDefault
            // 
            this.Button_AuctionsColourLimitedSalesDefault.Enabled = false;
            this.Button_AuctionsColourLimitedSalesDefault.Location = new System.Drawing.Point(381, 74);
            this.Button_AuctionsColourLimitedSalesDefault.Name = "Button_AuctionsColourLimitedSalesDefault";
            this.Button_AuctionsColourLimitedSalesDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_AuctionsColourLimitedSalesDefault.TabIndex = 11;
            this.Button_AuctionsColourLimitedSalesDefault.Text = "Default";
            this.Button_AuctionsColourLimitedSalesDefault.Click += new System.EventHandler(this.Button_AuctionsColourLimitedSalesDefault_Click);
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(8, 18);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(20, 20);
            this.textBox8.TabIndex = 12;
            this.textBox8.Visible = false;
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(8, 18);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(20, 20);
            this.textBox9.TabIndex = 13;
            this.textBox9.Visible = false;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(8, 18);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(20, 20);
            this.button5.TabIndex = 14;
            this.button5.Visible = false;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(8, 18);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(20, 20);
            this.button6.TabIndex = 15;
            this.button6.Visible = false;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(8, 18);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(20, 20);
            this.button7.TabIndex = 16;
            this.button7.Visible = false;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(8, 18);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(20, 20);
            this.button8.TabIndex = 17;
            this.button8.Visible = false;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(8, 18);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(20, 20);
            this.checkBox4.TabIndex = 18;
            this.checkBox4.Visible = false;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(8, 18);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(20, 20);
            this.checkBox5.TabIndex = 19;
            this.checkBox5.Visible = false;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.CheckBox_EnableAuctionSchedules);
            this.panel14.Controls.Add(this.CheckBox_AuctionsTrickleFeed);
            this.panel14.Controls.Add(this.TextBox_AuctionsTrickleFeedMinutes);
            this.panel14.Controls.Add(this.label57);
            this.panel14.Controls.Add(this.CheckBox_AuctionIgnoreNegativeBalance);
            this.panel14.Controls.Add(this.label74);
            this.panel14.Controls.Add(this.CheckBox_UpdateScheduleIfSkipped);
            this.panel14.Controls.Add(this.Panel_MaxFreeListings);
            this.panel14.Controls.Add(this.panel15);
            this.panel14.Location = new System.Drawing.Point(6, 296);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(525, 200);
            this.panel14.TabIndex = 3;
            // 
            // CheckBox_EnableAuctionSchedules
            // 
            this.CheckBox_EnableAuctionSchedules.AutoSize = true;
            this.CheckBox_EnableAuctionSchedules.Location = new System.Drawing.Point(3, 3);
            this.CheckBox_EnableAuctionSchedules.Name = "CheckBox_EnableAuctionSchedules";
            this.CheckBox_EnableAuctionSchedules.Size = new System.Drawing.Size(164, 17);
            this.CheckBox_EnableAuctionSchedules.TabIndex = 0;
            this.CheckBox_EnableAuctionSchedules.Text = "Enable auction schedules";
            this.CheckBox_EnableAuctionSchedules.CheckedChanged += new System.EventHandler(this.CheckBox_EnableAuctionSchedules_CheckedChanged);
            // 
            // CheckBox_AuctionsTrickleFeed
            // 
            this.CheckBox_AuctionsTrickleFeed.AutoSize = true;
            this.CheckBox_AuctionsTrickleFeed.Enabled = false;
            this.CheckBox_AuctionsTrickleFeed.Location = new System.Drawing.Point(3, 26);
            this.CheckBox_AuctionsTrickleFeed.Name = "CheckBox_AuctionsTrickleFeed";
            this.CheckBox_AuctionsTrickleFeed.Size = new System.Drawing.Size(206, 17);
            this.CheckBox_AuctionsTrickleFeed.TabIndex = 1;
            this.CheckBox_AuctionsTrickleFeed.Text = "Trickle feed, one auction every";
            this.CheckBox_AuctionsTrickleFeed.CheckedChanged += new System.EventHandler(this.CheckBox_AuctionsTrickleFeed_CheckedChanged);
            // 
            // TextBox_AuctionsTrickleFeedMinutes
            // 
            this.TextBox_AuctionsTrickleFeedMinutes.Enabled = false;
            this.TextBox_AuctionsTrickleFeedMinutes.Location = new System.Drawing.Point(234, 25);
            this.TextBox_AuctionsTrickleFeedMinutes.Name = "TextBox_AuctionsTrickleFeedMinutes";
            this.TextBox_AuctionsTrickleFeedMinutes.Size = new System.Drawing.Size(50, 20);
            this.TextBox_AuctionsTrickleFeedMinutes.TabIndex = 2;
            this.TextBox_AuctionsTrickleFeedMinutes.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_AuctionsTrickleFeedMinutes.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(290, 28);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(42, 13);
            this.label57.TabIndex = 3;
            this.label57.Text = "minutes";
            // 
            // CheckBox_AuctionIgnoreNegativeBalance
            // 
            this.CheckBox_AuctionIgnoreNegativeBalance.AutoSize = true;
            this.CheckBox_AuctionIgnoreNegativeBalance.Enabled = false;
            this.CheckBox_AuctionIgnoreNegativeBalance.Location = new System.Drawing.Point(3, 50);
            this.CheckBox_AuctionIgnoreNegativeBalance.Name = "CheckBox_AuctionIgnoreNegativeBalance";
            this.CheckBox_AuctionIgnoreNegativeBalance.Size = new System.Drawing.Size(260, 17);
            this.CheckBox_AuctionIgnoreNegativeBalance.TabIndex = 4;
            this.CheckBox_AuctionIgnoreNegativeBalance.Text = "Check the account balance before loading";
            this.CheckBox_AuctionIgnoreNegativeBalance.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(3, 72);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(330, 13);
            this.label74.TabIndex = 5;
            this.label74.Text = "The balance warning itself is set on the Trade Me page.";
            // 
            // CheckBox_UpdateScheduleIfSkipped
            // 
            this.CheckBox_UpdateScheduleIfSkipped.AutoSize = true;
            this.CheckBox_UpdateScheduleIfSkipped.Enabled = false;
            this.CheckBox_UpdateScheduleIfSkipped.Location = new System.Drawing.Point(3, 90);
            this.CheckBox_UpdateScheduleIfSkipped.Name = "CheckBox_UpdateScheduleIfSkipped";
            this.CheckBox_UpdateScheduleIfSkipped.Size = new System.Drawing.Size(284, 17);
            this.CheckBox_UpdateScheduleIfSkipped.TabIndex = 6;
            this.CheckBox_UpdateScheduleIfSkipped.Text = "Update the schedule if an auction is skipped";
            this.CheckBox_UpdateScheduleIfSkipped.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // Panel_MaxFreeListings
            // 
            this.Panel_MaxFreeListings.Controls.Add(this.label81);
            this.Panel_MaxFreeListings.Controls.Add(this.RadioButton_MaxFreeListings1);
            this.Panel_MaxFreeListings.Controls.Add(this.RadioButton_MaxFreeListings2);
            this.Panel_MaxFreeListings.Controls.Add(this.RadioButton_MaxFreeListings3);
            this.Panel_MaxFreeListings.Enabled = false;
            this.Panel_MaxFreeListings.Location = new System.Drawing.Point(3, 112);
            this.Panel_MaxFreeListings.Name = "Panel_MaxFreeListings";
            this.Panel_MaxFreeListings.Size = new System.Drawing.Size(400, 85);
            this.Panel_MaxFreeListings.TabIndex = 7;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(3, 3);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(270, 13);
            this.label81.TabIndex = 0;
            this.label81.Text = "When the maximum of free listings is reached:";
            // 
            // RadioButton_MaxFreeListings1
            // 
            this.RadioButton_MaxFreeListings1.AutoSize = true;
            this.RadioButton_MaxFreeListings1.Location = new System.Drawing.Point(3, 21);
            this.RadioButton_MaxFreeListings1.Name = "RadioButton_MaxFreeListings1";
            this.RadioButton_MaxFreeListings1.Size = new System.Drawing.Size(146, 17);
            this.RadioButton_MaxFreeListings1.TabIndex = 1;
            this.RadioButton_MaxFreeListings1.Text = "Keep loading auctions";
            this.RadioButton_MaxFreeListings1.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // RadioButton_MaxFreeListings2
            // 
            this.RadioButton_MaxFreeListings2.AutoSize = true;
            this.RadioButton_MaxFreeListings2.Location = new System.Drawing.Point(3, 43);
            this.RadioButton_MaxFreeListings2.Name = "RadioButton_MaxFreeListings2";
            this.RadioButton_MaxFreeListings2.Size = new System.Drawing.Size(206, 17);
            this.RadioButton_MaxFreeListings2.TabIndex = 2;
            this.RadioButton_MaxFreeListings2.Text = "Load only auctions without fees";
            this.RadioButton_MaxFreeListings2.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // RadioButton_MaxFreeListings3
            // 
            this.RadioButton_MaxFreeListings3.AutoSize = true;
            this.RadioButton_MaxFreeListings3.Location = new System.Drawing.Point(3, 65);
            this.RadioButton_MaxFreeListings3.Name = "RadioButton_MaxFreeListings3";
            this.RadioButton_MaxFreeListings3.Size = new System.Drawing.Size(146, 17);
            this.RadioButton_MaxFreeListings3.TabIndex = 3;
            this.RadioButton_MaxFreeListings3.Text = "Stop loading auctions";
            this.RadioButton_MaxFreeListings3.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // panel15
            // 
            this.panel15.Location = new System.Drawing.Point(3, 3);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(20, 20);
            this.panel15.TabIndex = 8;
            this.panel15.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.CheckBox_EnablePlaceFeedback);
            this.groupBox7.Controls.Add(this.ComboBox_AutoPlaceFeedback);
            this.groupBox7.Controls.Add(this.CheckBox_EnableAutomaticFPO);
            this.groupBox7.Location = new System.Drawing.Point(6, 501);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(525, 67);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.Text = "Feedback and Offers";
            // 
            // CheckBox_EnablePlaceFeedback
            // 
            this.CheckBox_EnablePlaceFeedback.AutoSize = true;
            this.CheckBox_EnablePlaceFeedback.Location = new System.Drawing.Point(8, 20);
            this.CheckBox_EnablePlaceFeedback.Name = "CheckBox_EnablePlaceFeedback";
            this.CheckBox_EnablePlaceFeedback.Size = new System.Drawing.Size(194, 17);
            this.CheckBox_EnablePlaceFeedback.TabIndex = 0;
            this.CheckBox_EnablePlaceFeedback.Text = "Place feedback automatically:";
            this.CheckBox_EnablePlaceFeedback.CheckedChanged += new System.EventHandler(this.CheckBox_EnablePlaceFeedback_CheckedChanged);
            // 
            // ComboBox_AutoPlaceFeedback
            // 
            this.ComboBox_AutoPlaceFeedback.Enabled = false;
            this.ComboBox_AutoPlaceFeedback.Location = new System.Drawing.Point(226, 18);
            this.ComboBox_AutoPlaceFeedback.Name = "ComboBox_AutoPlaceFeedback";
            this.ComboBox_AutoPlaceFeedback.Size = new System.Drawing.Size(280, 21);
            this.ComboBox_AutoPlaceFeedback.TabIndex = 1;
            this.ComboBox_AutoPlaceFeedback.SelectedIndexChanged += new System.EventHandler(this.ComboBox_AutoPlaceFeedback_SelectedIndexChanged);
            // 
            // CheckBox_EnableAutomaticFPO
            // 
            this.CheckBox_EnableAutomaticFPO.AutoSize = true;
            this.CheckBox_EnableAutomaticFPO.Location = new System.Drawing.Point(8, 44);
            this.CheckBox_EnableAutomaticFPO.Name = "CheckBox_EnableAutomaticFPO";
            this.CheckBox_EnableAutomaticFPO.Size = new System.Drawing.Size(242, 17);
            this.CheckBox_EnableAutomaticFPO.TabIndex = 2;
            this.CheckBox_EnableAutomaticFPO.Text = "Make fixed price offers automatically";
            this.CheckBox_EnableAutomaticFPO.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.CheckBox_EnableScheduler);
            this.groupBox18.Controls.Add(this.label72);
            this.groupBox18.Controls.Add(this.TextBox_SchedulerUsername);
            this.groupBox18.Controls.Add(this.label73);
            this.groupBox18.Controls.Add(this.TextBox_SchedulerPassword);
            this.groupBox18.Controls.Add(this.label71);
            this.groupBox18.Location = new System.Drawing.Point(6, 573);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(525, 109);
            this.groupBox18.TabIndex = 5;
            this.groupBox18.Text = "Scheduler";
            // 
            // CheckBox_EnableScheduler
            // 
            this.CheckBox_EnableScheduler.AutoSize = true;
            this.CheckBox_EnableScheduler.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_EnableScheduler.Name = "CheckBox_EnableScheduler";
            this.CheckBox_EnableScheduler.Size = new System.Drawing.Size(140, 17);
            this.CheckBox_EnableScheduler.TabIndex = 0;
            this.CheckBox_EnableScheduler.Text = "Enable the scheduler";
            this.CheckBox_EnableScheduler.CheckedChanged += new System.EventHandler(this.CheckBox_EnableScheduler_CheckedChanged);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(8, 43);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(54, 13);
            this.label72.TabIndex = 1;
            this.label72.Text = "Username:";
            // 
            // TextBox_SchedulerUsername
            // 
            this.TextBox_SchedulerUsername.Enabled = false;
            this.TextBox_SchedulerUsername.Location = new System.Drawing.Point(134, 40);
            this.TextBox_SchedulerUsername.Name = "TextBox_SchedulerUsername";
            this.TextBox_SchedulerUsername.Size = new System.Drawing.Size(200, 20);
            this.TextBox_SchedulerUsername.TabIndex = 2;
            this.TextBox_SchedulerUsername.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(8, 68);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(54, 13);
            this.label73.TabIndex = 3;
            this.label73.Text = "Password:";
            // 
            // TextBox_SchedulerPassword
            // 
            this.TextBox_SchedulerPassword.Enabled = false;
            this.TextBox_SchedulerPassword.Location = new System.Drawing.Point(134, 65);
            this.TextBox_SchedulerPassword.Name = "TextBox_SchedulerPassword";
            this.TextBox_SchedulerPassword.Size = new System.Drawing.Size(200, 20);
            this.TextBox_SchedulerPassword.TabIndex = 4;
            this.TextBox_SchedulerPassword.UseSystemPasswordChar = true;
            this.TextBox_SchedulerPassword.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(8, 90);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(234, 13);
            this.label71.TabIndex = 5;
            this.label71.Text = "The account the scheduler logs in with.";
            // 
            // tabPageStock
            // 
            this.tabPageStock.Controls.Add(this.groupBox5);
            this.tabPageStock.Controls.Add(this.groupBox43);
            this.tabPageStock.Controls.Add(this.groupBox42);
            this.tabPageStock.Location = new System.Drawing.Point(4, 22);
            this.tabPageStock.Name = "tabPageStock";
            this.tabPageStock.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStock.Size = new System.Drawing.Size(537, 207);
            this.tabPageStock.Text = "Stock";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.RadioButton_StockCountLowest);
            this.groupBox5.Controls.Add(this.RadioButton_StockCountSum);
            this.groupBox5.Controls.Add(this.RadioButton_StockCountAverage);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(525, 103);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.Text = "Stock Count";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(360, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "A part sold in several listings is checked for low stock by:";
            // 
            // RadioButton_StockCountLowest
            // 
            this.RadioButton_StockCountLowest.AutoSize = true;
            this.RadioButton_StockCountLowest.Location = new System.Drawing.Point(8, 36);
            this.RadioButton_StockCountLowest.Name = "RadioButton_StockCountLowest";
            this.RadioButton_StockCountLowest.Size = new System.Drawing.Size(200, 17);
            this.RadioButton_StockCountLowest.TabIndex = 1;
            this.RadioButton_StockCountLowest.Text = "The number of current listings";
            this.RadioButton_StockCountLowest.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // RadioButton_StockCountSum
            // 
            this.RadioButton_StockCountSum.AutoSize = true;
            this.RadioButton_StockCountSum.Location = new System.Drawing.Point(8, 58);
            this.RadioButton_StockCountSum.Name = "RadioButton_StockCountSum";
            this.RadioButton_StockCountSum.Size = new System.Drawing.Size(218, 17);
            this.RadioButton_StockCountSum.TabIndex = 2;
            this.RadioButton_StockCountSum.Text = "The sum of the listing quantities";
            this.RadioButton_StockCountSum.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // RadioButton_StockCountAverage
            // 
            this.RadioButton_StockCountAverage.AutoSize = true;
            this.RadioButton_StockCountAverage.Location = new System.Drawing.Point(8, 80);
            this.RadioButton_StockCountAverage.Name = "RadioButton_StockCountAverage";
            this.RadioButton_StockCountAverage.Size = new System.Drawing.Size(242, 17);
            this.RadioButton_StockCountAverage.TabIndex = 3;
            this.RadioButton_StockCountAverage.Text = "The average of the listing quantities";
            this.RadioButton_StockCountAverage.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // groupBox43
            // 
            this.groupBox43.Controls.Add(this.CheckBox_StockDivideShippingCosts);
            this.groupBox43.Location = new System.Drawing.Point(6, 114);
            this.groupBox43.Name = "groupBox43";
            this.groupBox43.Size = new System.Drawing.Size(525, 41);
            this.groupBox43.TabIndex = 1;
            this.groupBox43.Text = "Purchase Orders";
            // 
            // CheckBox_StockDivideShippingCosts
            // 
            this.CheckBox_StockDivideShippingCosts.AutoSize = true;
            this.CheckBox_StockDivideShippingCosts.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_StockDivideShippingCosts.Name = "CheckBox_StockDivideShippingCosts";
            this.CheckBox_StockDivideShippingCosts.Size = new System.Drawing.Size(266, 17);
            this.CheckBox_StockDivideShippingCosts.TabIndex = 0;
            this.CheckBox_StockDivideShippingCosts.Text = "Divide the shipping costs among the parts";
            this.CheckBox_StockDivideShippingCosts.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // groupBox42
            // 
            this.groupBox42.Controls.Add(this.CheckBox_StockUpdateStockHistory);
            this.groupBox42.Location = new System.Drawing.Point(6, 160);
            this.groupBox42.Name = "groupBox42";
            this.groupBox42.Size = new System.Drawing.Size(525, 41);
            this.groupBox42.TabIndex = 2;
            this.groupBox42.Text = "Stock History";
            // 
            // CheckBox_StockUpdateStockHistory
            // 
            this.CheckBox_StockUpdateStockHistory.AutoSize = true;
            this.CheckBox_StockUpdateStockHistory.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_StockUpdateStockHistory.Name = "CheckBox_StockUpdateStockHistory";
            this.CheckBox_StockUpdateStockHistory.Size = new System.Drawing.Size(218, 17);
            this.CheckBox_StockUpdateStockHistory.TabIndex = 0;
            this.CheckBox_StockUpdateStockHistory.Text = "Keep the stock history up to date";
            this.CheckBox_StockUpdateStockHistory.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // tabPageTrademe
            // 
            this.tabPageTrademe.Controls.Add(this.groupBox17);
            this.tabPageTrademe.Controls.Add(this.groupBox31);
            this.tabPageTrademe.Controls.Add(this.label29);
            this.tabPageTrademe.Controls.Add(this.panel7);
            this.tabPageTrademe.Controls.Add(this.label30);
            this.tabPageTrademe.Controls.Add(this.groupBox15);
            this.tabPageTrademe.Controls.Add(this.groupBox39);
            this.tabPageTrademe.Controls.Add(this.checkBox3);
            this.tabPageTrademe.Controls.Add(this.checkBox6);
            this.tabPageTrademe.Controls.Add(this.panel2);
            this.tabPageTrademe.Location = new System.Drawing.Point(4, 22);
            this.tabPageTrademe.Name = "tabPageTrademe";
            this.tabPageTrademe.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTrademe.Size = new System.Drawing.Size(537, 613);
            this.tabPageTrademe.Text = "Trade Me";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label69);
            this.groupBox17.Controls.Add(this.TextBox_TrademeUsername);
            this.groupBox17.Controls.Add(this.label70);
            this.groupBox17.Controls.Add(this.TextBox_TrademePassword);
            this.groupBox17.Controls.Add(this.Label_MemberID);
            this.groupBox17.Controls.Add(this.CheckBox_TrademeStartupLogin);
            this.groupBox17.Controls.Add(this.CheckBox_TMUpdateAccountOnStartup);
            this.groupBox17.Location = new System.Drawing.Point(6, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(525, 131);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.Text = "Trade Me Account";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(8, 21);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(54, 13);
            this.label69.TabIndex = 0;
            this.label69.Text = "Username:";
            // 
            // TextBox_TrademeUsername
            // 
            this.TextBox_TrademeUsername.Location = new System.Drawing.Point(134, 18);
            this.TextBox_TrademeUsername.Name = "TextBox_TrademeUsername";
            this.TextBox_TrademeUsername.Size = new System.Drawing.Size(200, 20);
            this.TextBox_TrademeUsername.TabIndex = 1;
            this.TextBox_TrademeUsername.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(8, 46);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(54, 13);
            this.label70.TabIndex = 2;
            this.label70.Text = "Password:";
            // 
            // TextBox_TrademePassword
            // 
            this.TextBox_TrademePassword.Location = new System.Drawing.Point(134, 43);
            this.TextBox_TrademePassword.Name = "TextBox_TrademePassword";
            this.TextBox_TrademePassword.Size = new System.Drawing.Size(200, 20);
            this.TextBox_TrademePassword.TabIndex = 3;
            this.TextBox_TrademePassword.UseSystemPasswordChar = true;
            this.TextBox_TrademePassword.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Label_MemberID
            // 
            this.Label_MemberID.AutoSize = true;
            this.Label_MemberID.Location = new System.Drawing.Point(8, 68);
            this.Label_MemberID.Name = "Label_MemberID";
            this.Label_MemberID.Size = new System.Drawing.Size(192, 13);
            this.Label_MemberID.TabIndex = 4;
            this.Label_MemberID.Text = "Your member ID is not known yet.";
            // 
            // CheckBox_TrademeStartupLogin
            // 
            this.CheckBox_TrademeStartupLogin.AutoSize = true;
            this.CheckBox_TrademeStartupLogin.Location = new System.Drawing.Point(8, 86);
            this.CheckBox_TrademeStartupLogin.Name = "CheckBox_TrademeStartupLogin";
            this.CheckBox_TrademeStartupLogin.Size = new System.Drawing.Size(200, 17);
            this.CheckBox_TrademeStartupLogin.TabIndex = 5;
            this.CheckBox_TrademeStartupLogin.Text = "Log in when the program starts";
            this.CheckBox_TrademeStartupLogin.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_TMUpdateAccountOnStartup
            // 
            this.CheckBox_TMUpdateAccountOnStartup.AutoSize = true;
            this.CheckBox_TMUpdateAccountOnStartup.Location = new System.Drawing.Point(8, 108);
            this.CheckBox_TMUpdateAccountOnStartup.Name = "CheckBox_TMUpdateAccountOnStartup";
            this.CheckBox_TMUpdateAccountOnStartup.Size = new System.Drawing.Size(272, 17);
            this.CheckBox_TMUpdateAccountOnStartup.TabIndex = 6;
            this.CheckBox_TMUpdateAccountOnStartup.Text = "Update the account when the program starts";
            this.CheckBox_TMUpdateAccountOnStartup.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.CheckBox_TMListingsUpdate);
            this.groupBox31.Controls.Add(this.TextBox_TMListingsInterval);
            this.groupBox31.Controls.Add(this.label7);
            this.groupBox31.Controls.Add(this.CheckBox_TMCategoriesUpdate);
            this.groupBox31.Controls.Add(this.TextBox_TMCategoriesInterval);
            this.groupBox31.Controls.Add(this.label58);
            this.groupBox31.Controls.Add(this.CheckBox_TrademeCleanUnsold);
            this.groupBox31.Controls.Add(this.CheckBox_TrademeWarnBalance);
            this.groupBox31.Controls.Add(this.TextBox_TrademeWarnBalance);
            this.groupBox31.Location = new System.Drawing.Point(6, 142);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(525, 116);
            this.groupBox31.TabIndex = 1;
            this.groupBox31.Text = "Updates";
            // 
            // CheckBox_TMListingsUpdate
            // 
            this.CheckBox_TMListingsUpdate.AutoSize = true;
            this.CheckBox_TMListingsUpdate.Location = new System.Drawing.Point(8, 19);
            this.CheckBox_TMListingsUpdate.Name = "CheckBox_TMListingsUpdate";
            this.CheckBox_TMListingsUpdate.Size = new System.Drawing.Size(170, 17);
            this.CheckBox_TMListingsUpdate.TabIndex = 0;
            this.CheckBox_TMListingsUpdate.Text = "Update the listings every";
            this.CheckBox_TMListingsUpdate.CheckedChanged += new System.EventHandler(this.CheckBox_TMListingsUpdate_CheckedChanged);
            // 
            // TextBox_TMListingsInterval
            // 
            this.TextBox_TMListingsInterval.Location = new System.Drawing.Point(214, 18);
            this.TextBox_TMListingsInterval.Name = "TextBox_TMListingsInterval";
            this.TextBox_TMListingsInterval.Size = new System.Drawing.Size(50, 20);
            this.TextBox_TMListingsInterval.TabIndex = 1;
            this.TextBox_TMListingsInterval.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_TMListingsInterval.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(270, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "minutes";
            // 
            // CheckBox_TMCategoriesUpdate
            // 
            this.CheckBox_TMCategoriesUpdate.AutoSize = true;
            this.CheckBox_TMCategoriesUpdate.Location = new System.Drawing.Point(8, 44);
            this.CheckBox_TMCategoriesUpdate.Name = "CheckBox_TMCategoriesUpdate";
            this.CheckBox_TMCategoriesUpdate.Size = new System.Drawing.Size(182, 17);
            this.CheckBox_TMCategoriesUpdate.TabIndex = 3;
            this.CheckBox_TMCategoriesUpdate.Text = "Update the categories every";
            this.CheckBox_TMCategoriesUpdate.CheckedChanged += new System.EventHandler(this.CheckBox_TMCategoriesUpdate_CheckedChanged);
            // 
            // TextBox_TMCategoriesInterval
            // 
            this.TextBox_TMCategoriesInterval.Location = new System.Drawing.Point(214, 43);
            this.TextBox_TMCategoriesInterval.Name = "TextBox_TMCategoriesInterval";
            this.TextBox_TMCategoriesInterval.Size = new System.Drawing.Size(50, 20);
            this.TextBox_TMCategoriesInterval.TabIndex = 4;
            this.TextBox_TMCategoriesInterval.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_TMCategoriesInterval.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(270, 46);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(24, 13);
            this.label58.TabIndex = 5;
            this.label58.Text = "days";
            // 
            // CheckBox_TrademeCleanUnsold
            // 
            this.CheckBox_TrademeCleanUnsold.AutoSize = true;
            this.CheckBox_TrademeCleanUnsold.Location = new System.Drawing.Point(8, 68);
            this.CheckBox_TrademeCleanUnsold.Name = "CheckBox_TrademeCleanUnsold";
            this.CheckBox_TrademeCleanUnsold.Size = new System.Drawing.Size(248, 17);
            this.CheckBox_TrademeCleanUnsold.TabIndex = 6;
            this.CheckBox_TrademeCleanUnsold.Text = "Clean up unsold listings automatically";
            this.CheckBox_TrademeCleanUnsold.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_TrademeWarnBalance
            // 
            this.CheckBox_TrademeWarnBalance.AutoSize = true;
            this.CheckBox_TrademeWarnBalance.Location = new System.Drawing.Point(8, 91);
            this.CheckBox_TrademeWarnBalance.Name = "CheckBox_TrademeWarnBalance";
            this.CheckBox_TrademeWarnBalance.Size = new System.Drawing.Size(200, 17);
            this.CheckBox_TrademeWarnBalance.TabIndex = 7;
            this.CheckBox_TrademeWarnBalance.Text = "Warn when the balance is below";
            this.CheckBox_TrademeWarnBalance.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // TextBox_TrademeWarnBalance
            // 
            this.TextBox_TrademeWarnBalance.Location = new System.Drawing.Point(214, 90);
            this.TextBox_TrademeWarnBalance.Name = "TextBox_TrademeWarnBalance";
            this.TextBox_TrademeWarnBalance.Size = new System.Drawing.Size(70, 20);
            this.TextBox_TrademeWarnBalance.TabIndex = 8;
            this.TextBox_TrademeWarnBalance.Leave += new System.EventHandler(this.TextBox_TrademeWarnBalance_Leave);
            this.TextBox_TrademeWarnBalance.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 263);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(114, 13);
            this.label29.TabIndex = 2;
            this.label29.Text = "Fixed price offers:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.RadioButton_TrademeOfferReserve);
            this.panel7.Controls.Add(this.RadioButton_TrademeOfferFixed);
            this.panel7.Location = new System.Drawing.Point(6, 281);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(400, 45);
            this.panel7.TabIndex = 3;
            // 
            // RadioButton_TrademeOfferReserve
            // 
            this.RadioButton_TrademeOfferReserve.AutoSize = true;
            this.RadioButton_TrademeOfferReserve.Location = new System.Drawing.Point(3, 3);
            this.RadioButton_TrademeOfferReserve.Name = "RadioButton_TrademeOfferReserve";
            this.RadioButton_TrademeOfferReserve.Size = new System.Drawing.Size(290, 17);
            this.RadioButton_TrademeOfferReserve.TabIndex = 0;
            this.RadioButton_TrademeOfferReserve.Text = "Offer at the reserve price when it is smaller";
            this.RadioButton_TrademeOfferReserve.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // RadioButton_TrademeOfferFixed
            // 
            this.RadioButton_TrademeOfferFixed.AutoSize = true;
            this.RadioButton_TrademeOfferFixed.Location = new System.Drawing.Point(3, 25);
            this.RadioButton_TrademeOfferFixed.Name = "RadioButton_TrademeOfferFixed";
            this.RadioButton_TrademeOfferFixed.Size = new System.Drawing.Size(260, 17);
            this.RadioButton_TrademeOfferFixed.TabIndex = 1;
            this.RadioButton_TrademeOfferFixed.Text = "Offer at the auction's fixed price offer";
            this.RadioButton_TrademeOfferFixed.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 331);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(336, 13);
            this.label30.TabIndex = 4;
            this.label30.Text = "This sets the price of the automatic fixed price offers.";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.CheckBox_TrademeColourCurrentClosing);
            this.groupBox15.Controls.Add(this.TextBox_TrademeColourCurrentClosing);
            this.groupBox15.Controls.Add(this.Button_TrademeColourCurrentClosing);
            this.groupBox15.Controls.Add(this.Button_TrademeColourCurrentClosingDefault);
            this.groupBox15.Controls.Add(this.CheckBox_TrademeColourCurrentBids);
            this.groupBox15.Controls.Add(this.TextBox_TrademeColourCurrentBids);
            this.groupBox15.Controls.Add(this.Button_TrademeColourCurrentBids);
            this.groupBox15.Controls.Add(this.Button_TrademeColourCurrentBidsDefault);
            this.groupBox15.Controls.Add(this.CheckBox_TrademeColourCurrentQuestions);
            this.groupBox15.Controls.Add(this.TextBox_TrademeColourCurrentQuestions);
            this.groupBox15.Controls.Add(this.Button_TrademeColourCurrentQuestions);
            this.groupBox15.Controls.Add(this.Button_TrademeColourCurrentQuestionsDefault);
            this.groupBox15.Controls.Add(this.CheckBox_TrademeColourSoldAddress);
            this.groupBox15.Controls.Add(this.TextBox_TrademeColourSoldAddress);
            this.groupBox15.Controls.Add(this.Button_TrademeColourSoldAddress);
            this.groupBox15.Controls.Add(this.Button_TrademeColourSoldAddressDefault);
            this.groupBox15.Controls.Add(this.CheckBox_TrademeColourSoldFeedback);
            this.groupBox15.Controls.Add(this.TextBox_TrademeColourSoldFeedback);
            this.groupBox15.Controls.Add(this.Button_TrademeColourSoldFeedback);
            this.groupBox15.Controls.Add(this.Button_TrademeColourSoldFeedbackDefault);
            this.groupBox15.Controls.Add(this.CheckBox_TrademeColourUnsoldExpired);
            this.groupBox15.Controls.Add(this.TextBox_TrademeColourUnsoldExpired);
            this.groupBox15.Controls.Add(this.Button_TrademeColourUnsoldExpired);
            this.groupBox15.Controls.Add(this.Button_TrademeColourUnsoldExpiredDefault);
            this.groupBox15.Location = new System.Drawing.Point(6, 349);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(525, 187);
            this.groupBox15.TabIndex = 5;
            this.groupBox15.Text = "Colours";
            // 
            // CheckBox_TrademeColourCurrentClosing
            // 
            this.CheckBox_TrademeColourCurrentClosing.AutoSize = true;
            this.CheckBox_TrademeColourCurrentClosing.Location = new System.Drawing.Point(8, 21);
            this.CheckBox_TrademeColourCurrentClosing.Name = "CheckBox_TrademeColourCurrentClosing";
            this.CheckBox_TrademeColourCurrentClosing.Size = new System.Drawing.Size(146, 17);
            this.CheckBox_TrademeColourCurrentClosing.TabIndex = 0;
            this.CheckBox_TrademeColourCurrentClosing.Text = "Current: closing soon";
            this.CheckBox_TrademeColourCurrentClosing.CheckedChanged += new System.EventHandler(this.CheckBox_TrademeColourCurrentClosing_CheckedChanged);
            // 
            // TextBox_TrademeColourCurrentClosing
            // 
            this.TextBox_TrademeColourCurrentClosing.Location = new System.Drawing.Point(244, 19);
            this.TextBox_TrademeColourCurrentClosing.Name = "TextBox_TrademeColourCurrentClosing";
            this.TextBox_TrademeColourCurrentClosing.ReadOnly = true;
            this.TextBox_TrademeColourCurrentClosing.Size = new System.Drawing.Size(50, 20);
            this.TextBox_TrademeColourCurrentClosing.TabIndex = 1;
            // 
            // Button_TrademeColourCurrentClosing
            // 
            this.Button_TrademeColourCurrentClosing.Enabled = false;
            this.Button_TrademeColourCurrentClosing.Location = new System.Drawing.Point(300, 18);
            this.Button_TrademeColourCurrentClosing.Name = "Button_TrademeColourCurrentClosing";
            this.Button_TrademeColourCurrentClosing.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourCurrentClosing.TabIndex = 2;
            this.Button_TrademeColourCurrentClosing.Text = "Choose...";
            this.Button_TrademeColourCurrentClosing.Click += new System.EventHandler(this.Button_TrademeColourCurrentClosing_Click);
            // 
            // Button_TrademeColourCurrentClosingDefault
            // 
            this.Button_TrademeColourCurrentClosingDefault.Enabled = false;
            this.Button_TrademeColourCurrentClosingDefault.Location = new System.Drawing.Point(381, 18);
            this.Button_TrademeColourCurrentClosingDefault.Name = "Button_TrademeColourCurrentClosingDefault";
            this.Button_TrademeColourCurrentClosingDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourCurrentClosingDefault.TabIndex = 3;
            this.Button_TrademeColourCurrentClosingDefault.Text = "Default";
            this.Button_TrademeColourCurrentClosingDefault.Click += new System.EventHandler(this.Button_TrademeColourCurrentClosingDefault_Click);
            // 
            // CheckBox_TrademeColourCurrentBids
            // 
            this.CheckBox_TrademeColourCurrentBids.AutoSize = true;
            this.CheckBox_TrademeColourCurrentBids.Location = new System.Drawing.Point(8, 49);
            this.CheckBox_TrademeColourCurrentBids.Name = "CheckBox_TrademeColourCurrentBids";
            this.CheckBox_TrademeColourCurrentBids.Size = new System.Drawing.Size(122, 17);
            this.CheckBox_TrademeColourCurrentBids.TabIndex = 4;
            this.CheckBox_TrademeColourCurrentBids.Text = "Current: has bids";
            this.CheckBox_TrademeColourCurrentBids.CheckedChanged += new System.EventHandler(this.CheckBox_TrademeColourCurrentBids_CheckedChanged);
            // 
            // TextBox_TrademeColourCurrentBids
            // 
            this.TextBox_TrademeColourCurrentBids.Location = new System.Drawing.Point(244, 47);
            this.TextBox_TrademeColourCurrentBids.Name = "TextBox_TrademeColourCurrentBids";
            this.TextBox_TrademeColourCurrentBids.ReadOnly = true;
            this.TextBox_TrademeColourCurrentBids.Size = new System.Drawing.Size(50, 20);
            this.TextBox_TrademeColourCurrentBids.TabIndex = 5;
            // 
            // Button_TrademeColourCurrentBids
            // 
            this.Button_TrademeColourCurrentBids.Enabled = false;
            this.Button_TrademeColourCurrentBids.Location = new System.Drawing.Point(300, 46);
            this.Button_TrademeColourCurrentBids.Name = "Button_TrademeColourCurrentBids";
            this.Button_TrademeColourCurrentBids.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourCurrentBids.TabIndex = 6;
            this.Button_TrademeColourCurrentBids.Text = "Choose...";
            this.Button_TrademeColourCurrentBids.Click += new System.EventHandler(this.Button_TrademeColourCurrentBids_Click);
            // 
            // Button_TrademeColourCurrentBidsDefault
            // 
            this.Button_TrademeColourCurrentBidsDefault.Enabled = false;
            this.Button_TrademeColourCurrentBidsDefault.Location = new System.Drawing.Point(381, 46);
            this.Button_TrademeColourCurrentBidsDefault.Name = "Button_TrademeColourCurrentBidsDefault";
            this.Button_TrademeColourCurrentBidsDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourCurrentBidsDefault.TabIndex = 7;
            this.Button_TrademeColourCurrentBidsDefault.Text = "Default";
            this.Button_TrademeColourCurrentBidsDefault.Click += new System.EventHandler(this.Button_TrademeColourCurrentBidsDefault_Click);
            // 
            // CheckBox_TrademeColourCurrentQuestions
            // 
            this.CheckBox_TrademeColourCurrentQuestions.AutoSize = true;
            this.CheckBox_TrademeColourCurrentQuestions.Location = new System.Drawing.Point(8, 77);
            this.CheckBox_TrademeColourCurrentQuestions.Name = "CheckBox_TrademeColourCurrentQuestions";
            this.CheckBox_TrademeColourCurrentQuestions.Size = new System.Drawing.Size(152, 17);
            this.CheckBox_TrademeColourCurrentQuestions.TabIndex = 8;
            this.CheckBox_TrademeColourCurrentQuestions.Text = "Current: has questions";
            this.CheckBox_TrademeColourCurrentQuestions.CheckedChanged += new System.EventHandler(this.CheckBox_TrademeColourCurrentQuestions_CheckedChanged);
            // 
            // TextBox_TrademeColourCurrentQuestions
            // 
            this.TextBox_TrademeColourCurrentQuestions.Location = new System.Drawing.Point(244, 75);
            this.TextBox_TrademeColourCurrentQuestions.Name = "TextBox_TrademeColourCurrentQuestions";
            this.TextBox_TrademeColourCurrentQuestions.ReadOnly = true;
            this.TextBox_TrademeColourCurrentQuestions.Size = new System.Drawing.Size(50, 20);
            this.TextBox_TrademeColourCurrentQuestions.TabIndex = 9;
            // 
            // Button_TrademeColourCurrentQuestions
            // 
            this.Button_TrademeColourCurrentQuestions.Enabled = false;
            this.Button_TrademeColourCurrentQuestions.Location = new System.Drawing.Point(300, 74);
            this.Button_TrademeColourCurrentQuestions.Name = "Button_TrademeColourCurrentQuestions";
            this.Button_TrademeColourCurrentQuestions.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourCurrentQuestions.TabIndex = 10;
            this.Button_TrademeColourCurrentQuestions.Text = "Choose...";
            this.Button_TrademeColourCurrentQuestions.Click += new System.EventHandler(this.Button_TrademeColourCurrentQuestions_Click);
            // 
            // Button_TrademeColourCurrentQuestionsDefault
            // 
            this.Button_TrademeColourCurrentQuestionsDefault.Enabled = false;
            this.Button_TrademeColourCurrentQuestionsDefault.Location = new System.Drawing.Point(381, 74);
            this.Button_TrademeColourCurrentQuestionsDefault.Name = "Button_TrademeColourCurrentQuestionsDefault";
            this.Button_TrademeColourCurrentQuestionsDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourCurrentQuestionsDefault.TabIndex = 11;
            this.Button_TrademeColourCurrentQuestionsDefault.Text = "Default";
            this.Button_TrademeColourCurrentQuestionsDefault.Click += new System.EventHandler(this.Button_TrademeColourCurrentQuestionsDefault_Click);
            // 
            // CheckBox_TrademeColourSoldAddress
            // 
            this.CheckBox_TrademeColourSoldAddress.AutoSize = true;
            this.CheckBox_TrademeColourSoldAddress.Location = new System.Drawing.Point(8, 105);
            this.CheckBox_TrademeColourSoldAddress.Name = "CheckBox_TrademeColourSoldAddress";
            this.CheckBox_TrademeColourSoldAddress.Size = new System.Drawing.Size(152, 17);
            this.CheckBox_TrademeColourSoldAddress.TabIndex = 12;
            this.CheckBox_TrademeColourSoldAddress.Text = "Sold: address received";
            this.CheckBox_TrademeColourSoldAddress.CheckedChanged += new System.EventHandler(this.CheckBox_TrademeColourSoldAddress_CheckedChanged);
            // 
            // TextBox_TrademeColourSoldAddress
            // 
            this.TextBox_TrademeColourSoldAddress.Location = new System.Drawing.Point(244, 103);
            this.TextBox_TrademeColourSoldAddress.Name = "TextBox_TrademeColourSoldAddress";
            this.TextBox_TrademeColourSoldAddress.ReadOnly = true;
            this.TextBox_TrademeColourSoldAddress.Size = new System.Drawing.Size(50, 20);
            this.TextBox_TrademeColourSoldAddress.TabIndex = 13;
            // 
            // Button_TrademeColourSoldAddress
            // 
            this.Button_TrademeColourSoldAddress.Enabled = false;
            this.Button_TrademeColourSoldAddress.Location = new System.Drawing.Point(300, 102);
            this.Button_TrademeColourSoldAddress.Name = "Button_TrademeColourSoldAddress";
            this.Button_TrademeColourSoldAddress.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourSoldAddress.TabIndex = 14;
            this.Button_TrademeColourSoldAddress.Text = "Choose...";
            this.Button_TrademeColourSoldAddress.Click += new System.EventHandler(this.Button_TrademeColourSoldAddress_Click);
            // 
            // Button_TrademeColourSoldAddressDefault
            // 
            this.Button_TrademeColourSoldAddressDefault.Enabled = false;
            this.Button_TrademeColourSoldAddressDefault.Location = new System.Drawing.Point(381, 102);
            this.Button_TrademeColourSoldAddressDefault.Name = "Button_TrademeColourSoldAddressDefault";
            this.Button_TrademeColourSoldAddressDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourSoldAddressDefault.TabIndex = 15;
            this.Button_TrademeColourSoldAddressDefault.Text = "Default";
            this.Button_TrademeColourSoldAddressDefault.Click += new System.EventHandler(this.Button_TrademeColourSoldAddressDefault_Click);
            // 
            // CheckBox_TrademeColourSoldFeedback
            // 
            this.CheckBox_TrademeColourSoldFeedback.AutoSize = true;
            this.CheckBox_TrademeColourSoldFeedback.Location = new System.Drawing.Point(8, 133);
            this.CheckBox_TrademeColourSoldFeedback.Name = "CheckBox_TrademeColourSoldFeedback";
            this.CheckBox_TrademeColourSoldFeedback.Size = new System.Drawing.Size(146, 17);
            this.CheckBox_TrademeColourSoldFeedback.TabIndex = 16;
            this.CheckBox_TrademeColourSoldFeedback.Text = "Sold: feedback placed";
            this.CheckBox_TrademeColourSoldFeedback.CheckedChanged += new System.EventHandler(this.CheckBox_TrademeColourSoldFeedback_CheckedChanged);
            // 
            // TextBox_TrademeColourSoldFeedback
            // 
            this.TextBox_TrademeColourSoldFeedback.Location = new System.Drawing.Point(244, 131);
            this.TextBox_TrademeColourSoldFeedback.Name = "TextBox_TrademeColourSoldFeedback";
            this.TextBox_TrademeColourSoldFeedback.ReadOnly = true;
            this.TextBox_TrademeColourSoldFeedback.Size = new System.Drawing.Size(50, 20);
            this.TextBox_TrademeColourSoldFeedback.TabIndex = 17;
            // 
            // Button_TrademeColourSoldFeedback
            // 
            this.Button_TrademeColourSoldFeedback.Enabled = false;
            this.Button_TrademeColourSoldFeedback.Location = new System.Drawing.Point(300, 130);
            this.Button_TrademeColourSoldFeedback.Name = "Button_TrademeColourSoldFeedback";
            this.Button_TrademeColourSoldFeedback.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourSoldFeedback.TabIndex = 18;
            this.Button_TrademeColourSoldFeedback.Text = "Choose...";
            this.Button_TrademeColourSoldFeedback.Click += new System.EventHandler(this.Button_TrademeColourSoldFeedback_Click);
            // 
            // Button_TrademeColourSoldFeedbackDefault
            // 
            this.Button_TrademeColourSoldFeedbackDefault.Enabled = false;
            this.Button_TrademeColourSoldFeedbackDefault.Location = new System.Drawing.Point(381, 130);
            this.Button_TrademeColourSoldFeedbackDefault.Name = "Button_TrademeColourSoldFeedbackDefault";
            this.Button_TrademeColourSoldFeedbackDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourSoldFeedbackDefault.TabIndex = 19;
            this.Button_TrademeColourSoldFeedbackDefault.Text = "Default";
            this.Button_TrademeColourSoldFeedbackDefault.Click += new System.EventHandler(this.Button_TrademeColourSoldFeedbackDefault_Click);
            // 
            // CheckBox_TrademeColourUnsoldExpired
            // 
            this.CheckBox_TrademeColourUnsoldExpired.AutoSize = true;
            this.CheckBox_TrademeColourUnsoldExpired.Location = new System.Drawing.Point(8, 161);
            this.CheckBox_TrademeColourUnsoldExpired.Name = "CheckBox_TrademeColourUnsoldExpired";
            this.CheckBox_TrademeColourUnsoldExpired.Size = new System.Drawing.Size(110, 17);
            this.CheckBox_TrademeColourUnsoldExpired.TabIndex = 20;
            this.CheckBox_TrademeColourUnsoldExpired.Text = "Unsold: expired";
            this.CheckBox_TrademeColourUnsoldExpired.CheckedChanged += new System.EventHandler(this.CheckBox_TrademeColourUnsoldExpired_CheckedChanged);
            // 
            // TextBox_TrademeColourUnsoldExpired
            // 
            this.TextBox_TrademeColourUnsoldExpired.Location = new System.Drawing.Point(244, 159);
            this.TextBox_TrademeColourUnsoldExpired.Name = "TextBox_TrademeColourUnsoldExpired";
            this.TextBox_TrademeColourUnsoldExpired.ReadOnly = true;
            this.TextBox_TrademeColourUnsoldExpired.Size = new System.Drawing.Size(50, 20);
            this.TextBox_TrademeColourUnsoldExpired.TabIndex = 21;
            // 
            // Button_TrademeColourUnsoldExpired
            // 
            this.Button_TrademeColourUnsoldExpired.Enabled = false;
            this.Button_TrademeColourUnsoldExpired.Location = new System.Drawing.Point(300, 158);
            this.Button_TrademeColourUnsoldExpired.Name = "Button_TrademeColourUnsoldExpired";
            this.Button_TrademeColourUnsoldExpired.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourUnsoldExpired.TabIndex = 22;
            this.Button_TrademeColourUnsoldExpired.Text = "Choose...";
            this.Button_TrademeColourUnsoldExpired.Click += new System.EventHandler(this.Button_TrademeColourUnsoldExpired_Click);
            // 
            // Button_TrademeColourUnsoldExpiredDefault
            // 
            this.Button_TrademeColourUnsoldExpiredDefault.Enabled = false;
            this.Button_TrademeColourUnsoldExpiredDefault.Location = new System.Drawing.Point(381, 158);
            this.Button_TrademeColourUnsoldExpiredDefault.Name = "Button_TrademeColourUnsoldExpiredDefault";
            this.Button_TrademeColourUnsoldExpiredDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_TrademeColourUnsoldExpiredDefault.TabIndex = 23;
            this.Button_TrademeColourUnsoldExpiredDefault.Text = "Default";
            this.Button_TrademeColourUnsoldExpiredDefault.Click += new System.EventHandler(this.Button_TrademeColourUnsoldExpiredDefault_Click);
            // 
            // groupBox39
            // 
            this.groupBox39.Controls.Add(this.CheckBox_TrademeEnableLowStockComment);
            this.groupBox39.Controls.Add(this.label94);
            this.groupBox39.Controls.Add(this.TextBox_TrademeLowStockComment);
            this.groupBox39.Location = new System.Drawing.Point(6, 541);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(525, 66);
            this.groupBox39.TabIndex = 6;
            this.groupBox39.Text = "Low Stock Comment";
            // 
            // CheckBox_TrademeEnableLowStockComment
            // 
            this.CheckBox_TrademeEnableLowStockComment.AutoSize = true;
            this.CheckBox_TrademeEnableLowStockComment.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_TrademeEnableLowStockComment.Name = "CheckBox_TrademeEnableLowStockComment";
            this.CheckBox_TrademeEnableLowStockComment.Size = new System.Drawing.Size(302, 17);
            this.CheckBox_TrademeEnableLowStockComment.TabIndex = 0;
            this.CheckBox_TrademeEnableLowStockComment.Text = "Add a comment to listings of parts low in stock";
            this.CheckBox_TrademeEnableLowStockComment.CheckedChanged += new System.EventHandler(this.CheckBox_TrademeEnableLowStockComment_CheckedChanged);
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(8, 43);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(48, 13);
            this.label94.TabIndex = 1;
            this.label94.Text = "Comment:";
            // 
            // TextBox_TrademeLowStockComment
            // 
            this.TextBox_TrademeLowStockComment.Enabled = false;
            this.TextBox_TrademeLowStockComment.Location = new System.Drawing.Point(84, 40);
            this.TextBox_TrademeLowStockComment.Name = "TextBox_TrademeLowStockComment";
            this.TextBox_TrademeLowStockComment.Size = new System.Drawing.Size(430, 20);
            this.TextBox_TrademeLowStockComment.TabIndex = 2;
            this.TextBox_TrademeLowStockComment.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(6, 6);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(20, 20);
            this.checkBox3.TabIndex = 7;
            this.checkBox3.Visible = false;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(6, 6);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(20, 20);
            this.checkBox6.TabIndex = 8;
            this.checkBox6.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(6, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(20, 20);
            this.panel2.TabIndex = 9;
            this.panel2.Visible = false;
            // 
            // tabPageWebShop
            // 
            this.tabPageWebShop.Controls.Add(this.GroupBox_WebShop);
            this.tabPageWebShop.Controls.Add(this.Panel_WebshopEnabled);
            this.tabPageWebShop.Location = new System.Drawing.Point(4, 22);
            this.tabPageWebShop.Name = "tabPageWebShop";
            this.tabPageWebShop.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWebShop.Size = new System.Drawing.Size(537, 888);
            this.tabPageWebShop.Text = "Webshop";
            // 
            // GroupBox_WebShop
            // 
            this.GroupBox_WebShop.Controls.Add(this.CheckBox_WebShopEnable);
            this.GroupBox_WebShop.Controls.Add(this.label80);
            this.GroupBox_WebShop.Controls.Add(this.TextBox_WebShopName);
            this.GroupBox_WebShop.Location = new System.Drawing.Point(6, 6);
            this.GroupBox_WebShop.Name = "GroupBox_WebShop";
            this.GroupBox_WebShop.Size = new System.Drawing.Size(525, 66);
            this.GroupBox_WebShop.TabIndex = 0;
            this.GroupBox_WebShop.Text = "Webshop";
            // 
            // CheckBox_WebShopEnable
            // 
            this.CheckBox_WebShopEnable.AutoSize = true;
            this.CheckBox_WebShopEnable.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_WebShopEnable.Name = "CheckBox_WebShopEnable";
            this.CheckBox_WebShopEnable.Size = new System.Drawing.Size(128, 17);
            this.CheckBox_WebShopEnable.TabIndex = 0;
            this.CheckBox_WebShopEnable.Text = "Enable the webshop";
            this.CheckBox_WebShopEnable.CheckedChanged += new System.EventHandler(this.CheckBox_WebShopEnable_CheckedChanged);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(8, 43);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(78, 13);
            this.label80.TabIndex = 1;
            this.label80.Text = "Webshop name:";
            // 
            // TextBox_WebShopName
            // 
            this.TextBox_WebShopName.Location = new System.Drawing.Point(134, 40);
            this.TextBox_WebShopName.Name = "TextBox_WebShopName";
            this.TextBox_WebShopName.Size = new System.Drawing.Size(250, 20);
            this.TextBox_WebShopName.TabIndex = 2;
            this.TextBox_WebShopName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Panel_WebshopEnabled
            // 
            this.Panel_WebshopEnabled.Controls.Add(this.GroupBox_WebShop2);
            this.Panel_WebshopEnabled.Controls.Add(this.groupBox35);
            this.Panel_WebshopEnabled.Controls.Add(this.groupBox3);
            this.Panel_WebshopEnabled.Controls.Add(this.panel1);
            this.Panel_WebshopEnabled.Controls.Add(this.panel11);
            this.Panel_WebshopEnabled.Controls.Add(this.groupBox29);
            this.Panel_WebshopEnabled.Controls.Add(this.groupBox24);
            this.Panel_WebshopEnabled.Controls.Add(this.groupBox25);
            this.Panel_WebshopEnabled.Enabled = false;
            this.Panel_WebshopEnabled.Location = new System.Drawing.Point(6, 77);
            this.Panel_WebshopEnabled.Name = "Panel_WebshopEnabled";
            this.Panel_WebshopEnabled.Size = new System.Drawing.Size(525, 805);
            this.Panel_WebshopEnabled.TabIndex = 1;
            // 
            // GroupBox_WebShop2
            // 
            this.GroupBox_WebShop2.Controls.Add(this.label92);
            this.GroupBox_WebShop2.Controls.Add(this.ComboBox_WebShopType);
            this.GroupBox_WebShop2.Controls.Add(this.label8);
            this.GroupBox_WebShop2.Controls.Add(this.TextBox_WebShopOscomServer);
            this.GroupBox_WebShop2.Controls.Add(this.label9);
            this.GroupBox_WebShop2.Controls.Add(this.TextBox_WebShopOscomName);
            this.GroupBox_WebShop2.Controls.Add(this.label10);
            this.GroupBox_WebShop2.Controls.Add(this.TextBox_WebShopOscomUsername);
            this.GroupBox_WebShop2.Controls.Add(this.label20);
            this.GroupBox_WebShop2.Controls.Add(this.TextBox_WebShopOscomPassword);
            this.GroupBox_WebShop2.Controls.Add(this.label111);
            this.GroupBox_WebShop2.Controls.Add(this.TextBox_WebshopTimezoneOffset);
            this.GroupBox_WebShop2.Controls.Add(this.label112);
            this.GroupBox_WebShop2.Controls.Add(this.textBox3);
            this.GroupBox_WebShop2.Controls.Add(this.textBox4);
            this.GroupBox_WebShop2.Controls.Add(this.textBox6);
            this.GroupBox_WebShop2.Location = new System.Drawing.Point(3, 3);
            this.GroupBox_WebShop2.Name = "GroupBox_WebShop2";
            this.GroupBox_WebShop2.Size = new System.Drawing.Size(515, 170);
            this.GroupBox_WebShop2.TabIndex = 0;
            this.GroupBox_WebShop2.Text = "Webshop Database";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(8, 22);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(78, 13);
            this.label92.TabIndex = 0;
            this.label92.Text = "Webshop type:";
            // 
            // ComboBox_WebShopType
            // 
            this.ComboBox_WebShopType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_WebShopType.FormattingEnabled = true;
            this.ComboBox_WebShopType.Items.AddRange(new object[] {
                        "osCommerce",
                        "Virtuemart"});
            this.ComboBox_WebShopType.Location = new System.Drawing.Point(134, 18);
            this.ComboBox_WebShopType.Name = "ComboBox_WebShopType";
            this.ComboBox_WebShopType.Size = new System.Drawing.Size(150, 21);
            this.ComboBox_WebShopType.TabIndex = 1;
            this.ComboBox_WebShopType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_WebShopType_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Server:";
            // 
            // TextBox_WebShopOscomServer
            // 
            this.TextBox_WebShopOscomServer.Location = new System.Drawing.Point(134, 44);
            this.TextBox_WebShopOscomServer.Name = "TextBox_WebShopOscomServer";
            this.TextBox_WebShopOscomServer.Size = new System.Drawing.Size(250, 20);
            this.TextBox_WebShopOscomServer.TabIndex = 3;
            this.TextBox_WebShopOscomServer.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Database name:";
            // 
            // TextBox_WebShopOscomName
            // 
            this.TextBox_WebShopOscomName.Location = new System.Drawing.Point(134, 69);
            this.TextBox_WebShopOscomName.Name = "TextBox_WebShopOscomName";
            this.TextBox_WebShopOscomName.Size = new System.Drawing.Size(250, 20);
            this.TextBox_WebShopOscomName.TabIndex = 5;
            this.TextBox_WebShopOscomName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Username:";
            // 
            // TextBox_WebShopOscomUsername
            // 
            this.TextBox_WebShopOscomUsername.Location = new System.Drawing.Point(134, 94);
            this.TextBox_WebShopOscomUsername.Name = "TextBox_WebShopOscomUsername";
            this.TextBox_WebShopOscomUsername.Size = new System.Drawing.Size(250, 20);
            this.TextBox_WebShopOscomUsername.TabIndex = 7;
            this.TextBox_WebShopOscomUsername.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 122);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 13);
            this.label20.TabIndex = 8;
            this.label20.Text = "Password:";
            // 
            // TextBox_WebShopOscomPassword
            // 
            this.TextBox_WebShopOscomPassword.Location = new System.Drawing.Point(134, 119);
            this.TextBox_WebShopOscomPassword.Name = "TextBox_WebShopOscomPassword";
            this.TextBox_WebShopOscomPassword.Size = new System.Drawing.Size(250, 20);
            this.TextBox_WebShopOscomPassword.TabIndex = 9;
            this.TextBox_WebShopOscomPassword.UseSystemPasswordChar = true;
            this.TextBox_WebShopOscomPassword.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(8, 147);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(102, 13);
            this.label111.TabIndex = 10;
            this.label111.Text = "Server time zone:";
            // 
            // TextBox_WebshopTimezoneOffset
            // 
            this.TextBox_WebshopTimezoneOffset.Location = new System.Drawing.Point(134, 144);
            this.TextBox_WebshopTimezoneOffset.Name = "TextBox_WebshopTimezoneOffset";
            this.TextBox_WebshopTimezoneOffset.Size = new System.Drawing.Size(50, 20);
            this.TextBox_WebshopTimezoneOffset.TabIndex = 11;
            this.TextBox_WebshopTimezoneOffset.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_WebshopTimezoneOffset.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(190, 147);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(144, 13);
            this.label112.TabIndex = 12;
            this.label112.Text = "hours from this computer";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(8, 18);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(20, 20);
            this.textBox3.TabIndex = 13;
            this.textBox3.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(8, 18);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(20, 20);
            this.textBox4.TabIndex = 14;
            this.textBox4.Visible = false;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(8, 18);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(20, 20);
            this.textBox6.TabIndex = 15;
            this.textBox6.Visible = false;
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.label27);
            this.groupBox35.Controls.Add(this.TextBox_WebShopAdminLoginURL);
            this.groupBox35.Location = new System.Drawing.Point(3, 178);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(515, 44);
            this.groupBox35.TabIndex = 1;
            this.groupBox35.Text = "Webshop Admin";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(96, 13);
            this.label27.TabIndex = 0;
            this.label27.Text = "Admin login URL:";
            // 
            // TextBox_WebShopAdminLoginURL
            // 
            this.TextBox_WebShopAdminLoginURL.Location = new System.Drawing.Point(134, 18);
            this.TextBox_WebShopAdminLoginURL.Name = "TextBox_WebShopAdminLoginURL";
            this.TextBox_WebShopAdminLoginURL.Size = new System.Drawing.Size(350, 20);
            this.TextBox_WebShopAdminLoginURL.TabIndex = 1;
            this.TextBox_WebShopAdminLoginURL.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label83);
            this.groupBox3.Controls.Add(this.TextBox_WebshopAdminUsername);
            this.groupBox3.Controls.Add(this.label82);
            this.groupBox3.Controls.Add(this.TextBox_WebshopAdminPassword);
            this.groupBox3.Location = new System.Drawing.Point(3, 227);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(515, 69);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.Text = "Admin Login";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(8, 21);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(54, 13);
            this.label83.TabIndex = 0;
            this.label83.Text = "Username:";
            // 
            // TextBox_WebshopAdminUsername
            // 
            this.TextBox_WebshopAdminUsername.Location = new System.Drawing.Point(134, 18);
            this.TextBox_WebshopAdminUsername.Name = "TextBox_WebshopAdminUsername";
            this.TextBox_WebshopAdminUsername.Size = new System.Drawing.Size(200, 20);
            this.TextBox_WebshopAdminUsername.TabIndex = 1;
            this.TextBox_WebshopAdminUsername.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(8, 46);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(54, 13);
            this.label82.TabIndex = 2;
            this.label82.Text = "Password:";
            // 
            // TextBox_WebshopAdminPassword
            // 
            this.TextBox_WebshopAdminPassword.Location = new System.Drawing.Point(134, 43);
            this.TextBox_WebshopAdminPassword.Name = "TextBox_WebshopAdminPassword";
            this.TextBox_WebshopAdminPassword.Size = new System.Drawing.Size(200, 20);
            this.TextBox_WebshopAdminPassword.TabIndex = 3;
            this.TextBox_WebshopAdminPassword.UseSystemPasswordChar = true;
            this.TextBox_WebshopAdminPassword.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.TextBox_WebshopOrderDays);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Controls.Add(this.TextBox_WebshopCustomerDays);
            this.panel1.Controls.Add(this.label89);
            this.panel1.Controls.Add(this.CheckBox_WebshopUpdate);
            this.panel1.Controls.Add(this.TextBox_WebshopInterval);
            this.panel1.Location = new System.Drawing.Point(3, 301);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(515, 76);
            this.panel1.TabIndex = 3;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(3, 6);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(186, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "Download the orders of the last";
            // 
            // TextBox_WebshopOrderDays
            // 
            this.TextBox_WebshopOrderDays.Location = new System.Drawing.Point(259, 3);
            this.TextBox_WebshopOrderDays.Name = "TextBox_WebshopOrderDays";
            this.TextBox_WebshopOrderDays.Size = new System.Drawing.Size(50, 20);
            this.TextBox_WebshopOrderDays.TabIndex = 1;
            this.TextBox_WebshopOrderDays.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_WebshopOrderDays.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(315, 6);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(24, 13);
            this.label33.TabIndex = 2;
            this.label33.Text = "days";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(3, 31);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(204, 13);
            this.label50.TabIndex = 3;
            this.label50.Text = "Download the customers of the last";
            // 
            // TextBox_WebshopCustomerDays
            // 
            this.TextBox_WebshopCustomerDays.Location = new System.Drawing.Point(259, 28);
            this.TextBox_WebshopCustomerDays.Name = "TextBox_WebshopCustomerDays";
            this.TextBox_WebshopCustomerDays.Size = new System.Drawing.Size(50, 20);
            this.TextBox_WebshopCustomerDays.TabIndex = 4;
            this.TextBox_WebshopCustomerDays.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_WebshopCustomerDays.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(315, 31);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(24, 13);
            this.label89.TabIndex = 5;
            this.label89.Text = "days";
            // 
            // CheckBox_WebshopUpdate
            // 
            this.CheckBox_WebshopUpdate.AutoSize = true;
            this.CheckBox_WebshopUpdate.Location = new System.Drawing.Point(3, 54);
            this.CheckBox_WebshopUpdate.Name = "CheckBox_WebshopUpdate";
            this.CheckBox_WebshopUpdate.Size = new System.Drawing.Size(236, 17);
            this.CheckBox_WebshopUpdate.TabIndex = 6;
            this.CheckBox_WebshopUpdate.Text = "Download new orders every (minutes):";
            this.CheckBox_WebshopUpdate.CheckedChanged += new System.EventHandler(this.CheckBox_WebshopUpdate_CheckedChanged);
            // 
            // TextBox_WebshopInterval
            // 
            this.TextBox_WebshopInterval.Location = new System.Drawing.Point(259, 53);
            this.TextBox_WebshopInterval.Name = "TextBox_WebshopInterval";
            this.TextBox_WebshopInterval.Size = new System.Drawing.Size(50, 20);
            this.TextBox_WebshopInterval.TabIndex = 7;
            this.TextBox_WebshopInterval.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_WebshopInterval.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.CheckBox_WebShopManageProductQuantities);
            this.panel11.Controls.Add(this.Panel_WebshopProductQuantities);
            this.panel11.Controls.Add(this.CheckBox_WebshopProductSlaveLocal);
            this.panel11.Controls.Add(this.label25);
            this.panel11.Location = new System.Drawing.Point(3, 382);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(515, 119);
            this.panel11.TabIndex = 4;
            // 
            // CheckBox_WebShopManageProductQuantities
            // 
            this.CheckBox_WebShopManageProductQuantities.AutoSize = true;
            this.CheckBox_WebShopManageProductQuantities.Location = new System.Drawing.Point(3, 3);
            this.CheckBox_WebShopManageProductQuantities.Name = "CheckBox_WebShopManageProductQuantities";
            this.CheckBox_WebShopManageProductQuantities.Size = new System.Drawing.Size(284, 17);
            this.CheckBox_WebShopManageProductQuantities.TabIndex = 0;
            this.CheckBox_WebShopManageProductQuantities.Text = "Update the product quantities on the webshop";
            this.CheckBox_WebShopManageProductQuantities.CheckedChanged += new System.EventHandler(this.CheckBox_WebShopManageProductQuantities_CheckedChanged);
            // 
            // Panel_WebshopProductQuantities
            // 
            this.Panel_WebshopProductQuantities.Controls.Add(this.RadioButton_WebshopProductMinute);
            this.Panel_WebshopProductQuantities.Controls.Add(this.TextBox_WebshopProductMinute);
            this.Panel_WebshopProductQuantities.Controls.Add(this.RadioButton_WebshopProductDay);
            this.Panel_WebshopProductQuantities.Controls.Add(this.DateTimePicker_WebshopProductDay);
            this.Panel_WebshopProductQuantities.Enabled = false;
            this.Panel_WebshopProductQuantities.Location = new System.Drawing.Point(3, 25);
            this.Panel_WebshopProductQuantities.Name = "Panel_WebshopProductQuantities";
            this.Panel_WebshopProductQuantities.Size = new System.Drawing.Size(400, 51);
            this.Panel_WebshopProductQuantities.TabIndex = 1;
            // 
            // RadioButton_WebshopProductMinute
            // 
            this.RadioButton_WebshopProductMinute.AutoSize = true;
            this.RadioButton_WebshopProductMinute.Location = new System.Drawing.Point(3, 4);
            this.RadioButton_WebshopProductMinute.Name = "RadioButton_WebshopProductMinute";
            this.RadioButton_WebshopProductMinute.Size = new System.Drawing.Size(116, 17);
            this.RadioButton_WebshopProductMinute.TabIndex = 0;
            this.RadioButton_WebshopProductMinute.Text = "Every (minutes):";
            this.RadioButton_WebshopProductMinute.CheckedChanged += new System.EventHandler(this.RadioButton_WebshopProductMinute_CheckedChanged);
            // 
            // TextBox_WebshopProductMinute
            // 
            this.TextBox_WebshopProductMinute.Enabled = false;
            this.TextBox_WebshopProductMinute.Location = new System.Drawing.Point(129, 3);
            this.TextBox_WebshopProductMinute.Name = "TextBox_WebshopProductMinute";
            this.TextBox_WebshopProductMinute.Size = new System.Drawing.Size(50, 20);
            this.TextBox_WebshopProductMinute.TabIndex = 1;
            this.TextBox_WebshopProductMinute.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_WebshopProductMinute.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // RadioButton_WebshopProductDay
            // 
            this.RadioButton_WebshopProductDay.AutoSize = true;
            this.RadioButton_WebshopProductDay.Location = new System.Drawing.Point(3, 29);
            this.RadioButton_WebshopProductDay.Name = "RadioButton_WebshopProductDay";
            this.RadioButton_WebshopProductDay.Size = new System.Drawing.Size(74, 17);
            this.RadioButton_WebshopProductDay.TabIndex = 2;
            this.RadioButton_WebshopProductDay.Text = "Daily at:";
            this.RadioButton_WebshopProductDay.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // DateTimePicker_WebshopProductDay
            // 
            this.DateTimePicker_WebshopProductDay.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.DateTimePicker_WebshopProductDay.Location = new System.Drawing.Point(129, 28);
            this.DateTimePicker_WebshopProductDay.Name = "DateTimePicker_WebshopProductDay";
            this.DateTimePicker_WebshopProductDay.ShowUpDown = true;
            this.DateTimePicker_WebshopProductDay.Size = new System.Drawing.Size(90, 20);
            this.DateTimePicker_WebshopProductDay.TabIndex = 3;
            this.DateTimePicker_WebshopProductDay.ValueChanged += new System.EventHandler(this.TextChanged);
            // 
            // CheckBox_WebshopProductSlaveLocal
            // 
            this.CheckBox_WebshopProductSlaveLocal.AutoSize = true;
            this.CheckBox_WebshopProductSlaveLocal.Location = new System.Drawing.Point(3, 81);
            this.CheckBox_WebshopProductSlaveLocal.Name = "CheckBox_WebshopProductSlaveLocal";
            this.CheckBox_WebshopProductSlaveLocal.Size = new System.Drawing.Size(266, 17);
            this.CheckBox_WebshopProductSlaveLocal.TabIndex = 2;
            this.CheckBox_WebshopProductSlaveLocal.Text = "Set the local quantities from the webshop";
            this.CheckBox_WebshopProductSlaveLocal.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 103);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(336, 13);
            this.label25.TabIndex = 3;
            this.label25.Text = "Otherwise the webshop quantities follow the local stock.";
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.CheckBox_WebshopUpdateOrderStatus);
            this.groupBox29.Controls.Add(this.CheckBox_WebshopSetSaleStatus);
            this.groupBox29.Controls.Add(this.Panel_WebshopOrderStatus);
            this.groupBox29.Location = new System.Drawing.Point(3, 506);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(515, 139);
            this.groupBox29.TabIndex = 5;
            this.groupBox29.Text = "Order Status";
            // 
            // CheckBox_WebshopUpdateOrderStatus
            // 
            this.CheckBox_WebshopUpdateOrderStatus.AutoSize = true;
            this.CheckBox_WebshopUpdateOrderStatus.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_WebshopUpdateOrderStatus.Name = "CheckBox_WebshopUpdateOrderStatus";
            this.CheckBox_WebshopUpdateOrderStatus.Size = new System.Drawing.Size(248, 17);
            this.CheckBox_WebshopUpdateOrderStatus.TabIndex = 0;
            this.CheckBox_WebshopUpdateOrderStatus.Text = "Update the order status on the webshop";
            this.CheckBox_WebshopUpdateOrderStatus.CheckedChanged += new System.EventHandler(this.CheckBox_WebshopUpdateOrderStatus_CheckedChanged);
            // 
            // CheckBox_WebshopSetSaleStatus
            // 
            this.CheckBox_WebshopSetSaleStatus.AutoSize = true;
            this.CheckBox_WebshopSetSaleStatus.Location = new System.Drawing.Point(8, 40);
            this.CheckBox_WebshopSetSaleStatus.Name = "CheckBox_WebshopSetSaleStatus";
            this.CheckBox_WebshopSetSaleStatus.Size = new System.Drawing.Size(266, 17);
            this.CheckBox_WebshopSetSaleStatus.TabIndex = 1;
            this.CheckBox_WebshopSetSaleStatus.Text = "Set the sale status from the order status";
            this.CheckBox_WebshopSetSaleStatus.CheckedChanged += new System.EventHandler(this.CheckBox_WebshopUpdateOrderStatus_CheckedChanged);
            // 
            // Panel_WebshopOrderStatus
            // 
            this.Panel_WebshopOrderStatus.Controls.Add(this.label43);
            this.Panel_WebshopOrderStatus.Controls.Add(this.label41);
            this.Panel_WebshopOrderStatus.Controls.Add(this.ComboBox_WebshopSaleStatus);
            this.Panel_WebshopOrderStatus.Controls.Add(this.label42);
            this.Panel_WebshopOrderStatus.Controls.Add(this.ComboBox_WebshopOrderStatus);
            this.Panel_WebshopOrderStatus.Enabled = false;
            this.Panel_WebshopOrderStatus.Location = new System.Drawing.Point(8, 62);
            this.Panel_WebshopOrderStatus.Name = "Panel_WebshopOrderStatus";
            this.Panel_WebshopOrderStatus.Size = new System.Drawing.Size(400, 71);
            this.Panel_WebshopOrderStatus.TabIndex = 2;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(3, 3);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(300, 13);
            this.label43.TabIndex = 0;
            this.label43.Text = "Each sale status matches one webshop order status.";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(3, 25);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(72, 13);
            this.label41.TabIndex = 1;
            this.label41.Text = "Sale status:";
            // 
            // ComboBox_WebshopSaleStatus
            // 
            this.ComboBox_WebshopSaleStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_WebshopSaleStatus.FormattingEnabled = true;
            this.ComboBox_WebshopSaleStatus.Items.AddRange(new object[] {
                        "Pending",
                        "Funds Received",
                        "Shipped",
                        "Complete",
                        "Cancelled"});
            this.ComboBox_WebshopSaleStatus.Location = new System.Drawing.Point(129, 21);
            this.ComboBox_WebshopSaleStatus.Name = "ComboBox_WebshopSaleStatus";
            this.ComboBox_WebshopSaleStatus.Size = new System.Drawing.Size(150, 21);
            this.ComboBox_WebshopSaleStatus.TabIndex = 2;
            this.ComboBox_WebshopSaleStatus.SelectedIndexChanged += new System.EventHandler(this.ComboBox_WebshopSaleStatus_SelectedIndexChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(3, 51);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(78, 13);
            this.label42.TabIndex = 3;
            this.label42.Text = "Order status:";
            // 
            // ComboBox_WebshopOrderStatus
            // 
            this.ComboBox_WebshopOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_WebshopOrderStatus.FormattingEnabled = true;
            this.ComboBox_WebshopOrderStatus.Location = new System.Drawing.Point(129, 47);
            this.ComboBox_WebshopOrderStatus.Name = "ComboBox_WebshopOrderStatus";
            this.ComboBox_WebshopOrderStatus.Size = new System.Drawing.Size(150, 21);
            this.ComboBox_WebshopOrderStatus.TabIndex = 4;
            this.ComboBox_WebshopOrderStatus.SelectedIndexChanged += new System.EventHandler(this.ComboBox_WebshopOrderStatus_SelectedIndexChanged);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.CheckBox_WebshopColourPending);
            this.groupBox24.Controls.Add(this.TextBox_WebshopColourPending);
            this.groupBox24.Controls.Add(this.Button_WebshopColourPending);
            this.groupBox24.Controls.Add(this.Button_WebshopColourPendingDefault);
            this.groupBox24.Controls.Add(this.CheckBox_WebshopColourProcessing);
            this.groupBox24.Controls.Add(this.TextBox_WebshopColourProcessing);
            this.groupBox24.Controls.Add(this.Button_WebshopColourProcessing);
            this.groupBox24.Controls.Add(this.Button_WebshopColourProcessingDefault);
            this.groupBox24.Controls.Add(this.CheckBox_WebshopColourDelivered);
            this.groupBox24.Controls.Add(this.TextBox_WebshopColourDelivered);
            this.groupBox24.Controls.Add(this.Button_WebshopColourDelivered);
            this.groupBox24.Controls.Add(this.Button_WebshopColourDeliveredDefault);
            this.groupBox24.Location = new System.Drawing.Point(3, 650);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(515, 103);
            this.groupBox24.TabIndex = 6;
            this.groupBox24.Text = "Colours";
            // 
            // CheckBox_WebshopColourPending
            // 
            this.CheckBox_WebshopColourPending.AutoSize = true;
            this.CheckBox_WebshopColourPending.Location = new System.Drawing.Point(8, 21);
            this.CheckBox_WebshopColourPending.Name = "CheckBox_WebshopColourPending";
            this.CheckBox_WebshopColourPending.Size = new System.Drawing.Size(62, 17);
            this.CheckBox_WebshopColourPending.TabIndex = 0;
            this.CheckBox_WebshopColourPending.Text = "Pending";
            this.CheckBox_WebshopColourPending.CheckedChanged += new System.EventHandler(this.CheckBox_WebshopColourPending_CheckedChanged);
            // 
            // TextBox_WebshopColourPending
            // 
            this.TextBox_WebshopColourPending.Location = new System.Drawing.Point(244, 19);
            this.TextBox_WebshopColourPending.Name = "TextBox_WebshopColourPending";
            this.TextBox_WebshopColourPending.ReadOnly = true;
            this.TextBox_WebshopColourPending.Size = new System.Drawing.Size(50, 20);
            this.TextBox_WebshopColourPending.TabIndex = 1;
            // 
            // Button_WebshopColourPending
            // 
            this.Button_WebshopColourPending.Enabled = false;
            this.Button_WebshopColourPending.Location = new System.Drawing.Point(300, 18);
            this.Button_WebshopColourPending.Name = "Button_WebshopColourPending";
            this.Button_WebshopColourPending.Size = new System.Drawing.Size(75, 23);
            this.Button_WebshopColourPending.TabIndex = 2;
            this.Button_WebshopColourPending.Text = "Choose...";
            this.Button_WebshopColourPending.Click += new System.EventHandler(this.Button_WebshopColourPending_Click);
            // 
            // Button_WebshopColourPendingDefault
            // 
            this.Button_WebshopColourPendingDefault.Enabled = false;
            this.Button_WebshopColourPendingDefault.Location = new System.Drawing.Point(381, 18);
            this.Button_WebshopColourPendingDefault.Name = "Button_WebshopColourPendingDefault";
            this.Button_WebshopColourPendingDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_WebshopColourPendingDefault.TabIndex = 3;
            this.Button_WebshopColourPendingDefault.Text = "Default";
            this.Button_WebshopColourPendingDefault.Click += new System.EventHandler(this.Button_WebshopColourPendingDefault_Click);
            // 
            // CheckBox_WebshopColourProcessing
            // 
            this.CheckBox_WebshopColourProcessing.AutoSize = true;
            this.CheckBox_WebshopColourProcessing.Location = new System.Drawing.Point(8, 49);
            this.CheckBox_WebshopColourProcessing.Name = "CheckBox_WebshopColourProcessing";
            this.CheckBox_WebshopColourProcessing.Size = new System.Drawing.Size(80, 17);
            this.CheckBox_WebshopColourProcessing.TabIndex = 4;
            this.CheckBox_WebshopColourProcessing.Text = "Processing";
            this.CheckBox_WebshopColourProcessing.CheckedChanged += new System.EventHandler(this.CheckBox_WebshopColourProcessing_CheckedChanged);
            // 
            // TextBox_WebshopColourProcessing
            // 
            this.TextBox_WebshopColourProcessing.Location = new System.Drawing.Point(244, 47);
            this.TextBox_WebshopColourProcessing.Name = "TextBox_WebshopColourProcessing";
            this.TextBox_WebshopColourProcessing.ReadOnly = true;
            this.TextBox_WebshopColourProcessing.Size = new System.Drawing.Size(50, 20);
            this.TextBox_WebshopColourProcessing.TabIndex = 5;
            // 
            // Button_WebshopColourProcessing
            // 
            this.Button_WebshopColourProcessing.Enabled = false;
            this.Button_WebshopColourProcessing.Location = new System.Drawing.Point(300, 46);
            this.Button_WebshopColourProcessing.Name = "Button_WebshopColourProcessing";
            this.Button_WebshopColourProcessing.Size = new System.Drawing.Size(75, 23);
            this.Button_WebshopColourProcessing.TabIndex = 6;
            this.Button_WebshopColourProcessing.Text = "Choose...";
            this.Button_WebshopColourProcessing.Click += new System.EventHandler(this.Button_WebshopColourProcessing_Click);
            // 
            // Button_WebshopColourProcessingDefault
            // 
            this.Button_WebshopColourProcessingDefault.Enabled = false;
            this.Button_WebshopColourProcessingDefault.Location = new System.Drawing.Point(381, 46);
            this.Button_WebshopColourProcessingDefault.Name = "Button_WebshopColourProcessingDefault";
            this.Button_WebshopColourProcessingDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_WebshopColourProcessingDefault.TabIndex = 7;
            this.Button_WebshopColourProcessingDefault.Text = "Default";
            this.Button_WebshopColourProcessingDefault.Click += new System.EventHandler(this.Button_WebshopColourProcessingDefault_Click);
            // 
            // CheckBox_WebshopColourDelivered
            // 
            this.CheckBox_WebshopColourDelivered.AutoSize = true;
            this.CheckBox_WebshopColourDelivered.Location = new System.Drawing.Point(8, 77);
            this.CheckBox_WebshopColourDelivered.Name = "CheckBox_WebshopColourDelivered";
            this.CheckBox_WebshopColourDelivered.Size = new System.Drawing.Size(74, 17);
            this.CheckBox_WebshopColourDelivered.TabIndex = 8;
            this.CheckBox_WebshopColourDelivered.Text = "Delivered";
            this.CheckBox_WebshopColourDelivered.CheckedChanged += new System.EventHandler(this.CheckBox_WebshopColourDelivered_CheckedChanged);
            // 
            // TextBox_WebshopColourDelivered
            // 
            this.TextBox_WebshopColourDelivered.Location = new System.Drawing.Point(244, 75);
            this.TextBox_WebshopColourDelivered.Name = "TextBox_WebshopColourDelivered";
            this.TextBox_WebshopColourDelivered.ReadOnly = true;
            this.TextBox_WebshopColourDelivered.Size = new System.Drawing.Size(50, 20);
            this.TextBox_WebshopColourDelivered.TabIndex = 9;
            // 
            // Button_WebshopColourDelivered
            // 
            this.Button_WebshopColourDelivered.Enabled = false;
            this.Button_WebshopColourDelivered.Location = new System.Drawing.Point(300, 74);
            this.Button_WebshopColourDelivered.Name = "Button_WebshopColourDelivered";
            this.Button_WebshopColourDelivered.Size = new System.Drawing.Size(75, 23);
            this.Button_WebshopColourDelivered.TabIndex = 10;
            this.Button_WebshopColourDelivered.Text = "Choose...";
            this.Button_WebshopColourDelivered.Click += new System.EventHandler(this.Button_WebshopColourDelivered_Click);
            // 
            // Button_WebshopColourDeliveredDefault
            // 
            this.Button_WebshopColourDeliveredDefault.Enabled = false;
            this.Button_WebshopColourDeliveredDefault.Location = new System.Drawing.Point(381, 74);
            this.Button_WebshopColourDeliveredDefault.Name = "Button_WebshopColourDeliveredDefault";
            this.Button_WebshopColourDeliveredDefault.Size = new System.Drawing.Size(75, 23);
            this.Button_WebshopColourDeliveredDefault.TabIndex = 11;
            this.Button_WebshopColourDeliveredDefault.Text = "Default";
            this.Button_WebshopColourDeliveredDefault.Click += new System.EventHandler(this.Button_WebshopColourDeliveredDefault_Click);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.label28);
            this.groupBox25.Controls.Add(this.TextBox_WebShopPreviewCSSFile);
            this.groupBox25.Location = new System.Drawing.Point(3, 758);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(515, 44);
            this.groupBox25.TabIndex = 7;
            this.groupBox25.Text = "Preview";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 21);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(102, 13);
            this.label28.TabIndex = 0;
            this.label28.Text = "Preview CSS file:";
            // 
            // TextBox_WebShopPreviewCSSFile
            // 
            this.TextBox_WebShopPreviewCSSFile.Location = new System.Drawing.Point(134, 18);
            this.TextBox_WebShopPreviewCSSFile.Name = "TextBox_WebShopPreviewCSSFile";
            this.TextBox_WebShopPreviewCSSFile.Size = new System.Drawing.Size(350, 20);
            this.TextBox_WebShopPreviewCSSFile.TabIndex = 1;
            this.TextBox_WebShopPreviewCSSFile.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // tabPageShippingMethods
            // 
            this.tabPageShippingMethods.Controls.Add(this.groupBox14);
            this.tabPageShippingMethods.Location = new System.Drawing.Point(4, 22);
            this.tabPageShippingMethods.Name = "tabPageShippingMethods";
            this.tabPageShippingMethods.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageShippingMethods.Size = new System.Drawing.Size(537, 354);
            this.tabPageShippingMethods.Text = "Shipping Methods";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.ListBox_ShippingMethods);
            this.groupBox14.Controls.Add(this.panel4);
            this.groupBox14.Controls.Add(this.Button_AddShippingMethod);
            this.groupBox14.Controls.Add(this.Button_DeleteShippingMethod);
            this.groupBox14.Location = new System.Drawing.Point(6, 6);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(525, 342);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.Text = "Shipping Methods";
            // 
            // ListBox_ShippingMethods
            // 
            this.ListBox_ShippingMethods.FormattingEnabled = true;
            this.ListBox_ShippingMethods.Location = new System.Drawing.Point(8, 18);
            this.ListBox_ShippingMethods.Name = "ListBox_ShippingMethods";
            this.ListBox_ShippingMethods.Size = new System.Drawing.Size(140, 290);
            this.ListBox_ShippingMethods.TabIndex = 0;
            this.ListBox_ShippingMethods.SelectedIndexChanged += new System.EventHandler(this.ListBox_ShippingMethods_SelectedIndexChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label63);
            this.panel4.Controls.Add(this.TextBox_ShippingMethodLabel);
            this.panel4.Controls.Add(this.label64);
            this.panel4.Controls.Add(this.ComboBox_ShippingMethodEmailTemplate);
            this.panel4.Controls.Add(this.label65);
            this.panel4.Controls.Add(this.label67);
            this.panel4.Controls.Add(this.TextBox_ShippingMethodTrackingURL);
            this.panel4.Controls.Add(this.label68);
            this.panel4.Controls.Add(this.label45);
            this.panel4.Controls.Add(this.TextBox_ShippingMethodTrackingPrefix);
            this.panel4.Controls.Add(this.label46);
            this.panel4.Controls.Add(this.label37);
            this.panel4.Controls.Add(this.TextBox_ShippingMethodWebshopSearchText);
            this.panel4.Controls.Add(this.label47);
            this.panel4.Controls.Add(this.label66);
            this.panel4.Controls.Add(this.TextBox_ShippingMethodMYOBField);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.TextBox_ShippingMethodDeliveredTerm);
            this.panel4.Controls.Add(this.label44);
            this.panel4.Controls.Add(this.RadioButton_ShippingMethodDefault);
            this.panel4.Location = new System.Drawing.Point(154, 18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(365, 289);
            this.panel4.TabIndex = 1;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(3, 6);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(30, 13);
            this.label63.TabIndex = 0;
            this.label63.Text = "Name:";
            // 
            // TextBox_ShippingMethodLabel
            // 
            this.TextBox_ShippingMethodLabel.Enabled = false;
            this.TextBox_ShippingMethodLabel.Location = new System.Drawing.Point(134, 3);
            this.TextBox_ShippingMethodLabel.Name = "TextBox_ShippingMethodLabel";
            this.TextBox_ShippingMethodLabel.Size = new System.Drawing.Size(220, 20);
            this.TextBox_ShippingMethodLabel.TabIndex = 1;
            this.TextBox_ShippingMethodLabel.TextChanged += new System.EventHandler(this.TextBox_ShippingMethodLabel_TextChanged);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(3, 32);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(96, 13);
            this.label64.TabIndex = 2;
            this.label64.Text = "E-mail template:";
            // 
            // ComboBox_ShippingMethodEmailTemplate
            // 
            this.ComboBox_ShippingMethodEmailTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ShippingMethodEmailTemplate.Enabled = false;
            this.ComboBox_ShippingMethodEmailTemplate.FormattingEnabled = true;
            this.ComboBox_ShippingMethodEmailTemplate.Location = new System.Drawing.Point(134, 28);
            this.ComboBox_ShippingMethodEmailTemplate.Name = "ComboBox_ShippingMethodEmailTemplate";
            this.ComboBox_ShippingMethodEmailTemplate.Size = new System.Drawing.Size(220, 21);
            this.ComboBox_ShippingMethodEmailTemplate.TabIndex = 3;
            this.ComboBox_ShippingMethodEmailTemplate.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(3, 54);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(240, 13);
            this.label65.TabIndex = 4;
            this.label65.Text = "Sent when a sale with this method ships.";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(3, 75);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(78, 13);
            this.label67.TabIndex = 5;
            this.label67.Text = "Tracking URL:";
            // 
            // TextBox_ShippingMethodTrackingURL
            // 
            this.TextBox_ShippingMethodTrackingURL.Enabled = false;
            this.TextBox_ShippingMethodTrackingURL.Location = new System.Drawing.Point(134, 72);
            this.TextBox_ShippingMethodTrackingURL.Name = "TextBox_ShippingMethodTrackingURL";
            this.TextBox_ShippingMethodTrackingURL.Size = new System.Drawing.Size(220, 20);
            this.TextBox_ShippingMethodTrackingURL.TabIndex = 6;
            this.TextBox_ShippingMethodTrackingURL.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(3, 97);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(246, 13);
            this.label68.TabIndex = 7;
            this.label68.Text = "<#> marks where the tracking number goes.";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(3, 118);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(96, 13);
            this.label45.TabIndex = 8;
            this.label45.Text = "Tracking prefix:";
            // 
            // TextBox_ShippingMethodTrackingPrefix
            // 
            this.TextBox_ShippingMethodTrackingPrefix.Enabled = false;
            this.TextBox_ShippingMethodTrackingPrefix.Location = new System.Drawing.Point(134, 115);
            this.TextBox_ShippingMethodTrackingPrefix.Name = "TextBox_ShippingMethodTrackingPrefix";
            this.TextBox_ShippingMethodTrackingPrefix.Size = new System.Drawing.Size(80, 20);
            this.TextBox_ShippingMethodTrackingPrefix.TabIndex = 9;
            this.TextBox_ShippingMethodTrackingPrefix.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(3, 140);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(240, 13);
            this.label46.TabIndex = 10;
            this.label46.Text = "Tracking numbers start with this prefix.";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(3, 161);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(120, 13);
            this.label37.TabIndex = 11;
            this.label37.Text = "Webshop search text:";
            // 
            // TextBox_ShippingMethodWebshopSearchText
            // 
            this.TextBox_ShippingMethodWebshopSearchText.Enabled = false;
            this.TextBox_ShippingMethodWebshopSearchText.Location = new System.Drawing.Point(134, 158);
            this.TextBox_ShippingMethodWebshopSearchText.Name = "TextBox_ShippingMethodWebshopSearchText";
            this.TextBox_ShippingMethodWebshopSearchText.Size = new System.Drawing.Size(220, 20);
            this.TextBox_ShippingMethodWebshopSearchText.TabIndex = 12;
            this.TextBox_ShippingMethodWebshopSearchText.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(3, 183);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(270, 13);
            this.label47.TabIndex = 13;
            this.label47.Text = "Found in the webshop order's shipping method.";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(3, 204);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(84, 13);
            this.label66.TabIndex = 14;
            this.label66.Text = "MYOB ship via:";
            // 
            // TextBox_ShippingMethodMYOBField
            // 
            this.TextBox_ShippingMethodMYOBField.Enabled = false;
            this.TextBox_ShippingMethodMYOBField.Location = new System.Drawing.Point(134, 201);
            this.TextBox_ShippingMethodMYOBField.Name = "TextBox_ShippingMethodMYOBField";
            this.TextBox_ShippingMethodMYOBField.Size = new System.Drawing.Size(220, 20);
            this.TextBox_ShippingMethodMYOBField.TabIndex = 15;
            this.TextBox_ShippingMethodMYOBField.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 229);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(132, 13);
            this.label26.TabIndex = 16;
            this.label26.Text = "Delivered search term:";
            // 
            // TextBox_ShippingMethodDeliveredTerm
            // 
            this.TextBox_ShippingMethodDeliveredTerm.Enabled = false;
            this.TextBox_ShippingMethodDeliveredTerm.Location = new System.Drawing.Point(134, 226);
            this.TextBox_ShippingMethodDeliveredTerm.Name = "TextBox_ShippingMethodDeliveredTerm";
            this.TextBox_ShippingMethodDeliveredTerm.Size = new System.Drawing.Size(220, 20);
            this.TextBox_ShippingMethodDeliveredTerm.TabIndex = 17;
            this.TextBox_ShippingMethodDeliveredTerm.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(3, 251);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(258, 13);
            this.label44.TabIndex = 18;
            this.label44.Text = "Found on the courier's page once delivered.";
            // 
            // RadioButton_ShippingMethodDefault
            // 
            this.RadioButton_ShippingMethodDefault.AutoSize = true;
            this.RadioButton_ShippingMethodDefault.Enabled = false;
            this.RadioButton_ShippingMethodDefault.Location = new System.Drawing.Point(3, 269);
            this.RadioButton_ShippingMethodDefault.Name = "RadioButton_ShippingMethodDefault";
            this.RadioButton_ShippingMethodDefault.Size = new System.Drawing.Size(242, 17);
            this.RadioButton_ShippingMethodDefault.TabIndex = 19;
            this.RadioButton_ShippingMethodDefault.Text = "Default shipping method for new sales";
            this.RadioButton_ShippingMethodDefault.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // Button_AddShippingMethod
            // 
            this.Button_AddShippingMethod.Location = new System.Drawing.Point(8, 313);
            this.Button_AddShippingMethod.Name = "Button_AddShippingMethod";
            this.Button_AddShippingMethod.Size = new System.Drawing.Size(75, 23);
            this.Button_AddShippingMethod.TabIndex = 2;
            this.Button_AddShippingMethod.Text = "Add";
            this.Button_AddShippingMethod.Click += new System.EventHandler(this.Button_AddShippingMethod_Click);
            // 
            // Button_DeleteShippingMethod
            // 
            this.Button_DeleteShippingMethod.Location = new System.Drawing.Point(89, 313);
            this.Button_DeleteShippingMethod.Name = "Button_DeleteShippingMethod";
            this.Button_DeleteShippingMethod.Size = new System.Drawing.Size(75, 23);
            this.Button_DeleteShippingMethod.TabIndex = 3;
            this.Button_DeleteShippingMethod.Text = "Delete";
            this.Button_DeleteShippingMethod.Click += new System.EventHandler(this.Button_DeleteShippingMethod_Click);
            // 
            // tabPageLabels
            // 
            this.tabPageLabels.Controls.Add(this.groupBox8);
            this.tabPageLabels.Controls.Add(this.groupBox11);
            this.tabPageLabels.Controls.Add(this.groupBox34);
            this.tabPageLabels.Controls.Add(this.groupBox38);
            this.tabPageLabels.Location = new System.Drawing.Point(4, 22);
            this.tabPageLabels.Name = "tabPageLabels";
            this.tabPageLabels.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLabels.Size = new System.Drawing.Size(537, 599);
            this.tabPageLabels.Text = "Shipping Labels";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.ComboBox_LabelSelectPrinter);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(525, 45);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.Text = "Printer";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Printer:";
            // 
            // ComboBox_LabelSelectPrinter
            // 
            this.ComboBox_LabelSelectPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_LabelSelectPrinter.FormattingEnabled = true;
            this.ComboBox_LabelSelectPrinter.Location = new System.Drawing.Point(134, 18);
            this.ComboBox_LabelSelectPrinter.Name = "ComboBox_LabelSelectPrinter";
            this.ComboBox_LabelSelectPrinter.Size = new System.Drawing.Size(300, 21);
            this.ComboBox_LabelSelectPrinter.TabIndex = 1;
            this.ComboBox_LabelSelectPrinter.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label21);
            this.groupBox11.Controls.Add(this.ComboBox_LabelCount);
            this.groupBox11.Controls.Add(this.label62);
            this.groupBox11.Controls.Add(this.TextBox_LabelPos);
            this.groupBox11.Controls.Add(this.RadioButton_LabelPositionLocal);
            this.groupBox11.Controls.Add(this.RadioButton_LabelPositionDatabase);
            this.groupBox11.Controls.Add(this.CheckBox_LabelReversePrinting);
            this.groupBox11.Controls.Add(this.GroupBox_Label);
            this.groupBox11.Location = new System.Drawing.Point(6, 56);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(525, 259);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.Text = "Label Sheet";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 22);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Labels per sheet:";
            // 
            // ComboBox_LabelCount
            // 
            this.ComboBox_LabelCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_LabelCount.FormattingEnabled = true;
            this.ComboBox_LabelCount.Items.AddRange(new object[] {
                        "1 Label",
                        "16 Labels (2 x 8)",
                        "24 Labels (3 x 8)",
                        "30 Labels (3 x 10)"});
            this.ComboBox_LabelCount.Location = new System.Drawing.Point(134, 18);
            this.ComboBox_LabelCount.Name = "ComboBox_LabelCount";
            this.ComboBox_LabelCount.Size = new System.Drawing.Size(150, 21);
            this.ComboBox_LabelCount.TabIndex = 1;
            this.ComboBox_LabelCount.SelectedIndexChanged += new System.EventHandler(this.ComboBox_LabelCount_SelectedIndexChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(8, 47);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(66, 13);
            this.label62.TabIndex = 2;
            this.label62.Text = "Next label:";
            // 
            // TextBox_LabelPos
            // 
            this.TextBox_LabelPos.Location = new System.Drawing.Point(134, 44);
            this.TextBox_LabelPos.Name = "TextBox_LabelPos";
            this.TextBox_LabelPos.Size = new System.Drawing.Size(50, 20);
            this.TextBox_LabelPos.TabIndex = 3;
            this.TextBox_LabelPos.TextChanged += new System.EventHandler(this.TextBox_LabelPos_TextChanged);
            this.TextBox_LabelPos.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // RadioButton_LabelPositionLocal
            // 
            this.RadioButton_LabelPositionLocal.AutoSize = true;
            this.RadioButton_LabelPositionLocal.Location = new System.Drawing.Point(8, 69);
            this.RadioButton_LabelPositionLocal.Name = "RadioButton_LabelPositionLocal";
            this.RadioButton_LabelPositionLocal.Size = new System.Drawing.Size(260, 17);
            this.RadioButton_LabelPositionLocal.TabIndex = 4;
            this.RadioButton_LabelPositionLocal.Text = "Keep the label position on this computer";
            this.RadioButton_LabelPositionLocal.CheckedChanged += new System.EventHandler(this.RadioButton_LabelPositionLocal_CheckedChanged);
            // 
            // RadioButton_LabelPositionDatabase
            // 
            this.RadioButton_LabelPositionDatabase.AutoSize = true;
            this.RadioButton_LabelPositionDatabase.Location = new System.Drawing.Point(8, 91);
            this.RadioButton_LabelPositionDatabase.Name = "RadioButton_LabelPositionDatabase";
            this.RadioButton_LabelPositionDatabase.Size = new System.Drawing.Size(254, 17);
            this.RadioButton_LabelPositionDatabase.TabIndex = 5;
            this.RadioButton_LabelPositionDatabase.Text = "Keep the label position in the database";
            this.RadioButton_LabelPositionDatabase.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // CheckBox_LabelReversePrinting
            // 
            this.CheckBox_LabelReversePrinting.AutoSize = true;
            this.CheckBox_LabelReversePrinting.Location = new System.Drawing.Point(8, 113);
            this.CheckBox_LabelReversePrinting.Name = "CheckBox_LabelReversePrinting";
            this.CheckBox_LabelReversePrinting.Size = new System.Drawing.Size(314, 17);
            this.CheckBox_LabelReversePrinting.TabIndex = 6;
            this.CheckBox_LabelReversePrinting.Text = "Reverse printing (count back from the last label)";
            this.CheckBox_LabelReversePrinting.CheckedChanged += new System.EventHandler(this.CheckBox_LabelReversePrinting_CheckedChanged);
            // 
            // GroupBox_Label
            // 
            this.GroupBox_Label.Controls.Add(this.PictureBox_Labels);
            this.GroupBox_Label.Location = new System.Drawing.Point(8, 135);
            this.GroupBox_Label.Name = "GroupBox_Label";
            this.GroupBox_Label.Size = new System.Drawing.Size(280, 118);
            this.GroupBox_Label.TabIndex = 7;
            this.GroupBox_Label.Text = "Sheet";
            // 
            // PictureBox_Labels
            // 
            this.PictureBox_Labels.BackColor = System.Drawing.Color.White;
            this.PictureBox_Labels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBox_Labels.Location = new System.Drawing.Point(3, 16);
            this.PictureBox_Labels.Name = "PictureBox_Labels";
            this.PictureBox_Labels.Size = new System.Drawing.Size(274, 99);
            this.PictureBox_Labels.TabIndex = 0;
            this.PictureBox_Labels.TabStop = false;
            this.PictureBox_Labels.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBox_Labels_Paint);
            this.PictureBox_Labels.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_Labels_MouseMove);
            this.PictureBox_Labels.MouseLeave += new System.EventHandler(this.PictureBox_Labels_MouseLeave);
            this.PictureBox_Labels.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox_Labels_MouseClick);
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.label24);
            this.groupBox34.Controls.Add(this.ComboBox_LabelLines);
            this.groupBox34.Controls.Add(this.Button_LabelFont);
            this.groupBox34.Controls.Add(this.Label_LabelFont);
            this.groupBox34.Controls.Add(this.label88);
            this.groupBox34.Controls.Add(this.Button_LabelAlignLeft);
            this.groupBox34.Controls.Add(this.Button_LabelAlignCenter);
            this.groupBox34.Controls.Add(this.Button_LabelAlignRight);
            this.groupBox34.Controls.Add(this.PictureBox_Label);
            this.groupBox34.Location = new System.Drawing.Point(6, 320);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(525, 206);
            this.groupBox34.TabIndex = 2;
            this.groupBox34.Text = "Label Layout";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(84, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Address lines:";
            // 
            // ComboBox_LabelLines
            // 
            this.ComboBox_LabelLines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_LabelLines.FormattingEnabled = true;
            this.ComboBox_LabelLines.Items.AddRange(new object[] {
                        "4 Lines",
                        "5 Lines",
                        "6 Lines",
                        "7 Lines"});
            this.ComboBox_LabelLines.Location = new System.Drawing.Point(134, 18);
            this.ComboBox_LabelLines.Name = "ComboBox_LabelLines";
            this.ComboBox_LabelLines.Size = new System.Drawing.Size(100, 21);
            this.ComboBox_LabelLines.TabIndex = 1;
            this.ComboBox_LabelLines.SelectedIndexChanged += new System.EventHandler(this.ComboBox_LabelLines_SelectedIndexChanged);
            // 
            // Button_LabelFont
            // 
            this.Button_LabelFont.Location = new System.Drawing.Point(8, 44);
            this.Button_LabelFont.Name = "Button_LabelFont";
            this.Button_LabelFont.Size = new System.Drawing.Size(75, 23);
            this.Button_LabelFont.TabIndex = 2;
            this.Button_LabelFont.Text = "Font...";
            this.Button_LabelFont.Click += new System.EventHandler(this.Button_LabelFont_Click);
            // 
            // Label_LabelFont
            // 
            this.Label_LabelFont.AutoSize = true;
            this.Label_LabelFont.Location = new System.Drawing.Point(89, 49);
            this.Label_LabelFont.Name = "Label_LabelFont";
            this.Label_LabelFont.Size = new System.Drawing.Size(0, 13);
            this.Label_LabelFont.TabIndex = 3;
            this.Label_LabelFont.Text = "";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(8, 77);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(60, 13);
            this.label88.TabIndex = 4;
            this.label88.Text = "Alignment:";
            // 
            // Button_LabelAlignLeft
            // 
            this.Button_LabelAlignLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.Button_LabelAlignLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_LabelAlignLeft.Location = new System.Drawing.Point(134, 72);
            this.Button_LabelAlignLeft.Name = "Button_LabelAlignLeft";
            this.Button_LabelAlignLeft.Size = new System.Drawing.Size(60, 23);
            this.Button_LabelAlignLeft.TabIndex = 5;
            this.Button_LabelAlignLeft.Text = "Left";
            this.Button_LabelAlignLeft.Click += new System.EventHandler(this.Button_LabelAlign_Clicked);
            // 
            // Button_LabelAlignCenter
            // 
            this.Button_LabelAlignCenter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.Button_LabelAlignCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_LabelAlignCenter.Location = new System.Drawing.Point(200, 72);
            this.Button_LabelAlignCenter.Name = "Button_LabelAlignCenter";
            this.Button_LabelAlignCenter.Size = new System.Drawing.Size(60, 23);
            this.Button_LabelAlignCenter.TabIndex = 6;
            this.Button_LabelAlignCenter.Text = "Center";
            this.Button_LabelAlignCenter.Click += new System.EventHandler(this.Button_LabelAlign_Clicked);
            // 
            // Button_LabelAlignRight
            // 
            this.Button_LabelAlignRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.Button_LabelAlignRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_LabelAlignRight.Location = new System.Drawing.Point(266, 72);
            this.Button_LabelAlignRight.Name = "Button_LabelAlignRight";
            this.Button_LabelAlignRight.Size = new System.Drawing.Size(60, 23);
            this.Button_LabelAlignRight.TabIndex = 7;
            this.Button_LabelAlignRight.Text = "Right";
            this.Button_LabelAlignRight.Click += new System.EventHandler(this.Button_LabelAlign_Clicked);
            // 
            // PictureBox_Label
            // 
            this.PictureBox_Label.BackColor = System.Drawing.Color.White;
            this.PictureBox_Label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox_Label.Location = new System.Drawing.Point(8, 100);
            this.PictureBox_Label.Name = "PictureBox_Label";
            this.PictureBox_Label.Size = new System.Drawing.Size(200, 100);
            this.PictureBox_Label.TabIndex = 8;
            this.PictureBox_Label.TabStop = false;
            this.PictureBox_Label.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBox_Label_Paint);
            // 
            // groupBox38
            // 
            this.groupBox38.Controls.Add(this.label23);
            this.groupBox38.Controls.Add(this.label84);
            this.groupBox38.Controls.Add(this.TextBox_LabelMarginTop);
            this.groupBox38.Controls.Add(this.label85);
            this.groupBox38.Controls.Add(this.TextBox_LabelMarginBottom);
            this.groupBox38.Controls.Add(this.label87);
            this.groupBox38.Controls.Add(this.TextBox_LabelMarginLeft);
            this.groupBox38.Controls.Add(this.label86);
            this.groupBox38.Controls.Add(this.TextBox_LabelMarginRight);
            this.groupBox38.Location = new System.Drawing.Point(6, 531);
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.Size = new System.Drawing.Size(525, 62);
            this.groupBox38.TabIndex = 3;
            this.groupBox38.Text = "Margins";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 18);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(216, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "The page margins of the label sheet:";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(8, 39);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(24, 13);
            this.label84.TabIndex = 1;
            this.label84.Text = "Top:";
            // 
            // TextBox_LabelMarginTop
            // 
            this.TextBox_LabelMarginTop.Location = new System.Drawing.Point(69, 36);
            this.TextBox_LabelMarginTop.Name = "TextBox_LabelMarginTop";
            this.TextBox_LabelMarginTop.Size = new System.Drawing.Size(50, 20);
            this.TextBox_LabelMarginTop.TabIndex = 2;
            this.TextBox_LabelMarginTop.TextChanged += new System.EventHandler(this.LabelMarginChanged);
            this.TextBox_LabelMarginTop.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(125, 39);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(42, 13);
            this.label85.TabIndex = 3;
            this.label85.Text = "Bottom:";
            // 
            // TextBox_LabelMarginBottom
            // 
            this.TextBox_LabelMarginBottom.Location = new System.Drawing.Point(186, 36);
            this.TextBox_LabelMarginBottom.Name = "TextBox_LabelMarginBottom";
            this.TextBox_LabelMarginBottom.Size = new System.Drawing.Size(50, 20);
            this.TextBox_LabelMarginBottom.TabIndex = 4;
            this.TextBox_LabelMarginBottom.TextChanged += new System.EventHandler(this.LabelMarginChanged);
            this.TextBox_LabelMarginBottom.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(242, 39);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(30, 13);
            this.label87.TabIndex = 5;
            this.label87.Text = "Left:";
            // 
            // TextBox_LabelMarginLeft
            // 
            this.TextBox_LabelMarginLeft.Location = new System.Drawing.Point(303, 36);
            this.TextBox_LabelMarginLeft.Name = "TextBox_LabelMarginLeft";
            this.TextBox_LabelMarginLeft.Size = new System.Drawing.Size(50, 20);
            this.TextBox_LabelMarginLeft.TabIndex = 6;
            this.TextBox_LabelMarginLeft.TextChanged += new System.EventHandler(this.LabelMarginChanged);
            this.TextBox_LabelMarginLeft.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(359, 39);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(36, 13);
            this.label86.TabIndex = 7;
            this.label86.Text = "Right:";
            // 
            // TextBox_LabelMarginRight
            // 
            this.TextBox_LabelMarginRight.Location = new System.Drawing.Point(420, 36);
            this.TextBox_LabelMarginRight.Name = "TextBox_LabelMarginRight";
            this.TextBox_LabelMarginRight.Size = new System.Drawing.Size(50, 20);
            this.TextBox_LabelMarginRight.TabIndex = 8;
            this.TextBox_LabelMarginRight.TextChanged += new System.EventHandler(this.LabelMarginChanged);
            this.TextBox_LabelMarginRight.Leave += new System.EventHandler(this.IntTextBox_Leave);
            // 
            // tabPageMYOB
            // 
            this.tabPageMYOB.Controls.Add(this.groupBox12);
            this.tabPageMYOB.Controls.Add(this.groupBox23);
            this.tabPageMYOB.Controls.Add(this.groupBox45);
            this.tabPageMYOB.Controls.Add(this.groupBox32);
            this.tabPageMYOB.Location = new System.Drawing.Point(4, 22);
            this.tabPageMYOB.Name = "tabPageMYOB";
            this.tabPageMYOB.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMYOB.Size = new System.Drawing.Size(537, 550);
            this.tabPageMYOB.Text = "MYOB Integration";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label15);
            this.groupBox12.Controls.Add(this.TextBox_MYOBFile);
            this.groupBox12.Controls.Add(this.Button_SelectMYOBFile);
            this.groupBox12.Controls.Add(this.label17);
            this.groupBox12.Controls.Add(this.TextBox_MYOBUsername);
            this.groupBox12.Controls.Add(this.label18);
            this.groupBox12.Controls.Add(this.TextBox_MYOBPassword);
            this.groupBox12.Controls.Add(this.CheckBox_MYOBPre2007);
            this.groupBox12.Controls.Add(this.Button_MYOBTestConnection);
            this.groupBox12.Controls.Add(this.label19);
            this.groupBox12.Location = new System.Drawing.Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(525, 147);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.Text = "Connection";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Data file:";
            // 
            // TextBox_MYOBFile
            // 
            this.TextBox_MYOBFile.Location = new System.Drawing.Point(134, 19);
            this.TextBox_MYOBFile.Name = "TextBox_MYOBFile";
            this.TextBox_MYOBFile.Size = new System.Drawing.Size(300, 20);
            this.TextBox_MYOBFile.TabIndex = 1;
            this.TextBox_MYOBFile.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // Button_SelectMYOBFile
            // 
            this.Button_SelectMYOBFile.Location = new System.Drawing.Point(440, 18);
            this.Button_SelectMYOBFile.Name = "Button_SelectMYOBFile";
            this.Button_SelectMYOBFile.Size = new System.Drawing.Size(30, 23);
            this.Button_SelectMYOBFile.TabIndex = 2;
            this.Button_SelectMYOBFile.Text = "...";
            this.Button_SelectMYOBFile.Click += new System.EventHandler(this.Button_SelectMYOBFile_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 49);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "Username:";
            // 
            // TextBox_MYOBUsername
            // 
            this.TextBox_MYOBUsername.Location = new System.Drawing.Point(134, 46);
            this.TextBox_MYOBUsername.Name = "TextBox_MYOBUsername";
            this.TextBox_MYOBUsername.Size = new System.Drawing.Size(200, 20);
            this.TextBox_MYOBUsername.TabIndex = 4;
            this.TextBox_MYOBUsername.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 13);
            this.label18.TabIndex = 5;
            this.label18.Text = "Password:";
            // 
            // TextBox_MYOBPassword
            // 
            this.TextBox_MYOBPassword.Location = new System.Drawing.Point(134, 71);
            this.TextBox_MYOBPassword.Name = "TextBox_MYOBPassword";
            this.TextBox_MYOBPassword.Size = new System.Drawing.Size(200, 20);
            this.TextBox_MYOBPassword.TabIndex = 6;
            this.TextBox_MYOBPassword.UseSystemPasswordChar = true;
            this.TextBox_MYOBPassword.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // CheckBox_MYOBPre2007
            // 
            this.CheckBox_MYOBPre2007.AutoSize = true;
            this.CheckBox_MYOBPre2007.Location = new System.Drawing.Point(8, 96);
            this.CheckBox_MYOBPre2007.Name = "CheckBox_MYOBPre2007";
            this.CheckBox_MYOBPre2007.Size = new System.Drawing.Size(188, 17);
            this.CheckBox_MYOBPre2007.TabIndex = 7;
            this.CheckBox_MYOBPre2007.Text = "MYOB version older than 2007";
            this.CheckBox_MYOBPre2007.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // Button_MYOBTestConnection
            // 
            this.Button_MYOBTestConnection.Location = new System.Drawing.Point(8, 118);
            this.Button_MYOBTestConnection.Name = "Button_MYOBTestConnection";
            this.Button_MYOBTestConnection.Size = new System.Drawing.Size(120, 23);
            this.Button_MYOBTestConnection.TabIndex = 8;
            this.Button_MYOBTestConnection.Text = "Test Connection";
            this.Button_MYOBTestConnection.Click += new System.EventHandler(this.Button_MYOBTestConnection_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(134, 123);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(228, 13);
            this.label19.TabIndex = 9;
            this.label19.Text = "Connects through the MYOB ODBC driver.";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.label76);
            this.groupBox23.Controls.Add(this.TextBox_MYOBInvoiceFormat);
            this.groupBox23.Controls.Add(this.Label_MYOBInvoiceFormatExample);
            this.groupBox23.Controls.Add(this.label78);
            this.groupBox23.Controls.Add(this.TextBox_MYOBCardIDFormat);
            this.groupBox23.Controls.Add(this.Label_MYOBCardIDFormatExample);
            this.groupBox23.Controls.Add(this.label48);
            this.groupBox23.Controls.Add(this.TextBox_MYOBCommentFormat);
            this.groupBox23.Controls.Add(this.Label_MYOBCommentFormatExample);
            this.groupBox23.Controls.Add(this.label49);
            this.groupBox23.Controls.Add(this.label75);
            this.groupBox23.Location = new System.Drawing.Point(6, 158);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(525, 130);
            this.groupBox23.TabIndex = 1;
            this.groupBox23.Text = "Formats";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(8, 21);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(90, 13);
            this.label76.TabIndex = 0;
            this.label76.Text = "Invoice number:";
            // 
            // TextBox_MYOBInvoiceFormat
            // 
            this.TextBox_MYOBInvoiceFormat.Location = new System.Drawing.Point(134, 18);
            this.TextBox_MYOBInvoiceFormat.Name = "TextBox_MYOBInvoiceFormat";
            this.TextBox_MYOBInvoiceFormat.Size = new System.Drawing.Size(200, 20);
            this.TextBox_MYOBInvoiceFormat.TabIndex = 1;
            this.TextBox_MYOBInvoiceFormat.TextChanged += new System.EventHandler(this.TextBox_MYOBInvoiceFormat_TextChanged);
            // 
            // Label_MYOBInvoiceFormatExample
            // 
            this.Label_MYOBInvoiceFormatExample.AutoSize = true;
            this.Label_MYOBInvoiceFormatExample.Location = new System.Drawing.Point(340, 21);
            this.Label_MYOBInvoiceFormatExample.Name = "Label_MYOBInvoiceFormatExample";
            this.Label_MYOBInvoiceFormatExample.Size = new System.Drawing.Size(48, 13);
            this.Label_MYOBInvoiceFormatExample.TabIndex = 2;
            this.Label_MYOBInvoiceFormatExample.Text = "Example:";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(8, 46);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(48, 13);
            this.label78.TabIndex = 3;
            this.label78.Text = "Card ID:";
            // 
            // TextBox_MYOBCardIDFormat
            // 
            this.TextBox_MYOBCardIDFormat.Location = new System.Drawing.Point(134, 43);
            this.TextBox_MYOBCardIDFormat.Name = "TextBox_MYOBCardIDFormat";
            this.TextBox_MYOBCardIDFormat.Size = new System.Drawing.Size(200, 20);
            this.TextBox_MYOBCardIDFormat.TabIndex = 4;
            this.TextBox_MYOBCardIDFormat.TextChanged += new System.EventHandler(this.TextBox_MYOBCardIDFormat_TextChanged);
            // 
            // Label_MYOBCardIDFormatExample
            // 
            this.Label_MYOBCardIDFormatExample.AutoSize = true;
            this.Label_MYOBCardIDFormatExample.Location = new System.Drawing.Point(340, 46);
            this.Label_MYOBCardIDFormatExample.Name = "Label_MYOBCardIDFormatExample";
            this.Label_MYOBCardIDFormatExample.Size = new System.Drawing.Size(48, 13);
            this.Label_MYOBCardIDFormatExample.TabIndex = 5;
            this.Label_MYOBCardIDFormatExample.Text = "Example:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(8, 71);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(48, 13);
            this.label48.TabIndex = 6;
            this.label48.Text = "Comment:";
            // 
            // TextBox_MYOBCommentFormat
            // 
            this.TextBox_MYOBCommentFormat.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_MYOBCommentFormat.Location = new System.Drawing.Point(134, 68);
            this.TextBox_MYOBCommentFormat.Name = "TextBox_MYOBCommentFormat";
            this.TextBox_MYOBCommentFormat.Size = new System.Drawing.Size(200, 20);
            this.TextBox_MYOBCommentFormat.TabIndex = 7;
            this.TextBox_MYOBCommentFormat.TextChanged += new System.EventHandler(this.TextBox_MYOBCommentFormat_TextChanged);
            // 
            // Label_MYOBCommentFormatExample
            // 
            this.Label_MYOBCommentFormatExample.AutoSize = true;
            this.Label_MYOBCommentFormatExample.Location = new System.Drawing.Point(340, 71);
            this.Label_MYOBCommentFormatExample.Name = "Label_MYOBCommentFormatExample";
            this.Label_MYOBCommentFormatExample.Size = new System.Drawing.Size(48, 13);
            this.Label_MYOBCommentFormatExample.TabIndex = 8;
            this.Label_MYOBCommentFormatExample.Text = "Example:";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(8, 93);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(276, 13);
            this.label49.TabIndex = 9;
            this.label49.Text = "Right-click the comment box to insert a macro.";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(8, 111);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(414, 13);
            this.label75.TabIndex = 10;
            this.label75.Text = "The invoice number format is kept in the database for every computer.";
            // 
            // groupBox45
            // 
            this.groupBox45.Controls.Add(this.CheckBox_MYOBExportOrders);
            this.groupBox45.Controls.Add(this.label93);
            this.groupBox45.Controls.Add(this.TextBox_MYOBCategory);
            this.groupBox45.Controls.Add(this.label98);
            this.groupBox45.Controls.Add(this.TextBox_MYOBIncomeAccount);
            this.groupBox45.Controls.Add(this.label99);
            this.groupBox45.Controls.Add(this.TextBox_MYOBCOSAccount);
            this.groupBox45.Controls.Add(this.label100);
            this.groupBox45.Controls.Add(this.TextBox_MYOBAssetAccount);
            this.groupBox45.Controls.Add(this.label101);
            this.groupBox45.Location = new System.Drawing.Point(6, 293);
            this.groupBox45.Name = "groupBox45";
            this.groupBox45.Size = new System.Drawing.Size(525, 159);
            this.groupBox45.TabIndex = 2;
            this.groupBox45.Text = "Export";
            // 
            // CheckBox_MYOBExportOrders
            // 
            this.CheckBox_MYOBExportOrders.AutoSize = true;
            this.CheckBox_MYOBExportOrders.Location = new System.Drawing.Point(8, 18);
            this.CheckBox_MYOBExportOrders.Name = "CheckBox_MYOBExportOrders";
            this.CheckBox_MYOBExportOrders.Size = new System.Drawing.Size(98, 17);
            this.CheckBox_MYOBExportOrders.TabIndex = 0;
            this.CheckBox_MYOBExportOrders.Text = "Export orders";
            this.CheckBox_MYOBExportOrders.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(8, 43);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(54, 13);
            this.label93.TabIndex = 1;
            this.label93.Text = "Category:";
            // 
            // TextBox_MYOBCategory
            // 
            this.TextBox_MYOBCategory.Location = new System.Drawing.Point(134, 40);
            this.TextBox_MYOBCategory.Name = "TextBox_MYOBCategory";
            this.TextBox_MYOBCategory.Size = new System.Drawing.Size(200, 20);
            this.TextBox_MYOBCategory.TabIndex = 2;
            this.TextBox_MYOBCategory.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(8, 68);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(90, 13);
            this.label98.TabIndex = 3;
            this.label98.Text = "Income account:";
            // 
            // TextBox_MYOBIncomeAccount
            // 
            this.TextBox_MYOBIncomeAccount.Location = new System.Drawing.Point(134, 65);
            this.TextBox_MYOBIncomeAccount.Name = "TextBox_MYOBIncomeAccount";
            this.TextBox_MYOBIncomeAccount.Size = new System.Drawing.Size(100, 20);
            this.TextBox_MYOBIncomeAccount.TabIndex = 4;
            this.TextBox_MYOBIncomeAccount.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(8, 93);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(132, 13);
            this.label99.TabIndex = 5;
            this.label99.Text = "Cost of sales account:";
            // 
            // TextBox_MYOBCOSAccount
            // 
            this.TextBox_MYOBCOSAccount.Location = new System.Drawing.Point(134, 90);
            this.TextBox_MYOBCOSAccount.Name = "TextBox_MYOBCOSAccount";
            this.TextBox_MYOBCOSAccount.Size = new System.Drawing.Size(100, 20);
            this.TextBox_MYOBCOSAccount.TabIndex = 6;
            this.TextBox_MYOBCOSAccount.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(8, 118);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(84, 13);
            this.label100.TabIndex = 7;
            this.label100.Text = "Asset account:";
            // 
            // TextBox_MYOBAssetAccount
            // 
            this.TextBox_MYOBAssetAccount.Location = new System.Drawing.Point(134, 115);
            this.TextBox_MYOBAssetAccount.Name = "TextBox_MYOBAssetAccount";
            this.TextBox_MYOBAssetAccount.Size = new System.Drawing.Size(100, 20);
            this.TextBox_MYOBAssetAccount.TabIndex = 8;
            this.TextBox_MYOBAssetAccount.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(8, 140);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(312, 13);
            this.label101.TabIndex = 9;
            this.label101.Text = "The MYOB accounts that exported sales are booked to.";
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.label51);
            this.groupBox32.Controls.Add(this.TextBox_MYOBGSTCode);
            this.groupBox32.Controls.Add(this.label54);
            this.groupBox32.Controls.Add(this.TextBox_MYOBNonGSTCode);
            this.groupBox32.Controls.Add(this.label55);
            this.groupBox32.Location = new System.Drawing.Point(6, 457);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(525, 87);
            this.groupBox32.TabIndex = 3;
            this.groupBox32.Text = "Tax Codes";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(8, 21);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(54, 13);
            this.label51.TabIndex = 0;
            this.label51.Text = "GST code:";
            // 
            // TextBox_MYOBGSTCode
            // 
            this.TextBox_MYOBGSTCode.Location = new System.Drawing.Point(134, 18);
            this.TextBox_MYOBGSTCode.Name = "TextBox_MYOBGSTCode";
            this.TextBox_MYOBGSTCode.Size = new System.Drawing.Size(60, 20);
            this.TextBox_MYOBGSTCode.TabIndex = 1;
            this.TextBox_MYOBGSTCode.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(8, 46);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(78, 13);
            this.label54.TabIndex = 2;
            this.label54.Text = "Non-GST code:";
            // 
            // TextBox_MYOBNonGSTCode
            // 
            this.TextBox_MYOBNonGSTCode.Location = new System.Drawing.Point(134, 43);
            this.TextBox_MYOBNonGSTCode.Name = "TextBox_MYOBNonGSTCode";
            this.TextBox_MYOBNonGSTCode.Size = new System.Drawing.Size(60, 20);
            this.TextBox_MYOBNonGSTCode.TabIndex = 3;
            this.TextBox_MYOBNonGSTCode.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(8, 68);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(276, 13);
            this.label55.TabIndex = 4;
            this.label55.Text = "The MYOB tax codes of taxed and untaxed items.";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.Button_OK);
            this.panel6.Controls.Add(this.Button_Cancel);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 500);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(714, 36);
            this.panel6.TabIndex = 1;
            // 
            // Button_OK
            // 
            this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(512, 5);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.Text = "OK";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(612, 5);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 1;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // emailContextMenu
            // 
            this.emailContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.createLinkToolStripMenuItem,
                        this.macroToolStripMenuItem,
                        this.insertValueToolStripMenuItem});
            this.emailContextMenu.Name = "emailContextMenu";
            this.emailContextMenu.Size = new System.Drawing.Size(140, 70);
            // 
            // createLinkToolStripMenuItem
            // 
            this.createLinkToolStripMenuItem.Name = "createLinkToolStripMenuItem";
            this.createLinkToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.createLinkToolStripMenuItem.Text = "Create Link";
            this.createLinkToolStripMenuItem.Click += new System.EventHandler(this.htmlTextCreateLink_Clicked);
            // 
            // macroToolStripMenuItem
            // 
            this.macroToolStripMenuItem.Name = "macroToolStripMenuItem";
            this.macroToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.macroToolStripMenuItem.Text = "Insert Macro";
            // 
            // insertValueToolStripMenuItem
            // 
            this.insertValueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.saleStatusToolStripMenuItem,
                        this.saleSourceToolStripMenuItem,
                        this.shippingMethodToolStripMenuItem});
            this.insertValueToolStripMenuItem.Name = "insertValueToolStripMenuItem";
            this.insertValueToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.insertValueToolStripMenuItem.Text = "Insert Value";
            // 
            // saleStatusToolStripMenuItem
            // 
            this.saleStatusToolStripMenuItem.Name = "saleStatusToolStripMenuItem";
            this.saleStatusToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.saleStatusToolStripMenuItem.Text = "Sale Status";
            // 
            // saleSourceToolStripMenuItem
            // 
            this.saleSourceToolStripMenuItem.Name = "saleSourceToolStripMenuItem";
            this.saleSourceToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.saleSourceToolStripMenuItem.Text = "Sale Source";
            // 
            // shippingMethodToolStripMenuItem
            // 
            this.shippingMethodToolStripMenuItem.Name = "shippingMethodToolStripMenuItem";
            this.shippingMethodToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.shippingMethodToolStripMenuItem.Text = "Shipping Method";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // OptionsDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(714, 536);
            this.Controls.Add(this.Panel_Main);
            this.Controls.Add(this.panel6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsDialog_FormClosing);
            this.Load += new System.EventHandler(this.OptionsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_SaleColourPending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Labels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Label)).EndInit();
            this.Panel_Main.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.GroupBox_Profile.ResumeLayout(false);
            this.GroupBox_Profile.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            this.GroupBox_Users.ResumeLayout(false);
            this.GroupBox_Users.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.GroupBox_SqlDatabase.ResumeLayout(false);
            this.GroupBox_SqlDatabase.PerformLayout();
            this.GroupBox_CompanyInfo.ResumeLayout(false);
            this.GroupBox_CompanyInfo.PerformLayout();
            this.GroupBox_Tax.ResumeLayout(false);
            this.GroupBox_Tax.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.GroupBox_Walkthrough.ResumeLayout(false);
            this.GroupBox_Walkthrough.PerformLayout();
            this.GroupBox_Debugging.ResumeLayout(false);
            this.GroupBox_Debugging.PerformLayout();
            this.GroupBox_MobileServer.ResumeLayout(false);
            this.GroupBox_MobileServer.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.tabPageColumns.ResumeLayout(false);
            this.tabPageColumns.PerformLayout();
            this.TabControl_Columns.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tabPageSounds.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tabPageKeyboard.ResumeLayout(false);
            this.tabPageDownloading.ResumeLayout(false);
            this.tabPageDownloading.PerformLayout();
            this.tabPageEmail.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox41.ResumeLayout(false);
            this.groupBox41.PerformLayout();
            this.tabPageEmailHeader.ResumeLayout(false);
            this.groupBox30.ResumeLayout(false);
            this.groupBox36.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tabPageSales.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPageCards.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.tabPageAuctions.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox40.ResumeLayout(false);
            this.groupBox40.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.Panel_MaxFreeListings.ResumeLayout(false);
            this.Panel_MaxFreeListings.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.tabPageStock.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox43.ResumeLayout(false);
            this.groupBox43.PerformLayout();
            this.groupBox42.ResumeLayout(false);
            this.groupBox42.PerformLayout();
            this.tabPageTrademe.ResumeLayout(false);
            this.tabPageTrademe.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox39.ResumeLayout(false);
            this.groupBox39.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabPageWebShop.ResumeLayout(false);
            this.GroupBox_WebShop.ResumeLayout(false);
            this.GroupBox_WebShop.PerformLayout();
            this.Panel_WebshopEnabled.ResumeLayout(false);
            this.GroupBox_WebShop2.ResumeLayout(false);
            this.GroupBox_WebShop2.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.groupBox35.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.Panel_WebshopProductQuantities.ResumeLayout(false);
            this.Panel_WebshopProductQuantities.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.Panel_WebshopOrderStatus.ResumeLayout(false);
            this.Panel_WebshopOrderStatus.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.tabPageShippingMethods.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPageLabels.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.GroupBox_Label.ResumeLayout(false);
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            this.tabPageMYOB.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox45.ResumeLayout(false);
            this.groupBox45.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.emailContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
