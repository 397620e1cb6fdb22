/*
 * Shows one sold auction row in a dialog and lets the caller get back two edited buyer fields. The
 * caller must set data and auction before showing the form, because the Load handler reads both.
 * Load copies the row's columns into the controls and then clears changed. The shared TextChanged
 * handler sets changed on later edits. On closing, a changed Cancel asks for confirmation, and any
 * other result writes BuyerID and BuyerEmail back into the same DataRow.
 */
using System;
using System.Windows.Forms;
using AuctionManagerResources;
using Utilities;
using SqlDatabase;
using System.Data;

namespace AuctionManager
{
    public class AuctionDetailsDialog : Form
    {
        /// <summary>
        /// Used by Load to look up listing answers and passed on to the Q&amp;A form.
        /// </summary>
        public Database data;
        /// <summary>
        /// The row that Load reads from and FormClosing writes back into; the caller keeps
        /// ownership of it, and nothing here saves it to the database.
        /// </summary>
        public DataRow auction;
        /// <summary>
        /// Set true by any wired TextChanged event after Load finishes; checked when the form
        /// closes.
        /// </summary>
        public bool changed;

        /// <summary>
        /// Created in Load and used only to supply the OK and Cancel button images.
        /// </summary>
        private Images resources;
        private Label label12;
        private TextBox TextBox_Reference;
        private TextBox TextBox_PositiveFeedback;
        private Label label13;
        private TextBox TextBox_AddressVerified;
        private Label label14;
        private Button Button_ViewAnswers;
        private Button Button_Cancel;
        private Label Label_FundsReceived;
        private GroupBox groupBox3;
        private TextBox TextBox_Feedback;
        private TextBox TextBox_Address;
        private Label label1;
        private GroupBox groupBox1;
        private TextBox TextBox_Amount;
        private Label label6;
        private Label label3;
        private Label label2;
        private TextBox TextBox_Number;
        private TextBox TextBox_Title;
        private GroupBox groupBox2;
        private Label label5;
        private TextBox TextBox_Message;
        private Label label4;
        private TextBox TextBox_Alias;
        private Button Button_OK;
        private TextBox TextBox_SoldBy;
        private Label label7;
        private Label label8;
        private TextBox TextBox_Email;
        private Label label9;
        private TextBox TextBox_Shipping;
        private TextBox TextBox_Date;
        private Label label10;
        private TextBox TextBox_BuyerID;
        private Label label11;
        private System.ComponentModel.Container components;

        public AuctionDetailsDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // FORM CONTROLS USED IN LOAD LOGIC 
        // TextBox_Title 
        // TextBox_Number 
        // TextBox_Reference 
        // TextBox_SoldBy 
        // TextBox_Date 
        // TextBox_Shipping 
        // TextBox_Amount 
        // TextBox_Alias 
        // TextBox_BuyerID 
        // TextBox_Email 
        // TextBox_Address 
        // TextBox_Message 
        // TextBox_Feedback 
        // TextBox_PositiveFeedback 
        // TextBox_AddressVerified 
        // Button_ViewAnswers 
        // Label_FundsReceived 
        private void AuctionDetailsDialog_Load(object sender, EventArgs e)
        {
            // LOCAL VARIABLES 
            string str_address_name = null;
            decimal dec_amount = 0;
            string str_address_verified = null;
            string str_alias = null;

            // OBJECTS CREATION 
            SoldAuctionTableColumns sold_auction_table_columns = new SoldAuctionTableColumns();

            // CLASS INSTANCES INIT 
            resources = new Images();

            //INITIALIZE FORM 
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;

            // Adding "" to a column value turns null or DBNull into an empty string, so missing
            // columns show as blank boxes.
            TextBox_Title.Text = "" + auction["Title"];
            TextBox_Number.Text = "" + auction["Number"];
            TextBox_Reference.Text = "" + auction["Reference"];
            TextBox_SoldBy.Text = "" + auction["SoldBy"];
            DateTime dt_date = Ddb.GetDateTimeValue(auction, "Date");
            TextBox_Date.Text = dt_date.ToLongDateString();
            TextBox_Shipping.Text = "" + auction["Shipping"];
            dec_amount = Ddb.GetDecimalValue(auction, "Price");
            TextBox_Amount.Text = Strings.Decimal2DollarString(dec_amount);
            str_address_name = Ddb.GetStrValue(auction, "BuyerAddressName");
            // When there is an address name, the buyer name goes in brackets after it, for example
            // "Home" and "buyer1" give "Home (buyer1)". Otherwise only the buyer name is shown.
            if(str_address_name.Length > 0)
            {
                str_alias = str_address_name + " (" + auction["BuyerName"] + ")";
            }
            else
            {
                str_alias = "" + auction["BuyerName"];
            }
            TextBox_Alias.Text = str_alias;
            TextBox_BuyerID.Text = "" + auction["BuyerID"];
            TextBox_Email.Text = "" + auction["BuyerEmail"];
            // Each ", " becomes a line break so the multiline box shows one address part per line.
            // City goes on its own line and post code follows it after a space, so "1 High St,
            // Flat 2" with "Leeds" and "LS1" shows as three lines ending "Leeds LS1".
            TextBox_Address.Text = Ddb.GetStrValue(auction, "BuyerAddress").Replace(", ", "\r\n");
            if(Ddb.GetStrValue(auction, "BuyerAddressCity").Length > 0)
            {
                TextBox_Address.Text += "\r\n" + Ddb.GetStrValue(auction, "BuyerAddressCity");
            }
            if(Ddb.GetStrValue(auction, "BuyerAddressPostCode").Length > 0)
            {
                TextBox_Address.Text += " " + Ddb.GetStrValue(auction, "BuyerAddressPostCode");
            }
            TextBox_Message.Text = Ddb.GetStrValue(auction, "BuyerMessage").Replace(", ", "\r\n");
            TextBox_Feedback.Text = "" + auction["FBText"];
            Label_FundsReceived.Visible = Ddb.GetBoolValue(auction, "FundsReceived");
            TextBox_PositiveFeedback.Text = "" + auction["BuyerFeedbackPositive"];
            if(Ddb.GetBoolValue(auction, "BuyerIsAddressVerified"))
            {
                str_address_verified = "Yes";
            }
            else
            {
                str_address_verified = "No";
            }
            TextBox_AddressVerified.Text = str_address_verified;
            // The Q&A button is shown only when the database returns at least one answer for this
            // listing number.
            if(data.GetListingAnswers("" + auction["Number"]).Length > 0)
            {
                Button_ViewAnswers.Visible = true;
            }
            else
            {
                Button_ViewAnswers.Visible = false;
            }
            // Filling the boxes above raised TextChanged and set changed; resetting it here means
            // only edits made after loading count.
            changed = false;
        }

        // FORM CONTROLS USED IN FORM CLOSING LOGIC 
        // TextBox_BuyerID 
        // TextBox_Email 
        private void AuctionDetailsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OBJECTS CREATION 
            SoldAuctionTableColumns sold_auction_table_columns = new SoldAuctionTableColumns();

            // Unchanged dialogs close with no prompt and no write-back.
            if(changed)
            {
                if(this.DialogResult == DialogResult.Cancel)
                {
                    if(MessageBox.Show("You will lose your changes. Are you sure?",
                                       "Cancel Changes",
                                       MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        // Keeps the dialog open with its edits when the user declines to discard
                        // them.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Only these two columns are copied back, for any result other than Cancel,
                    // such as OK from the Done button or Enter.
                    auction["BuyerID"] = TextBox_BuyerID.Text;
                    auction["BuyerEmail"] = TextBox_Email.Text;
                }
            }
        }

        /// <summary>
        /// The new modifier hides the inherited TextChanged event name; this method is the handler
        /// attached to most of the text boxes.
        /// </summary>
        private new void TextChanged(object sender, EventArgs e)
        {
            changed = true;
        }

        private void Button_ViewAnswers_Click(object sender, EventArgs e)
        {
            // CLASS INSTANCES INIT 
            ListingQuestions listing_questions_form = new ListingQuestions();

            listing_questions_form.data = data;
            // The Q&A form receives the same database and this row's listing number, and opens as
            // a modal dialog.
            listing_questions_form.listingNumber = "" + auction["Number"];
            listing_questions_form.ShowDialog();
        }

        /// <summary>
        /// Besides layout, this wires the Load, FormClosing, TextChanged and Q&amp;A click
        /// handlers. Setting AcceptButton and CancelButton makes Enter and Esc close the dialog
        /// with the OK and Cancel results that FormClosing checks.
        /// </summary>
        private void InitializeComponent()
        {
            TextBox_Title = new TextBox();
            TextBox_Number = new TextBox();
            TextBox_Reference = new TextBox();
            TextBox_SoldBy = new TextBox();
            TextBox_Date = new TextBox();
            TextBox_Shipping = new TextBox();
            TextBox_Amount = new TextBox();
            TextBox_Alias = new TextBox();
            TextBox_BuyerID = new TextBox();
            TextBox_Email = new TextBox();
            TextBox_Address = new TextBox();
            TextBox_Message = new TextBox();
            TextBox_Feedback = new TextBox();
            TextBox_PositiveFeedback = new TextBox();
            TextBox_AddressVerified = new TextBox();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            groupBox3 = new GroupBox();
            Label_FundsReceived = new Label();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            Button_OK = new Button();
            Button_Cancel = new Button();
            Button_ViewAnswers = new Button();
            (groupBox1).SuspendLayout();
            (groupBox2).SuspendLayout();
            (groupBox3).SuspendLayout();
            SuspendLayout();
            //
            // TextBox_Title
            //
            TextBox_Title.Location = new System.Drawing.Point(62, 19);
            TextBox_Title.MaxLength = 255;
            TextBox_Title.Name = "TextBox_Title";
            TextBox_Title.ReadOnly = true;
            TextBox_Title.Size = new System.Drawing.Size(458, 20);
            TextBox_Title.TabIndex = 0;
            TextBox_Title.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Number
            //
            TextBox_Number.Location = new System.Drawing.Point(62, 47);
            TextBox_Number.MaxLength = 100;
            TextBox_Number.Name = "TextBox_Number";
            TextBox_Number.ReadOnly = true;
            TextBox_Number.Size = new System.Drawing.Size(225, 20);
            TextBox_Number.TabIndex = 1;
            TextBox_Number.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Reference
            //
            TextBox_Reference.Location = new System.Drawing.Point(62, 73);
            TextBox_Reference.MaxLength = 100;
            TextBox_Reference.Name = "TextBox_Reference";
            TextBox_Reference.ReadOnly = true;
            TextBox_Reference.Size = new System.Drawing.Size(225, 20);
            TextBox_Reference.TabIndex = 13;
            //
            // TextBox_SoldBy
            //
            TextBox_SoldBy.Location = new System.Drawing.Point(62, 101);
            TextBox_SoldBy.MaxLength = 100;
            TextBox_SoldBy.Name = "TextBox_SoldBy";
            TextBox_SoldBy.ReadOnly = true;
            TextBox_SoldBy.Size = new System.Drawing.Size(225, 20);
            TextBox_SoldBy.TabIndex = 6;
            TextBox_SoldBy.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Date
            //
            TextBox_Date.Location = new System.Drawing.Point(370, 48);
            TextBox_Date.MaxLength = 100;
            TextBox_Date.Name = "TextBox_Date";
            TextBox_Date.ReadOnly = true;
            TextBox_Date.Size = new System.Drawing.Size(150, 20);
            TextBox_Date.TabIndex = 10;
            TextBox_Date.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Shipping
            //
            TextBox_Shipping.Location = new System.Drawing.Point(62, 130);
            TextBox_Shipping.MaxLength = 100;
            TextBox_Shipping.Name = "TextBox_Shipping";
            TextBox_Shipping.ReadOnly = true;
            TextBox_Shipping.Size = new System.Drawing.Size(225, 20);
            TextBox_Shipping.TabIndex = 8;
            TextBox_Shipping.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Amount
            //
            TextBox_Amount.Location = new System.Drawing.Point(370, 78);
            TextBox_Amount.MaxLength = 100;
            TextBox_Amount.Name = "TextBox_Amount";
            TextBox_Amount.ReadOnly = true;
            TextBox_Amount.Size = new System.Drawing.Size(150, 20);
            TextBox_Amount.TabIndex = 4;
            TextBox_Amount.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Alias
            //
            TextBox_Alias.Location = new System.Drawing.Point(59, 19);
            TextBox_Alias.MaxLength = 100;
            TextBox_Alias.Name = "TextBox_Alias";
            TextBox_Alias.ReadOnly = true;
            TextBox_Alias.Size = new System.Drawing.Size(233, 20);
            TextBox_Alias.TabIndex = 4;
            TextBox_Alias.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_BuyerID
            //
            TextBox_BuyerID.Location = new System.Drawing.Point(59, 45);
            TextBox_BuyerID.MaxLength = 100;
            TextBox_BuyerID.Name = "TextBox_BuyerID";
            TextBox_BuyerID.ReadOnly = true;
            TextBox_BuyerID.Size = new System.Drawing.Size(162, 20);
            TextBox_BuyerID.TabIndex = 9;
            TextBox_BuyerID.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Email
            //
            TextBox_Email.Location = new System.Drawing.Point(59, 71);
            TextBox_Email.MaxLength = 255;
            TextBox_Email.Name = "TextBox_Email";
            TextBox_Email.ReadOnly = true;
            TextBox_Email.Size = new System.Drawing.Size(461, 20);
            TextBox_Email.TabIndex = 7;
            TextBox_Email.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Address
            //
            TextBox_Address.Location = new System.Drawing.Point(9, 109);
            TextBox_Address.Multiline = true;
            TextBox_Address.Name = "TextBox_Address";
            TextBox_Address.ReadOnly = true;
            TextBox_Address.ScrollBars = ScrollBars.Vertical;
            TextBox_Address.Size = new System.Drawing.Size(180, 118);
            TextBox_Address.TabIndex = 0;
            TextBox_Address.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Message
            //
            TextBox_Message.Location = new System.Drawing.Point(195, 109);
            TextBox_Message.Multiline = true;
            TextBox_Message.Name = "TextBox_Message";
            TextBox_Message.ReadOnly = true;
            TextBox_Message.ScrollBars = ScrollBars.Vertical;
            TextBox_Message.Size = new System.Drawing.Size(326, 118);
            TextBox_Message.TabIndex = 5;
            TextBox_Message.TextChanged += new System.EventHandler(TextChanged);
            //
            // TextBox_Feedback
            //
            TextBox_Feedback.Location = new System.Drawing.Point(9, 18);
            TextBox_Feedback.Multiline = true;
            TextBox_Feedback.Name = "TextBox_Feedback";
            TextBox_Feedback.ScrollBars = ScrollBars.Vertical;
            TextBox_Feedback.Size = new System.Drawing.Size(512, 60);
            TextBox_Feedback.TabIndex = 1;
            //
            // TextBox_PositiveFeedback
            //
            TextBox_PositiveFeedback.Location = new System.Drawing.Point(445, 19);
            TextBox_PositiveFeedback.MaxLength = 100;
            TextBox_PositiveFeedback.Name = "TextBox_PositiveFeedback";
            TextBox_PositiveFeedback.ReadOnly = true;
            TextBox_PositiveFeedback.Size = new System.Drawing.Size(76, 20);
            TextBox_PositiveFeedback.TabIndex = 11;
            //
            // TextBox_AddressVerified
            //
            TextBox_AddressVerified.Location = new System.Drawing.Point(445, 45);
            TextBox_AddressVerified.MaxLength = 100;
            TextBox_AddressVerified.Name = "TextBox_AddressVerified";
            TextBox_AddressVerified.ReadOnly = true;
            TextBox_AddressVerified.Size = new System.Drawing.Size(76, 20);
            TextBox_AddressVerified.TabIndex = 13;
            //
            // groupBox1
            //
            groupBox1.Controls.Add(Button_ViewAnswers);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(TextBox_Reference);
            groupBox1.Controls.Add(Label_FundsReceived);
            groupBox1.Controls.Add(TextBox_SoldBy);
            groupBox1.Controls.Add(TextBox_Date);
            groupBox1.Controls.Add(TextBox_Amount);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(TextBox_Shipping);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(TextBox_Number);
            groupBox1.Controls.Add(TextBox_Title);
            groupBox1.Location = new System.Drawing.Point(10, 10);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(531, 160);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Auction";
            //
            // groupBox2
            //
            groupBox2.Controls.Add(TextBox_AddressVerified);
            groupBox2.Controls.Add(label14);
            groupBox2.Controls.Add(TextBox_PositiveFeedback);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(TextBox_BuyerID);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(TextBox_Alias);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(TextBox_Email);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(TextBox_Message);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(TextBox_Address);
            groupBox2.Controls.Add(label1);
            groupBox2.Location = new System.Drawing.Point(10, 176);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(531, 237);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "Buyer";
            //
            // groupBox3
            //
            groupBox3.Controls.Add(TextBox_Feedback);
            groupBox3.Location = new System.Drawing.Point(10, 419);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(531, 88);
            groupBox3.TabIndex = 5;
            groupBox3.TabStop = false;
            groupBox3.Text = "Feedback";
            //
            // Label_FundsReceived 
            //
            Label_FundsReceived.AutoSize = true;
            Label_FundsReceived.Location = new System.Drawing.Point(397, 102);
            Label_FundsReceived.Name = "Label_FundsReceived";
            Label_FundsReceived.Size = new System.Drawing.Size(91, 13);
            Label_FundsReceived.TabIndex = 12;
            Label_FundsReceived.Text = "(Funds Received)";
            Label_FundsReceived.Visible = false;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 94);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(48, 13);
            label1.TabIndex = 1;
            label1.Text = "Address:";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(32, 22);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(30, 13);
            label2.TabIndex = 2;
            label2.Text = "Title:";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(15, 50);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(47, 13);
            label3.TabIndex = 3;
            label3.Text = "Number:";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(19, 22);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(38, 13);
            label4.TabIndex = 4;
            label4.Text = "Name:";
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(193, 94);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 13);
            label5.TabIndex = 6;
            label5.Text = "Message:";
            //
            // label6
            //
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(300, 81);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(70, 13);
            label6.TabIndex = 5;
            label6.Text = "Sale Amount:";
            //
            // label7
            //
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(16, 104);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(46, 13);
            label7.TabIndex = 7;
            label7.Text = "Sold By:";
            //
            // label8
            //
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(23, 74);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(35, 13);
            label8.TabIndex = 8;
            label8.Text = "Email:";
            //
            // label9
            //
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(11, 133);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(51, 13);
            label9.TabIndex = 9;
            label9.Text = "Shipping:";
            //
            // label10
            //
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(313, 51);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(57, 13);
            label10.TabIndex = 11;
            label10.Text = "Sold Date:";
            //
            // label11
            //
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(5, 48);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(51, 13);
            label11.TabIndex = 10;
            label11.Text = "Buyer ID:";
            //
            // label12
            //
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(1, 76);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(60, 13);
            label12.TabIndex = 14;
            label12.Text = "Reference:";
            //
            // label13
            //
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(345, 22);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(98, 13);
            label13.TabIndex = 12;
            label13.Text = "Positive Feedback:";
            //
            // label14
            //
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(357, 48);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(86, 13);
            label14.TabIndex = 14;
            label14.Text = "Address Verified:";
            //
            // Button_OK
            //
            Button_OK.DialogResult = DialogResult.OK;
            Button_OK.Location = new System.Drawing.Point(355, 513);
            Button_OK.Name = "Button_OK";
            Button_OK.Size = new System.Drawing.Size(90, 27);
            Button_OK.TabIndex = 4;
            Button_OK.Text = " Done ";
            Button_OK.TextImageRelation = TextImageRelation.ImageBeforeText;
            Button_OK.UseVisualStyleBackColor = true;
            //
            // Button_Cancel
            //
            Button_Cancel.DialogResult = DialogResult.Cancel;
            Button_Cancel.Location = new System.Drawing.Point(451, 513);
            Button_Cancel.Name = "Button_Cancel";
            Button_Cancel.Size = new System.Drawing.Size(90, 27);
            Button_Cancel.TabIndex = 6;
            Button_Cancel.Text = "Cancel";
            Button_Cancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            Button_Cancel.UseVisualStyleBackColor = true;
            //
            // Button_ViewAnswers
            //
            Button_ViewAnswers.Location = new System.Drawing.Point(370, 126);
            Button_ViewAnswers.Name = "Button_ViewAnswers";
            Button_ViewAnswers.Size = new System.Drawing.Size(150, 26);
            Button_ViewAnswers.TabIndex = 7;
            Button_ViewAnswers.Text = "View Q&&A's";
            Button_ViewAnswers.TextImageRelation = TextImageRelation.ImageBeforeText;
            Button_ViewAnswers.UseVisualStyleBackColor = true;
            Button_ViewAnswers.Click += new System.EventHandler(Button_ViewAnswers_Click);
            //
            // AuctionDetailsDialog
            //
            AcceptButton = Button_OK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Button_Cancel;
            ClientSize = new System.Drawing.Size(551, 552);
            Controls.Add(Button_Cancel);
            Controls.Add(groupBox3);
            Controls.Add(Button_OK);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AuctionDetailsDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = " View Sold Listing Details";
            Load += new System.EventHandler(AuctionDetailsDialog_Load);
            FormClosing += new FormClosingEventHandler(AuctionDetailsDialog_FormClosing);
            (groupBox1).ResumeLayout(false);
            (groupBox1).PerformLayout();
            (groupBox2).ResumeLayout(false);
            (groupBox2).PerformLayout();
            (groupBox3).ResumeLayout(false);
            (groupBox3).PerformLayout();
            ResumeLayout(false);
        }
    }
}
