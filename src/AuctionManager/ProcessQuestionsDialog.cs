/*
 * Runs a modal form that steps through an array of unanswered listing questions. For each one it
 * shows the question, the listing's title and pricing, and an answer box limited to 500
 * characters. The caller sets data, options, log and plaDataArray before showing the form. Every
 * move between questions, and closing the form, copies the answer text back into the current array
 * entry, so the caller reads the typed answers from plaDataArray afterwards. load_auction fills
 * the display from the shared dataset while holding a lock on it. The buttons open preview, part
 * and card dialogs for the current entry.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using AuctionManagerResources;
using System.Threading;
using System.Windows.Forms;

namespace AuctionManager
{
    // -----------------------------------------------------------------------------------------------
    public class ProcessQuestionsDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox TextBox_Question;
        private System.Windows.Forms.Button Button_ViewParts;
        private System.Windows.Forms.Label Label_Count;
        private System.Windows.Forms.Button Button_ViewListing;
        /// <summary>
        /// Shared database; its databaseDataSet also serves as the lock object in load_auction.
        /// </summary>
        public SqlDatabase.Database data;
        /// <summary>
        /// One entry per question. The dialog overwrites each entry's answer field with the text
        /// typed for it.
        /// </summary>
        public ListingAnswerData[] plaDataArray;
        private System.Windows.Forms.Panel PanelCardDetails;
        private System.Windows.Forms.Button ButtonViewCard;
        private System.Windows.Forms.Label LabelCardInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label Label_Pricing;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.TextBox TextBox_Answer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Previous;
        private System.Windows.Forms.Button Button_Next;
        private System.Windows.Forms.Label Label_Title;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label Label_Auction;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel11;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Position of the question on screen. Prev/Next enabling keeps it between 0 and
        /// plaDataArray.Length-1.
        /// </summary>
        private int index;
        private AuctionManagerResources.Images resources;
        public Options options;
        public Utilities.Logging log;

        // -----------------------------------------------------------------------------------------------
        private void load_auction( ListingAnswerData laData )
        {
            // Fills every display control for one entry from the dataset rows matching its listing
            // copy.
            const int ZERO = 0;
            DataRow [] listingRows = null;
            DataRow [] auctionRows = null;
            int     cardNamePos;
            string  cardName = null;
            DataRow [] cardRow    = null;

            string      sqlExpression;

            try
            {
                // Locks the dataset for the whole lookup, so other code locking the same object
                // cannot change the tables mid-read. The finally block releases the lock on every
                // exit path, including the early returns.
                Monitor.Enter(data.databaseDataSet);
                listingRows = data.databaseDataSet.TMCurrentListings.Select("ID = "+laData.listingCopy["ID"]);
                // When no current listing matches, the question and stored answer are still shown
                // so the user can answer. The pricing, parts and card lookups are skipped.
                if (listingRows.Length == ZERO)
                {
                    TextBox_Question.Text   = laData.question;
                    TextBox_Answer.Text = laData.answer;
                    MessageBox.Show("No listing data was found for listing '"+laData.listingCopy["Number"]+"'", "Load Listing Details Error");
                    return;
                }
                Label_Auction.Text = "Auction ("+laData.listingCopy["Number"]+"): "+listingRows[0]["Title"];
                Label_Pricing.Text = "";
                // The bid part appears only when a bid exists. It wraps the other prices in
                // brackets, giving "Current Bid: X (Start: A  Reserve: B  Buy Now: C)". With no
                // bid, the text is just "Start: A  Reserve: B  Buy Now: C".
                if (Utilities.Ddb.GetDecimalValue(listingRows[0], "Bid") > ZERO)
                {
                    Label_Pricing.Text += "Current Bid: "+Utilities.Strings.Decimal2DollarString(Utilities.Ddb.GetDecimalValue(listingRows[0], "Bid"))+" (";
                }
                Label_Pricing.Text += "Start: "+Utilities.Strings.Decimal2DollarString(Utilities.Ddb.GetDecimalValue(listingRows[0], "Start"));
                Label_Pricing.Text += "  Reserve: "+Utilities.Strings.Decimal2DollarString(Utilities.Ddb.GetDecimalValue(listingRows[0], "Reserve"));
                Label_Pricing.Text += "  Buy Now: "+Utilities.Strings.Decimal2DollarString(Utilities.Ddb.GetDecimalValue(listingRows[0], "Buynow"));
                if (Utilities.Ddb.GetDecimalValue(listingRows[0], "Bid") > ZERO)
                {
                    Label_Pricing.Text += ")";
                }

                // The auction is matched by escaped title text, not by ID, and only the first
                // match is used.
                sqlExpression = "Title = '" + Utilities.Expression.EscapeChars(listingRows[0]["Title"] + "") + "'";
                auctionRows = this.data.databaseDataSet.Auctions.Select(sqlExpression);
                if (auctionRows.Length > 0)
                {
                    try
                    {
                        // View Parts is enabled only when the matched auction has at least one
                        // AuctionParts row. A failure here is shown but does not stop the rest of
                        // the load.
                        Button_ViewParts.Enabled = (Utilities.Ddb.ComputeInt(data.databaseDataSet.AuctionParts, "Count (ID)", "AuctionID = "+auctionRows[0]["ID"]) > 0);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.ToString(), "Error Loading Listing Details");
                    }
                }

                // Question
                TextBox_Question.Text   = laData.question;
                TextBox_Answer.Text = laData.answer;

                // Card
                cardNamePos = laData.question.IndexOf("Posted By: ");
                cardName = "";
                if (cardNamePos >= 0)
                {
                    cardName = laData.question.Substring(cardNamePos+11);
                }
                sqlExpression = "Alias = '"+Utilities.Expression.EscapeChars(cardName)+"'";
                cardRow = this.data.databaseDataSet.Cards.Select(sqlExpression);
                // The cardNamePos test stops a question with no marker from matching a card whose
                // alias is empty. A height of 26 shows the card strip; a height of 0 hides it.
                if (cardRow.Length > 0 && cardNamePos >= 0)
                {
                    this.PanelCardDetails.Height = 26;
                    this.LabelCardInfo.Text = "Asked by existing customer: "+this.data.GetCardName(cardRow[0])+". "+cardRow[0]["Email"];
                }
                else
                {
                    this.PanelCardDetails.Height = 0;
                }
            }
            catch (Exception e)
            {
                // The log keeps the full exception, while the user sees only a short message.
                log.Error("#PQD.LDA.100", "Error loading listing details. Error "+e.ToString());
                MessageBox.Show("Error loading the listing details.", "Load Listing Details Error");
                return;
            }
            finally
            {
                Monitor.Exit(data.databaseDataSet);
            }
        }

        //------------------------------------------------------------------------
        public ProcessQuestionsDialog()
        {
            // If InitializeComponent throws, the flag stays false and the partly built form is
            // disposed before the exception leaves the constructor.
            bool initialized=false;
            try
            {
                InitializeComponent();
                // Resizing a null array creates an empty one, so Length reads work before the
                // caller assigns its own array.
                System.Array.Resize(ref plaDataArray, 0);
                initialized=true;
            } finally {
                if(!initialized){Dispose();}
            }
        }

        /// <summary>
        /// Sets button images, then shows entry 0. Entry 0 is read without a length check, so
        /// callers supply at least one question.
        /// </summary>
        private void ProcessQuestionsDialog_Load(object sender, System.EventArgs e)
        {
            resources  = new AuctionManagerResources.Images();
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;
            Button_Previous.Image = resources.image_button_left;
            Button_Next.Image = resources.image_button_right;
            Button_ViewListing.Image = resources.image_goto_webpage;
            Button_ViewParts.Image = resources.image_goto_parts;

            // Display first listings details
            Label_Title.Text = "Unanswered Question 1 of "+plaDataArray.Length;
            // The designer starts both navigation buttons disabled. Next is switched on only when
            // a second question exists.
            if (plaDataArray.Length > 1)
            {
                Button_Next.Enabled = true;
            }
            index = 0;
            load_auction(plaDataArray[index]);

        }

        private void ProcessQuestionsDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Saves the current answer however the form closes, OK or Cancel. The caller uses
            // DialogResult to decide whether to keep the answers.
            plaDataArray[index].answer = TextBox_Answer.Text;
        }

        private void Button_Previous_Click(object sender, System.EventArgs e)
        {
            // The answer is stored before index changes; otherwise the text would be written into
            // the wrong entry.
            plaDataArray[index].answer = TextBox_Answer.Text;
            Button_Next.Enabled = true;
            --index;
            if (index == 0)
            {
                // At the first entry, Previous is disabled, so index cannot go below zero.
                Button_Previous.Enabled = false;
            }
            Label_Title.Text = "Unanswered Question "+(index+1)+" of "+plaDataArray.Length;
            load_auction(plaDataArray[index]);
        }

        private void Button_Next_Click(object sender, System.EventArgs e)
        {
            plaDataArray[index].answer = TextBox_Answer.Text;
            Button_Previous.Enabled = true;
            ++index;
            // At the last entry, Next is disabled, so index cannot pass the end of the array.
            if (index == plaDataArray.Length-1)
            {
                Button_Next.Enabled = false;
            }
            Label_Title.Text = "Unanswered Question "+(index+1)+" of "+plaDataArray.Length;
            load_auction(plaDataArray[index]);
        }

        private void TextBox_Answer_TextChanged(object sender, System.EventArgs e)
        {
            // The 500 matches the answer box's MaxLength set in InitializeComponent.
            Label_Count.Text = TextBox_Answer.Text.Length+" out of 500";
        }

        private void Button_ViewListing_Click(object sender, System.EventArgs e)
        {
            PreviewDialog preview = null;

            preview       = new PreviewDialog();
            // The page address is built from the listing copy's Number field.
            preview.url   = "http://www.trademe.co.nz/Browse/Listing.aspx?id="+plaDataArray[index].listingCopy["Number"];
            preview.title = "Viewing Trademe Listing "+plaDataArray[index].listingCopy["Number"];
            preview.options = options;
            preview.ShowDialog();
        }

        private void Button_ViewParts_Click(object sender, System.EventArgs e)
        {
            string           parts;
            DataRow [] auctionRows = null;
            SelectPartDialog dlg = null;

            parts  = null;
            // Uses the same title match as load_auction, so the parts shown belong to the auction
            // that enabled this button.
            auctionRows = this.data.databaseDataSet.Auctions.Select("Title = '"+Utilities.Expression.EscapeChars(plaDataArray[index].listingCopy["Title"] + "")+"'");
            if (auctionRows.Length > 0)
            {
                parts = data.GetAuctionPartNumbers(auctionRows[0]);
                if (parts.Length > 0)
                {
                    dlg     = new SelectPartDialog();
                    dlg.data   = data;
                    dlg.options = options;
                    // Turns the comma-separated part list into a filter. For example, "A1, B2"
                    // loses its spaces to become "A1,B2", and the commas are then replaced to give
                    // "PartNumber IN ('A1','B2')".
                    dlg.restrict_stock_expression = "PartNumber IN ('"+parts.Replace(" ", "").Replace(",", "','")+"')";
                    dlg.cancel_only         = true;
                    dlg.ShowDialog();
                }
                else
                {
                    MessageBox.Show("No parts were found for the current auction.", "No Parts Found");
                }
            }
        }

        private void ButtonViewCard_Click(object sender, System.EventArgs e)
        {
            int     cardNamePos;
            string  cardName = null;
            DataRow [] cardRow    = null;

            CardDialog dlg = null;

            // Parses the alias the same way as load_auction, then opens the matching card in
            // view-only mode.
            cardNamePos = plaDataArray[index].question.IndexOf("Posted By: ");
            cardName = "";
            if (cardNamePos >= 0)
            {
                cardName = plaDataArray[index].question.Substring(cardNamePos+11);
            }
            cardRow = this.data.databaseDataSet.Cards.Select("Alias = '"+Utilities.Expression.EscapeChars(cardName)+"'");
            if (cardRow.Length > 0 && cardNamePos >= 0)
            {
                dlg = new CardDialog();
                dlg.cardID  = Utilities.Ddb.GetIntValue(cardRow[0], "ID");
                dlg.data    = data;
                dlg.log     = log;
                dlg.options = options;
                dlg.viewOnly = true;
                dlg.ShowDialog();
            }
            else
            {
                // This is reached when the question has no "Posted By: " marker or no card has
                // that alias.
                MessageBox.Show("The card information could not be found!", "View Card Error");
            }
        }

        /// <summary>
        /// Builds the controls. The parent's docking order, with the last added docked first,
        /// stacks the navigation and listing panel at the top, then the question and card panel,
        /// the button bar at the bottom, and the answer box filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            TextBox_Answer = new System.Windows.Forms.TextBox();
            panel1 = new System.Windows.Forms.Panel();
            panel11 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            Label_Count = new System.Windows.Forms.Label();
            panel5 = new System.Windows.Forms.Panel();
            Button_Cancel = new System.Windows.Forms.Button();
            Button_OK = new System.Windows.Forms.Button();
            Button_Previous = new System.Windows.Forms.Button();
            Button_Next = new System.Windows.Forms.Button();
            Label_Title = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            TextBox_Question = new System.Windows.Forms.TextBox();
            panel3 = new System.Windows.Forms.Panel();
            PanelCardDetails = new System.Windows.Forms.Panel();
            LabelCardInfo = new System.Windows.Forms.Label();
            ButtonViewCard = new System.Windows.Forms.Button();
            panel4 = new System.Windows.Forms.Panel();
            panel6 = new System.Windows.Forms.Panel();
            panel7 = new System.Windows.Forms.Panel();
            panel8 = new System.Windows.Forms.Panel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            Button_ViewParts = new System.Windows.Forms.Button();
            Button_ViewListing = new System.Windows.Forms.Button();
            Label_Pricing = new System.Windows.Forms.Label();
            Label_Auction = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            panel11.SuspendLayout();
            panel2.SuspendLayout();
            panel5.SuspendLayout();
            groupBox1.SuspendLayout();
            panel3.SuspendLayout();
            PanelCardDetails.SuspendLayout();
            panel4.SuspendLayout();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            panel8.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // TextBox_Answer
            // 
            TextBox_Answer.AcceptsReturn = true;
            TextBox_Answer.Dock = System.Windows.Forms.DockStyle.Fill;
            TextBox_Answer.Location = new System.Drawing.Point(6, 6);
            TextBox_Answer.MaxLength = 500;
            TextBox_Answer.Multiline = true;
            TextBox_Answer.Name = "TextBox_Answer";
            TextBox_Answer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            TextBox_Answer.Size = new System.Drawing.Size(537, 135);
            TextBox_Answer.TabIndex = 0;
            TextBox_Answer.TextChanged += new System.EventHandler(TextBox_Answer_TextChanged);
            // 
            // panel1
            // 
            panel1.Controls.Add(panel11);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 223);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(549, 147);
            panel1.TabIndex = 1;
            // 
            // panel11
            // 
            panel11.Controls.Add(TextBox_Answer);
            panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            panel11.Location = new System.Drawing.Point(0, 0);
            panel11.Name = "panel11";
            panel11.Padding = new System.Windows.Forms.Padding(6);
            panel11.Size = new System.Drawing.Size(549, 147);
            panel11.TabIndex = 2;
            // 
            // panel2
            // 
            panel2.Controls.Add(Label_Count);
            panel2.Controls.Add(panel5);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 370);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(549, 32);
            panel2.TabIndex = 0;
            // 
            // Label_Count
            // 
            Label_Count.AutoSize = true;
            Label_Count.Location = new System.Drawing.Point(9, 6);
            Label_Count.Name = "Label_Count";
            Label_Count.Size = new System.Drawing.Size(64, 13);
            Label_Count.TabIndex = 3;
            Label_Count.Text = "0 out of 500";
            // 
            // panel5
            // 
            panel5.Controls.Add(Button_Cancel);
            panel5.Controls.Add(Button_OK);
            panel5.Dock = System.Windows.Forms.DockStyle.Right;
            panel5.Location = new System.Drawing.Point(344, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(205, 32);
            panel5.TabIndex = 2;
            // 
            // Button_Cancel
            // 
            Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Button_Cancel.Location = new System.Drawing.Point(105, -1);
            Button_Cancel.Name = "Button_Cancel";
            Button_Cancel.Size = new System.Drawing.Size(90, 26);
            Button_Cancel.TabIndex = 2;
            Button_Cancel.Text = "Cancel";
            Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Button_OK
            // 
            Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            Button_OK.Location = new System.Drawing.Point(9, -1);
            Button_OK.Name = "Button_OK";
            Button_OK.Size = new System.Drawing.Size(90, 26);
            Button_OK.TabIndex = 1;
            Button_OK.Text = "  OK  ";
            Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            Button_OK.UseVisualStyleBackColor = true;
            // 
            // Button_Previous
            // 
            Button_Previous.Enabled = false;
            Button_Previous.Location = new System.Drawing.Point(10, 7);
            Button_Previous.Name = "Button_Previous";
            Button_Previous.Size = new System.Drawing.Size(110, 26);
            Button_Previous.TabIndex = 2;
            Button_Previous.Text = "Prev Question";
            Button_Previous.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            Button_Previous.UseVisualStyleBackColor = true;
            Button_Previous.Click += new System.EventHandler(Button_Previous_Click);
            // 
            // Button_Next
            // 
            Button_Next.Enabled = false;
            Button_Next.Location = new System.Drawing.Point(10, 7);
            Button_Next.Name = "Button_Next";
            Button_Next.Size = new System.Drawing.Size(110, 26);
            Button_Next.TabIndex = 3;
            Button_Next.Text = "Next Question";
            Button_Next.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            Button_Next.UseVisualStyleBackColor = true;
            Button_Next.Click += new System.EventHandler(Button_Next_Click);
            // 
            // Label_Title
            // 
            Label_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            Label_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label_Title.Location = new System.Drawing.Point(130, 0);
            Label_Title.Name = "Label_Title";
            Label_Title.Size = new System.Drawing.Size(289, 37);
            Label_Title.TabIndex = 4;
            Label_Title.Text = "Unanswered Question 1 of 1";
            Label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(TextBox_Question);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(6, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(8, 2, 8, 2);
            groupBox1.Size = new System.Drawing.Size(537, 83);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Question";
            // 
            // TextBox_Question
            // 
            TextBox_Question.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TextBox_Question.Dock = System.Windows.Forms.DockStyle.Fill;
            TextBox_Question.Location = new System.Drawing.Point(8, 15);
            TextBox_Question.Multiline = true;
            TextBox_Question.Name = "TextBox_Question";
            TextBox_Question.ReadOnly = true;
            TextBox_Question.Size = new System.Drawing.Size(521, 66);
            TextBox_Question.TabIndex = 6;
            TextBox_Question.Text = "I have a problem...";
            // 
            // panel3
            // 
            panel3.Controls.Add(groupBox1);
            panel3.Controls.Add(PanelCardDetails);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(0, 112);
            panel3.Name = "panel3";
            panel3.Padding = new System.Windows.Forms.Padding(6, 2, 6, 0);
            panel3.Size = new System.Drawing.Size(549, 111);
            panel3.TabIndex = 7;
            // 
            // PanelCardDetails
            // 
            PanelCardDetails.Controls.Add(LabelCardInfo);
            PanelCardDetails.Controls.Add(ButtonViewCard);
            PanelCardDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            PanelCardDetails.Location = new System.Drawing.Point(6, 85);
            PanelCardDetails.Name = "PanelCardDetails";
            PanelCardDetails.Size = new System.Drawing.Size(537, 26);
            PanelCardDetails.TabIndex = 7;
            // 
            // LabelCardInfo
            // 
            LabelCardInfo.AutoSize = true;
            LabelCardInfo.ForeColor = System.Drawing.Color.Blue;
            LabelCardInfo.Location = new System.Drawing.Point(6, 9);
            LabelCardInfo.Name = "LabelCardInfo";
            LabelCardInfo.Size = new System.Drawing.Size(187, 13);
            LabelCardInfo.TabIndex = 9;
            LabelCardInfo.Text = "Asked by existing customer: John Doe";
            // 
            // ButtonViewCard
            // 
            ButtonViewCard.Location = new System.Drawing.Point(448, 3);
            ButtonViewCard.Name = "ButtonViewCard";
            ButtonViewCard.Size = new System.Drawing.Size(90, 24);
            ButtonViewCard.TabIndex = 8;
            ButtonViewCard.Text = "View Card";
            ButtonViewCard.UseVisualStyleBackColor = true;
            ButtonViewCard.Click += new System.EventHandler(ButtonViewCard_Click);
            // 
            // panel4
            // 
            panel4.Controls.Add(Label_Title);
            panel4.Controls.Add(panel6);
            panel4.Controls.Add(panel7);
            panel4.Controls.Add(panel8);
            panel4.Dock = System.Windows.Forms.DockStyle.Top;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(549, 112);
            panel4.TabIndex = 8;
            // 
            // panel6
            // 
            panel6.Controls.Add(Button_Next);
            panel6.Dock = System.Windows.Forms.DockStyle.Right;
            panel6.Location = new System.Drawing.Point(419, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(130, 37);
            panel6.TabIndex = 6;
            // 
            // panel7
            // 
            panel7.Controls.Add(Button_Previous);
            panel7.Dock = System.Windows.Forms.DockStyle.Left;
            panel7.Location = new System.Drawing.Point(0, 0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(130, 37);
            panel7.TabIndex = 7;
            // 
            // panel8
            // 
            panel8.Controls.Add(groupBox2);
            panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel8.Location = new System.Drawing.Point(0, 37);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(549, 75);
            panel8.TabIndex = 8;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(Button_ViewParts);
            groupBox2.Controls.Add(Button_ViewListing);
            groupBox2.Controls.Add(Label_Pricing);
            groupBox2.Controls.Add(Label_Auction);
            groupBox2.Location = new System.Drawing.Point(6, 5);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(537, 67);
            groupBox2.TabIndex = 6;
            groupBox2.TabStop = false;
            groupBox2.Text = "Listing Details";
            // 
            // Button_ViewParts
            // 
            Button_ViewParts.Location = new System.Drawing.Point(326, 31);
            Button_ViewParts.Name = "Button_ViewParts";
            Button_ViewParts.Size = new System.Drawing.Size(98, 30);
            Button_ViewParts.TabIndex = 9;
            Button_ViewParts.Text = "View Parts";
            Button_ViewParts.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            Button_ViewParts.UseVisualStyleBackColor = true;
            Button_ViewParts.Click += new System.EventHandler(Button_ViewParts_Click);
            // 
            // Button_ViewListing
            // 
            Button_ViewListing.Location = new System.Drawing.Point(430, 31);
            Button_ViewListing.Name = "Button_ViewListing";
            Button_ViewListing.Size = new System.Drawing.Size(98, 30);
            Button_ViewListing.TabIndex = 7;
            Button_ViewListing.Text = "View Listing";
            Button_ViewListing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            Button_ViewListing.UseVisualStyleBackColor = true;
            Button_ViewListing.Click += new System.EventHandler(Button_ViewListing_Click);
            // 
            // Label_Pricing
            // 
            Label_Pricing.AutoSize = true;
            Label_Pricing.Location = new System.Drawing.Point(8, 36);
            Label_Pricing.Name = "Label_Pricing";
            Label_Pricing.Size = new System.Drawing.Size(232, 13);
            Label_Pricing.TabIndex = 6;
            Label_Pricing.Text = "Start: $0.00   Reserve: $0.00   Buy Now: $0.00 ";
            // 
            // Label_Auction
            // 
            Label_Auction.AutoSize = true;
            Label_Auction.Location = new System.Drawing.Point(8, 17);
            Label_Auction.Name = "Label_Auction";
            Label_Auction.Size = new System.Drawing.Size(49, 13);
            Label_Auction.TabIndex = 5;
            Label_Auction.Text = "Auction: ";
            // 
            // ProcessQuestionsDialog
            // 
            AcceptButton = Button_OK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Button_Cancel;
            ClientSize = new System.Drawing.Size(549, 402);
            Controls.Add(panel1);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel4);
            Name = "ProcessQuestionsDialog";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Process Questions";
            Load += new System.EventHandler(ProcessQuestionsDialog_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ProcessQuestionsDialog_FormClosing);
            panel1.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel5.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel3.ResumeLayout(false);
            PanelCardDetails.ResumeLayout(false);
            PanelCardDetails.PerformLayout();
            panel4.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel8.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);

        }

        /// <summary>
        /// Disposes designer components first. base.Dispose sits in a finally block so it still
        /// runs if a component throws while being disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    if( components != null )
                        components.Dispose();
                }
                finally
                {
                    base.Dispose( disposing );
                }
            }
            else
            {
                base.Dispose( disposing );
            }
        }
    }
}
