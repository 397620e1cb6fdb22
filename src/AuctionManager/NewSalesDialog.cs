/*
 * Steps through a batch of new sales one at a time, either auction sales in tmSaleData or webshop
 * orders in webshop_sales, and lets the user tie each sold item to a Stock part. The caller fills
 * one of those arrays, plus data and options, before showing the form. The Load handler
 * pre-matches items to Stock rows: by auction part groups, or by part number for webshop products.
 * load_details then renders the sale at index into the read-only fields and the bound Parts table.
 * Each user action (Next or Previous, Select Part, a Quantity edit, Ignore Sale) updates the
 * shared per-sale state and calls load_details again to rebuild the grid and tick icon. Closing
 * with OK counts the sales that are fully matched and not ignored, and asks for confirmation when
 * some will be left out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using AuctionManagerResources;
using SqlDatabase;
using Utilities;

namespace AuctionManager
{
	public partial class NewSalesDialog : Form
	{        
        /// <summary>
        /// Webshop order rows for the batch, used only when tmSaleData is null, since every branch
        /// tests tmSaleData first. Each row supplies ID, CustomerID, Date, Comment, Total, Payment,
        /// Shipping and ShippingType.
        /// </summary>
        public System.Data.DataRow[] webshop_sales;

        /// <summary>
        /// Per-sale Ignore Sale flags, indexed like whichever sale array is in use. The Load
        /// handler resizes it to the sale count, so the caller may pass a shorter or null array.
        /// Only the checkbox handler writes it.
        /// </summary>
        public bool[] sales_ignored;
        /// <summary>
        /// Webshop only: for each sale, one entry per order product holding the chosen Stock ID, or
        /// -1 while unmatched. The Load handler builds it and Select Part clicks overwrite entries.
        /// A sale counts as complete when no entry is negative.
        /// </summary>
        public int[][] selected_parts;
                
        /// <summary>
        /// Auction sales for the batch; when non-null this takes precedence over webshop_sales.
        /// Each entry carries the sold listing row, the auction row, the parts array built in the
        /// Load handler, and the complete and ignored flags read when closing.
        /// </summary>
        public NewTradeMeSaleData[] tmSaleData;

        /// <summary>
        /// Source of the Stock, AuctionParts, WebshopCustomers, WebshopProducts and
        /// WebshopOrderProducts tables queried throughout; it must be set before the form loads.
        /// </summary>
        public SqlDatabase.Database data;  
        /// <summary>
        /// Holds the saved window position and size, read in the Load handler and written on every
        /// close. It is also passed to each child dialog.
        /// </summary>
        public Options options;

        /// <summary>
        /// Holds the single Parts table bound to PartsTable. load_details clears and refills it for
        /// each displayed sale, so rows never carry over between sales.
        /// </summary>
        System.Data.DataSet tablesDataSet;

        Images resources;

        /// <summary>
        /// Zero-based position of the sale on screen. Next and Previous change it, and every
        /// handler reads it to find the current sale.
        /// </summary>
        int index;
        
        /// <summary>
        /// Question-warning controls, built in InitializeComponent together with the designer
        /// fields below.
        /// </summary>
        Panel Panel_QuestionWarning;
        Label Label_QuestionWarning;
        private PictureBox pictureBox1;
        Button Button_ViewQuestions;
        Panel panel5;
        /// <summary>
        /// True only while load_details sets the Ignore Sale checkbox, so the CheckedChanged
        /// handler does not treat that as a user change.
        /// </summary>
        bool editing;

		/// <summary>
		/// Finds Stock rows for a webshop part number: an exact match first, then, only if there is
		/// none, any part number containing it. For "AB12" with no exact row, "XAB12" and "AB12-B"
		/// would both be returned. Callers treat only a single returned row as an automatic match,
		/// so a fallback with several hits leaves the choice to the user.
		/// </summary>
		System.Data.DataRow[] match_webshop_part(string part_number)
		{
			System.Data.DataRow[] part_rows;

			// EscapeChars and EscapeLike prepare the number for two filter syntaxes: a quoted
			// literal here, and a LIKE pattern wrapped in * wildcards below.
			part_rows = data.databaseDataSet.Stock.Select("PartNumber = '" + Expression.EscapeChars(part_number) + "'");
			if (part_rows.Length == 0) {
				part_rows = data.databaseDataSet.Stock.Select("PartNumber LIKE '*" + Expression.EscapeLike(part_number) + "*'");
			}

			return part_rows;
		}

        /// <summary>
        /// Builds the Matched Part cell text from a Stock ID as part number, description and stock
        /// count, e.g. "AB12 - Clamp (3 in stock)". An ID with no row, such as -1, yields "UNKNOWN
        /// PART ID".
        /// </summary>
        string matched_part_text(int id)
        {
            System.Data.DataRow[] matched_part_row;
            string matched_part_text;

            matched_part_row = data.databaseDataSet.Stock.Select("ID = " + id);
            if (matched_part_row.Length > 0)
            {
                matched_part_text = matched_part_row[0]["PartNumber"] + " - " + matched_part_row[0]["Description"] + " (" + matched_part_row[0]["Count"] + " in stock)";
            }
            else
            {
                matched_part_text = "UNKNOWN PART ID";
            }

            return matched_part_text;
        }

        /// <summary>
        /// Returns one row per part group of an auction, sorted by GroupIndex. ToTable(true, …)
        /// keeps distinct AuctionID/GroupIndex pairs from the whole AuctionParts view before
        /// filtering, so an auction with rows in groups 0, 0 and 1 gives two rows. The row count is
        /// the number of groups, which sizes each sale's parts array.
        /// </summary>
        System.Data.DataRow[] getDistinctAuctionPartRows(int auctionID)
        {
            string[] column_names;

            column_names = new string[2];
            column_names[0] = "AuctionID";
            column_names[1] = "GroupIndex";

            return data.databaseDataSet.AuctionParts.DefaultView.ToTable(true, column_names).Select("AuctionID = " + auctionID, "GroupIndex ASC");
        }

		/// <summary>
		/// Renders the sale at index from the shared state: the detail text boxes, both warning
		/// panels, the Parts grid and the tick or cross icon. It does not change any part choice,
		/// but it recomputes tmSaleData[index].complete and resizes selected_parts[index]. Every
		/// handler that changes a sale calls it afterwards to refresh the view.
		/// </summary>
		void load_details(int index)
		{
			System.Data.DataRow new_row;
			int part_index;
            System.Data.DataRow[] listing_parts_rows;
            System.Data.DataRow[] matched_parts_rows = null;
            System.Data.DataRow[] old_part_rows = null;
            string part_numbers;
            bool all_matched;
            string item_description;
            string payment_string;
            string part_match_text;
            bool matched;
            string buyer_address_name = null;
            System.Data.DataRow[] answers;
            string plural_suffix;
            
            part_numbers = null;
            
            all_matched = false;
            item_description = "";

            answers = null;

			// The icon is a cross by default; each branch switches it to the tick only when every
			// item is matched and the sale is not ignored.
			pictureBox.Image = resources.image_table_cross;

			// Setting Checked raises CheckedChanged. Without the editing guard, that handler would
			// write sales_ignored and call load_details again from inside this call.
			editing = true;
            CheckBox_IgnoreSale.Checked = sales_ignored[index];
            editing = false;

            if (tmSaleData != null)
            {
                Label_Title.Text = "New Sale " + (index + 1) + " of " + tmSaleData.Length;
                TextBox_Date.Text = "" + tmSaleData[index].soldListing["Date"];

                TextBox_SoldBy.Text = "" + tmSaleData[index].soldListing["SoldBy"];
                
                TextBox_Title.Text = "" + tmSaleData[index].soldListing["Title"] + " (" + tmSaleData[index].soldListing["Number"] + ")";
                
                // When a separate address name exists it comes first, with the account name in
                // parentheses; otherwise only the account name is shown.
                buyer_address_name = "" + tmSaleData[index].soldListing["BuyerAddressName"];
                if (buyer_address_name.Length > 0)
                {
                    TextBox_BuyerName.Text = buyer_address_name + " (" + tmSaleData[index].soldListing["BuyerName"] + ")";
                }
                else
                {
                    TextBox_BuyerName.Text = "" + tmSaleData[index].soldListing["BuyerName"];
                }

                TextBox_BuyerEmail.Text = "" + tmSaleData[index].soldListing["BuyerEmail"];

                // The cast requires Price to hold a decimal.
                TextBox_Price.Text = "" + Strings.Decimal2DollarString((decimal)tmSaleData[index].soldListing["Price"]);

                if (Ddb.GetBoolValue(tmSaleData[index].soldListing, "FundsReceived"))
                {
                    payment_string = "Paid via PayNow";
                }
                else
                {
                    payment_string = "No payment received.";
                }
                TextBox_PaymentInfo.Text = payment_string;

                TextBox_ShippingInfo.Text = "" + tmSaleData[index].soldListing["Shipping"];
                TextBox_BuyerMessage.Text = "" + tmSaleData[index].soldListing["BuyerMessage"];

                // On the last sale, Next becomes Done. Button_Next_Click recognises this exact
                // text, and Button_Previous_Click restores the Next label.
                if (index == (tmSaleData.Length - 1))
                {
                    Button_Next.Text = "  Done  ";
                    Button_Next.Image = resources.image_button_ok;
                }

                
                // If the sold listing's title differs from the stored auction's title, the red
                // warning appears, because the stored part groups may no longer describe what was
                // sold.
                if (!("" + tmSaleData[index].soldListing["Title"]).Equals("" + tmSaleData[index].auction["Title"]))
                {
                    Panel_Warning.BackColor = Colour.Red;
                    Panel_Warning.Visible = true;
                    Label_Warning.Text = "This Trade Me Auction may have been modified after it was loaded. Please check that the parts, quantities and prices are still valid!";
                }
                else
                {
                    Panel_Warning.Visible = false;
                }

                // Any stored answers for the listing number show the yellow panel with its View
                // Questions button. The suffix makes the count plural, e.g. 2 gives "2 answered
                // questions".
                answers = data.GetListingAnswers("" + tmSaleData[index].soldListing["Number"]);
                if (answers.Length > 0)
                {
                    Panel_QuestionWarning.BackColor = Colour.Yellow;
                    Panel_QuestionWarning.Visible = true;
                    plural_suffix = "";
                    if (answers.Length > 1)
                        plural_suffix = "s";
                    Label_QuestionWarning.Text = "This Trade Me Auction has " + answers.Length + " answered question" + plural_suffix + " that may be relevant to the sale. Please check questions and answers by clcking the button to the right.";
                }
                else
                    Panel_QuestionWarning.Visible = false;

				// The table is emptied before it is rebuilt for this sale.
				tablesDataSet.Tables["Parts"].Clear();

                // Starts true only when the auction has at least one part group, so an auction
                // with no AuctionParts rows never gets a tick. Any unmatched group below sets it
                // to false.
                all_matched = (getDistinctAuctionPartRows(Ddb.GetIntValue(tmSaleData[index].auction, "ID")).Length > 0);

                // One pass per parts entry. A placeholder entry with group index -1 finds no
                // AuctionParts rows and adds nothing to the grid.
                for (part_index = 0; part_index < tmSaleData[index].parts.Length; part_index++)
                {
                    listing_parts_rows = data.databaseDataSet.AuctionParts.Select("(AuctionID = " + tmSaleData[index].auction["ID"] + ") AND (GroupIndex = " + tmSaleData[index].parts[part_index].groupIndex + ")");

                    if (listing_parts_rows.Length > 0)
                    {
                        part_numbers = "";

                        for (int l = 0; l < listing_parts_rows.Length; l++)
                        {
                            // A PartID that does not resolve to exactly one Stock row contributes
                            // no part number to the list.
                            old_part_rows = data.databaseDataSet.Stock.Select("ID = " + listing_parts_rows[l]["PartID"]);
                            if (old_part_rows.Length == 1)
                            {
                                if (l > 0)
                                    part_numbers += ", ";

                                part_numbers += "" + old_part_rows[0]["PartNumber"];
                            }
                        }

                        // A non-negative partID means a Stock part is chosen, either preset in the
                        // Load handler for a one-part group or picked by the user.
                        if (tmSaleData[index].parts[part_index].partID >= 0)
                            matched = true;
                        else
                            matched = false;

                        new_row = tablesDataSet.Tables["Parts"].NewRow();
                        new_row["ItemNumber"] = part_numbers;
                        // Only the group's first row supplies the description.
                        new_row["ItemDescription"] = listing_parts_rows[0]["Description"];
                        new_row["Quantity"] = tmSaleData[index].parts[part_index].quantity;
                        new_row["Price"] = Strings.Decimal2DollarString(tmSaleData[index].parts[part_index].price);
                        new_row["Matched"] = matched;
                        // A one-part group has nothing to choose, so its button cell holds DBNull.
                        // CellPainting then draws no button, and CellContentClick ignores clicks
                        // on it.
                        if (listing_parts_rows.Length == 1)
                            new_row["SelectButton"] = DBNull.Value;
                        else
                        {
                            if (matched)
                                new_row["SelectButton"] = "Change Part";
                            else
                                new_row["SelectButton"] = "Select Part";
                        }

                        if (matched)
                            part_match_text = matched_part_text(tmSaleData[index].parts[part_index].partID);
                        else
                            part_match_text = "";
                        new_row["MatchedPart"] = part_match_text;

                        // The hidden ID column carries the GroupIndex, which part_index_for_row
                        // maps back to the parts entry after a click or an edit.
                        new_row["ID"] = Ddb.GetIntValue(listing_parts_rows[0], "GroupIndex");

                        tablesDataSet.Tables["Parts"].Rows.Add(new_row);

                        if (!matched)
                        {
                            all_matched = false;
                        }
                    }
                }

                // The footer shows the listing's sold price rather than a sum of the rows. The
                // Load handler scaled the part prices so that their line totals add up to it.
                decimal total = tmSaleData[index].soldListing.Price;
                TextBox_Total.Text = Strings.Decimal2DollarString(total);

                // complete is recomputed each time the sale is shown, and FormClosing counts it
                // together with the ignored flag.
                if (all_matched && !sales_ignored[index])
                {
                    pictureBox.Image = resources.image_table_tick;
                    tmSaleData[index].complete = true;
                }
                else
                {
                    tmSaleData[index].complete = false;
                }
            }
            else if (webshop_sales != null)
            {
                // Webshop orders fill the same fields from the order row and its customer; Sold By
                // stays hidden for them.
                Label_Title.Text = "New Sale " + (index + 1) + " of " + webshop_sales.Length;
                TextBox_Date.Text = "" + webshop_sales[index]["Date"];

                TextBox_Title.Text = "Sale #" + webshop_sales[index]["ID"];

                // old_part_rows is reused here for the customer lookup. The name is built from
                // first and last name, plus the company in parentheses when one is recorded.
                old_part_rows = data.databaseDataSet.WebshopCustomers.Select("CustomerID = " + webshop_sales[index]["CustomerID"]);
                if (old_part_rows.Length != 0)
                {
                    if (old_part_rows[0]["FirstName"] != null)
                        TextBox_BuyerName.Text = old_part_rows[0]["FirstName"] + " ";

                    if (old_part_rows[0]["LastName"] != null)
                        TextBox_BuyerName.Text += old_part_rows[0]["LastName"] + " ";

                    if (Ddb.GetStrValue(old_part_rows[0], "Company", "").Length > 0)
                        TextBox_BuyerName.Text += " (" + old_part_rows[0]["Company"] + ")";

                    if (old_part_rows[0]["Email"] != null)
                        TextBox_BuyerEmail.Text = "" + old_part_rows[0]["Email"];
                }

                TextBox_BuyerMessage.Text = "" + webshop_sales[index]["Comment"];

                TextBox_Price.Text = Strings.Decimal2DollarString((decimal)webshop_sales[index]["Total"]);

                TextBox_PaymentInfo.Text = "" + webshop_sales[index]["Payment"];

                decimal ship_decimal = Ddb.GetDecimalValue(webshop_sales[index], "Shipping");
                
                // Shows the shipping amount, then the shipping type with every colon removed.
                TextBox_ShippingInfo.Text = Strings.Decimal2DollarString(ship_decimal) + " - " + Ddb.GetStrValue(webshop_sales[index], "ShippingType").Replace(":", "");

                // Resizing keeps selected_parts[index] as long as the order's product rows, which
                // the Load handler already set up.
                listing_parts_rows = data.databaseDataSet.WebshopOrderProducts.Select("OrderID = " + webshop_sales[index]["ID"]);
                Array.Resize(ref selected_parts[index], listing_parts_rows.Length);

                // Stops at the first unselected product; reaching the end means every product has
                // a Stock ID. For {12, -1, 40} the loop stops at 1, so there is no tick. An order
                // with no products also reaches the end and gets a tick unless it is ignored.
                for (part_index = 0; part_index < selected_parts[index].Length; part_index++)
                {
                    if (selected_parts[index][part_index] < 0)
                        break;
                }
                if ((part_index == selected_parts[index].Length) && (!sales_ignored[index]))
                {
                    pictureBox.Image = resources.image_table_tick;
                }
                
                if (index == (webshop_sales.Length - 1))
                {
                    Button_Next.Text = "  Done  ";
                    Button_Next.Image = resources.image_button_ok;
                }

                // Clearing the Parts table drops the grid's current row, so its position is kept
                // here and selected again after the rebuild.
                int selected_part_index;

                if (PartsTable.CurrentRow == null)
                    selected_part_index = -1;
                else
                    selected_part_index = PartsTable.CurrentRow.Index;

				tablesDataSet.Tables["Parts"].Clear();

				// Only products found exactly once in WebshopProducts get a grid row. ID, however,
				// is always the product's position in the order, so it stays a valid index into
				// selected_parts[index].
				for (part_index = 0; part_index < listing_parts_rows.Length; part_index++) {
					matched_parts_rows = data.databaseDataSet.WebshopProducts.Select("ID = " + listing_parts_rows[part_index]["ProductID"]);

					if (matched_parts_rows.Length == 1) {
						new_row = tablesDataSet.Tables["Parts"].NewRow();
						new_row["ItemNumber"] = Ddb.GetStrValue(matched_parts_rows[0], "PartNumber");

						item_description = "" + matched_parts_rows[0]["Name"];
						// The cast requires Options to hold a string; an empty string adds no
						// suffix.
						if (((string)(listing_parts_rows[part_index]["Options"])).Length > 0) {
							item_description += " (" + listing_parts_rows[part_index]["Options"] + ")";
						}
						new_row["Quantity"] = Ddb.GetIntValue(listing_parts_rows[part_index], "Quantity");

						decimal total;

						total = Ddb.GetDecimalValue(listing_parts_rows[part_index], "Price");
						new_row["Price"] = Strings.Decimal2DollarString(total);

						new_row["ItemDescription"] = item_description;

						// The candidate lookup decides the button. Exactly one candidate means
						// there is nothing else to pick, so a matched row then shows no button.
						old_part_rows = match_webshop_part(Ddb.GetStrValue(matched_parts_rows[0], "PartNumber"));

						// matched_parts_rows is reused to find the Stock row for the chosen ID. -1
						// matches nothing, which gives the unmatched "Select Part" row.
						matched_parts_rows = data.databaseDataSet.Stock.Select("ID = " + selected_parts[index][part_index]);
						if (matched_parts_rows.Length == 1) {
							new_row["Matched"] = true;
							if (old_part_rows.Length == 1) {
								new_row["SelectButton"] = DBNull.Value;
							} else {
								new_row["SelectButton"] = "Change Part";
							}
							new_row["MatchedPart"] = matched_part_text(Ddb.GetIntValue(matched_parts_rows[0], "ID"));
						} else {
							new_row["Matched"] = false;
							new_row["SelectButton"] = "Select Part";
							new_row["MatchedPart"] = "";
						}
						// Position in the order's product list; PartsTable_CellContentClick uses
						// it to index selected_parts.
						new_row["ID"] = part_index;

						tablesDataSet.Tables["Parts"].Rows.Add(new_row);
					}
				}

				TextBox_Total.Text = Strings.Decimal2DollarString((decimal)webshop_sales[index]["Total"]);

                // Restores the row remembered before the table was cleared.
                DGV.SelectRow(PartsTable, selected_part_index);
            }
        }

        /// <summary>
        /// Builds the controls, then defines the Parts table schema and the grid columns bound to
        /// it by DataPropertyName. If anything throws, the finally block disposes the partly built
        /// form as the exception leaves the constructor.
        /// </summary>
        public NewSalesDialog()
        {
            bool complete = false;

            try
            {
                InitializeComponent();

                resources = new Images();

                Button_Cancel.Image = resources.image_button_cancel;
                Button_Previous.Image = resources.image_button_left;

                // This is all about the Parts Table

                tablesDataSet = new System.Data.DataSet();
                tablesDataSet.DataSetName = "tablesDataSet";

                // Quantity and Price are string columns holding display text; the working values
                // live in tmSaleData or the source rows. ID is the one int column and stores the
                // group index or the order position.
                System.Data.DataTable PartsDataTable = new System.Data.DataTable();
                PartsDataTable.TableName = "Parts";

                System.Data.DataColumn NewColumn = new System.Data.DataColumn();
                NewColumn.ColumnName = "ItemNumber";
                NewColumn.DataType = System.Type.GetType("System.String");
                PartsDataTable.Columns.Add(NewColumn);

                NewColumn = new System.Data.DataColumn();
                NewColumn.ColumnName = "ItemDescription";
                NewColumn.DataType = System.Type.GetType("System.String");
                PartsDataTable.Columns.Add(NewColumn);

                NewColumn = new System.Data.DataColumn();
                NewColumn.ColumnName = "Matched";
                NewColumn.DataType = System.Type.GetType("System.Boolean");
                PartsDataTable.Columns.Add(NewColumn);

                NewColumn = new System.Data.DataColumn();
                NewColumn.ColumnName = "SelectButton";
                NewColumn.DataType = System.Type.GetType("System.String");
                PartsDataTable.Columns.Add(NewColumn);

                NewColumn = new System.Data.DataColumn();
                NewColumn.ColumnName = "MatchedPart";
                NewColumn.DataType = System.Type.GetType("System.String");
                PartsDataTable.Columns.Add(NewColumn);

                NewColumn = new System.Data.DataColumn();
                NewColumn.ColumnName = "Quantity";
                NewColumn.DataType = System.Type.GetType("System.String");
                PartsDataTable.Columns.Add(NewColumn);

                NewColumn = new System.Data.DataColumn();
                NewColumn.ColumnName = "Price";
                NewColumn.DataType = System.Type.GetType("System.String");
                PartsDataTable.Columns.Add(NewColumn);

                NewColumn = new System.Data.DataColumn();
                NewColumn.ColumnName = "ID";
                NewColumn.DataType = System.Type.GetType("System.Int32");
                PartsDataTable.Columns.Add(NewColumn);
                
                tablesDataSet.Tables.Add(PartsDataTable);

                // Quantity is the only column not marked ReadOnly, so it is the one cell a user
                // can edit; PartsTable_CellEndEdit applies the edit.
                PartsTable.Columns.Clear();

                DataGridViewColumn new_column;

                new_column = new DataGridViewTextBoxColumn();
                new_column.DataPropertyName = "ItemNumber";
                new_column.HeaderText = "Item Number";
                new_column.Name = "ItemNumber";
                new_column.ReadOnly = true;
                new_column.Width = 150;
                new_column.MinimumWidth = 80;
                PartsTable.Columns.Add(new_column);

                new_column = new DataGridViewTextBoxColumn();
                new_column.DataPropertyName = "ItemDescription";
                new_column.HeaderText = "Description";
                new_column.Name = "ItemDescription";
                new_column.ReadOnly = true;
                new_column.Width = 230;
                new_column.MinimumWidth = 150;
                PartsTable.Columns.Add(new_column);

                DataGridViewImageColumn image_column;
                
                image_column = new DataGridViewImageColumn();
                image_column.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Normal;
                image_column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
                // The bool Matched value is swapped for a tick or cross image in
                // PartsTable_CellFormatting.
                image_column.DataPropertyName = "Matched";
                image_column.HeaderText = "";
                image_column.Name = "Matched";
                image_column.ReadOnly = true;
                image_column.Width = 24;
                image_column.MinimumWidth = 20;
                PartsTable.Columns.Add(image_column);

                DataGridViewButtonColumn button_column;

                button_column = new DataGridViewButtonColumn();
                button_column.DataPropertyName = "SelectButton";
                button_column.HeaderText = "Select Part";
                button_column.Name = "SelectButton";
                button_column.ReadOnly = true;
                button_column.Width = 75;
                button_column.MinimumWidth = 70;
                PartsTable.Columns.Add(button_column);

                new_column = new DataGridViewTextBoxColumn();
                new_column.DataPropertyName = "MatchedPart";
                new_column.HeaderText = "Matched Part";
                new_column.Name = "MatchedPart";
                new_column.ReadOnly = true;
                new_column.Width = 200;
                new_column.MinimumWidth = 150;
                PartsTable.Columns.Add(new_column);

                new_column = new DataGridViewTextBoxColumn();
                new_column.DataPropertyName = "Quantity";
                new_column.HeaderText = "Quantity";
                new_column.Name = "Quantity";
                new_column.Width = 50;
                new_column.MinimumWidth = 50;
                PartsTable.Columns.Add(new_column);

                new_column = new DataGridViewTextBoxColumn();
                new_column.DataPropertyName = "Price";
                new_column.HeaderText = "Price";
                new_column.Name = "Price";
                new_column.ReadOnly = true;
                new_column.Width = 50;
                new_column.MinimumWidth = 50;
                PartsTable.Columns.Add(new_column);

                // This hidden column is read by CellContentClick and part_index_for_row to map a
                // grid row back to its sale data.
                new_column = new DataGridViewTextBoxColumn();
                new_column.DataPropertyName = "ID";
                new_column.HeaderText = "ID";
                new_column.Name = "ID";
                new_column.Visible = false;
                PartsTable.Columns.Add(new_column);

                PartsTable.DataMember = "Parts";
                PartsTable.DataSource = tablesDataSet;

                complete = true;
            }
            finally
            {
                // complete is set only as the last step, so an exception at any earlier point
                // leaves it false and the form is disposed while the exception propagates.
                if (!complete)
                {
                    base.Dispose(true);
                }
            }
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.Container components = null;

        private Panel panel3;
        private Panel panel1;
        private Label Label_Title;
        private Button Button_Next;
        private Button Button_Previous;
        private Label Label_Price;
        private Label Label_BuyerName;
        private Label Label_BuyerEmail;
        private Button Button_ViewListing;
        private Label label1;
        private Button Button_Cancel;
        private TextBox TextBox_BuyerMessage;
        private Label label2;
        private TextBox TextBox_BuyerName;
        private TextBox TextBox_BuyerEmail;
        private TextBox TextBox_Price;
        private PictureBox pictureBox;
        private TextBox TextBox_Title;
        private Label label3;
        private TextBox TextBox_Date;
        private Label label5;
        private CheckBox CheckBox_IgnoreSale;
        private DataGridView PartsTable;
        private GroupBox groupBox1;
        private Panel Panel_Warning;
        private Label Label_Warning;
        private PictureBox PictureBox_Priority;
        private Panel Panel_PartsTable;
        private Panel Panel_Details;
        private Panel panel2;
        private Panel panel4;
        private TextBox TextBox_Total;
        private Label label7;
        private Label label4;
        private TextBox TextBox_PaymentInfo;
        private Label label6;
        private TextBox TextBox_ShippingInfo;
        private TextBox TextBox_SoldBy;
        private Label Label_SoldBy;
        
		/// <summary>
		/// Designer layout. The bottom panel holds Previous (initially disabled), Next and Cancel;
		/// Cancel is also the form's CancelButton and closes with DialogResult.Cancel. Both warning
		/// panels start hidden and are shown by load_details. The grid's CellEndEdit, CellPainting
		/// and CellContentClick handlers are wired between the marked comments.
		/// </summary>
		private void InitializeComponent()
		{
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewSalesDialog));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Button_Next = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_Previous = new System.Windows.Forms.Button();
            this.Label_Title = new System.Windows.Forms.Label();
            this.Label_BuyerName = new System.Windows.Forms.Label();
            this.Label_Price = new System.Windows.Forms.Label();
            this.Label_BuyerEmail = new System.Windows.Forms.Label();
            this.Button_ViewListing = new System.Windows.Forms.Button();
            this.TextBox_BuyerMessage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TextBox_BuyerName = new System.Windows.Forms.TextBox();
            this.TextBox_BuyerEmail = new System.Windows.Forms.TextBox();
            this.TextBox_Price = new System.Windows.Forms.TextBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.TextBox_Title = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TextBox_Date = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CheckBox_IgnoreSale = new System.Windows.Forms.CheckBox();
            this.PartsTable = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.TextBox_Total = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Panel_PartsTable = new System.Windows.Forms.Panel();
            this.Panel_QuestionWarning = new System.Windows.Forms.Panel();
            this.Button_ViewQuestions = new System.Windows.Forms.Button();
            this.Label_QuestionWarning = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Panel_Details = new System.Windows.Forms.Panel();
            this.TextBox_SoldBy = new System.Windows.Forms.TextBox();
            this.Label_SoldBy = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TextBox_ShippingInfo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TextBox_PaymentInfo = new System.Windows.Forms.TextBox();
            this.Panel_Warning = new System.Windows.Forms.Panel();
            this.Label_Warning = new System.Windows.Forms.Label();
            this.PictureBox_Priority = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PartsTable)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.Panel_PartsTable.SuspendLayout();
            this.Panel_QuestionWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Panel_Details.SuspendLayout();
            this.Panel_Warning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Priority)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.Button_Previous);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(6, 502);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(708, 32);
            this.panel3.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Button_Next);
            this.panel1.Controls.Add(this.Button_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(500, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 32);
            this.panel1.TabIndex = 4;
            // 
            // Button_Next
            // 
            this.Button_Next.Location = new System.Drawing.Point(6, 0);
            this.Button_Next.Name = "Button_Next";
            this.Button_Next.Size = new System.Drawing.Size(100, 26);
            this.Button_Next.TabIndex = 3;
            this.Button_Next.Text = "Next Sale";
            this.Button_Next.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Button_Next.UseVisualStyleBackColor = true;
            this.Button_Next.Click += new System.EventHandler(this.Button_Next_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(112, 0);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 1;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Button_Previous
            // 
            this.Button_Previous.Enabled = false;
            this.Button_Previous.Location = new System.Drawing.Point(6, 0);
            this.Button_Previous.Name = "Button_Previous";
            this.Button_Previous.Size = new System.Drawing.Size(100, 26);
            this.Button_Previous.TabIndex = 2;
            this.Button_Previous.Text = "Previous Sale";
            this.Button_Previous.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Button_Previous.UseVisualStyleBackColor = true;
            this.Button_Previous.Click += new System.EventHandler(this.Button_Previous_Click);
            // 
            // Label_Title
            // 
            this.Label_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Title.Location = new System.Drawing.Point(6, 6);
            this.Label_Title.Name = "Label_Title";
            this.Label_Title.Size = new System.Drawing.Size(708, 20);
            this.Label_Title.TabIndex = 4;
            this.Label_Title.Text = "New Sale 1 of 1";
            this.Label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_BuyerName
            // 
            this.Label_BuyerName.AutoSize = true;
            this.Label_BuyerName.Location = new System.Drawing.Point(21, 66);
            this.Label_BuyerName.Name = "Label_BuyerName";
            this.Label_BuyerName.Size = new System.Drawing.Size(68, 13);
            this.Label_BuyerName.TabIndex = 5;
            this.Label_BuyerName.Text = "Buyer Name:";
            // 
            // Label_Price
            // 
            this.Label_Price.AutoSize = true;
            this.Label_Price.Location = new System.Drawing.Point(7, 92);
            this.Label_Price.Name = "Label_Price";
            this.Label_Price.Size = new System.Drawing.Size(82, 13);
            this.Label_Price.TabIndex = 6;
            this.Label_Price.Text = "Purchase Price:";
            // 
            // Label_BuyerEmail
            // 
            this.Label_BuyerEmail.AutoSize = true;
            this.Label_BuyerEmail.Location = new System.Drawing.Point(277, 66);
            this.Label_BuyerEmail.Name = "Label_BuyerEmail";
            this.Label_BuyerEmail.Size = new System.Drawing.Size(35, 13);
            this.Label_BuyerEmail.TabIndex = 10;
            this.Label_BuyerEmail.Text = "Email:";
            // 
            // Button_ViewListing
            // 
            this.Button_ViewListing.Location = new System.Drawing.Point(518, 61);
            this.Button_ViewListing.Name = "Button_ViewListing";
            this.Button_ViewListing.Size = new System.Drawing.Size(80, 26);
            this.Button_ViewListing.TabIndex = 10;
            this.Button_ViewListing.Text = "View Listing";
            this.Button_ViewListing.UseVisualStyleBackColor = true;
            this.Button_ViewListing.Click += new System.EventHandler(this.Button_ViewListing_Click);
            // 
            // TextBox_BuyerMessage
            // 
            this.TextBox_BuyerMessage.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_BuyerMessage.Location = new System.Drawing.Point(91, 141);
            this.TextBox_BuyerMessage.Multiline = true;
            this.TextBox_BuyerMessage.Name = "TextBox_BuyerMessage";
            this.TextBox_BuyerMessage.ReadOnly = true;
            this.TextBox_BuyerMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_BuyerMessage.Size = new System.Drawing.Size(507, 75);
            this.TextBox_BuyerMessage.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Buyer Message:";
            // 
            // TextBox_BuyerName
            // 
            this.TextBox_BuyerName.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_BuyerName.Location = new System.Drawing.Point(91, 63);
            this.TextBox_BuyerName.Name = "TextBox_BuyerName";
            this.TextBox_BuyerName.ReadOnly = true;
            this.TextBox_BuyerName.Size = new System.Drawing.Size(180, 20);
            this.TextBox_BuyerName.TabIndex = 15;
            // 
            // TextBox_BuyerEmail
            // 
            this.TextBox_BuyerEmail.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_BuyerEmail.Location = new System.Drawing.Point(314, 63);
            this.TextBox_BuyerEmail.Name = "TextBox_BuyerEmail";
            this.TextBox_BuyerEmail.ReadOnly = true;
            this.TextBox_BuyerEmail.Size = new System.Drawing.Size(190, 20);
            this.TextBox_BuyerEmail.TabIndex = 16;
            // 
            // TextBox_Price
            // 
            this.TextBox_Price.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_Price.Location = new System.Drawing.Point(91, 89);
            this.TextBox_Price.Name = "TextBox_Price";
            this.TextBox_Price.ReadOnly = true;
            this.TextBox_Price.Size = new System.Drawing.Size(93, 20);
            this.TextBox_Price.TabIndex = 17;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(564, 11);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(32, 32);
            this.pictureBox.TabIndex = 20;
            this.pictureBox.TabStop = false;
            // 
            // TextBox_Title
            // 
            this.TextBox_Title.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_Title.Location = new System.Drawing.Point(91, 37);
            this.TextBox_Title.Name = "TextBox_Title";
            this.TextBox_Title.ReadOnly = true;
            this.TextBox_Title.Size = new System.Drawing.Size(413, 20);
            this.TextBox_Title.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Title:";
            // 
            // TextBox_Date
            // 
            this.TextBox_Date.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_Date.Location = new System.Drawing.Point(91, 11);
            this.TextBox_Date.Name = "TextBox_Date";
            this.TextBox_Date.ReadOnly = true;
            this.TextBox_Date.Size = new System.Drawing.Size(160, 20);
            this.TextBox_Date.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Sale Date:";
            // 
            // CheckBox_IgnoreSale
            // 
            this.CheckBox_IgnoreSale.AutoSize = true;
            this.CheckBox_IgnoreSale.Location = new System.Drawing.Point(521, 95);
            this.CheckBox_IgnoreSale.Name = "CheckBox_IgnoreSale";
            this.CheckBox_IgnoreSale.Size = new System.Drawing.Size(80, 17);
            this.CheckBox_IgnoreSale.TabIndex = 29;
            this.CheckBox_IgnoreSale.Text = "Ignore Sale";
            this.CheckBox_IgnoreSale.UseVisualStyleBackColor = true;
            this.CheckBox_IgnoreSale.CheckedChanged += new System.EventHandler(this.CheckBox_IgnoreSale_CheckedChanged);
            // 
            // PartsTable
            // 
            this.PartsTable.AllowUserToAddRows = false;
            this.PartsTable.AllowUserToDeleteRows = false;
            this.PartsTable.AllowUserToResizeRows = false;
            this.PartsTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.PartsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.PartsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PartsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.PartsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PartsTable.DefaultCellStyle = dataGridViewCellStyle2;
            this.PartsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PartsTable.Location = new System.Drawing.Point(6, 13);
            this.PartsTable.MultiSelect = false;
            this.PartsTable.Name = "PartsTable";
            this.PartsTable.RowHeadersVisible = false;
            this.PartsTable.RowTemplate.Height = 28;
            this.PartsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PartsTable.Size = new System.Drawing.Size(696, 121);
            this.PartsTable.TabIndex = 31;
            this.PartsTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.PartsTable_CellFormatting);
            // PartsTable  (any events that have to be hand-written have to be inserted from here ...)
            this.PartsTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartsTable_CellEndEdit);
            this.PartsTable.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.PartsTable_CellPainting);
            this.PartsTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartsTable_CellContentClick);
            // ... to here.
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PartsTable);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.groupBox1.Size = new System.Drawing.Size(708, 168);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(6, 134);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(696, 28);
            this.panel2.TabIndex = 32;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.TextBox_Total);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(512, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(184, 28);
            this.panel4.TabIndex = 31;
            // 
            // TextBox_Total
            // 
            this.TextBox_Total.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_Total.Location = new System.Drawing.Point(58, 5);
            this.TextBox_Total.Name = "TextBox_Total";
            this.TextBox_Total.ReadOnly = true;
            this.TextBox_Total.Size = new System.Drawing.Size(126, 20);
            this.TextBox_Total.TabIndex = 30;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "Total:";
            // 
            // Panel_PartsTable
            // 
            this.Panel_PartsTable.Controls.Add(this.groupBox1);
            this.Panel_PartsTable.Controls.Add(this.Panel_QuestionWarning);
            this.Panel_PartsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_PartsTable.Location = new System.Drawing.Point(6, 286);
            this.Panel_PartsTable.Name = "Panel_PartsTable";
            this.Panel_PartsTable.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.Panel_PartsTable.Size = new System.Drawing.Size(708, 216);
            this.Panel_PartsTable.TabIndex = 33;
            // 
            // Panel_QuestionWarning
            // 
            this.Panel_QuestionWarning.Controls.Add(this.Label_QuestionWarning);
            this.Panel_QuestionWarning.Controls.Add(this.panel5);
            this.Panel_QuestionWarning.Controls.Add(this.pictureBox1);
            this.Panel_QuestionWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_QuestionWarning.Location = new System.Drawing.Point(0, 0);
            this.Panel_QuestionWarning.Name = "Panel_QuestionWarning";
            this.Panel_QuestionWarning.Size = new System.Drawing.Size(708, 40);
            this.Panel_QuestionWarning.TabIndex = 36;
            this.Panel_QuestionWarning.Visible = false;
            // 
            // Button_ViewQuestions
            // 
            this.Button_ViewQuestions.Location = new System.Drawing.Point(7, 7);
            this.Button_ViewQuestions.Name = "Button_ViewQuestions";
            this.Button_ViewQuestions.Size = new System.Drawing.Size(100, 26);
            this.Button_ViewQuestions.TabIndex = 11;
            this.Button_ViewQuestions.Text = "View Questions";
            this.Button_ViewQuestions.UseVisualStyleBackColor = true;
            this.Button_ViewQuestions.Click += new System.EventHandler(this.Button_ViewQuestions_Click);
            // 
            // Label_QuestionWarning
            // 
            this.Label_QuestionWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label_QuestionWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_QuestionWarning.Location = new System.Drawing.Point(80, 0);
            this.Label_QuestionWarning.Name = "Label_QuestionWarning";
            this.Label_QuestionWarning.Padding = new System.Windows.Forms.Padding(5);
            this.Label_QuestionWarning.Size = new System.Drawing.Size(508, 40);
            this.Label_QuestionWarning.TabIndex = 9;
            this.Label_QuestionWarning.Text = "This is a question/answer warning!!";
            this.Label_QuestionWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 40);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // Panel_Details
            // 
            this.Panel_Details.Controls.Add(this.TextBox_SoldBy);
            this.Panel_Details.Controls.Add(this.Label_SoldBy);
            this.Panel_Details.Controls.Add(this.label6);
            this.Panel_Details.Controls.Add(this.TextBox_ShippingInfo);
            this.Panel_Details.Controls.Add(this.label4);
            this.Panel_Details.Controls.Add(this.TextBox_PaymentInfo);
            this.Panel_Details.Controls.Add(this.TextBox_Date);
            this.Panel_Details.Controls.Add(this.Label_BuyerName);
            this.Panel_Details.Controls.Add(this.CheckBox_IgnoreSale);
            this.Panel_Details.Controls.Add(this.Label_Price);
            this.Panel_Details.Controls.Add(this.Label_BuyerEmail);
            this.Panel_Details.Controls.Add(this.label5);
            this.Panel_Details.Controls.Add(this.Button_ViewListing);
            this.Panel_Details.Controls.Add(this.TextBox_BuyerMessage);
            this.Panel_Details.Controls.Add(this.TextBox_Title);
            this.Panel_Details.Controls.Add(this.label2);
            this.Panel_Details.Controls.Add(this.label3);
            this.Panel_Details.Controls.Add(this.TextBox_BuyerName);
            this.Panel_Details.Controls.Add(this.pictureBox);
            this.Panel_Details.Controls.Add(this.TextBox_BuyerEmail);
            this.Panel_Details.Controls.Add(this.TextBox_Price);
            this.Panel_Details.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Details.Location = new System.Drawing.Point(6, 26);
            this.Panel_Details.Name = "Panel_Details";
            this.Panel_Details.Size = new System.Drawing.Size(708, 220);
            this.Panel_Details.TabIndex = 34;
            // 
            // TextBox_SoldBy
            // 
            this.TextBox_SoldBy.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_SoldBy.Location = new System.Drawing.Point(339, 11);
            this.TextBox_SoldBy.Name = "TextBox_SoldBy";
            this.TextBox_SoldBy.ReadOnly = true;
            this.TextBox_SoldBy.Size = new System.Drawing.Size(165, 20);
            this.TextBox_SoldBy.TabIndex = 35;
            // 
            // Label_SoldBy
            // 
            this.Label_SoldBy.AutoSize = true;
            this.Label_SoldBy.Location = new System.Drawing.Point(291, 14);
            this.Label_SoldBy.Name = "Label_SoldBy";
            this.Label_SoldBy.Size = new System.Drawing.Size(46, 13);
            this.Label_SoldBy.TabIndex = 34;
            this.Label_SoldBy.Text = "Sold By:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.TabIndex = 32;
            this.label6.Text = "Shipping Info:";
            // 
            // TextBox_ShippingInfo
            // 
            this.TextBox_ShippingInfo.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_ShippingInfo.Location = new System.Drawing.Point(91, 115);
            this.TextBox_ShippingInfo.Name = "TextBox_ShippingInfo";
            this.TextBox_ShippingInfo.ReadOnly = true;
            this.TextBox_ShippingInfo.Size = new System.Drawing.Size(413, 20);
            this.TextBox_ShippingInfo.TabIndex = 33;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(191, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Payment Info:";
            // 
            // TextBox_PaymentInfo
            // 
            this.TextBox_PaymentInfo.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_PaymentInfo.Location = new System.Drawing.Point(265, 89);
            this.TextBox_PaymentInfo.Name = "TextBox_PaymentInfo";
            this.TextBox_PaymentInfo.ReadOnly = true;
            this.TextBox_PaymentInfo.Size = new System.Drawing.Size(239, 20);
            this.TextBox_PaymentInfo.TabIndex = 31;
            // 
            // Panel_Warning
            // 
            this.Panel_Warning.Controls.Add(this.Label_Warning);
            this.Panel_Warning.Controls.Add(this.PictureBox_Priority);
            this.Panel_Warning.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Warning.Location = new System.Drawing.Point(6, 246);
            this.Panel_Warning.Name = "Panel_Warning";
            this.Panel_Warning.Size = new System.Drawing.Size(708, 40);
            this.Panel_Warning.TabIndex = 35;
            this.Panel_Warning.Visible = false;
            // 
            // Label_Warning
            // 
            this.Label_Warning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label_Warning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Warning.Location = new System.Drawing.Point(80, 0);
            this.Label_Warning.Name = "Label_Warning";
            this.Label_Warning.Padding = new System.Windows.Forms.Padding(5);
            this.Label_Warning.Size = new System.Drawing.Size(628, 40);
            this.Label_Warning.TabIndex = 9;
            this.Label_Warning.Text = "This is a listing edited warning!!";
            this.Label_Warning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBox_Priority
            // 
            this.PictureBox_Priority.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox_Priority.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictureBox_Priority.BackgroundImage")));
            this.PictureBox_Priority.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PictureBox_Priority.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBox_Priority.Location = new System.Drawing.Point(0, 0);
            this.PictureBox_Priority.Name = "PictureBox_Priority";
            this.PictureBox_Priority.Size = new System.Drawing.Size(80, 40);
            this.PictureBox_Priority.TabIndex = 8;
            this.PictureBox_Priority.TabStop = false;
            this.PictureBox_Priority.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Button_ViewQuestions);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(588, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(120, 40);
            this.panel5.TabIndex = 12;
            // 
            // NewSalesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(720, 540);
            this.Controls.Add(this.Panel_PartsTable);
            this.Controls.Add(this.Panel_Warning);
            this.Controls.Add(this.Panel_Details);
            this.Controls.Add(this.Label_Title);
            this.Controls.Add(this.panel3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(630, 520);
            this.Name = "NewSalesDialog";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " New Sales";
            this.Load += new System.EventHandler(this.NewSalesDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewSalesDialog_FormClosing);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PartsTable)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.Panel_PartsTable.ResumeLayout(false);
            this.Panel_QuestionWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Panel_Details.ResumeLayout(false);
            this.Panel_Details.PerformLayout();
            this.Panel_Warning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Priority)).EndInit();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        
        /// <summary>
        /// Prepares per-sale state, loads sale 0 and restores the saved window geometry. For
        /// auction sales, it builds each sale's parts array from the auction's part groups and
        /// scales their prices to the sold price. For webshop sales, it fills selected_parts with
        /// automatic Stock matches or -1.
        /// </summary>
        private void NewSalesDialog_Load(object sender, System.EventArgs e)
        {
            int listing_index, sale_index, part_id;
            decimal part_price;
            System.Data.DataRow[] listing_parts_rows;
            System.Data.DataRow[] matched_parts_rows = null;
            decimal total, new_price;
            System.Data.DataRow[] old_part_rows;

            old_part_rows = null;

            if (tmSaleData != null)
            {
                // The window title shows the batch size, e.g. "3 New Sales".
                this.Text = tmSaleData.Length + " New Sales";

                // Array.Resize keeps any flags already set and pads with false, giving one flag
                // per sale.
                Array.Resize(ref this.sales_ignored, tmSaleData.Length);

                Button_ViewListing.Visible = true;

                // Auction sales switch the grid to cell selection; webshop sales keep the
                // designer's full-row selection.
                PartsTable.SelectionMode = DataGridViewSelectionMode.CellSelect;
                
                for (sale_index = 0; sale_index < tmSaleData.Length; sale_index++)
                {
                    matched_parts_rows = getDistinctAuctionPartRows(Ddb.GetIntValue(tmSaleData[sale_index].auction, "ID"));
                    // One parts entry per part group, in GroupIndex order.
                    Array.Resize(ref tmSaleData[sale_index].parts, matched_parts_rows.Length);

                    // Starting from 0, total becomes the plain sum of price × quantity over the
                    // groups.
                    total = 0;

                    // Read all the *unique* item numbers in the listing.

                    for (listing_index = 0; listing_index < tmSaleData[sale_index].parts.Length; listing_index++)
                    {
                        // matched_parts_rows here holds the distinct group rows, so listing_index
                        // walks the groups in order and this fetches every AuctionParts row of one
                        // group.
                        old_part_rows = data.databaseDataSet.AuctionParts.Select("(AuctionID = " + tmSaleData[sale_index].auction["ID"] + ") AND (GroupIndex = " + matched_parts_rows[listing_index]["GroupIndex"] + ")");

                        // This listing item matched an item in the stock table. The group index will be the same for all part numbers sharing
                        // the same quantity and price.

                        if (old_part_rows.Length > 0)
                        {
                            // A part is preset only when the group holds a single row. A group of
                            // several part numbers stays at -1 until the user picks one.
                            part_id = -1;
                            if (old_part_rows.Length == 1)
                                part_id = Ddb.GetIntValue(old_part_rows[0], "PartID");

                            // Only the group's first row supplies price, quantity and description.
                            part_price = Ddb.GetDecimalValue(old_part_rows[0], "Price");
                            total += part_price * Ddb.GetIntValue(old_part_rows[0], "Quantity");

                            tmSaleData[sale_index].parts[listing_index] = new NewTradeMeSalePartsData(part_id, Ddb.GetIntValue(old_part_rows[0], "Quantity"), part_price, Ddb.GetIntValue(old_part_rows[0], "GroupIndex"), "" + old_part_rows[0]["Description"]);
                        }
                        else
                        {
                            // This listing item did not match any items.

                            tmSaleData[sale_index].parts[listing_index] = new NewTradeMeSalePartsData(-1, 0, 0, -1, "");
                        }
                    }

                    // Prorise the shipping and fees across all items

                    if (total != 0 && total != tmSaleData[sale_index].soldListing.Price)
                    {
                        // Scales every part price by the sold price over the summed total,
                        // computed in double. Example: groups of 10 × 1 and 5 × 2 total 20. A sold
                        // price of 30 gives a ratio of 1.5, so the prices become 15 and 7.5, and
                        // the line totals again add up to 30. A zero total is skipped, so there is
                        // no division by zero.
                        double ratio = (double)tmSaleData[sale_index].soldListing.Price / (double)total;

                        for (listing_index = 0; listing_index < tmSaleData[sale_index].parts.Length; listing_index++)
                        {
                            new_price = (decimal)((double)tmSaleData[sale_index].parts[listing_index].price * ratio);

                            tmSaleData[sale_index].parts[listing_index].price = new_price;
                        }
                    }
                }
            }
            else
            {
                this.Text = webshop_sales.Length + " New Sales";

                Array.Resize(ref this.sales_ignored, webshop_sales.Length);

                // Listing preview and Sold By only apply to auction sales.
                Button_ViewListing.Visible = false;
                Label_SoldBy.Visible = false;
                TextBox_SoldBy.Visible = false;

                // selected_parts gets one array per order, each sized to that order's product
                // rows.
                Array.Resize(ref this.selected_parts, webshop_sales.Length);

                for (sale_index = 0; sale_index < webshop_sales.Length; sale_index++)
                {
                    listing_parts_rows = data.databaseDataSet.WebshopOrderProducts.Select("OrderID = " + webshop_sales[sale_index]["ID"]);
                    Array.Resize(ref this.selected_parts[sale_index], listing_parts_rows.Length);

                    for (listing_index = 0; listing_index < listing_parts_rows.Length; listing_index++)
                    {
                        // Each product starts unmatched. It is preset only when the product exists
                        // once and its part number resolves to exactly one Stock row.
                        selected_parts[sale_index][listing_index] = -1;
                       
                        matched_parts_rows = data.databaseDataSet.WebshopProducts.Select("ID = " + listing_parts_rows[listing_index]["ProductID"]);
                        if (matched_parts_rows.Length == 1)
                        {
                            old_part_rows = match_webshop_part(Ddb.GetStrValue(matched_parts_rows[0], "PartNumber"));

                            if (old_part_rows.Length == 1)
                            {
                                selected_parts[sale_index][listing_index] = (int)old_part_rows[0]["ID"];
                            }
                        }
                    }
                }
            }
            
            // load_details reads element 0 of the sale arrays, so at least one sale is required.
            index = 0;
            load_details(index);

            editing = false;

            // int.MinValue in the saved top position means no geometry has been saved yet;
            // FormClosing stores all four values.
            if (options.sales.new_sale_window_top != int.MinValue)
            {
                this.Top = options.sales.new_sale_window_top;
                this.Left = options.sales.new_sale_window_left;
                this.Height = options.sales.new_sale_window_height;
                this.Width = options.sales.new_sale_window_width;
            }
        }

        /// <summary>
        /// Only a close with DialogResult OK, which the Done button sets, is checked. The sales
        /// that are complete and not ignored are counted; if that is fewer than all, a Yes/No
        /// prompt appears, and No cancels the close. Closing through the Cancel button skips the
        /// check.
        /// </summary>
        private void NewSalesDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            int sales_index, listing_index;
            int total_sales;
            string message;

            message = null;

            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (tmSaleData != null)
                {
                    // Trade Me Sales

                    total_sales = 0;
                    for (sales_index = 0; sales_index < tmSaleData.Length; sales_index++)
                    {
                        if ((tmSaleData[sales_index].complete) && (!tmSaleData[sales_index].ignored))
                        {
                            total_sales++;
                        }
                    }

                    if (total_sales < tmSaleData.Length)
                    {
                        message = "Only " + total_sales + " out of " + tmSaleData.Length + " sales will be created.\nAre you sure you want to continue?";

                        if (MessageBox.Show(message, "Create New Sales", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else if (webshop_sales != null)
                {
                    // Webshop Sales

                    total_sales = 0;
                    // Same completeness test as load_details: a sale counts when no product entry
                    // is negative and it is not ignored.
                    for (sales_index = 0; sales_index < webshop_sales.Length; sales_index++)
                    {
                        for (listing_index = 0; listing_index < selected_parts[sales_index].Length; listing_index++)
                        {
                            if (selected_parts[sales_index][listing_index] < 0)
                                break;
                        }
                        if ((listing_index == selected_parts[sales_index].Length) && (!sales_ignored[sales_index]))
                        {
                            total_sales++;
                        }
                    }

                    if (total_sales < webshop_sales.Length)
                    {
                        message = "Only " + total_sales + " out of " + webshop_sales.Length + " sales will be created.\nAre you sure you want to continue?";

                        if (MessageBox.Show(message, "Create New Sales", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }

            // Geometry is saved on every FormClosing, including one whose close is then cancelled.
            options.sales.new_sale_window_width = this.Width;
            options.sales.new_sale_window_height = this.Height;
            options.sales.new_sale_window_top = this.Top;
            options.sales.new_sale_window_left = this.Left;
        }

        private void Button_Next_Click(object sender, System.EventArgs e)
        {
            // Relies on load_details having set this exact text, padding included, on the last
            // sale.
            if (Button_Next.Text == "  Done  ")
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                // Next keeps its Next Sale label only before the last sale, so index never passes
                // the last element.
                index++;
                Button_Previous.Enabled = true;

                load_details(index);
            }
        }

        private void Button_Previous_Click(object sender, System.EventArgs e)
        {
            Button_Next.Enabled = true;
            Button_Next.Text = "Next Sale";
            Button_Next.Image = resources.image_button_right;

            // Previous is enabled only after a Next and is disabled again at 0, so index never
            // drops below 0.
            index--;
            if (index == 0)
            {
                Button_Previous.Enabled = false;
            }

            load_details(index);
        }

        private void Button_ViewListing_Click(object sender, System.EventArgs e)
        {
            // Reachable only for auction sales, since the Load handler hides the button for
            // webshop sales. The preview uses the current sale's listing number.
            PreviewDialog viewdialog = new PreviewDialog();
            viewdialog.url = "http://www.trademe.co.nz/Browse/Listing.aspx?id=" + tmSaleData[index].soldListing["Number"];
            viewdialog.title = "Viewing Trademe Listing " + tmSaleData[index].soldListing["Number"];
            viewdialog.options = options;
            viewdialog.ShowDialog();
        }

        /// <summary>
        /// Handles Select Part clicks. It finds the candidate Stock parts from the row's ItemNumber
        /// text, opens SelectPartDialog, and stores the chosen ID in the tmSaleData parts or in
        /// selected_parts. It then reloads the sale so the match, button and tick update.
        /// </summary>
        private void PartsTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectPartDialog partsdialog;
            System.Data.DataRow[] part_rows = null;
            int row_id;
            string filter_text = null;
            System.Data.DataRow[] stock_part_rows;
            string part_filter;
            string[] item_numbers;
            SelectPartDialog select_part;

            if (PartsTable.Columns[e.ColumnIndex].Name == "SelectButton")
            {
                // DBNull cells are the undrawn buttons of rows with nothing to choose; clicks on
                // them do nothing.
                if (PartsTable.Rows[e.RowIndex].Cells["SelectButton"].Value == DBNull.Value)
                    return;
                 
                row_id = (int)PartsTable.Rows[e.RowIndex].Cells["ID"].Value;
                part_rows = tablesDataSet.Tables["Parts"].Select("ID = " + row_id);
                if (part_rows.Length == 1)
                {
                    if (tmSaleData != null)
                    {
                        try
                        {
                            // The list starts with -1, so the IN list is never empty. Example:
                            // "A1, B2" becomes "A1,B2" and then the filter "-1,'A1','B2'". The
                            // replacements below turn that into the dialog filter "A1 OR B2".
                            filter_text = "-1";
                            {
                                string items = Ddb.GetStrValue(part_rows[0], "ItemNumber").Replace(" ", "");
                                string[] item_strings = items.Split(new char[] { ',' });
                                for (int i = 0; i < item_strings.Length; i++)
                                {
                                    if (item_strings[i].Length > 0)
                                        filter_text += ",'" + item_strings[i] + "'";
                                }
                            }
                            stock_part_rows = data.databaseDataSet.Stock.Select("PartNumber IN (" + filter_text + ")");
                            if (stock_part_rows.Length > 0)
                            {
                                partsdialog = new SelectPartDialog();
                                partsdialog.data = data;
                                partsdialog.options = options;
                                // The dialog opens on the first candidate found.
                                partsdialog.selectedID = (int)stock_part_rows[0]["ID"];
                                partsdialog.filter = filter_text.Replace("-1,", "").Replace("','", " OR ").Replace("'", "");

                                if (partsdialog.ShowDialog() == DialogResult.OK)
                                {
                                    // Both the listing row's PartNumber and the group's partID
                                    // take the choice; partID is what load_details and the
                                    // complete flag depend on.
                                    tmSaleData[index].soldListing["PartNumber"] = partsdialog.selectedPartNumber;
                                    // The parts index is found from the group index held in the
                                    // row's ID column.
                                    tmSaleData[index].parts[part_index_for_row(e.RowIndex)].partID = partsdialog.selectedID;
                                }
                            }
                            else
                            {
                                MessageBox.Show("No parts exist in the database.", "Select Part Error");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the lookup or the dialog is reported here rather
                            // than leaving the click handler.
                            MessageBox.Show("An error occured. Error: " + ex.ToString(), "System Error");
                        }
                    }
                    else if (webshop_sales != null)
                    {
                        // Each item number becomes "(PartNumber = 'X')", joined with " OR ". The
                        // replacements then strip the wrappers, so a single "AB12" becomes the
                        // dialog filter "AB12".
                        part_filter = "";
                        string items = Ddb.GetStrValue(part_rows[0], "ItemNumber").Replace(" ", "");
                        item_numbers = items.Split(new char[] { ',' });
                        for (int i = 0; i < item_numbers.Length; i++)
                        {
                            if (i > 0)
                                part_filter += " OR ";
                            part_filter += "(PartNumber = '" + item_numbers[i] + "')";
                        }

                        select_part = new SelectPartDialog();
                        select_part.options = options;
                        select_part.data = data;

                        // The row's ID is the product's position and indexes
                        // selected_parts[index]. The current choice, or -1, is preselected in the
                        // dialog.
                        select_part.selectedID = selected_parts[index][(int)part_rows[0]["ID"]];
                        select_part.filter = part_filter.Replace("(PartNumber = '", "").Replace("')", "");

                        if (select_part.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            selected_parts[index][(int)part_rows[0]["ID"]] = select_part.selectedID;
                        }
                    }

                    // Reloads so the grid shows any new choice; this also runs when the dialog was
                    // cancelled.
                    load_details(index);
                }
            }
        }

        /// <summary>
        /// Returns the parts index whose group index matches the ID cell of the given grid row.
        /// </summary>
        private int part_index_for_row(int row_index)
        {
            // A linear search by group index. If no parts entry has that group index, the row
            // index itself is returned.
            int group_index = (int)PartsTable.Rows[row_index].Cells["ID"].Value;

            for (int i = 0; i < tmSaleData[index].parts.Length; i++)
            {
                if (tmSaleData[index].parts[i].groupIndex == group_index)
                    return i;
            }
            return row_index;
        }

        private void PartsTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only auction sales react to Quantity edits; a webshop edit stays in the grid cell
            // until the next rebuild.
            if (PartsTable.Columns[e.ColumnIndex].Name == "Quantity" && tmSaleData != null)
            {
                // Strings.Calculation evaluates the cell text, and the result is cast to int.
                int new_quantity = (int)Strings.Calculation("" + PartsTable.Rows[e.RowIndex].Cells["Quantity"].Value);
                decimal new_price;
                decimal quantity = new_quantity;
                int part_index = part_index_for_row(e.RowIndex);
                decimal old_quantity = tmSaleData[index].parts[part_index].quantity;

                // A zero quantity is refused: reloading rebuilds the row from the stored quantity,
                // which discards the edit.
                if (new_quantity == 0)
                {
                    load_details(index);
                    return;
                }

                // Keeps the group's line total: new price = old price × old quantity ÷ new
                // quantity. Example: a price of 15 at quantity 2 gives 30; editing the quantity to
                // 3 gives a price of 10, so the sale still adds up to the sold price.
                new_price = (tmSaleData[index].parts[part_index].price * old_quantity) / quantity;

                tmSaleData[index].parts[part_index].price = new_price;
                tmSaleData[index].parts[part_index].quantity = new_quantity;
                
                load_details(index);
            }
        }
      
        private void PartsTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (PartsTable.Columns[e.ColumnIndex].Name == "Matched")
            {
                // The cast relies on load_details always filling Matched.
                if ((bool)e.Value)
                    e.Value = resources.image_table_tick;
                else
                    e.Value = resources.image_table_cross;
            }
        }

        /// <summary>
        /// A SelectButton cell holding DBNull is painted as a plain cell, so no button shows.
        /// </summary>
        private void PartsTable_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The index checks skip header cells, which report -1. PaintBackground draws the cell
            // background with the selection colour, and Handled stops the default button drawing.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && PartsTable.Columns[e.ColumnIndex].Name == "SelectButton" && e.Value == DBNull.Value)
            {
                e.PaintBackground(e.ClipBounds, true);
                e.Handled = true;
            }
        }

        private void CheckBox_IgnoreSale_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores changes made by load_details itself.
            if (editing)
                return;

            sales_ignored[index] = CheckBox_IgnoreSale.Checked;

            if (tmSaleData != null)
            {
                // Auction sales also keep the flag on the sale entry, which FormClosing counts.
                tmSaleData[index].ignored = CheckBox_IgnoreSale.Checked;
            }

            // Reloading recomputes the tick and, for auction sales, the complete flag.
            load_details(index);
        }

        private void Button_ViewQuestions_Click(object sender, EventArgs e)
        {
            // Opens the answered questions for the current listing. The button sits on the
            // question panel, which is shown only for auction sales with stored answers.
            ListingQuestions form = new ListingQuestions();
            form.data = data;
            form.listingNumber = "" + tmSaleData[index].soldListing["Number"];
            form.ShowDialog();
        }
    }
}
