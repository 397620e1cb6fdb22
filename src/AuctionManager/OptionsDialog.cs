/*
 * Holds the state of a Windows Forms options dialog as fields only, with no methods. Public fields
 * (a database handle, the node and tab to show, settings flags, an options object and a logger)
 * can be read and written by any code that holds the dialog. Private fields keep the current
 * selections, a label font description and sales defaults, together with the many controls, menus
 * and common dialogs that make up the form. Every field starts at its language default: null for
 * references, zero for numbers and false for flags, unless it has an initializer.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AuctionManager
{
	public partial class OptionsDialog : Form
	{
		#region Private Members

		/// <summary>
		/// Private image set of type AuctionManagerResources.Images, kept apart from the public
		/// fields so only the dialog itself can reach it.
		/// </summary>
		private AuctionManagerResources.Images resources;

		/// <summary>
		/// Public database handle. Any holder of the dialog can assign it, and it stays null until
		/// someone does.
		/// </summary>
		public SqlDatabase.Database data;
		/// <summary>
		/// Public Node field, null until it is assigned from outside or inside the dialog.
		/// </summary>
		public Node visible_node;
		/// <summary>
		/// Public Tab field that works the same way as the Node field above it and starts as null.
		/// </summary>
		public Tab visible_tab;
		/// <summary>
		/// Public flag that starts as false, so it only reads true after something sets it.
		/// </summary>
		public bool enableDdbSettings;
		/// <summary>
		/// Public flag with an explicit false initializer, so a reader of the dialog sees false
		/// unless the value is changed while the dialog is in use.
		/// </summary>
		public bool databaseSettingsChanged = false;
		/// <summary>
		/// Public Options object reference, null until assigned.
		/// </summary>
		public Options options;

		/// <summary>
		/// Public logger reference of type Utilities.Logging, null until assigned. Any use of it
		/// before it is set would dereference null.
		/// </summary>
		public Utilities.Logging log;

		/// <summary>
		/// Array of shipping method ids. As an array field it is null until an array is assigned,
		/// so indexing it before then throws.
		/// </summary>
		private int[] shipping_method_ids;
		/// <summary>
		/// Integer index that starts at 0. Zero is also the first position of any non-empty array,
		/// so the starting value cannot be told apart from a real first choice.
		/// </summary>
		private int shipping_method_index;
		/// <summary>
		/// Array of email template ids. Like the shipping method ids, it is null until an array is
		/// assigned.
		/// </summary>
		private int[] email_template_ids;

		/// <summary>
		/// Flag that starts as false.
		/// </summary>
		private bool editing;

		/// <summary>
		/// Integer that starts at 0 until it is assigned.
		/// </summary>
		private int last_hovered_label;
		/// <summary>
		/// Flag that starts as false.
		/// </summary>
		private bool changed;

		/// <summary>
		/// Integer menu index that starts at 0.
		/// </summary>
		private int current_menu_index;

		/// <summary>
		/// Font family name for labels. It is null until assigned, not an empty string.
		/// </summary>
		private string label_font_name;
		/// <summary>
		/// Font style kept as a plain int, not as a typed enum value.
		/// </summary>
		private int label_font_style;
		/// <summary>
		/// Font size kept as a float, which matches the float size that System.Drawing.Font takes.
		/// It starts at 0.0 until assigned.
		/// </summary>
		private float label_font_size;
		/// <summary>
		/// Alignment kept as a plain int that starts at 0.
		/// </summary>
		private int label_alignment;

		/// <summary>
		/// Integer that starts at 0 until it is assigned.
		/// </summary>
		private int current_selected_label;

		private bool isAdministrator; // true if current user (editor) is an administrator
		
		// sales
		private int sales_default_source;
		/// <summary>
		/// Repeat customer source, also an int that starts at 0 until it is assigned.
		/// </summary>
		private int sales_repeat_customer_source;
		/// <summary>
		/// Default shipping method kept as an int that starts at 0.
		/// </summary>
		private int sales_default_shipping_method;

		/// <summary>
		/// Colour setting group: a TextBox, a default Button, a choose Button and a CheckBox. The
		/// same four-control pattern repeats for many other colour settings in this class.
		/// </summary>
		private TextBox TextBox_AuctionsColourLimitedSales;
		private Button Button_AuctionsColourLimitedSalesDefault;
		private Button Button_AuctionsColourLimitedSales;
		private CheckBox CheckBox_AuctionsColourLimitedSales;
		
		/// <summary>
		/// Integer user id that starts at 0 until it is assigned.
		/// </summary>
		private int current_users_id;
		/// <summary>
		/// Another colour group that follows the same TextBox, two Buttons and CheckBox pattern.
		/// </summary>
		private TextBox TextBox_SaleColourServiceOrder;
		private Button Button_SaleColourServiceOrderDefault;
		private Button Button_SaleColourServiceOrder;
		private CheckBox CheckBox_SaleColourServiceOrder;
		/// <summary>
		/// GroupBox and Label written with the full System.Windows.Forms name. They are the same
		/// types as the short GroupBox and Label fields, because of the using directive.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// ComboBox for choosing a printer, declared the same way as the other selection combo
		/// boxes.
		/// </summary>
		private ComboBox ComboBox_LabelSelectPrinter;
		private CheckBox CheckBox_AutoCompleteTMSalesWithoutListings;
		/// <summary>
		/// Colour group that follows the same four-control pattern.
		/// </summary>
		private TextBox TextBox_SaleColourQuote;
		private Button Button_SaleColourQuoteDefault;
		private Button Button_SaleColourQuote;
		private CheckBox CheckBox_SaleColourQuote;
		private GroupBox GroupBox_CompanyInfo;
		private Label label120;
		private TextBox TextBox_CompanyPhone;
		private Label label118;
		private TextBox TextBox_CompanyAddress;
		private Label label119;
		private TextBox TextBox_CompanyBankAccount;
		private Label label121;
		private GroupBox groupBox4;
		private Label label116;
		private TextBox TextBox_UsersLastName;
		private Label label115;
		private TextBox TextBox_UsersFirstName;
		private CheckBox CheckBox_AutoCompleteTrademeSales;
		private Label label117;
		private CheckBox CheckBox_SaleSourceRepeatCustomer;
		private CheckBox CheckBox_TMUpdateAccountOnStartup;

		private TextBox TextBox_WebshopTimezoneOffset;
		private Label label111;
		private Label label112;
		private RadioButton RadioButton_LabelPositionDatabase;
		private RadioButton RadioButton_LabelPositionLocal;
		private Label label114;
		private TextBox TextBox_UsersPhone;
		private Label label113;
		private TextBox TextBox_UsersTitle;
		private Label Label_UsersCurrent;
		/// <summary>
		/// SQL connection fields, declared as TextBoxes with a Label for each. The values come from
		/// the TextBox contents as plain strings, so port text is not checked by any type here.
		/// </summary>
		private GroupBox GroupBox_SqlDatabase;
		private TextBox TextBox_SqlServerPort;
		private Label label104;
		/// <summary>
		/// TextBox that holds password text, like the other password TextBoxes in this class.
		/// </summary>
		private TextBox TextBox_SqlPassword;
		private Label label105;
		private TextBox TextBox_SqlUsername;
		private Label label106;
		private TextBox TextBox_SqlDatabaseName;
		private Label label107;
		private TextBox TextBox_SqlServerName;
		private Label label108;
		private TextBox TextBox_SqlComputerName;
		private Label label109;
		private CheckBox CheckBox_UserAdminEnabled;
		private ComboBox ComboBox_InactivityTimeout;
		private Label label110;
		private Button Button_UsersChangePassword;
		private Label label103;
		/// <summary>
		/// ListBox of users together with add, remove and change-password buttons.
		/// </summary>
		private ListBox ListBox_Users;
		private Button Button_UsersAdd;
		private TextBox TextBox_UsersUsername;
		private Button Button_UsersRemove;
		private CheckBox CheckBox_StockUpdateStockHistory;
		private GroupBox GroupBox_MobileServer;
		private CheckBox CheckBox_GeneralAutoStartServer;
		private Label label102;
		private ListBox listBox1;
		private Button button1;
		private Button button2;
		private GroupBox GroupBox_Users;
		private Panel panel3;
		private GroupBox groupBox45;
		private Label label99;
		private TextBox TextBox_MYOBCOSAccount;
		private Label label101;
		private Label label100;
		private TextBox TextBox_MYOBAssetAccount;
		private Label label98;
		private TextBox TextBox_MYOBIncomeAccount;
		private CheckBox CheckBox_EnableAutomatedSaleEmails;
		private Label label12;
		private GroupBox groupBox42;
		private TabPage tabPageStock;
		private GroupBox groupBox43;
		private CheckBox CheckBox_StockDivideShippingCosts;
		private Label label89;
		private Label label92;
		private ComboBox ComboBox_WebShopType;
		private TextBox TextBox_MYOBCategory;
		private Label label93;
		private ToolStripMenuItem saleStatusToolStripMenuItem;
		private Panel panel1;
		private GroupBox groupBox39;
		private TextBox TextBox_TrademeLowStockComment;
		private Label label94;
		private CheckBox CheckBox_TrademeEnableLowStockComment;
		private GroupBox groupBox40;
		private TextBox TextBox_AuctionComment;
		private Label label95;
		private CheckBox CheckBox_AuctionComment;
		private Label label96;
		/// <summary>
		/// DateTimePicker used for a time of day.
		/// </summary>
		private DateTimePicker DateTimePicker_AutoSaleEmailsTime;
		private CheckBox CheckBox_AutoSendShippingEmails;
		private GroupBox groupBox41;
		private Label label11;
		private ComboBox ComboBox_SaleQIFDateFormat;
		private ComboBox ComboBox_LabelCount;
		private RadioButton RadioButton_ShippingMethodDefault;
		private GroupBox groupBox38;
		private Label label86;
		private TextBox TextBox_LabelMarginRight;
		private Label label87;
		private TextBox TextBox_LabelMarginLeft;
		private Label label85;
		private TextBox TextBox_LabelMarginBottom;
		private Label label84;
		private Label label23;
		private TextBox TextBox_LabelMarginTop;
		private Button Button_LabelAlignCenter;
		private Button Button_LabelAlignLeft;
		private Button Button_LabelAlignRight;
		private Label label88;
		private TextBox TextBox_ProfileName;
		private CheckBox CheckBox_AuctionIgnoreNegativeBalance;
		private Label label74;
		private CheckBox CheckBox_CrashReportLogFiles;
		private Label label61;
		private CheckBox CheckBox_AutoCrashReports;
		private GroupBox groupBox37;
		private GroupBox groupBox36;
		private TextBox TextBox_EmailEnd;
		private RadioButton RadioButton_SaleSourceDefault;
		private Panel Panel_MaxFreeListings;
		private RadioButton RadioButton_MaxFreeListings1;
		private CheckBox CheckBox_UpdateScheduleIfSkipped;
		private Panel panel15;
		private RadioButton RadioButton_MaxFreeListings3;
		private RadioButton RadioButton_MaxFreeListings2;
		private Panel panel16;
		private Label label81;
		private GroupBox groupBox3;
		private TextBox TextBox_WebshopAdminPassword;
		private Label label82;
		private TextBox TextBox_WebshopAdminUsername;
		private Label label83;
		private GroupBox groupBox6;
		private GroupBox groupBox20;
		private LinkLabel LinkLabel_EditDeliveredSearchTerms;
		private CheckBox CheckBox_AutoCompleteSales;
		private CheckBox CheckBox_AutoCardUpdateShippingAddress;
		private CheckBox CheckBox_AutoCombineSoldAuctions;
		private GroupBox groupBox7;
		/// <summary>
		/// Field of the custom ImageComboBox type from the CustomControls namespace, not a standard
		/// ComboBox.
		/// </summary>
		private CustomControls.ImageComboBox ComboBox_AutoPlaceFeedback;
		private CheckBox CheckBox_EnablePlaceFeedback;
		private CheckBox CheckBox_EnableAutomaticFPO;
		private Label label31;
		private CheckBox CheckBox_EnableAuctionSchedules;
		private Panel panel14;
		private Panel panel11;
		private GroupBox groupBox18;
		private Label label73;
		private TextBox TextBox_SchedulerPassword;
		private TextBox TextBox_SchedulerUsername;
		private Label label72;
		private Label label71;
		private CheckBox CheckBox_EnableScheduler;
		private CheckBox CheckBox_WebshopSetSaleStatus;
		private TextBox TextBox_WebshopCustomerDays;
		private Label label50;
		private GroupBox groupBox32;
		private Label label51;
		private TextBox TextBox_MYOBGSTCode;
		private Panel panel8;
		private GroupBox GroupBox_Tax;
		private Label label53;
		private Label label52;
		private TextBox TextBox_GeneralTaxRate;
		private Label label54;
		private TextBox TextBox_MYOBNonGSTCode;
		private Label label55;
		private Panel panel12;
		private Button Button_ResetWalkthrough;
		private GroupBox groupBox34;
		private Label Label_LabelFont;
		private Button Button_LabelFont;
		private ComboBox ComboBox_LabelLines;
		private Button Button_PlaySoundQuestion;
		private Button Button_ChooseQuestionSound;
		private TextBox TextBox_QuestionSound;
		private CheckBox CheckBox_QuestionSound;
		private Button Button_PlaySoundReminder;
		private Button Button_ChooseReminderSound;
		private TextBox TextBox_ReminderSound;
		private CheckBox CheckBox_ReminderSound;
		private Label label56;
		private Label label57;
		private Label label58;
		private Label label60;
		private TextBox TextBox_EmailPort;
		private Label label59;
		private CheckBox CheckBox_EmailSSL;
		private GroupBox groupBox35;
		private TextBox TextBox_WebShopAdminLoginURL;
		private Label label27;
		private GroupBox groupBox25;
		private TextBox TextBox_WebShopPreviewCSSFile;
		private Label label28;
		private Label label25;
		private CheckBox CheckBox_WebshopProductSlaveLocal;
		private CheckBox CheckBox_SalesAddMessages;
		private Label label26;
		private TextBox TextBox_ShippingMethodDeliveredTerm;
		private GroupBox groupBox24;
		private TextBox TextBox_WebshopColourDelivered;
		private TextBox TextBox_WebshopColourPending;
		private TextBox TextBox_WebshopColourProcessing;
		private Button Button_WebshopColourDeliveredDefault;
		private Button Button_WebshopColourDelivered;
		private Button Button_WebshopColourProcessingDefault;
		private Button Button_WebshopColourProcessing;
		private Button Button_WebshopColourPendingDefault;
		private Button Button_WebshopColourPending;
		private CheckBox CheckBox_WebshopColourDelivered;
		private CheckBox CheckBox_WebshopColourProcessing;
		private CheckBox CheckBox_WebshopColourPending;
		private Label label48;
		private TextBox TextBox_MYOBCommentFormat;
		private Label label49;
		private Label Label_MYOBInvoiceFormatExample;
		private Label Label_MYOBCardIDFormatExample;
		private Label Label_MYOBCommentFormatExample;
		/// <summary>
		/// Context menu strip and its menu items, declared next to the email fields.
		/// </summary>
		private ContextMenuStrip emailContextMenu;
		private ToolStripMenuItem createLinkToolStripMenuItem;
		private ToolStripMenuItem macroToolStripMenuItem;
		private ToolStripMenuItem insertValueToolStripMenuItem;
		private ToolStripMenuItem saleSourceToolStripMenuItem;
		private ToolStripMenuItem shippingMethodToolStripMenuItem;
		private Label label44;
		private Label label47;
		private Label label46;
		private Label label45;
		private TextBox TextBox_ShippingMethodTrackingPrefix;
		private GroupBox groupBox31;
		private ComboBox ComboBox_WebshopOrderStatus;
		private ComboBox ComboBox_WebshopSaleStatus;
		private CheckBox CheckBox_WebshopUpdateOrderStatus;
		private GroupBox groupBox29;
		private Label label43;
		private Label label42;
		private Label label41;
		private Panel Panel_WebshopOrderStatus;
		private TabPage tabPageEmailHeader;
		private GroupBox groupBox30;
		private TextBox TextBox_EmailStart;
		private Panel panel9;
		/// <summary>
		/// WebBrowser control declared as a field next to the email start TextBox.
		/// </summary>
		private WebBrowser webBrowser_EmailStart;
		private GroupBox GroupBox_Walkthrough;
		private CheckBox CheckBox_GeneralLearnerMode;
		private Label label38;
		private Label Label_SubscriptionDate;
		private Label label37;
		private TextBox TextBox_ShippingMethodWebshopSearchText;
		private Label label36;
		private TextBox TextBox_WebshopOrderDays;
		private Label label33;
		private Label label35;
		private TextBox TextBox_SubscriptionKey;
		private Label label34;
		private TextBox TextBox_SubscriptionName;
		private TextBox TextBox_AuctionsTrickleFeedMinutes;
		private CheckBox CheckBox_AuctionsTrickleFeed;
		private CheckBox CheckBox_SaleAutoWebshop;
		private Label label32;
		private TextBox TextBox_SaleAutoTMBuyNowParts;
		private CheckBox CheckBox_SaleAutoTMBuyNow;
		private Button Button_SaleAutoTMBuyNowAddPart;
		private Panel Panel_WebshopEnabled;
		private Label label24;
		private CheckBox CheckBox_LabelReversePrinting;
		private Panel Panel_WebshopProductQuantities;
		private DateTimePicker DateTimePicker_WebshopProductDay;
		private TextBox TextBox_WebshopProductMinute;
		private RadioButton RadioButton_WebshopProductDay;
		private RadioButton RadioButton_WebshopProductMinute;
		private CheckBox CheckBox_WebShopManageProductQuantities;
		private RadioButton RadioButton_StockCountAverage;
		private GroupBox groupBox27;
		private Button Button_SaleAutoWebshopAddPart;
		private TextBox TextBox_SaleAutoWebshopTotal;
		private TextBox TextBox_SaleAutoWebshopParts;
		private CheckBox checkBox6;
		private Button Button_ProfileChangePassword;
		private Panel panel7;
		private RadioButton RadioButton_TrademeOfferReserve;
		private RadioButton RadioButton_TrademeOfferFixed;
		private Label label29;
		private Label label30;
		private CheckBox checkBox3;
		private GroupBox GroupBox_Profile;
		private Label Label_ProfileName;
		private GroupBox groupBox21;
		/// <summary>
		/// Colour group that follows the same four-control pattern, here for two settings at once.
		/// </summary>
		private TextBox TextBox_AuctionsColourLoadingToday;
		private TextBox TextBox_AuctionsColourCannotLoad;
		private Button Button_AuctionsColourCannotLoadDefault;
		private Button Button_AuctionsColourCannotLoad;
		private Button Button_AuctionsColourLoadingTodayDefault;
		private Button Button_AuctionsColourLoadingToday;
		private CheckBox CheckBox_AuctionsColourCannotLoad;
		private CheckBox CheckBox_AuctionsColourLoadingToday;
		private TextBox textBox8;
		private TextBox textBox9;
		private Button button5;
		private Button button6;
		private Button button7;
		private Button button8;
		private CheckBox checkBox4;
		private CheckBox checkBox5;
		private GroupBox groupBox15;
		/// <summary>
		/// Colour groups built from TextBox, choose Button, default Button and CheckBox. The
		/// declaration order here is mixed, but the members of each group still share the same name
		/// stem.
		/// </summary>
		private Button Button_TrademeColourUnsoldExpiredDefault;
		private TextBox TextBox_TrademeColourCurrentBids;
		private TextBox TextBox_TrademeColourCurrentClosing;
		private CheckBox CheckBox_TrademeColourCurrentQuestions;
		private Button Button_TrademeColourCurrentBids;
		private CheckBox CheckBox_TrademeColourCurrentBids;
		private Button Button_TrademeColourCurrentBidsDefault;
		private Button Button_TrademeColourCurrentClosing;
		private CheckBox CheckBox_TrademeColourCurrentClosing;
		private Button Button_TrademeColourCurrentClosingDefault;
		private Button Button_TrademeColourCurrentQuestions;
		private TextBox TextBox_TrademeColourCurrentQuestions;
		private Button Button_TrademeColourCurrentQuestionsDefault;
		private TextBox TextBox_TrademeColourSoldAddress;
		private Button Button_TrademeColourSoldAddressDefault;
		private Button Button_TrademeColourSoldAddress;
		private CheckBox CheckBox_TrademeColourSoldAddress;
		private Button Button_TrademeColourSoldFeedback;
		private CheckBox CheckBox_TrademeColourSoldFeedback;
		private TextBox TextBox_TrademeColourSoldFeedback;
		private Button Button_TrademeColourSoldFeedbackDefault;
		private TextBox TextBox_TrademeColourUnsoldExpired;
		private Button Button_TrademeColourUnsoldExpired;
		private CheckBox CheckBox_TrademeColourUnsoldExpired;
		private TextBox TextBox_SaleColourShipped;
		private TextBox TextBox_SaleColourPending;
		private TextBox TextBox_SaleColourFunds;
		private TextBox textBox5;
		private CheckBox CheckBox_CardShowNewAddresses;
		private TabPage tabPageSales;
		private CheckBox CheckBox_SaleRestockPartQuantities;
		/// <summary>
		/// One ColorDialog field, declared once for the whole class.
		/// </summary>
		private ColorDialog colorDialog;
		private GroupBox groupBox9;
		private Button Button_SaleColourFunds;
		private Button Button_SaleColourFundsDefault;
		private Button Button_SaleColourPending;
		private Button Button_SaleColourPendingDefault;
		private Button Button_SaleColourShipped;
		private Button Button_SaleColourShippedDefault;
		private CheckBox CheckBox_SaleColourShipped;
		private CheckBox CheckBox_SaleColourFunds;
		private CheckBox CheckBox_SaleColourPending;
		/// <summary>
		/// PictureBox field declared among the colour controls.
		/// </summary>
		private PictureBox PictureBox_SaleColourPending;
		private GroupBox groupBox10;
		private TextBox TextBox_SaleSourceLabel;
		private Button Button_SaleSourceDelete;
		private Button Button_SaleSourceAdd;
		/// <summary>
		/// ListBox of sale sources with add and delete buttons and a label TextBox.
		/// </summary>
		private ListBox ListBox_SaleSourceList;
		private TextBox TextBox_DownloadingAutoRetryPeriod;
		private CheckBox CheckBox_DownloadingAutoRetryEnable;
		private CheckBox CheckBox_SalesShowMessages;
		private TextBox TextBox_WebshopInterval;
		private CheckBox CheckBox_WebshopUpdate;
		private TextBox TextBox_TMCategoriesInterval;
		private CheckBox CheckBox_TMCategoriesUpdate;
		private GroupBox groupBox5;
		private Label label22;
		private RadioButton RadioButton_StockCountSum;
		private Label label21;
		private RadioButton RadioButton_StockCountLowest;
		private TabPage tabPage9;
		/// <summary>
		/// CheckedListBox fields. Each one holds a list of items that can be checked or cleared one
		/// by one.
		/// </summary>
		private CheckedListBox CheckedListBox_WebShopProductsTable;
		private CheckedListBox CheckedListBox_WebShopCustomersTable;
		private CheckedListBox CheckedListBox_WebShopOrdersTable;
		private TabControl tabControl2;
		private TabPage tabPage10;
		private TabPage tabPage11;
		private CheckedListBox checkedListBox2;
		private TabPage tabPage12;
		private CheckedListBox checkedListBox3;
		private TabPage tabPageKeyboard;
		private TabPage tabPageDownloading;
		private GroupBox GroupBox_WebShop2;
		private Label label20;
		private Label label10;
		private Label label9;
		private Label label8;
		private TextBox TextBox_WebShopOscomPassword;
		private TextBox TextBox_WebShopOscomUsername;
		private TextBox TextBox_WebShopOscomName;
		private TextBox TextBox_WebShopOscomServer;
		private TextBox textBox4;
		private TextBox textBox3;
		private TextBox textBox6;
		/// <summary>
		/// Panels and tab controls that set up the layout of the dialog.
		/// </summary>
		private Panel Panel_Main;
		private Panel panel6;
		private TabPage tabPageShippingMethods;
		private TabPage tabPageSounds;
		private GroupBox groupBox13;
		private CheckBox CheckBox_AlertBalloonTips;
		private Button Button_PlaySoundFeedbackReceived;
		private Button Button_PlaySoundAuctionSells;
		/// <summary>
		/// A TabControl with five TabPage fields declared right after it, followed by a second
		/// TabControl with its own pages.
		/// </summary>
		private TabControl TabControl_Columns;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private TabPage tabPage5;
		private TabControl tabControl1;
		private TabPage tabPage6;
		private TabPage tabPage7;
		private Panel panel5;
		private TabPage tabPage8;
		private PictureBox PictureBox_Labels;
		private GroupBox GroupBox_Label;
		private PictureBox PictureBox_Label;
		private GroupBox groupBox12;
		private Label label19;
		private Label label15;
		private TextBox TextBox_MYOBFile;
		private Label label17;
		private TextBox TextBox_MYOBUsername;
		private TextBox TextBox_MYOBPassword;
		private Label label18;
		private Button Button_SelectMYOBFile;
		private CheckBox CheckBox_MYOBExportOrders;
		private Button Button_MYOBTestConnection;
		private CheckBox CheckBox_MYOBPre2007;
		/// <summary>
		/// TreeView field declared next to a panel for tabs.
		/// </summary>
		private TreeView TreeView_Menu;
		private Panel Panel_Tabs;
		private CheckBox CheckBox_TrademeCleanUnsold;
		private TabPage tabPageWebShop;
		private GroupBox GroupBox_WebShop;
		private TextBox TextBox_WebShopName;
		private Label label80;
		private CheckBox CheckBox_WebShopEnable;
		private TabPage tabPageMYOB;
		private GroupBox groupBox23;
		private Label label76;
		private TextBox TextBox_MYOBInvoiceFormat;
		private Label label75;
		private Label label78;
		private TextBox TextBox_MYOBCardIDFormat;
		private Label label77;
		private TextBox TextBox_BrowserHomePage;
		private CheckBox CheckBox_TrademeStartupLogin;
		private TextBox TextBox_ShippingMethodMYOBField;
		private Label label66;
		private TextBox TextBox_TrademeWarnBalance;
		private CheckBox CheckBox_TrademeWarnBalance;
		private GroupBox groupBox22;
		private Button Button_CardDefaults;
		private Label label16;
		private Button Button_ChooseNewFeedbackSound;
		private TextBox TextBox_NewFeedbackSound;
		private CheckBox CheckBox_NewFeedbackSound;
		private Label label14;
		private CheckedListBox CheckedListBox_StockTable;
		private GroupBox groupBox19;
		private Button Button_ChooseAuctionSoldSound;
		private TextBox TextBox_AuctionSoldSound;
		private CheckBox CheckBox_AuctionSoldSound;
		/// <summary>
		/// One OpenFileDialog field, declared once for the whole class.
		/// </summary>
		private OpenFileDialog openFileDialog;
		private GroupBox groupBox17;
		private Label Label_MemberID;
		private TextBox TextBox_TrademePassword;
		private TextBox TextBox_TrademeUsername;
		private Label label69;
		private Label label70;
		private TextBox TextBox_ShippingMethodTrackingURL;
		private Label label67;
		private Label label68;
		private GroupBox groupBox16;
		private TextBox TextBox_AuctionText;
		private CheckBox CheckBox_AuctionText;
		private Panel panel4;
		private TabPage tabPageAuctions;
		private CheckedListBox CheckedListBox_AuctionsTable;
		private GroupBox groupBox14;
		private TextBox TextBox_ShippingMethodLabel;
		private Label label63;
		private Button Button_DeleteShippingMethod;
		private Button Button_AddShippingMethod;
		private ListBox ListBox_ShippingMethods;
		private Label label64;
		private ComboBox ComboBox_ShippingMethodEmailTemplate;
		private Label label65;
		private GroupBox groupBox11;
		private TextBox TextBox_LabelPos;
		private Label label62;
		private Panel panel2;
		private CheckedListBox CheckedListBox_TMListingsUnsold;
		private TabPage tabPageColumns;
		private CheckedListBox CheckedListBox_SalesTable;
		private TabPage tabPageCards;
		/// <summary>
		/// Another CheckedListBox field, of the same kind as those above.
		/// </summary>
		private CheckedListBox CheckedListBox_CardsTable;
		private TabPage tabPageLabels;
		private GroupBox GroupBox_Debugging;
		private Label label6;
		private CheckBox CheckBox_GeneralTestMode;
		private TabPage tabPageTrademe;
		private CheckedListBox CheckedListBox_TMListingsCurrent;
		private TextBox TextBox_TMListingsInterval;
		private CheckBox CheckBox_TMListingsUpdate;
		private CheckedListBox CheckedListBox_TMListingsSold;
		private Label label7;
		/// <summary>
		/// Main TabControl field together with its general and email pages.
		/// </summary>
		private TabControl tabControl;
		private TabPage tabPageGeneral;
		private TabPage tabPageEmail;
		private GroupBox groupBox1;
		private TextBox TextBox_EmailAddress;
		private Label label3;
		private Label label2;
		private TextBox TextBox_EmailName;
		private TextBox TextBox_EmailHost;
		private Label label1;
		/// <summary>
		/// OK and Cancel button fields.
		/// </summary>
		private Button Button_OK;
		private Button Button_Cancel;
		private GroupBox groupBox2;
		private TextBox TextBox_EmailPassword;
		private Label label5;
		private TextBox TextBox_EmailUsername;
		private Label label4;
		/// <summary>
		/// ImageList field. It is a component that holds images, not a control.
		/// </summary>
		private ImageList imageList;
		/// <summary>
		/// Component container of type IContainer. It comes from System.ComponentModel, which is
		/// why that namespace is imported.
		/// </summary>
		private IContainer components;

		#endregion
	}
}
