/*
 * Shows and edits one card in a modal form. The card is either a row of the Cards table in
 * data.databaseDataSet or the default card values held in options.cards. The caller sets cardID,
 * editingDefaultCard, viewOnly, data, options and log before the form loads. CardDialog_Load fills
 * the controls and then clears the changed flag that the fill itself raised. Edits, radio switches
 * and picture clicks set changed again, and CardDialog_FormClosing uses it with DialogResult to
 * either confirm discarding the edits or validate, check for duplicates and write the values back.
 * The flag, wholesale and account settings exist only as the image each picture box shows, so
 * loading and saving compare images by reference.
 */
using SqlDatabase;
using Utilities;

namespace AuctionManager {

  //==========================================================================

  public class CardDialog : System.Windows.Forms.Form {
    /// <summary>
    /// A negative value means a new card: Load shows the defaults and FormClosing creates a row.
    /// Otherwise it is the ID of the Cards row to show and update. After a successful add it holds
    /// the new row's ID.
    /// </summary>
    public int                    cardID;
    /// <summary>
    /// When true, Load and FormClosing read and write options.cards instead of the database,
    /// whatever cardID holds.
    /// </summary>
    public bool                   editingDefaultCard;
    public SqlDatabase.Database   data;
    public Options                options;
    public Utilities.Logging      log;
    /// <summary>
    /// Lets FormClosing accept an empty last name.
    /// </summary>
    public bool                   bypass_warnings;
    /// <summary>
    /// When true, Load locks the text boxes and FormClosing neither prompts nor writes anything.
    /// </summary>
    public bool                   viewOnly;

    /// <summary>
    /// Created in Load. Its images are both what the three picture boxes show and the state they
    /// stand for, so it must exist before any picture click handler runs.
    /// </summary>
    AuctionManagerResources.Images          resources;
    /// <summary>
    /// Dirty flag set by every edit handler and cleared at the end of Load. FormClosing does
    /// nothing unless it is true.
    /// </summary>
    bool                          changed;
    private System.Windows.Forms.PictureBox PictureBox_Account;
    private System.Windows.Forms.ToolTip    ToolTip_Account;
    /// <summary>
    /// Designer position of the last name box (326). It is kept so that switching back to Personal
    /// can restore the box after Business moved it.
    /// </summary>
    int                           last_name_left;
    private System.Windows.Forms.Label      label13;
    private System.Windows.Forms.TextBox    TextBox_ContactAccounts;
    private System.Windows.Forms.ToolTip    ToolTip_Flagged;
    private System.Windows.Forms.Label      label2;
    private System.Windows.Forms.TextBox    TextBox_EmailAccounts;
    private System.Windows.Forms.PictureBox PictureBox_Wholesale;
    private System.Windows.Forms.ToolTip    ToolTip_Wholesale;
    private System.Windows.Forms.PictureBox PictureBox_Flag;
    private System.Windows.Forms.Panel      Panel_Main;
    private System.Windows.Forms.Panel      panel2;
    private System.Windows.Forms.TextBox    TextBox_Contact;
    private System.Windows.Forms.Label      label12;
    private System.Windows.Forms.CheckBox   CheckBox_Rural;
    private System.Windows.Forms.TextBox    TextBox_Country;
    private System.Windows.Forms.Label      label11;
    private System.Windows.Forms.RadioButton radioButton_Personal;
    private System.Windows.Forms.RadioButton radioButton_Business;
    private System.Windows.Forms.Label      Label_CardID;
    private System.Windows.Forms.TextBox    TextBox_Note;
    private System.Windows.Forms.Label      label1;
    private System.Windows.Forms.TextBox    TextBox_City;
    private System.Windows.Forms.Label      label7;
    private System.Windows.Forms.TextBox    TextBox_PostCode;
    private System.Windows.Forms.Label      label8;
    private System.Windows.Forms.TextBox    TextBox_Cell;
    private System.Windows.Forms.Label      label9;
    private System.Windows.Forms.TextBox    TextBox_Fax;
    private System.Windows.Forms.Label      label10;
    private System.Windows.Forms.TextBox    TextBox_Alias;
    private System.Windows.Forms.Label      label6;
    private System.Windows.Forms.Button     Button_OK;
    private System.Windows.Forms.Button     Button_Cancel;
    private System.Windows.Forms.TextBox    TextBox_FirstName;
    private System.Windows.Forms.Label      Label_Name;
    private System.Windows.Forms.Label      Label_LastName;
    private System.Windows.Forms.TextBox    TextBox_LastName;
    private System.Windows.Forms.TextBox    TextBox_Address;
    private System.Windows.Forms.Label      label3;
    private System.Windows.Forms.Label      label4;
    private System.Windows.Forms.TextBox    TextBox_Email;
    private System.Windows.Forms.Label      label5;
    private System.Windows.Forms.TextBox    TextBox_Phone;
    private System.ComponentModel.IContainer components;

    //==========================================================================

    public CardDialog() {
      try {

        InitializeComponent();

        // Defaults for the public switches. Callers change them after construction and before the
        // form is shown.
        bypass_warnings   = false;
        viewOnly          = false;
        editingDefaultCard = false;

      } catch {
        // If building the controls throws, the half-built form is disposed before the exception is
        // passed on.
        this.Dispose();
        throw;
      }
    }

    //==========================================================================

    protected override void Dispose(bool disposing) {
      // components owns the three tooltips. The base call runs in finally, so the form is released
      // even if that disposal throws.
      if (disposing) {
        try {
          if (components != null)
            components.Dispose();
        } finally {
          base.Dispose(true);
        }
      } else {
        base.Dispose(false);
      }
    }

    //==========================================================================

    void CardDialog_Load(object sender, System.EventArgs e) {
      System.Data.DataRow[]     cards = null;

      resources = new AuctionManagerResources.Images();

      // Set the images
      this.Button_OK.Image            = resources.image_button_ok;
      this.Button_Cancel.Image        = resources.image_button_cancel;
      // Read before the radio buttons are set below, because their change handler moves this box
      // when Business is checked.
      last_name_left                  = this.TextBox_LastName.Left;

      // Set the data
      if ((cardID < 0) || editingDefaultCard)
      {
        // New cards and the default card start from options.cards. Only the flag picture reflects
        // a default; the wholesale and account pictures start grey and the accounts text fields
        // start empty.
        this.PictureBox_Flag.Image       = options.cards.Flag ? resources.image_flag_red : resources.image_flag_grey;
        this.PictureBox_Wholesale.Image  = resources.image_wholesale_grey;
        this.PictureBox_Account.Image    = resources.image_account_grey;
        // Setting Checked raises PersonalBusiness_CheckChanged, which lays out the name boxes. The
        // changed flag it sets is cleared after the fill.
        this.radioButton_Personal.Checked = ! options.cards.business;
        this.radioButton_Business.Checked = options.cards.business;    
        this.Label_CardID.Visible         = false;
        this.TextBox_FirstName.Text       = options.cards.first_name;
        this.TextBox_LastName.Text        = options.cards.last_name;          // Last name is used for "International" or "business" name
        this.TextBox_Contact.Text         = options.cards.contact;
        this.TextBox_Alias.Text           = options.cards.alias;
        this.TextBox_Address.Text         = options.cards.address;
        this.TextBox_City.Text            = options.cards.city;
        this.TextBox_PostCode.Text        = options.cards.post_code;
        this.TextBox_Country.Text         = options.cards.country;    
        this.CheckBox_Rural.Checked       = options.cards.rural;  
        this.TextBox_Email.Text           = options.cards.email;
        this.TextBox_EmailAccounts.Text   = "";
        this.TextBox_ContactAccounts.Text       = "";
        this.TextBox_Phone.Text           = options.cards.phone;
        this.TextBox_Cell.Text            = options.cards.cell;
        this.TextBox_Fax.Text             = options.cards.fax;
        this.TextBox_Note.Text            = options.cards.note;
      } else {
        // Selects the row by ID with DataTable.Select. Anything other than exactly one match
        // aborts the load.
        cards = data.databaseDataSet.Cards.Select("ID = " + this.cardID);
        if (cards.Length != 1) {
          log.Error("CARD.FML.010", "Card '" + cardID + "' was not found int the database.");
          System.Windows.Forms.MessageBox.Show("There was an error loading the card details." , "Database Error");
          // Setting a Cancel result and closing ends the dialog before any field is filled.
          this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.Close();
          return;
        }

        // The image is set to the opposite of the stored value, and the click handler then toggles
        // it, so the final image matches the row and its tooltip text gets set. Example: Flag true
        // leaves the image grey here, and the click turns it red with "Card is flagged".
        this.PictureBox_Flag.Image       = resources.image_flag_grey;
        if (! Utilities.Ddb.GetBoolValue(cards[0], "Flag"))
          this.PictureBox_Flag.Image      = resources.image_flag_red;
        PictureBox_Flag_Click(null, null);

        // Same invert-then-click pattern. Turning wholesale on through the click also switches
        // Account on and disables that picture. The Account lines after this then reset its image
        // from the row while leaving the Enabled state the wholesale click chose.
        this.PictureBox_Wholesale.Image  = resources.image_wholesale_grey;
        if (! Utilities.Ddb.GetBoolValue(cards[0], "Wholesale"))
          this.PictureBox_Wholesale.Image = resources.image_wholesale;
        PictureBox_Wholesale_Click(null, null);

        // Runs after the wholesale step, so the stored Account value decides the final Account
        // image.
        this.PictureBox_Account.Image    = resources.image_account_grey;
        if (! Utilities.Ddb.GetBoolValue(cards[0], "Account"))
          this.PictureBox_Account.Image   = resources.image_account;
        PictureBox_Account_Click(null, null);

        // Exactly one of the two buttons ends up checked, taken from the Business column.
        this.radioButton_Personal.Checked = ! Utilities.Ddb.GetBoolValue(cards[0], "Business");
        this.radioButton_Business.Checked = Utilities.Ddb.GetBoolValue(cards[0], "Business");    
        // Only loaded cards show their ID; for new and default cards the label is hidden.
        this.Label_CardID.Text            = "Card ID: " + cards[0]["ID"];
        this.TextBox_FirstName.Text       = Utilities.Ddb.GetStrValue(cards[0], "FirstName");
        this.TextBox_LastName.Text        = Utilities.Ddb.GetStrValue(cards[0], "LastName");          // Last name is used for "International" or "business" name
        this.TextBox_Contact.Text         = Utilities.Ddb.GetStrValue(cards[0], "Contact");
        this.TextBox_Alias.Text           = Utilities.Ddb.GetStrValue(cards[0], "Alias");
        this.TextBox_Address.Text         = Utilities.Ddb.GetStrValue(cards[0], "Address");
        this.TextBox_City.Text            = Utilities.Ddb.GetStrValue(cards[0], "City");
        this.TextBox_PostCode.Text        = Utilities.Ddb.GetStrValue(cards[0], "PostCode");
        this.TextBox_Country.Text         = Utilities.Ddb.GetStrValue(cards[0], "Country");    
        this.CheckBox_Rural.Checked       = Utilities.Ddb.GetBoolValue(cards[0], "Rural");  
        this.TextBox_Email.Text           = Utilities.Ddb.GetStrValue(cards[0], "Email");
        this.TextBox_ContactAccounts.Text       = Utilities.Ddb.GetStrValue(cards[0], "ContactAccounts");
        this.TextBox_EmailAccounts.Text   = Utilities.Ddb.GetStrValue(cards[0], "EmailAccounts");
        this.TextBox_Phone.Text           = Utilities.Ddb.GetStrValue(cards[0], "Phone");
        this.TextBox_Cell.Text            = Utilities.Ddb.GetStrValue(cards[0], "CellPhone");
        this.TextBox_Fax.Text             = Utilities.Ddb.GetStrValue(cards[0], "Fax");
        this.TextBox_Note.Text            = Utilities.Ddb.GetStrValue(cards[0], "Note");
      }

      // Every assignment above went through a handler that sets changed, so the flag is reset
      // here. From now on it means the user edited something.
      changed                 = false;
      
      // Compares exact runtime types of the panel's direct children. Plain TextBox and CheckBox
      // children are locked; subclasses of either would not match.
      if (this.viewOnly) {
        for (int i = 0; i < this.Panel_Main.Controls.Count; i++) {
          if (this.Panel_Main.Controls[i].GetType() == this.TextBox_FirstName.GetType())
            ((System.Windows.Forms.TextBox) this.Panel_Main.Controls[i]).ReadOnly = true;

          if (this.Panel_Main.Controls[i].GetType() == this.CheckBox_Rural.GetType())
            ((System.Windows.Forms.CheckBox) this.Panel_Main.Controls[i]).Enabled = false;
        }

        // Stops clicks from toggling the flag image while the card is only being viewed.
        this.PictureBox_Flag.Enabled        = false;
      }
    }

    /// <summary>
    /// Builds the layout and wires the handlers: all fifteen text boxes and the Rural check box go
    /// to TextChanged, both radio buttons to PersonalBusiness_CheckChanged, the three picture boxes
    /// to their click and hover handlers, and Load and FormClosing to the form. OK and Cancel set
    /// DialogResult, which FormClosing reads to choose between confirming a discard and saving.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.Button_OK = new System.Windows.Forms.Button();
      this.Button_Cancel = new System.Windows.Forms.Button();
      this.TextBox_FirstName = new System.Windows.Forms.TextBox();
      this.Label_Name = new System.Windows.Forms.Label();
      this.Label_LastName = new System.Windows.Forms.Label();
      this.TextBox_LastName = new System.Windows.Forms.TextBox();
      this.TextBox_Address = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.TextBox_Email = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.TextBox_Phone = new System.Windows.Forms.TextBox();
      this.TextBox_Alias = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.TextBox_City = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.TextBox_PostCode = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.TextBox_Cell = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.TextBox_Fax = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.TextBox_Country = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.radioButton_Personal = new System.Windows.Forms.RadioButton();
      this.radioButton_Business = new System.Windows.Forms.RadioButton();
      this.Label_CardID = new System.Windows.Forms.Label();
      this.TextBox_Note = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.CheckBox_Rural = new System.Windows.Forms.CheckBox();
      this.TextBox_Contact = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.PictureBox_Flag = new System.Windows.Forms.PictureBox();
      this.Panel_Main = new System.Windows.Forms.Panel();
      this.PictureBox_Account = new System.Windows.Forms.PictureBox();
      this.label13 = new System.Windows.Forms.Label();
      this.TextBox_ContactAccounts = new System.Windows.Forms.TextBox();
      this.PictureBox_Wholesale = new System.Windows.Forms.PictureBox();
      this.label2 = new System.Windows.Forms.Label();
      this.TextBox_EmailAccounts = new System.Windows.Forms.TextBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.ToolTip_Flagged = new System.Windows.Forms.ToolTip(this.components);
      this.ToolTip_Wholesale = new System.Windows.Forms.ToolTip(this.components);
      this.ToolTip_Account = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Flag)).BeginInit();
      this.Panel_Main.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Account)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Wholesale)).BeginInit();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // Button_OK
      // 
      this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Button_OK.Location = new System.Drawing.Point(288, 1);
      this.Button_OK.Name = "Button_OK";
      this.Button_OK.Size = new System.Drawing.Size(90, 26);
      this.Button_OK.TabIndex = 30;
      this.Button_OK.Text = "  OK  ";
      this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.Button_OK.UseVisualStyleBackColor = true;
      // 
      // Button_Cancel
      // 
      this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Button_Cancel.Location = new System.Drawing.Point(384, 1);
      this.Button_Cancel.Name = "Button_Cancel";
      this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
      this.Button_Cancel.TabIndex = 31;
      this.Button_Cancel.Text = "Cancel";
      this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.Button_Cancel.UseVisualStyleBackColor = true;
      // 
      // TextBox_FirstName
      // 
      this.TextBox_FirstName.Location = new System.Drawing.Point(88, 38);
      this.TextBox_FirstName.MaxLength = 50;
      this.TextBox_FirstName.Name = "TextBox_FirstName";
      this.TextBox_FirstName.Size = new System.Drawing.Size(163, 20);
      this.TextBox_FirstName.TabIndex = 3;
      this.TextBox_FirstName.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // Label_Name
      // 
      this.Label_Name.Location = new System.Drawing.Point(23, 41);
      this.Label_Name.Name = "Label_Name";
      this.Label_Name.Size = new System.Drawing.Size(65, 13);
      this.Label_Name.TabIndex = 12;
      this.Label_Name.Text = "First Name:";
      this.Label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label_LastName
      // 
      this.Label_LastName.AutoSize = true;
      this.Label_LastName.Location = new System.Drawing.Point(263, 41);
      this.Label_LastName.Name = "Label_LastName";
      this.Label_LastName.Size = new System.Drawing.Size(61, 13);
      this.Label_LastName.TabIndex = 14;
      this.Label_LastName.Text = "Last Name:";
      // 
      // TextBox_LastName
      // 
      this.TextBox_LastName.Location = new System.Drawing.Point(326, 38);
      this.TextBox_LastName.MaxLength = 50;
      this.TextBox_LastName.Name = "TextBox_LastName";
      this.TextBox_LastName.Size = new System.Drawing.Size(163, 20);
      this.TextBox_LastName.TabIndex = 4;
      this.TextBox_LastName.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // TextBox_Address
      // 
      this.TextBox_Address.AcceptsReturn = true;
      this.TextBox_Address.Location = new System.Drawing.Point(88, 116);
      this.TextBox_Address.MaxLength = 255;
      this.TextBox_Address.Multiline = true;
      this.TextBox_Address.Name = "TextBox_Address";
      this.TextBox_Address.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.TextBox_Address.Size = new System.Drawing.Size(401, 77);
      this.TextBox_Address.TabIndex = 7;
      this.TextBox_Address.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(38, 119);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(48, 13);
      this.label3.TabIndex = 16;
      this.label3.Text = "Address:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(51, 275);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(35, 13);
      this.label4.TabIndex = 18;
      this.label4.Text = "Email:";
      // 
      // TextBox_Email
      // 
      this.TextBox_Email.Location = new System.Drawing.Point(88, 272);
      this.TextBox_Email.MaxLength = 100;
      this.TextBox_Email.Name = "TextBox_Email";
      this.TextBox_Email.Size = new System.Drawing.Size(401, 20);
      this.TextBox_Email.TabIndex = 15;
      this.TextBox_Email.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(29, 353);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(58, 13);
      this.label5.TabIndex = 20;
      this.label5.Text = "Phone No:";
      // 
      // TextBox_Phone
      // 
      this.TextBox_Phone.Location = new System.Drawing.Point(89, 350);
      this.TextBox_Phone.MaxLength = 20;
      this.TextBox_Phone.Name = "TextBox_Phone";
      this.TextBox_Phone.Size = new System.Drawing.Size(401, 20);
      this.TextBox_Phone.TabIndex = 18;
      this.TextBox_Phone.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // TextBox_Alias
      // 
      this.TextBox_Alias.Location = new System.Drawing.Point(88, 90);
      this.TextBox_Alias.MaxLength = 50;
      this.TextBox_Alias.Name = "TextBox_Alias";
      this.TextBox_Alias.Size = new System.Drawing.Size(401, 20);
      this.TextBox_Alias.TabIndex = 6;
      this.TextBox_Alias.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(54, 93);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(32, 13);
      this.label6.TabIndex = 22;
      this.label6.Text = "Alias:";
      // 
      // TextBox_City
      // 
      this.TextBox_City.Location = new System.Drawing.Point(88, 199);
      this.TextBox_City.MaxLength = 50;
      this.TextBox_City.Name = "TextBox_City";
      this.TextBox_City.Size = new System.Drawing.Size(260, 20);
      this.TextBox_City.TabIndex = 9;
      this.TextBox_City.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(59, 202);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(27, 13);
      this.label7.TabIndex = 24;
      this.label7.Text = "City:";
      // 
      // TextBox_PostCode
      // 
      this.TextBox_PostCode.Location = new System.Drawing.Point(415, 199);
      this.TextBox_PostCode.MaxLength = 10;
      this.TextBox_PostCode.Name = "TextBox_PostCode";
      this.TextBox_PostCode.Size = new System.Drawing.Size(74, 20);
      this.TextBox_PostCode.TabIndex = 10;
      this.TextBox_PostCode.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(354, 202);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(59, 13);
      this.label8.TabIndex = 26;
      this.label8.Text = "Post Code:";
      // 
      // TextBox_Cell
      // 
      this.TextBox_Cell.Location = new System.Drawing.Point(89, 374);
      this.TextBox_Cell.MaxLength = 20;
      this.TextBox_Cell.Name = "TextBox_Cell";
      this.TextBox_Cell.Size = new System.Drawing.Size(401, 20);
      this.TextBox_Cell.TabIndex = 19;
      this.TextBox_Cell.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(43, 377);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(44, 13);
      this.label9.TabIndex = 28;
      this.label9.Text = "Cell No:";
      // 
      // TextBox_Fax
      // 
      this.TextBox_Fax.Location = new System.Drawing.Point(89, 398);
      this.TextBox_Fax.MaxLength = 20;
      this.TextBox_Fax.Name = "TextBox_Fax";
      this.TextBox_Fax.Size = new System.Drawing.Size(401, 20);
      this.TextBox_Fax.TabIndex = 20;
      this.TextBox_Fax.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(43, 401);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(44, 13);
      this.label10.TabIndex = 30;
      this.label10.Text = "Fax No:";
      // 
      // TextBox_Country
      // 
      this.TextBox_Country.Location = new System.Drawing.Point(88, 225);
      this.TextBox_Country.MaxLength = 50;
      this.TextBox_Country.Name = "TextBox_Country";
      this.TextBox_Country.Size = new System.Drawing.Size(401, 20);
      this.TextBox_Country.TabIndex = 11;
      this.TextBox_Country.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(40, 228);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(46, 13);
      this.label11.TabIndex = 32;
      this.label11.Text = "Country:";
      // 
      // radioButton_Personal
      // 
      this.radioButton_Personal.AutoSize = true;
      this.radioButton_Personal.Location = new System.Drawing.Point(88, 13);
      this.radioButton_Personal.Name = "radioButton_Personal";
      this.radioButton_Personal.Size = new System.Drawing.Size(66, 17);
      this.radioButton_Personal.TabIndex = 1;
      this.radioButton_Personal.TabStop = true;
      this.radioButton_Personal.Text = "Personal";
      this.radioButton_Personal.UseVisualStyleBackColor = true;
      this.radioButton_Personal.CheckedChanged += new System.EventHandler(this.PersonalBusiness_CheckChanged);
      // 
      // radioButton_Business
      // 
      this.radioButton_Business.AutoSize = true;
      this.radioButton_Business.Location = new System.Drawing.Point(179, 13);
      this.radioButton_Business.Name = "radioButton_Business";
      this.radioButton_Business.Size = new System.Drawing.Size(67, 17);
      this.radioButton_Business.TabIndex = 2;
      this.radioButton_Business.TabStop = true;
      this.radioButton_Business.Text = "Business";
      this.radioButton_Business.UseVisualStyleBackColor = true;
      this.radioButton_Business.CheckedChanged += new System.EventHandler(this.PersonalBusiness_CheckChanged);
      // 
      // Label_CardID
      // 
      this.Label_CardID.AutoSize = true;
      this.Label_CardID.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label_CardID.Location = new System.Drawing.Point(5, 15);
      this.Label_CardID.Name = "Label_CardID";
      this.Label_CardID.Size = new System.Drawing.Size(40, 12);
      this.Label_CardID.TabIndex = 35;
      this.Label_CardID.Text = "Card ID:";
      // 
      // TextBox_Note
      // 
      this.TextBox_Note.AcceptsReturn = true;
      this.TextBox_Note.Location = new System.Drawing.Point(89, 424);
      this.TextBox_Note.MaxLength = 1000;
      this.TextBox_Note.Multiline = true;
      this.TextBox_Note.Name = "TextBox_Note";
      this.TextBox_Note.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.TextBox_Note.Size = new System.Drawing.Size(401, 98);
      this.TextBox_Note.TabIndex = 21;
      this.TextBox_Note.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(54, 427);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(33, 13);
      this.label1.TabIndex = 37;
      this.label1.Text = "Note:";
      // 
      // CheckBox_Rural
      // 
      this.CheckBox_Rural.AutoSize = true;
      this.CheckBox_Rural.Location = new System.Drawing.Point(89, 251);
      this.CheckBox_Rural.Name = "CheckBox_Rural";
      this.CheckBox_Rural.Size = new System.Drawing.Size(128, 17);
      this.CheckBox_Rural.TabIndex = 12;
      this.CheckBox_Rural.Text = "This is a rural address";
      this.CheckBox_Rural.UseVisualStyleBackColor = true;
      this.CheckBox_Rural.CheckedChanged += new System.EventHandler(this.TextChanged);
      // 
      // TextBox_Contact
      // 
      this.TextBox_Contact.Location = new System.Drawing.Point(88, 64);
      this.TextBox_Contact.MaxLength = 50;
      this.TextBox_Contact.Name = "TextBox_Contact";
      this.TextBox_Contact.Size = new System.Drawing.Size(401, 20);
      this.TextBox_Contact.TabIndex = 5;
      this.TextBox_Contact.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(39, 67);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(47, 13);
      this.label12.TabIndex = 40;
      this.label12.Text = "Contact:";
      // 
      // PictureBox_Flag
      // 
      this.PictureBox_Flag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.PictureBox_Flag.Location = new System.Drawing.Point(462, 8);
      this.PictureBox_Flag.Name = "PictureBox_Flag";
      this.PictureBox_Flag.Size = new System.Drawing.Size(26, 26);
      this.PictureBox_Flag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.PictureBox_Flag.TabIndex = 41;
      this.PictureBox_Flag.TabStop = false;
      this.PictureBox_Flag.MouseLeave += new System.EventHandler(this.PictureBox_Flag_MouseLeave);
      this.PictureBox_Flag.Click += new System.EventHandler(this.PictureBox_Flag_Click);
      this.PictureBox_Flag.MouseEnter += new System.EventHandler(this.PictureBox_Flag_MouseEnter);
      // 
      // Panel_Main
      // 
      this.Panel_Main.Controls.Add(this.PictureBox_Account);
      this.Panel_Main.Controls.Add(this.label13);
      this.Panel_Main.Controls.Add(this.TextBox_ContactAccounts);
      this.Panel_Main.Controls.Add(this.PictureBox_Wholesale);
      this.Panel_Main.Controls.Add(this.label2);
      this.Panel_Main.Controls.Add(this.TextBox_EmailAccounts);
      this.Panel_Main.Controls.Add(this.radioButton_Personal);
      this.Panel_Main.Controls.Add(this.PictureBox_Flag);
      this.Panel_Main.Controls.Add(this.Label_Name);
      this.Panel_Main.Controls.Add(this.TextBox_Contact);
      this.Panel_Main.Controls.Add(this.label12);
      this.Panel_Main.Controls.Add(this.label3);
      this.Panel_Main.Controls.Add(this.CheckBox_Rural);
      this.Panel_Main.Controls.Add(this.label4);
      this.Panel_Main.Controls.Add(this.label1);
      this.Panel_Main.Controls.Add(this.label5);
      this.Panel_Main.Controls.Add(this.TextBox_Note);
      this.Panel_Main.Controls.Add(this.TextBox_Phone);
      this.Panel_Main.Controls.Add(this.TextBox_FirstName);
      this.Panel_Main.Controls.Add(this.radioButton_Business);
      this.Panel_Main.Controls.Add(this.TextBox_LastName);
      this.Panel_Main.Controls.Add(this.TextBox_Address);
      this.Panel_Main.Controls.Add(this.TextBox_Country);
      this.Panel_Main.Controls.Add(this.TextBox_Email);
      this.Panel_Main.Controls.Add(this.label11);
      this.Panel_Main.Controls.Add(this.label6);
      this.Panel_Main.Controls.Add(this.TextBox_Fax);
      this.Panel_Main.Controls.Add(this.TextBox_Alias);
      this.Panel_Main.Controls.Add(this.label10);
      this.Panel_Main.Controls.Add(this.label7);
      this.Panel_Main.Controls.Add(this.TextBox_Cell);
      this.Panel_Main.Controls.Add(this.TextBox_City);
      this.Panel_Main.Controls.Add(this.label9);
      this.Panel_Main.Controls.Add(this.label8);
      this.Panel_Main.Controls.Add(this.TextBox_PostCode);
      this.Panel_Main.Controls.Add(this.Label_LastName);
      this.Panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Panel_Main.Location = new System.Drawing.Point(0, 0);
      this.Panel_Main.Name = "Panel_Main";
      this.Panel_Main.Size = new System.Drawing.Size(499, 531);
      this.Panel_Main.TabIndex = 42;
      // 
      // PictureBox_Account
      // 
      this.PictureBox_Account.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.PictureBox_Account.Location = new System.Drawing.Point(386, 8);
      this.PictureBox_Account.Name = "PictureBox_Account";
      this.PictureBox_Account.Size = new System.Drawing.Size(26, 26);
      this.PictureBox_Account.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.PictureBox_Account.TabIndex = 47;
      this.PictureBox_Account.TabStop = false;
      this.PictureBox_Account.MouseLeave += new System.EventHandler(this.PictureBox_Account_MouseLeave);
      this.PictureBox_Account.Click += new System.EventHandler(this.PictureBox_Account_Click);
      this.PictureBox_Account.MouseEnter += new System.EventHandler(this.PictureBox_Account_MouseEnter);
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(4, 301);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(95, 13);
      this.label13.TabIndex = 46;
      this.label13.Text = "Accounts Contact:";
      // 
      // TextBox_ContactAccounts
      // 
      this.TextBox_ContactAccounts.Location = new System.Drawing.Point(101, 298);
      this.TextBox_ContactAccounts.MaxLength = 100;
      this.TextBox_ContactAccounts.Name = "TextBox_ContactAccounts";
      this.TextBox_ContactAccounts.Size = new System.Drawing.Size(388, 20);
      this.TextBox_ContactAccounts.TabIndex = 16;
      this.TextBox_ContactAccounts.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // PictureBox_Wholesale
      // 
      this.PictureBox_Wholesale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.PictureBox_Wholesale.Location = new System.Drawing.Point(424, 8);
      this.PictureBox_Wholesale.Name = "PictureBox_Wholesale";
      this.PictureBox_Wholesale.Size = new System.Drawing.Size(26, 26);
      this.PictureBox_Wholesale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.PictureBox_Wholesale.TabIndex = 44;
      this.PictureBox_Wholesale.TabStop = false;
      this.PictureBox_Wholesale.MouseLeave += new System.EventHandler(this.PictureBox_Wholesale_MouseLeave);
      this.PictureBox_Wholesale.Click += new System.EventHandler(this.PictureBox_Wholesale_Click);
      this.PictureBox_Wholesale.MouseEnter += new System.EventHandler(this.PictureBox_Wholesale_MouseEnter);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(4, 327);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(83, 13);
      this.label2.TabIndex = 43;
      this.label2.Text = "Accounts Email:";
      // 
      // TextBox_EmailAccounts
      // 
      this.TextBox_EmailAccounts.Location = new System.Drawing.Point(89, 324);
      this.TextBox_EmailAccounts.MaxLength = 100;
      this.TextBox_EmailAccounts.Name = "TextBox_EmailAccounts";
      this.TextBox_EmailAccounts.Size = new System.Drawing.Size(401, 20);
      this.TextBox_EmailAccounts.TabIndex = 17;
      this.TextBox_EmailAccounts.TextChanged += new System.EventHandler(this.TextChanged);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.Button_Cancel);
      this.panel2.Controls.Add(this.Button_OK);
      this.panel2.Controls.Add(this.Label_CardID);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 531);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(499, 36);
      this.panel2.TabIndex = 43;
      // 
      // ToolTip_Flagged
      // 
      this.ToolTip_Flagged.AutomaticDelay = 200;
      this.ToolTip_Flagged.ToolTipTitle = "Flagged";
      // 
      // ToolTip_Wholesale
      // 
      this.ToolTip_Wholesale.AutomaticDelay = 200;
      this.ToolTip_Wholesale.ToolTipTitle = "Wholesale";
      // 
      // ToolTip_Account
      // 
      this.ToolTip_Account.AutomaticDelay = 200;
      this.ToolTip_Account.ToolTipTitle = "On Account";
      // 
      // CardDialog
      // 
      this.AcceptButton = this.Button_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.Button_Cancel;
      this.ClientSize = new System.Drawing.Size(499, 567);
      this.Controls.Add(this.Panel_Main);
      this.Controls.Add(this.panel2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CardDialog";
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = " Card Information";
      this.Load += new System.EventHandler(this.CardDialog_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CardDialog_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Flag)).EndInit();
      this.Panel_Main.ResumeLayout(false);
      this.Panel_Main.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Account)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Wholesale)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);

    }

    //==========================================================================

    void CardDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // Runs on each close attempt; setting e.Cancel keeps the form open. The OK button arrives
      // here with DialogResult OK, and the Cancel button with DialogResult Cancel.
      SqlDatabase.databaseDataSet.CardsRow  cr            = null;
      string                                email;
      System.Data.DataRow[]                 checkData;
      string                                expression;
      string                                checkFirstName;
      string                                checkLastName;
      string                                checkStreet;

      // A form that is unchanged or view-only closes without prompts or writes.
      if ((this.changed) && (! this.viewOnly))
      {
        if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel)
        {
          // Choosing Cancel in this message box keeps the dialog open with its edits. Choosing OK
          // lets it close and drops the edits.
          if (System.Windows.Forms.MessageBox.Show("You will lose your changes. Are you sure?", "Cancel Changes",
            System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
            e.Cancel                = true;
        } else {
          // Checks the raw text length, so a last name made only of spaces passes here.
          if ((this.TextBox_LastName.Text.Length == 0) && (! bypass_warnings))
          {
            System.Windows.Forms.MessageBox.Show("You must enter a last name for the card.", "Card Input Error");
            e.Cancel                = true;
          } else {
            // The defaults are copied untrimmed into options.cards and the database is not
            // touched. The flag default is read by comparing the picture against the red image.
            if (this.editingDefaultCard) {
              this.options.cards.business        = radioButton_Business.Checked;
              this.options.cards.first_name      = TextBox_FirstName.Text;
              this.options.cards.last_name       = TextBox_LastName.Text;
              this.options.cards.contact         = TextBox_Contact.Text;
              this.options.cards.alias           = TextBox_Alias.Text;
              this.options.cards.address         = TextBox_Address.Text;
              this.options.cards.city            = TextBox_City.Text;
              this.options.cards.post_code       = TextBox_PostCode.Text;
              this.options.cards.country         = TextBox_Country.Text;
              this.options.cards.rural           = CheckBox_Rural.Checked;
              this.options.cards.email           = TextBox_Email.Text;
              this.options.cards.phone           = TextBox_Phone.Text;
              this.options.cards.cell            = TextBox_Cell.Text;
              this.options.cards.fax             = TextBox_Fax.Text;
              this.options.cards.note            = TextBox_Note.Text;
              this.options.cards.Flag            = (this.PictureBox_Flag.Image == this.resources.image_flag_red);

            } else {
              // Holds the dataset's monitor across the duplicate check and the write. Other code
              // locking the same object waits until the finally releases it, which happens on
              // every path, including exceptions.
              System.Threading.Monitor.Enter(this.data.databaseDataSet);
              try
              {

                // Only CR, LF and spaces are trimmed; tabs and inner line breaks stay. The same
                // trimmed values are used for the duplicate check and for the saved row.
                email                   = TextBox_Email.Text.Trim(new char[] { '\r', '\n', ' ' });
                checkFirstName          = TextBox_FirstName.Text.Trim(new char[] { '\r', '\n', ' ' });
                checkLastName           = TextBox_LastName.Text.Trim(new char[] { '\r', '\n', ' ' });
                checkStreet             = TextBox_Address.Text.Trim(new char[] { '\r', '\n', ' ' });
                // Builds a DataTable filter for another card with the same non-empty email, or
                // with the same first name, last name and address. For cardID 5, email a@b, names
                // Jo and Lee and address Main it reads (((Email = 'a@b') AND (LEN(Email) > 0)) OR
                // ((FirstName = 'Jo') AND (LastName = 'Lee') AND (Address = 'Main'))) AND (ID <>
                // 5). The LEN test stops two cards with empty emails from clashing, and ID <>
                // cardID stops a card from matching itself.
                expression              = "(((Email = '" + Utilities.Expression.EscapeChars(email) + "') AND (LEN(Email) > 0))";
                expression              += " OR ((FirstName = '" + Utilities.Expression.EscapeChars(checkFirstName) + "')";
                expression              += " AND (LastName = '" + Utilities.Expression.EscapeChars(checkLastName) + "')";
                expression              += " AND (Address = '" + Utilities.Expression.EscapeChars(checkStreet) + "'))) AND (ID <> "
                  + this.cardID + ")";
                checkData               = this.data.databaseDataSet.Cards.Select(expression);
                // Either kind of match blocks the save with the same message and leaves the form
                // open for editing.
                if (checkData.Length > 0)
                {
                  System.Windows.Forms.MessageBox.Show("This card already exists. You cannot have two cards with the same email address. Please edit the card." , 
                    "Duplicate card error");
                  e.Cancel                = true;
                } else {
                  if (this.cardID < 0)
                  {
                    // A new card gets a detached row that only joins the table through AddRow
                    // below. An existing card is edited in place in its table row.
                    cr                      = this.data.databaseDataSet.Cards.NewCardsRow();
                  } else {
                    checkData               = this.data.databaseDataSet.Cards.Select("ID = " + this.cardID);
                    if (checkData.Length == 1)
                      cr                      = (SqlDatabase.databaseDataSet.CardsRow) checkData[0];
                  }

                  // Picture state is read by reference equality against the resources images, so
                  // it holds only while those properties return the same image objects that were
                  // assigned.
                  cr.Flag                 = (this.PictureBox_Flag.Image == this.resources.image_flag_red);
                  cr.Wholesale            = (this.PictureBox_Wholesale.Image == this.resources.image_wholesale);
                  cr.Account              = (this.PictureBox_Account.Image == this.resources.image_account);
                  cr.Business             = this.radioButton_Business.Checked;
                  cr.FirstName            = checkFirstName;
                  cr.LastName             = checkLastName; 
                  cr.Contact              = TextBox_Contact.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.Alias                = TextBox_Alias.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.Address              = checkStreet;
                  cr.City                 = TextBox_City.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.PostCode             = TextBox_PostCode.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.Country              = TextBox_Country.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.Rural                = CheckBox_Rural.Checked;
                  cr.Email                = email;
                  cr.ContactAccounts            = TextBox_ContactAccounts.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.EmailAccounts        = TextBox_EmailAccounts.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.Phone                = TextBox_Phone.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.CellPhone            = TextBox_Cell.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.Fax                  = TextBox_Fax.Text.Trim(new char[] { '\r', '\n', ' ' });
                  cr.Note                 = TextBox_Note.Text.Trim(new char[] { '\r', '\n', ' ' });
                  // Business cards keep only LastName as their name, so any first name left in the
                  // hidden box is dropped from the stored row.
                  if (cr.Business)
                    cr.FirstName          = "";

                  if (this.cardID < 0)
                  {
                    // Passes the current user from options. On failure the error is logged and the
                    // form stays open with the user's values.
                    if (! this.data.AddRow(this.data.databaseDataSet.Cards, cr,  this.options.general.current_user_id, true))
                    {
                      this.log.Error("#CARD.FMC.010", "An error occured while adding the card.");
                      e.Cancel                = true;
                    } else {
                      // Leaves the new row's ID in cardID for the caller to read after the dialog
                      // closes.
                      this.cardID             = cr.ID;
                    }
                  } else {
                    // The edited row already sits in Cards, so the whole table is handed over to
                    // be saved.
                    if (! this.data.UpdateTable(this.data.databaseDataSet.Cards,  this.options.general.current_user_id, true))
                    {
                      this.log.Error("#CARD.FMC.012", "An error occured while saving the card.");
                      e.Cancel                = true;
                    }
                  }
                }
              } catch (System.Exception ex) {
                // e.Cancel is set here, so after this message the dialog stays open.
                this.log.Error("#CARD.FMC.020", "Error saving card. Error: " + ex.ToString());
                System.Windows.Forms.MessageBox.Show("There was an error saving the card details. Please see the log for details." , "Database Error");
                e.Cancel                = true;
              } finally {
                System.Threading.Monitor.Exit(this.data.databaseDataSet);
              }
            }
          }
        }
      }
    }


    /// <summary>
    /// Shared by every text box and the Rural check box: any edit marks the card dirty.
    /// </summary>
    private void TextChanged(object sender, System.EventArgs e)
    {
      this.changed = true;
    }

    /// <summary>
    /// Both radio buttons share this handler, so a switch runs it twice, once for each button. Each
    /// run reads only the Personal button, so both runs produce the same layout. Business widens
    /// the last name box to the alias width (401) at the first name's left (88) and hides the first
    /// name box. Personal sets it back to the first name width (163) at last_name_left.
    /// </summary>
    private void PersonalBusiness_CheckChanged(object sender, System.EventArgs e)
    {
      if (this.radioButton_Personal.Checked)
      {
        this.TextBox_LastName.Width         = this.TextBox_FirstName.Width;
        this.TextBox_LastName.Left          = this.last_name_left;
        this.TextBox_FirstName.Visible      = true;
        this.Label_Name.Text                = "First Name:";
      } else {
        this.TextBox_LastName.Width         = this.TextBox_Alias.Width;
        this.TextBox_LastName.Left          = this.TextBox_FirstName.Left;
        this.TextBox_FirstName.Visible      = false;
        this.Label_Name.Text                = "Name:";
      }
      this.changed                        = true;
    }

            private void PictureBox_Flag_MouseEnter(object sender, System.EventArgs e)
    {
      // A border appears while the pointer is over the picture, as a sign that it can be clicked.
      PictureBox_Flag.BorderStyle    = System.Windows.Forms.BorderStyle.FixedSingle;
    }

    private void PictureBox_Flag_MouseLeave(object sender, System.EventArgs e)
    {
      PictureBox_Flag.BorderStyle    = System.Windows.Forms.BorderStyle.None;
    }

    /// <summary>
    /// Toggles between the red and grey images. The image itself is the flag value that FormClosing
    /// reads, and the tooltip text is updated to match.
    /// </summary>
    private void PictureBox_Flag_Click(object sender, System.EventArgs e)
    {
      if (PictureBox_Flag.Image == resources.image_flag_red)
      {
        PictureBox_Flag.Image        = resources.image_flag_grey;
        ToolTip_Flagged.SetToolTip(this.PictureBox_Flag, "Card is not flagged");
      } else {
        PictureBox_Flag.Image        = resources.image_flag_red;
        ToolTip_Flagged.SetToolTip(this.PictureBox_Flag, "Card is flagged");
      }
      changed = true;
    }

    private void PictureBox_Wholesale_MouseEnter(object sender, System.EventArgs e)
    {
      this.PictureBox_Wholesale.BorderStyle    = System.Windows.Forms.BorderStyle.FixedSingle;
    }

    private void PictureBox_Wholesale_MouseLeave(object sender, System.EventArgs e)
    {
      this.PictureBox_Wholesale.BorderStyle    = System.Windows.Forms.BorderStyle.None;
    }

    /// <summary>
    /// Turning wholesale on switches Account on and disables its picture so it cannot be clicked
    /// off. Turning wholesale off switches Account off and enables the picture again. Account
    /// changes go through its click handler so its tooltip stays in step.
    /// </summary>
    private void PictureBox_Wholesale_Click(object sender, System.EventArgs e)
    {
      if (this.PictureBox_Wholesale.Image == resources.image_wholesale)
      {
        this.PictureBox_Wholesale.Image        = resources.image_wholesale_grey;
        ToolTip_Wholesale.SetToolTip(PictureBox_Wholesale, "Retail customer");

        if (this.PictureBox_Account.Image == resources.image_account) {
          PictureBox_Account_Click(null, null);
        }
        this.PictureBox_Account.Enabled           = true;
      } else {
        this.PictureBox_Wholesale.Image        = resources.image_wholesale;
        ToolTip_Wholesale.SetToolTip(PictureBox_Wholesale, "Wholesale customer");

        if (this.PictureBox_Account.Image != resources.image_account) {
          PictureBox_Account_Click(null, null);
        }
        this.PictureBox_Account.Enabled           = false;
      }
      changed = true;
    }

    private void PictureBox_Account_MouseEnter(object sender, System.EventArgs e)
    {
      this.PictureBox_Account.BorderStyle    = System.Windows.Forms.BorderStyle.FixedSingle;
    }

    private void PictureBox_Account_MouseLeave(object sender, System.EventArgs e)
    {
      this.PictureBox_Account.BorderStyle    = System.Windows.Forms.BorderStyle.None;
    }

    /// <summary>
    /// Toggles between the account and grey images. The shown image is the Account value that
    /// FormClosing saves.
    /// </summary>
    private void PictureBox_Account_Click(object sender, System.EventArgs e)
    {
      if (this.PictureBox_Account.Image == resources.image_account)
      {
        this.PictureBox_Account.Image        = resources.image_account_grey;
        ToolTip_Account.SetToolTip(this.PictureBox_Account, "Standard customer");
      } else {
        this.PictureBox_Account.Image        = resources.image_account;
        ToolTip_Account.SetToolTip(this.PictureBox_Account, "On Account customer");
      }
      changed = true;
    }
      
  }
}
