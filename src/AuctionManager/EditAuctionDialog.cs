/*
 * Edits one auction template row, or a merged row that stands for several templates at once, in a
 * tabbed form. EditAuctionDialog_Load copies the row and its linked AuctionParts,
 * AuctionShippingOptions, Images and AuctionScheduledTimes rows into controls and into private
 * arrays kept parallel to the list controls. EditAuctionDialog_FormClosing validates the controls
 * and writes everything back into the shared DataSet, but only when the changed flag was set by a
 * handler. Code that changes controls itself raises the editing flag first, so the handlers
 * neither mark the dialog changed nor cascade. In multi-item mode a DBNull column means the
 * templates differ; it shows as "***" or an indeterminate check box and is left untouched on save.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AuctionManager {
	/// <summary>
	/// The public fields below must be set by the caller before the form is shown, because the Load
	/// handler reads data, auction, options and editing_multiple straight away.
	/// </summary>
	public class EditAuctionDialog : System.Windows.Forms.Form {
		public SqlDatabase.databaseDataSet.AuctionsRow auction; // needs to be public to allow editing multiple items
		/// <summary>
		/// Gives access to the typed DataSet (databaseDataSet), the Configuration values and the
		/// Functions helpers that the dialog reads and writes in place.
		/// </summary>
		public SqlDatabase.Database data;
		/// <summary>
		/// The chosen category path, built as each selected level's ID formatted by
		/// Utilities.Strings.ToString with argument 4 and followed by "-". Load splits it on "-" to
		/// reselect the four list boxes, and the save writes it back only when it is not empty.
		/// </summary>
		public string current_category;
		/// <summary>
		/// Supplies the stored window position and size, and is passed on to the part and product
		/// group dialogs.
		/// </summary>
		public Options options;
		/// <summary>
		/// Only used to record the exception when saving fails in FormClosing.
		/// </summary>
		public Utilities.Logging log;
		/// <summary>
		/// When true, the per-auction fields (title, description, parts, images, schedules,
		/// shipping list) are disabled and not saved, and DBNull columns of auction are shown as
		/// "***" or indeterminate.
		/// </summary>
		public bool editing_multiple;

		private AuctionManagerResources.Images resources;
		/// <summary>
		/// Raised while code fills or changes controls so handlers that check it skip both their
		/// side effects and setting changed; Load keeps it up until the category lists are about to
		/// be reselected.
		/// </summary>
		private bool editing;
		/// <summary>
		/// Set by nearly every handler once the user changes something. FormClosing skips
		/// validation and saving when it is false, and Load clears it at the end to undo changes
		/// raised while it filled the controls.
		/// </summary>
		private bool changed;
		/// <summary>
		/// One TMShippingOptions ID per item of ListBox_ShippingOptions, in the same order, so an
		/// item index is also an index here.
		/// </summary>
		private int[] shipping_option_ids;
		private DataSet dataSet;
		/// <summary>
		/// These three arrays run in step with the items of ListView_Images: the preview image, the
		/// Images row ID (-1 for an image added in this dialog) and the file name to save.
		/// </summary>
		private System.Drawing.Image[] image_list;
		private int[] images_ids;
		private string[] images_filenames;
		/// <summary>
		/// One entry per item of CheckedListBox_ScheduledTimes, in the same order. The save writes
		/// each entry to an existing row found by ddb_id or to a new row.
		/// </summary>
		private ScheduledTime[] scheduled_times;
		/// <summary>
		/// Four arrays, one per category list box level; category_ids[level][i] is the TMCategories
		/// ID of item i in that list box. A level's array is resized each time its parent's
		/// selection fills the list.
		/// </summary>
		private int[][] category_ids;

		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox TextBox_ScheduledTimesCount;
		private System.Windows.Forms.CheckBox CheckBox_PauseScheduledTimes;
		private System.Windows.Forms.TextBox TextBox_PartBalance;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox ComboBox_BidsFrom;
		private System.Windows.Forms.Label Label_ReservePriceFee;
		private System.Windows.Forms.Label Label_SubtitleFee;
		private System.Windows.Forms.Label Label_MultiPhotoFee;
		private System.Windows.Forms.DataGridView PartsTable;
		private System.Windows.Forms.Button Button_AddPart;
		private System.Windows.Forms.Button Button_DeletePart;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label Label_DescriptionLength;
		private System.Windows.Forms.GroupBox GroupBox_ProductGroup;
		private System.Windows.Forms.Button Button_EditGroups;
		private System.Windows.Forms.ComboBox ComboBox_ProductGroup;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TabPage tabPageDescription;
		private System.Windows.Forms.TextBox TextBox_RelistMaxListings;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox CheckBox_FPOReserve;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.CheckBox CheckBox_RelistWhenSold;
		private System.Windows.Forms.CheckBox CheckBox_StockPauseOnMinimum;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.TextBox TextBox_FPO;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox CheckBox_NoFPOonSold;
		private System.Windows.Forms.CheckBox CheckBox_OfferFPO;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox ComboBox_FPOLength;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TabPage tabPageOther;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.CheckBox CheckBox_Promotions1;
		private System.Windows.Forms.CheckBox CheckBox_Promotions2;
		private System.Windows.Forms.CheckBox CheckBox_Promotions5;
		private System.Windows.Forms.CheckBox CheckBox_Promotions4;
		private System.Windows.Forms.CheckBox CheckBox_Promotions3;
		private System.Windows.Forms.Label Label_Category;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button Button_EditScheduledTime;
		private System.Windows.Forms.ContextMenuStrip MenuStrip_Categories;
		private System.Windows.Forms.ListBox ListBox_Category2;
		private System.Windows.Forms.ListBox ListBox_Category1;
		private System.Windows.Forms.ListBox ListBox_Category0;
		private System.Windows.Forms.TabPage tabPageCategory;
		private System.Windows.Forms.ListBox ListBox_Category3;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox TextBox_PaymentOther;
		private System.Windows.Forms.CheckBox CheckBox_Payment5;
		private System.Windows.Forms.CheckBox CheckBox_Payment4;
		private System.Windows.Forms.CheckBox CheckBox_Payment3;
		private System.Windows.Forms.CheckBox CheckBox_Payment2;
		private System.Windows.Forms.CheckBox CheckBox_Payment1;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPagePricing;
		private System.Windows.Forms.TabPage tabPageImages;
		private System.Windows.Forms.ComboBox ComboBox_Duration;
		private System.Windows.Forms.Button Button_DeleteSchedule;
		private System.Windows.Forms.Button Button_AddSchedule;
		private System.Windows.Forms.CheckedListBox CheckedListBox_ScheduledTimes;
		private System.Windows.Forms.ComboBox ComboBox_Pickups;
		private System.Windows.Forms.ComboBox ComboBox_ShippingCosts;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.PictureBox PictureBoxMain;
		private System.Windows.Forms.Button Button_AddImage;
		private System.Windows.Forms.Button Button_RemoveImage;
		private System.Windows.Forms.ListView ListView_Images;
		private System.Windows.Forms.ListBox ListBox_ShippingOptions;
		private System.Windows.Forms.Button Button_AddShippingOption;
		private System.Windows.Forms.Button Button_DeleteShippingOption;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.CheckBox CheckBox_SameAsStart;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox CheckBox_BrandNew;
		private System.Windows.Forms.CheckBox CheckBox_SentPaymentInstructions;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button Button_EditShippingOptions;
		private System.Windows.Forms.CheckBox CheckBox_Subtitle;
		private System.Windows.Forms.TextBox TextBox_BuyNowPrice;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox TextBox_ReservePrice;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox TextBox_StartPrice;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox TextBox_Subtitle;
		private System.Windows.Forms.TextBox TextBox_Description;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox TextBox_Title;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// A DBNull column shows as an indeterminate box. On save, an indeterminate box is skipped,
		/// so the column keeps its value.
		/// </summary>
		private void set_checkbox(CheckBox box, SqlDatabase.databaseDataSet.AuctionsRow a, string col) {
			if (a[col] == DBNull.Value) {
				box.CheckState = CheckState.Indeterminate;
			} else {
				box.Checked = (bool)a[col];
			}
		}

		/// <summary>
		/// Used for text columns. In multi mode a DBNull column shows "***", which the save treats
		/// as "leave unchanged"; in single mode it shows an empty box.
		/// </summary>
		private void set_textbox(TextBox box, SqlDatabase.databaseDataSet.AuctionsRow a, string col) {
			if (a[col] == DBNull.Value) {
				if (editing_multiple) {
					box.Text = "***";
				} else {
					box.Text = "";
				}
			} else {
				box.Text = "" + a[col];
			}
		}

		/// <summary>
		/// Same as set_textbox but formats the decimal with Utilities.Strings.Decimal2DollarString.
		/// An empty box in single mode is later parsed like any other value on save.
		/// </summary>
		private void set_dollar_textbox(TextBox box, SqlDatabase.databaseDataSet.AuctionsRow a, string col) {
			if (a[col] == DBNull.Value) {
				if (editing_multiple) {
					box.Text = "***";
				} else {
					box.Text = "";
				}
			} else {
				box.Text = Utilities.Strings.Decimal2DollarString((decimal)a[col]);
			}
		}

		/// <summary>
		/// Returns true when every comma-separated part number matches a Stock row. Spaces are
		/// stripped and each part becomes one "(PartNumber = '...')" term joined by OR. For
		/// example, "A1, B2" gives "(PartNumber = 'A1') OR (PartNumber = 'B2')", and the result is
		/// true only when Select returns 2 rows. A repeated number such as "A1,A1" finds one row
		/// against two parts and returns false.
		/// </summary>
		private bool match_part_number(string pn) {
			int p;
			string sql;
			string[] parts = null;
			sql = null;
			pn = pn.Replace(" ", "");
			parts = pn.Split(',');
			for (p = 0; p < parts.Length; p++) {
				if (p > 0) {
					sql = sql + " OR ";
				}
				// Apostrophes are doubled so that a part number containing one stays a single
				// string literal in the DataTable filter expression.
				sql = sql + "(" + "PartNumber = '" + parts[p].Replace("'", "''") + "')";
			}
			if (data.databaseDataSet.Stock.Select(sql).Length == parts.Length) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds the same OR filter as match_part_number and ANDs it with "Min &gt; 0". The result
		/// is true only when every listed part has a positive minimum stock level and the row count
		/// equals the number of parts given.
		/// </summary>
		private bool check_stock_minimums(string pn) {
			int p;
			string sql;
			string[] parts = null;
			sql = null;
			pn = pn.Replace(" ", "");
			parts = pn.Split(',');
			for (p = 0; p < parts.Length; p++) {
				if (p > 0) {
					sql = sql + " OR ";
				}
				sql = sql + "(" + "PartNumber = '" + parts[p].Replace("'", "''") + "')";
			}
			if (data.databaseDataSet.Stock.Select("(" + sql + ") AND (Min > 0)").Length == parts.Length) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Refills the product group drop-down in the table's Order sequence and reselects the
		/// auction's group by its label. It runs at load and again after the group editor closes,
		/// so renamed or deleted groups show up at once.
		/// </summary>
		private void load_product_groups() {
			DataRow[] dr = null;
			ComboBox_ProductGroup.Items.Clear();
			dr = data.databaseDataSet.ProductGroups.Select("", "Order ASC");
			for (int i = 0; i < dr.Length; i++) {
				ComboBox_ProductGroup.Items.Add((string)dr[i]["Label"]);
			}
			// A DBNull GroupID leaves nothing selected, because Items.Clear above already dropped
			// the selection. A GroupID that no longer exists also ends with nothing selected.
			if (auction["GroupID"] != DBNull.Value) {
				dr = data.databaseDataSet.ProductGroups.Select("ID = " + auction["GroupID"]);
				if (dr.Length > 0) {
					ComboBox_ProductGroup.Text = (string)dr[0]["Label"];
				} else {
					ComboBox_ProductGroup.SelectedIndex = -1;
				}
			}
		}

		// part is the DataRow that is the part
		// quantity_multiplyer is the amount of boxes the part has
		private void add_part(DataRow part, int quantity_multiplyer, decimal priceOverride, int rowIndex) {
			// add_part works in two modes. With rowIndex of 0 or more, the part becomes one more
			// alternative in that row's part-number drop-down. With a negative rowIndex, a new
			// grid row is added under the first unused group number.
			object[] row;
			int group_number;
			int p;
			DataGridViewComboBoxCell partcmb;
			DataGridViewComboBoxCell cmb;
			row = null;
			//row[2] = Quantity, row[3] = Part Price row[4] = (Price x Quantity)
			partcmb = null;
			if (rowIndex >= 0) {
				cmb = (DataGridViewComboBoxCell)PartsTable.Rows[rowIndex].Cells["PartNumber"];
				// The new part number goes in just before the last item so "Add Optional..."
				// always stays at the end of the list.
				cmb.Items.Insert((cmb.Items.Count - 1), "" + part["PartNumber"]);
				PartsTable.CurrentRow.Cells["Quantity"].Selected = true;
			} else {
				// Finds the smallest GroupIndex not used by any row, restarting the scan whenever
				// a match bumps the candidate. For rows with groups 0, 2, 1: 0 matches and becomes
				// 1, 1 matches and becomes 2, 2 matches and becomes 3, and a final pass finds no
				// 3, so the new row gets 3.
				group_number = 0;
				for (p = 0; p < PartsTable.Rows.Count; p++) {
					if (group_number == (int)PartsTable.Rows[p].Cells["GroupIndex"].Value) {
						group_number++;
						p = -1;
					}
				}
				// The seven values follow the column order built in the constructor: part number,
				// description, quantity, price, subtotal, hidden GroupIndex and hidden ID.
				row = new object[7];
				row[0] = part["PartNumber"];
				row[1] = part["Description"];
				row[2] = Utilities.Ddb.GetIntValue(part, "SellQuantity");
				// Callers pass -1 to mean "look up the shop price", and any value
				// of 0 or more overrides it.
				if (priceOverride >= 0) {
					row[3] = priceOverride;
				} else {
					// The shop lookup returns decimal.MinValue when it has no price, and that
					// value is shown as 0 instead.
					row[3] = data.Functions.GetWebshopPrice("" + part["PartNumber"], quantity_multiplyer);
					if ((decimal)row[3] == decimal.MinValue) row[3] = 0m;
				}
				// Subtotal equals price times the part's SellQuantity. For example, 2.50 × 4 gives
				// 10.00, formatted by Decimal2DollarString with the extra argument 4.
				row[4] = Utilities.Strings.Decimal2DollarString((decimal)row[3] * (int)row[2], 4);
				row[5] = group_number;
				// Newly added rows carry ID -1; rows loaded from the database carry the ID of the
				// first AuctionParts row in their group.
				row[6] = -1;
				PartsTable.Rows.Add(row);
				partcmb = (DataGridViewComboBoxCell)PartsTable.Rows[PartsTable.Rows.Count - 1].Cells["PartNumber"];
				// A cell in a combo-box column must hold one of the cell's items, so the list is
				// rebuilt to contain the part number and the "Add Optional..." entry.
				partcmb.Items.Clear();
				partcmb.Items.Add("" + part["PartNumber"]);
				partcmb.Items.Add("Add Optional...");
			}
		}

		/// <summary>
		/// Shows how much of the reserve price is not covered by the listed parts: the reserve
		/// minus the sum of every row's Subtotal. For example, a reserve of $50.00 with subtotals
		/// of $12.50 and $20.00 gives $17.50, and a negative result means the parts cost more than
		/// the reserve.
		/// </summary>
		private void update_part_balance() {
			if (!editing_multiple) {
				decimal subtotals;
				subtotals = 0;
				int p;
				for (p = 0; p < PartsTable.Rows.Count; p++) {
					decimal rowSubtotal;
					rowSubtotal = Utilities.Strings.DollarString2Decimal("" + PartsTable.Rows[p].Cells["Subtotal"].Value);
					subtotals += rowSubtotal;
				}
				decimal balance;
				balance = Utilities.Strings.DollarString2Decimal(TextBox_ReservePrice.Text) - subtotals;
				TextBox_PartBalance.Text = Utilities.Strings.Decimal2DollarString(balance);
			} else {
				// In multi mode the parts grid is disabled and the reserve may be "***", so no
				// balance is computed.
				TextBox_PartBalance.Text = "***";
			}
		}

		/// <summary>
		/// After the designer layout is built, the parts grid columns are replaced with seven
		/// columns. add_part, Load and FormClosing all address cells by these column names and fill
		/// new rows by the same position order.
		/// </summary>
		public EditAuctionDialog() {
			try {
				// Required for Windows Form Designer support
				InitializeComponent();
				// the above method does not get all the row options
				PartsTable.Columns.Clear();
				// The part-number column is a combo box so that a row can list several
				// interchangeable parts plus the "Add Optional..." entry.
				DataGridViewColumn colPart = new DataGridViewComboBoxColumn();
				((DataGridViewComboBoxColumn)colPart).Items.Clear();
				((DataGridViewComboBoxColumn)colPart).MaxDropDownItems = 10;
				((DataGridViewComboBoxColumn)colPart).SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
				colPart.DataPropertyName = "PartNumber";
				colPart.Name = "PartNumber";
				colPart.HeaderText = "Part Number";
				colPart.Width = 160;
				colPart.MinimumWidth = 100;
				PartsTable.Columns.Add(colPart);

				DataGridViewColumn colDesc = new DataGridViewTextBoxColumn();
				colDesc.DataPropertyName = "Description";
				colDesc.Name = "Description";
				colDesc.HeaderText = "Description";
				colDesc.Width = 280;
				colDesc.MinimumWidth = 100;
				PartsTable.Columns.Add(colDesc);

				DataGridViewColumn colQty = new DataGridViewTextBoxColumn();
				colQty.DataPropertyName = "Quantity";
				colQty.Name = "Quantity";
				colQty.HeaderText = "Quantity";
				colQty.Width = 50;
				colQty.MinimumWidth = 40;
				((DataGridViewTextBoxColumn)colQty).MaxInputLength = 200;
				PartsTable.Columns.Add(colQty);

				DataGridViewColumn colPrice = new DataGridViewTextBoxColumn();
				colPrice.DataPropertyName = "Price";
				colPrice.Name = "Price";
				colPrice.HeaderText = "Price";
				colPrice.Width = 60;
				colPrice.MinimumWidth = 40;
				((DataGridViewTextBoxColumn)colPrice).MaxInputLength = 200;
				PartsTable.Columns.Add(colPrice);

				DataGridViewColumn colSubtotal = new DataGridViewTextBoxColumn();
				colSubtotal.DataPropertyName = "Subtotal";
				colSubtotal.Name = "Subtotal";
				colSubtotal.HeaderText = "Subtotal";
				colSubtotal.Width = 60;
				colSubtotal.MinimumWidth = 40;
				((DataGridViewTextBoxColumn)colSubtotal).MaxInputLength = 200;
				PartsTable.Columns.Add(colSubtotal);

				// GroupIndex and ID are hidden columns. They carry the AuctionParts grouping and
				// row ID between Load, add_part and the save loop.
				DataGridViewColumn colgpIndex = new DataGridViewTextBoxColumn();
				colgpIndex.DataPropertyName = "GroupIndex";
				colgpIndex.Name = "GroupIndex";
				colgpIndex.Visible = false;
				PartsTable.Columns.Add(colgpIndex);

				DataGridViewColumn colIndex = new DataGridViewTextBoxColumn();
				colIndex.DataPropertyName = "ID";
				colIndex.Name = "ID";
				colIndex.Visible = false;
				PartsTable.Columns.Add(colIndex);
			} catch {
				// If building the columns fails, the half-built form is disposed before the
				// exception is passed on to the caller.
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Disposes the designer's component container, which owns imageList and the context
			// menu, before the base form is disposed.
			try {
				if (disposing && (components != null)) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			this.TextBox_Description = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.TextBox_ReservePrice = new System.Windows.Forms.TextBox();
			this.CheckBox_SameAsStart = new System.Windows.Forms.CheckBox();
			this.TextBox_BuyNowPrice = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.TextBox_StartPrice = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Button_OK = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.Label_SubtitleFee = new System.Windows.Forms.Label();
			this.CheckBox_BrandNew = new System.Windows.Forms.CheckBox();
			this.TextBox_Subtitle = new System.Windows.Forms.TextBox();
			this.TextBox_Title = new System.Windows.Forms.TextBox();
			this.CheckBox_Subtitle = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.ComboBox_Duration = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ComboBox_ShippingCosts = new System.Windows.Forms.ComboBox();
			this.Button_EditShippingOptions = new System.Windows.Forms.Button();
			this.ListBox_ShippingOptions = new System.Windows.Forms.ListBox();
			this.Button_AddShippingOption = new System.Windows.Forms.Button();
			this.Button_DeleteShippingOption = new System.Windows.Forms.Button();
			this.ListView_Images = new System.Windows.Forms.ListView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.Button_RemoveImage = new System.Windows.Forms.Button();
			this.PictureBoxMain = new System.Windows.Forms.PictureBox();
			this.Button_AddImage = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ComboBox_Pickups = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageCategory = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.Label_Category = new System.Windows.Forms.Label();
			this.ListBox_Category3 = new System.Windows.Forms.ListBox();
			this.ListBox_Category2 = new System.Windows.Forms.ListBox();
			this.ListBox_Category1 = new System.Windows.Forms.ListBox();
			this.ListBox_Category0 = new System.Windows.Forms.ListBox();
			this.tabPagePricing = new System.Windows.Forms.TabPage();
			this.label14 = new System.Windows.Forms.Label();
			this.ComboBox_BidsFrom = new System.Windows.Forms.ComboBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.Label_ReservePriceFee = new System.Windows.Forms.Label();
			this.ComboBox_FPOLength = new System.Windows.Forms.ComboBox();
			this.CheckBox_FPOReserve = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.TextBox_FPO = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.CheckBox_NoFPOonSold = new System.Windows.Forms.CheckBox();
			this.CheckBox_OfferFPO = new System.Windows.Forms.CheckBox();
			this.CheckBox_SentPaymentInstructions = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.TextBox_PaymentOther = new System.Windows.Forms.TextBox();
			this.CheckBox_Payment5 = new System.Windows.Forms.CheckBox();
			this.CheckBox_Payment4 = new System.Windows.Forms.CheckBox();
			this.CheckBox_Payment3 = new System.Windows.Forms.CheckBox();
			this.CheckBox_Payment2 = new System.Windows.Forms.CheckBox();
			this.CheckBox_Payment1 = new System.Windows.Forms.CheckBox();
			this.tabPageImages = new System.Windows.Forms.TabPage();
			this.Label_MultiPhotoFee = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.TextBox_ScheduledTimesCount = new System.Windows.Forms.TextBox();
			this.CheckBox_PauseScheduledTimes = new System.Windows.Forms.CheckBox();
			this.CheckedListBox_ScheduledTimes = new System.Windows.Forms.CheckedListBox();
			this.Button_EditScheduledTime = new System.Windows.Forms.Button();
			this.Button_AddSchedule = new System.Windows.Forms.Button();
			this.Button_DeleteSchedule = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.CheckBox_Promotions5 = new System.Windows.Forms.CheckBox();
			this.CheckBox_Promotions4 = new System.Windows.Forms.CheckBox();
			this.CheckBox_Promotions3 = new System.Windows.Forms.CheckBox();
			this.CheckBox_Promotions2 = new System.Windows.Forms.CheckBox();
			this.CheckBox_Promotions1 = new System.Windows.Forms.CheckBox();
			this.tabPageOther = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.PartsTable = new System.Windows.Forms.DataGridView();
			this.panel7 = new System.Windows.Forms.Panel();
			this.TextBox_RelistMaxListings = new System.Windows.Forms.TextBox();
			this.Button_AddPart = new System.Windows.Forms.Button();
			this.TextBox_PartBalance = new System.Windows.Forms.TextBox();
			this.CheckBox_StockPauseOnMinimum = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.CheckBox_RelistWhenSold = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.Button_DeletePart = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.GroupBox_ProductGroup = new System.Windows.Forms.GroupBox();
			this.Button_EditGroups = new System.Windows.Forms.Button();
			this.ComboBox_ProductGroup = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tabPageDescription = new System.Windows.Forms.TabPage();
			this.panel4 = new System.Windows.Forms.Panel();
			this.Label_DescriptionLength = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.MenuStrip_Categories = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxMain)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageCategory.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPagePricing.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPageImages.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.tabPageOther.SuspendLayout();
			this.groupBox10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PartsTable)).BeginInit();
			this.panel7.SuspendLayout();
			this.panel6.SuspendLayout();
			this.GroupBox_ProductGroup.SuspendLayout();
			this.tabPageDescription.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// TextBox_Description
			// 
			this.TextBox_Description.AcceptsReturn = true;
			this.TextBox_Description.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextBox_Description.Location = new System.Drawing.Point(0, 0);
			this.TextBox_Description.MaxLength = 2048;
			this.TextBox_Description.Multiline = true;
			this.TextBox_Description.Name = "TextBox_Description";
			this.TextBox_Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextBox_Description.Size = new System.Drawing.Size(684, 474);
			this.TextBox_Description.TabIndex = 0;
			this.TextBox_Description.TextChanged += new System.EventHandler(this.TextBox_Description_TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.TextBox_ReservePrice);
			this.groupBox1.Controls.Add(this.CheckBox_SameAsStart);
			this.groupBox1.Controls.Add(this.TextBox_BuyNowPrice);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.TextBox_StartPrice);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(8, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(310, 103);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Prices";
			// 
			// TextBox_ReservePrice
			// 
			this.TextBox_ReservePrice.Location = new System.Drawing.Point(95, 46);
			this.TextBox_ReservePrice.Name = "TextBox_ReservePrice";
			this.TextBox_ReservePrice.Size = new System.Drawing.Size(90, 20);
			this.TextBox_ReservePrice.TabIndex = 6;
			this.TextBox_ReservePrice.TextChanged += new System.EventHandler(this.TextBox_ReservePrice_TextChanged);
			this.TextBox_ReservePrice.Leave += new System.EventHandler(this.DollarTextBox_LostFocus);
			// 
			// CheckBox_SameAsStart
			// 
			this.CheckBox_SameAsStart.AutoSize = true;
			this.CheckBox_SameAsStart.Location = new System.Drawing.Point(192, 49);
			this.CheckBox_SameAsStart.Name = "CheckBox_SameAsStart";
			this.CheckBox_SameAsStart.Size = new System.Drawing.Size(116, 17);
			this.CheckBox_SameAsStart.TabIndex = 7;
			this.CheckBox_SameAsStart.Text = "Same as start price";
			this.CheckBox_SameAsStart.UseVisualStyleBackColor = true;
			this.CheckBox_SameAsStart.CheckedChanged += new System.EventHandler(this.CheckBox_SameAsStart_CheckedChanged);
			// 
			// TextBox_BuyNowPrice
			// 
			this.TextBox_BuyNowPrice.Location = new System.Drawing.Point(95, 74);
			this.TextBox_BuyNowPrice.Name = "TextBox_BuyNowPrice";
			this.TextBox_BuyNowPrice.Size = new System.Drawing.Size(90, 20);
			this.TextBox_BuyNowPrice.TabIndex = 8;
			this.TextBox_BuyNowPrice.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_BuyNowPrice.Leave += new System.EventHandler(this.DollarTextBox_LostFocus);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(15, 49);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 13);
			this.label4.TabIndex = 9;
			this.label4.Text = "Reserve Price:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 77);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Buy Now Price:";
			// 
			// TextBox_StartPrice
			// 
			this.TextBox_StartPrice.Location = new System.Drawing.Point(95, 18);
			this.TextBox_StartPrice.Name = "TextBox_StartPrice";
			this.TextBox_StartPrice.Size = new System.Drawing.Size(90, 20);
			this.TextBox_StartPrice.TabIndex = 4;
			this.TextBox_StartPrice.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_StartPrice.Leave += new System.EventHandler(this.DollarTextBox_LostFocus);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(33, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Start Price:";
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(10, 0);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(90, 26);
			this.Button_OK.TabIndex = 2;
			this.Button_OK.Text = "  OK  ";
			this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point(106, 0);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 3;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.Label_SubtitleFee);
			this.panel1.Controls.Add(this.CheckBox_BrandNew);
			this.panel1.Controls.Add(this.TextBox_Subtitle);
			this.panel1.Controls.Add(this.TextBox_Title);
			this.panel1.Controls.Add(this.CheckBox_Subtitle);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(692, 79);
			this.panel1.TabIndex = 4;
			// 
			// Label_SubtitleFee
			// 
			this.Label_SubtitleFee.AutoSize = true;
			this.Label_SubtitleFee.Location = new System.Drawing.Point(416, 38);
			this.Label_SubtitleFee.Name = "Label_SubtitleFee";
			this.Label_SubtitleFee.Size = new System.Drawing.Size(72, 13);
			this.Label_SubtitleFee.TabIndex = 18;
			this.Label_SubtitleFee.Text = "($SubtitleFee)";
			// 
			// CheckBox_BrandNew
			// 
			this.CheckBox_BrandNew.AutoSize = true;
			this.CheckBox_BrandNew.Location = new System.Drawing.Point(15, 59);
			this.CheckBox_BrandNew.Name = "CheckBox_BrandNew";
			this.CheckBox_BrandNew.Size = new System.Drawing.Size(314, 17);
			this.CheckBox_BrandNew.TabIndex = 3;
			this.CheckBox_BrandNew.Text = "Brand new, unused item with original manuals and packaging";
			this.CheckBox_BrandNew.UseVisualStyleBackColor = true;
			this.CheckBox_BrandNew.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// TextBox_Subtitle
			// 
			this.TextBox_Subtitle.Enabled = false;
			this.TextBox_Subtitle.Location = new System.Drawing.Point(79, 35);
			this.TextBox_Subtitle.MaxLength = 50;
			this.TextBox_Subtitle.Name = "TextBox_Subtitle";
			this.TextBox_Subtitle.Size = new System.Drawing.Size(333, 20);
			this.TextBox_Subtitle.TabIndex = 2;
			this.TextBox_Subtitle.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// TextBox_Title
			// 
			this.TextBox_Title.Location = new System.Drawing.Point(45, 10);
			this.TextBox_Title.MaxLength = 50;
			this.TextBox_Title.Name = "TextBox_Title";
			this.TextBox_Title.Size = new System.Drawing.Size(396, 20);
			this.TextBox_Title.TabIndex = 0;
			this.TextBox_Title.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Subtitle
			// 
			this.CheckBox_Subtitle.AutoSize = true;
			this.CheckBox_Subtitle.Location = new System.Drawing.Point(16, 37);
			this.CheckBox_Subtitle.Name = "CheckBox_Subtitle";
			this.CheckBox_Subtitle.Size = new System.Drawing.Size(61, 17);
			this.CheckBox_Subtitle.TabIndex = 1;
			this.CheckBox_Subtitle.Text = "Subtitle";
			this.CheckBox_Subtitle.UseVisualStyleBackColor = true;
			this.CheckBox_Subtitle.CheckedChanged += new System.EventHandler(this.CheckBox_Subtitle_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Title:";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.ComboBox_Duration);
			this.groupBox6.Location = new System.Drawing.Point(356, 6);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(320, 50);
			this.groupBox6.TabIndex = 13;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Duration";
			// 
			// ComboBox_Duration
			// 
			this.ComboBox_Duration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Duration.FormattingEnabled = true;
			this.ComboBox_Duration.Location = new System.Drawing.Point(10, 19);
			this.ComboBox_Duration.Name = "ComboBox_Duration";
			this.ComboBox_Duration.Size = new System.Drawing.Size(302, 21);
			this.ComboBox_Duration.TabIndex = 0;
			this.ComboBox_Duration.SelectedIndexChanged += new System.EventHandler(this.TextChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.ComboBox_ShippingCosts);
			this.groupBox3.Controls.Add(this.Button_EditShippingOptions);
			this.groupBox3.Controls.Add(this.ListBox_ShippingOptions);
			this.groupBox3.Controls.Add(this.Button_AddShippingOption);
			this.groupBox3.Controls.Add(this.Button_DeleteShippingOption);
			this.groupBox3.Location = new System.Drawing.Point(330, 152);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(319, 195);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Shipping Options";
			// 
			// ComboBox_ShippingCosts
			// 
			this.ComboBox_ShippingCosts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_ShippingCosts.FormattingEnabled = true;
			this.ComboBox_ShippingCosts.Location = new System.Drawing.Point(10, 19);
			this.ComboBox_ShippingCosts.Name = "ComboBox_ShippingCosts";
			this.ComboBox_ShippingCosts.Size = new System.Drawing.Size(300, 21);
			this.ComboBox_ShippingCosts.TabIndex = 30;
			this.ComboBox_ShippingCosts.SelectedIndexChanged += new System.EventHandler(this.ComboBox_ShippingCosts_SelectedIndexChanged);
			// 
			// Button_EditShippingOptions
			// 
			this.Button_EditShippingOptions.Enabled = false;
			this.Button_EditShippingOptions.Location = new System.Drawing.Point(22, 166);
			this.Button_EditShippingOptions.Name = "Button_EditShippingOptions";
			this.Button_EditShippingOptions.Size = new System.Drawing.Size(90, 26);
			this.Button_EditShippingOptions.TabIndex = 7;
			this.Button_EditShippingOptions.Text = "  Edit  *";
			this.Button_EditShippingOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_EditShippingOptions.UseVisualStyleBackColor = true;
			this.Button_EditShippingOptions.Visible = false;
			this.Button_EditShippingOptions.Click += new System.EventHandler(this.Button_EditShippingOptions_Click);
			// 
			// ListBox_ShippingOptions
			// 
			this.ListBox_ShippingOptions.FormattingEnabled = true;
			this.ListBox_ShippingOptions.Location = new System.Drawing.Point(10, 47);
			this.ListBox_ShippingOptions.Name = "ListBox_ShippingOptions";
			this.ListBox_ShippingOptions.Size = new System.Drawing.Size(300, 108);
			this.ListBox_ShippingOptions.TabIndex = 31;
			// 
			// Button_AddShippingOption
			// 
			this.Button_AddShippingOption.Location = new System.Drawing.Point(124, 161);
			this.Button_AddShippingOption.Name = "Button_AddShippingOption";
			this.Button_AddShippingOption.Size = new System.Drawing.Size(90, 26);
			this.Button_AddShippingOption.TabIndex = 34;
			this.Button_AddShippingOption.Text = "  Add  ";
			this.Button_AddShippingOption.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_AddShippingOption.UseVisualStyleBackColor = true;
			this.Button_AddShippingOption.Click += new System.EventHandler(this.Button_AddShippingOption_Click);
			// 
			// Button_DeleteShippingOption
			// 
			this.Button_DeleteShippingOption.Enabled = false;
			this.Button_DeleteShippingOption.Location = new System.Drawing.Point(220, 161);
			this.Button_DeleteShippingOption.Name = "Button_DeleteShippingOption";
			this.Button_DeleteShippingOption.Size = new System.Drawing.Size(90, 26);
			this.Button_DeleteShippingOption.TabIndex = 35;
			this.Button_DeleteShippingOption.Text = "Remove";
			this.Button_DeleteShippingOption.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_DeleteShippingOption.UseVisualStyleBackColor = true;
			this.Button_DeleteShippingOption.Click += new System.EventHandler(this.Button_DeleteShippingOption_Click);
			// 
			// ListView_Images
			// 
			this.ListView_Images.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.ListView_Images.LargeImageList = this.imageList;
			this.ListView_Images.Location = new System.Drawing.Point(7, 273);
			this.ListView_Images.MultiSelect = false;
			this.ListView_Images.Name = "ListView_Images";
			this.ListView_Images.Size = new System.Drawing.Size(343, 93);
			this.ListView_Images.TabIndex = 16;
			this.ListView_Images.TileSize = new System.Drawing.Size(70, 70);
			this.ListView_Images.UseCompatibleStateImageBehavior = false;
			this.ListView_Images.View = System.Windows.Forms.View.Tile;
			this.ListView_Images.SelectedIndexChanged += new System.EventHandler(this.ListView_Images_SelectedIndexChanged);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList.ImageSize = new System.Drawing.Size(64, 64);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// Button_RemoveImage
			// 
			this.Button_RemoveImage.Location = new System.Drawing.Point(262, 234);
			this.Button_RemoveImage.Name = "Button_RemoveImage";
			this.Button_RemoveImage.Size = new System.Drawing.Size(88, 26);
			this.Button_RemoveImage.TabIndex = 15;
			this.Button_RemoveImage.Text = "Remove";
			this.Button_RemoveImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_RemoveImage.UseVisualStyleBackColor = true;
			this.Button_RemoveImage.Click += new System.EventHandler(this.Button_RemoveImage_Click);
			// 
			// PictureBoxMain
			// 
			this.PictureBoxMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBoxMain.Location = new System.Drawing.Point(7, 6);
			this.PictureBoxMain.Name = "PictureBoxMain";
			this.PictureBoxMain.Size = new System.Drawing.Size(343, 221);
			this.PictureBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PictureBoxMain.TabIndex = 13;
			this.PictureBoxMain.TabStop = false;
			// 
			// Button_AddImage
			// 
			this.Button_AddImage.Location = new System.Drawing.Point(168, 234);
			this.Button_AddImage.Name = "Button_AddImage";
			this.Button_AddImage.Size = new System.Drawing.Size(88, 26);
			this.Button_AddImage.TabIndex = 14;
			this.Button_AddImage.Text = "  Add  ";
			this.Button_AddImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_AddImage.UseVisualStyleBackColor = true;
			this.Button_AddImage.Click += new System.EventHandler(this.Button_AddImage_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ComboBox_Pickups);
			this.groupBox2.Location = new System.Drawing.Point(330, 355);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(319, 51);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Pickups";
			// 
			// ComboBox_Pickups
			// 
			this.ComboBox_Pickups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Pickups.FormattingEnabled = true;
			this.ComboBox_Pickups.Location = new System.Drawing.Point(9, 19);
			this.ComboBox_Pickups.Name = "ComboBox_Pickups";
			this.ComboBox_Pickups.Size = new System.Drawing.Size(301, 21);
			this.ComboBox_Pickups.TabIndex = 40;
			this.ComboBox_Pickups.SelectedIndexChanged += new System.EventHandler(this.TextChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.tabControl);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 79);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(692, 517);
			this.panel2.TabIndex = 5;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageCategory);
			this.tabControl.Controls.Add(this.tabPagePricing);
			this.tabControl.Controls.Add(this.tabPageImages);
			this.tabControl.Controls.Add(this.tabPageOther);
			this.tabControl.Controls.Add(this.tabPageDescription);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.ItemSize = new System.Drawing.Size(100, 19);
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(692, 517);
			this.tabControl.TabIndex = 6;
			// 
			// tabPageCategory
			// 
			this.tabPageCategory.Controls.Add(this.groupBox5);
			this.tabPageCategory.Location = new System.Drawing.Point(4, 23);
			this.tabPageCategory.Name = "tabPageCategory";
			this.tabPageCategory.Size = new System.Drawing.Size(684, 490);
			this.tabPageCategory.TabIndex = 5;
			this.tabPageCategory.Text = "  Category  ";
			this.tabPageCategory.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.Label_Category);
			this.groupBox5.Controls.Add(this.ListBox_Category3);
			this.groupBox5.Controls.Add(this.ListBox_Category2);
			this.groupBox5.Controls.Add(this.ListBox_Category1);
			this.groupBox5.Controls.Add(this.ListBox_Category0);
			this.groupBox5.Location = new System.Drawing.Point(8, 4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(361, 475);
			this.groupBox5.TabIndex = 3;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Category";
			// 
			// Label_Category
			// 
			this.Label_Category.Location = new System.Drawing.Point(8, 14);
			this.Label_Category.Name = "Label_Category";
			this.Label_Category.Size = new System.Drawing.Size(340, 53);
			this.Label_Category.TabIndex = 8;
			// 
			// ListBox_Category3
			// 
			this.ListBox_Category3.FormattingEnabled = true;
			this.ListBox_Category3.Location = new System.Drawing.Point(8, 371);
			this.ListBox_Category3.Name = "ListBox_Category3";
			this.ListBox_Category3.Size = new System.Drawing.Size(340, 95);
			this.ListBox_Category3.TabIndex = 7;
			this.ListBox_Category3.SelectedIndexChanged += new System.EventHandler(this.ListBox_Category3_SelectedIndexChanged);
			// 
			// ListBox_Category2
			// 
			this.ListBox_Category2.FormattingEnabled = true;
			this.ListBox_Category2.Location = new System.Drawing.Point(8, 270);
			this.ListBox_Category2.Name = "ListBox_Category2";
			this.ListBox_Category2.Size = new System.Drawing.Size(340, 95);
			this.ListBox_Category2.TabIndex = 6;
			this.ListBox_Category2.SelectedIndexChanged += new System.EventHandler(this.ListBox_Category2_SelectedIndexChanged);
			// 
			// ListBox_Category1
			// 
			this.ListBox_Category1.FormattingEnabled = true;
			this.ListBox_Category1.Location = new System.Drawing.Point(8, 169);
			this.ListBox_Category1.Name = "ListBox_Category1";
			this.ListBox_Category1.Size = new System.Drawing.Size(340, 95);
			this.ListBox_Category1.TabIndex = 5;
			this.ListBox_Category1.SelectedIndexChanged += new System.EventHandler(this.ListBox_Category1_SelectedIndexChanged);
			// 
			// ListBox_Category0
			// 
			this.ListBox_Category0.FormattingEnabled = true;
			this.ListBox_Category0.Location = new System.Drawing.Point(8, 68);
			this.ListBox_Category0.Name = "ListBox_Category0";
			this.ListBox_Category0.Size = new System.Drawing.Size(340, 95);
			this.ListBox_Category0.TabIndex = 4;
			this.ListBox_Category0.SelectedIndexChanged += new System.EventHandler(this.ListBox_Category0_SelectedIndexChanged);
			// 
			// tabPagePricing
			// 
			this.tabPagePricing.Controls.Add(this.label14);
			this.tabPagePricing.Controls.Add(this.ComboBox_BidsFrom);
			this.tabPagePricing.Controls.Add(this.groupBox2);
			this.tabPagePricing.Controls.Add(this.groupBox3);
			this.tabPagePricing.Controls.Add(this.groupBox9);
			this.tabPagePricing.Controls.Add(this.groupBox1);
			this.tabPagePricing.Controls.Add(this.CheckBox_SentPaymentInstructions);
			this.tabPagePricing.Controls.Add(this.groupBox4);
			this.tabPagePricing.Location = new System.Drawing.Point(4, 23);
			this.tabPagePricing.Name = "tabPagePricing";
			this.tabPagePricing.Size = new System.Drawing.Size(684, 490);
			this.tabPagePricing.TabIndex = 2;
			this.tabPagePricing.Text = "  Pricing & Shipping  ";
			this.tabPagePricing.UseVisualStyleBackColor = true;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(13, 123);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 13);
			this.label14.TabIndex = 18;
			this.label14.Text = "Allow bids from:";
			// 
			// ComboBox_BidsFrom
			// 
			this.ComboBox_BidsFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_BidsFrom.FormattingEnabled = true;
			this.ComboBox_BidsFrom.Location = new System.Drawing.Point(95, 120);
			this.ComboBox_BidsFrom.Name = "ComboBox_BidsFrom";
			this.ComboBox_BidsFrom.Size = new System.Drawing.Size(209, 21);
			this.ComboBox_BidsFrom.TabIndex = 10;
			this.ComboBox_BidsFrom.SelectedIndexChanged += new System.EventHandler(this.TextChanged);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.Label_ReservePriceFee);
			this.groupBox9.Controls.Add(this.ComboBox_FPOLength);
			this.groupBox9.Controls.Add(this.CheckBox_FPOReserve);
			this.groupBox9.Controls.Add(this.label8);
			this.groupBox9.Controls.Add(this.label7);
			this.groupBox9.Controls.Add(this.TextBox_FPO);
			this.groupBox9.Controls.Add(this.label6);
			this.groupBox9.Controls.Add(this.CheckBox_NoFPOonSold);
			this.groupBox9.Controls.Add(this.CheckBox_OfferFPO);
			this.groupBox9.Location = new System.Drawing.Point(8, 152);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(309, 203);
			this.groupBox9.TabIndex = 2;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Fixed Price Offers";
			// 
			// Label_ReservePriceFee
			// 
			this.Label_ReservePriceFee.AutoSize = true;
			this.Label_ReservePriceFee.Location = new System.Drawing.Point(159, 73);
			this.Label_ReservePriceFee.Name = "Label_ReservePriceFee";
			this.Label_ReservePriceFee.Size = new System.Drawing.Size(101, 13);
			this.Label_ReservePriceFee.TabIndex = 17;
			this.Label_ReservePriceFee.Text = "($ReservePriceFee)";
			// 
			// ComboBox_FPOLength
			// 
			this.ComboBox_FPOLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_FPOLength.Enabled = false;
			this.ComboBox_FPOLength.FormattingEnabled = true;
			this.ComboBox_FPOLength.Items.AddRange(new object[] {
            "1 Day",
            "3 Days",
            "7 Days"});
			this.ComboBox_FPOLength.Location = new System.Drawing.Point(63, 97);
			this.ComboBox_FPOLength.Name = "ComboBox_FPOLength";
			this.ComboBox_FPOLength.Size = new System.Drawing.Size(110, 21);
			this.ComboBox_FPOLength.TabIndex = 15;
			this.ComboBox_FPOLength.SelectedIndexChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_FPOReserve
			// 
			this.CheckBox_FPOReserve.AutoSize = true;
			this.CheckBox_FPOReserve.Enabled = false;
			this.CheckBox_FPOReserve.Location = new System.Drawing.Point(35, 48);
			this.CheckBox_FPOReserve.Name = "CheckBox_FPOReserve";
			this.CheckBox_FPOReserve.Size = new System.Drawing.Size(131, 17);
			this.CheckBox_FPOReserve.TabIndex = 13;
			this.CheckBox_FPOReserve.Text = "Same as reserve price";
			this.CheckBox_FPOReserve.UseVisualStyleBackColor = true;
			this.CheckBox_FPOReserve.CheckedChanged += new System.EventHandler(this.FPO_SameAs_CheckChanged);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(6, 155);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(300, 38);
			this.label8.TabIndex = 6;
			this.label8.Text = "Offer fixed prices automatically. Check the lower box to disable fixed price offe" +
    "rs on auction that already have a buyer.";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(10, 100);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(51, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Valid For:";
			// 
			// TextBox_FPO
			// 
			this.TextBox_FPO.Enabled = false;
			this.TextBox_FPO.Location = new System.Drawing.Point(63, 70);
			this.TextBox_FPO.Name = "TextBox_FPO";
			this.TextBox_FPO.Size = new System.Drawing.Size(90, 20);
			this.TextBox_FPO.TabIndex = 14;
			this.TextBox_FPO.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_FPO.Leave += new System.EventHandler(this.DollarTextBox_LostFocus);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(29, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(34, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "Price:";
			// 
			// CheckBox_NoFPOonSold
			// 
			this.CheckBox_NoFPOonSold.AutoSize = true;
			this.CheckBox_NoFPOonSold.Enabled = false;
			this.CheckBox_NoFPOonSold.Location = new System.Drawing.Point(13, 128);
			this.CheckBox_NoFPOonSold.Name = "CheckBox_NoFPOonSold";
			this.CheckBox_NoFPOonSold.Size = new System.Drawing.Size(188, 17);
			this.CheckBox_NoFPOonSold.TabIndex = 16;
			this.CheckBox_NoFPOonSold.Text = "Do not offer price on sold auctions";
			this.CheckBox_NoFPOonSold.UseVisualStyleBackColor = true;
			this.CheckBox_NoFPOonSold.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_OfferFPO
			// 
			this.CheckBox_OfferFPO.AutoSize = true;
			this.CheckBox_OfferFPO.Location = new System.Drawing.Point(16, 23);
			this.CheckBox_OfferFPO.Name = "CheckBox_OfferFPO";
			this.CheckBox_OfferFPO.Size = new System.Drawing.Size(100, 17);
			this.CheckBox_OfferFPO.TabIndex = 12;
			this.CheckBox_OfferFPO.Text = "Offer fixed price";
			this.CheckBox_OfferFPO.UseVisualStyleBackColor = true;
			this.CheckBox_OfferFPO.CheckedChanged += new System.EventHandler(this.CheckBox_OfferFPO_CheckedChanged);
			// 
			// CheckBox_SentPaymentInstructions
			// 
			this.CheckBox_SentPaymentInstructions.AutoSize = true;
			this.CheckBox_SentPaymentInstructions.Location = new System.Drawing.Point(334, 4);
			this.CheckBox_SentPaymentInstructions.Name = "CheckBox_SentPaymentInstructions";
			this.CheckBox_SentPaymentInstructions.Size = new System.Drawing.Size(213, 17);
			this.CheckBox_SentPaymentInstructions.TabIndex = 20;
			this.CheckBox_SentPaymentInstructions.Text = "Automatically send payment instructions";
			this.CheckBox_SentPaymentInstructions.UseVisualStyleBackColor = true;
			this.CheckBox_SentPaymentInstructions.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.TextBox_PaymentOther);
			this.groupBox4.Controls.Add(this.CheckBox_Payment5);
			this.groupBox4.Controls.Add(this.CheckBox_Payment4);
			this.groupBox4.Controls.Add(this.CheckBox_Payment3);
			this.groupBox4.Controls.Add(this.CheckBox_Payment2);
			this.groupBox4.Controls.Add(this.CheckBox_Payment1);
			this.groupBox4.Location = new System.Drawing.Point(330, 24);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(309, 117);
			this.groupBox4.TabIndex = 7;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Payment Methods";
			// 
			// TextBox_PaymentOther
			// 
			this.TextBox_PaymentOther.Enabled = false;
			this.TextBox_PaymentOther.Location = new System.Drawing.Point(18, 86);
			this.TextBox_PaymentOther.MaxLength = 70;
			this.TextBox_PaymentOther.Name = "TextBox_PaymentOther";
			this.TextBox_PaymentOther.Size = new System.Drawing.Size(260, 20);
			this.TextBox_PaymentOther.TabIndex = 28;
			this.TextBox_PaymentOther.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Payment5
			// 
			this.CheckBox_Payment5.AutoSize = true;
			this.CheckBox_Payment5.Location = new System.Drawing.Point(10, 62);
			this.CheckBox_Payment5.Name = "CheckBox_Payment5";
			this.CheckBox_Payment5.Size = new System.Drawing.Size(128, 17);
			this.CheckBox_Payment5.TabIndex = 26;
			this.CheckBox_Payment5.Text = "Other (please specify)";
			this.CheckBox_Payment5.UseVisualStyleBackColor = true;
			this.CheckBox_Payment5.CheckedChanged += new System.EventHandler(this.CheckBox_Payment5_CheckedChanged);
			// 
			// CheckBox_Payment4
			// 
			this.CheckBox_Payment4.AutoSize = true;
			this.CheckBox_Payment4.Location = new System.Drawing.Point(181, 41);
			this.CheckBox_Payment4.Name = "CheckBox_Payment4";
			this.CheckBox_Payment4.Size = new System.Drawing.Size(79, 17);
			this.CheckBox_Payment4.TabIndex = 25;
			this.CheckBox_Payment4.Text = "SafeTrader";
			this.CheckBox_Payment4.UseVisualStyleBackColor = true;
			this.CheckBox_Payment4.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Payment3
			// 
			this.CheckBox_Payment3.AutoSize = true;
			this.CheckBox_Payment3.Location = new System.Drawing.Point(181, 20);
			this.CheckBox_Payment3.Name = "CheckBox_Payment3";
			this.CheckBox_Payment3.Size = new System.Drawing.Size(50, 17);
			this.CheckBox_Payment3.TabIndex = 23;
			this.CheckBox_Payment3.Text = "Cash";
			this.CheckBox_Payment3.UseVisualStyleBackColor = true;
			this.CheckBox_Payment3.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Payment2
			// 
			this.CheckBox_Payment2.AutoSize = true;
			this.CheckBox_Payment2.Location = new System.Drawing.Point(10, 41);
			this.CheckBox_Payment2.Name = "CheckBox_Payment2";
			this.CheckBox_Payment2.Size = new System.Drawing.Size(78, 17);
			this.CheckBox_Payment2.TabIndex = 24;
			this.CheckBox_Payment2.Text = "Credit Card";
			this.CheckBox_Payment2.UseVisualStyleBackColor = true;
			this.CheckBox_Payment2.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Payment1
			// 
			this.CheckBox_Payment1.AutoSize = true;
			this.CheckBox_Payment1.Location = new System.Drawing.Point(10, 20);
			this.CheckBox_Payment1.Name = "CheckBox_Payment1";
			this.CheckBox_Payment1.Size = new System.Drawing.Size(108, 17);
			this.CheckBox_Payment1.TabIndex = 22;
			this.CheckBox_Payment1.Text = "NZ Bank Deposit";
			this.CheckBox_Payment1.UseVisualStyleBackColor = true;
			this.CheckBox_Payment1.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// tabPageImages
			// 
			this.tabPageImages.Controls.Add(this.Label_MultiPhotoFee);
			this.tabPageImages.Controls.Add(this.groupBox7);
			this.tabPageImages.Controls.Add(this.groupBox6);
			this.tabPageImages.Controls.Add(this.groupBox8);
			this.tabPageImages.Controls.Add(this.Button_RemoveImage);
			this.tabPageImages.Controls.Add(this.ListView_Images);
			this.tabPageImages.Controls.Add(this.PictureBoxMain);
			this.tabPageImages.Controls.Add(this.Button_AddImage);
			this.tabPageImages.Location = new System.Drawing.Point(4, 23);
			this.tabPageImages.Name = "tabPageImages";
			this.tabPageImages.Size = new System.Drawing.Size(684, 490);
			this.tabPageImages.TabIndex = 3;
			this.tabPageImages.Text = "  Images & Schedule  ";
			this.tabPageImages.UseVisualStyleBackColor = true;
			// 
			// Label_MultiPhotoFee
			// 
			this.Label_MultiPhotoFee.AutoSize = true;
			this.Label_MultiPhotoFee.Location = new System.Drawing.Point(8, 242);
			this.Label_MultiPhotoFee.Name = "Label_MultiPhotoFee";
			this.Label_MultiPhotoFee.Size = new System.Drawing.Size(179, 13);
			this.Label_MultiPhotoFee.TabIndex = 19;
			this.Label_MultiPhotoFee.Text = "Multiple images cost $MultiPhotoFee";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label5);
			this.groupBox7.Controls.Add(this.TextBox_ScheduledTimesCount);
			this.groupBox7.Controls.Add(this.CheckBox_PauseScheduledTimes);
			this.groupBox7.Controls.Add(this.CheckedListBox_ScheduledTimes);
			this.groupBox7.Controls.Add(this.Button_EditScheduledTime);
			this.groupBox7.Controls.Add(this.Button_AddSchedule);
			this.groupBox7.Controls.Add(this.Button_DeleteSchedule);
			this.groupBox7.Location = new System.Drawing.Point(356, 208);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(320, 211);
			this.groupBox7.TabIndex = 17;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Schedule";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(8, 169);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(306, 31);
			this.label5.TabIndex = 64;
			this.label5.Text = "Limits the number of times the auction is sold, regardless of stock levels.";
			// 
			// TextBox_ScheduledTimesCount
			// 
			this.TextBox_ScheduledTimesCount.Enabled = false;
			this.TextBox_ScheduledTimesCount.Location = new System.Drawing.Point(143, 144);
			this.TextBox_ScheduledTimesCount.MaxLength = 2;
			this.TextBox_ScheduledTimesCount.Name = "TextBox_ScheduledTimesCount";
			this.TextBox_ScheduledTimesCount.Size = new System.Drawing.Size(28, 20);
			this.TextBox_ScheduledTimesCount.TabIndex = 63;
			this.TextBox_ScheduledTimesCount.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_PauseScheduledTimes
			// 
			this.CheckBox_PauseScheduledTimes.AutoSize = true;
			this.CheckBox_PauseScheduledTimes.Location = new System.Drawing.Point(8, 146);
			this.CheckBox_PauseScheduledTimes.Name = "CheckBox_PauseScheduledTimes";
			this.CheckBox_PauseScheduledTimes.Size = new System.Drawing.Size(287, 17);
			this.CheckBox_PauseScheduledTimes.TabIndex = 62;
			this.CheckBox_PauseScheduledTimes.Text = "Pause schedules when              more auctions are sold.";
			this.CheckBox_PauseScheduledTimes.UseVisualStyleBackColor = true;
			this.CheckBox_PauseScheduledTimes.CheckedChanged += new System.EventHandler(this.CheckBox_PauseScheduledTimes_CheckedChanged);
			// 
			// CheckedListBox_ScheduledTimes
			// 
			this.CheckedListBox_ScheduledTimes.FormattingEnabled = true;
			this.CheckedListBox_ScheduledTimes.Location = new System.Drawing.Point(8, 21);
			this.CheckedListBox_ScheduledTimes.Name = "CheckedListBox_ScheduledTimes";
			this.CheckedListBox_ScheduledTimes.Size = new System.Drawing.Size(304, 79);
			this.CheckedListBox_ScheduledTimes.TabIndex = 0;
			this.CheckedListBox_ScheduledTimes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBox_ScheduledTimes_ItemCheck);
			this.CheckedListBox_ScheduledTimes.DoubleClick += new System.EventHandler(this.Button_EditScheduledTime_Click);
			// 
			// Button_EditScheduledTime
			// 
			this.Button_EditScheduledTime.Location = new System.Drawing.Point(222, 107);
			this.Button_EditScheduledTime.Name = "Button_EditScheduledTime";
			this.Button_EditScheduledTime.Size = new System.Drawing.Size(90, 26);
			this.Button_EditScheduledTime.TabIndex = 3;
			this.Button_EditScheduledTime.Text = "  Edit  ";
			this.Button_EditScheduledTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_EditScheduledTime.UseVisualStyleBackColor = true;
			this.Button_EditScheduledTime.Click += new System.EventHandler(this.Button_EditScheduledTime_Click);
			// 
			// Button_AddSchedule
			// 
			this.Button_AddSchedule.Location = new System.Drawing.Point(30, 107);
			this.Button_AddSchedule.Name = "Button_AddSchedule";
			this.Button_AddSchedule.Size = new System.Drawing.Size(90, 26);
			this.Button_AddSchedule.TabIndex = 1;
			this.Button_AddSchedule.Text = "  Add  ";
			this.Button_AddSchedule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_AddSchedule.UseVisualStyleBackColor = true;
			this.Button_AddSchedule.Click += new System.EventHandler(this.Button_AddSchedule_Click);
			// 
			// Button_DeleteSchedule
			// 
			this.Button_DeleteSchedule.Location = new System.Drawing.Point(126, 107);
			this.Button_DeleteSchedule.Name = "Button_DeleteSchedule";
			this.Button_DeleteSchedule.Size = new System.Drawing.Size(90, 26);
			this.Button_DeleteSchedule.TabIndex = 2;
			this.Button_DeleteSchedule.Text = "Remove";
			this.Button_DeleteSchedule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_DeleteSchedule.UseVisualStyleBackColor = true;
			this.Button_DeleteSchedule.Click += new System.EventHandler(this.Button_DeleteSchedule_Click);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.CheckBox_Promotions5);
			this.groupBox8.Controls.Add(this.CheckBox_Promotions4);
			this.groupBox8.Controls.Add(this.CheckBox_Promotions3);
			this.groupBox8.Controls.Add(this.CheckBox_Promotions2);
			this.groupBox8.Controls.Add(this.CheckBox_Promotions1);
			this.groupBox8.Location = new System.Drawing.Point(356, 62);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(320, 140);
			this.groupBox8.TabIndex = 1;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Promotions";
			// 
			// CheckBox_Promotions5
			// 
			this.CheckBox_Promotions5.AutoSize = true;
			this.CheckBox_Promotions5.Location = new System.Drawing.Point(11, 110);
			this.CheckBox_Promotions5.Name = "CheckBox_Promotions5";
			this.CheckBox_Promotions5.Size = new System.Drawing.Size(202, 17);
			this.CheckBox_Promotions5.TabIndex = 4;
			this.CheckBox_Promotions5.Text = "Homepage Feature ($HomepageFee)";
			this.CheckBox_Promotions5.UseVisualStyleBackColor = true;
			this.CheckBox_Promotions5.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Promotions4
			// 
			this.CheckBox_Promotions4.AutoSize = true;
			this.CheckBox_Promotions4.Location = new System.Drawing.Point(11, 88);
			this.CheckBox_Promotions4.Name = "CheckBox_Promotions4";
			this.CheckBox_Promotions4.Size = new System.Drawing.Size(277, 17);
			this.CheckBox_Promotions4.TabIndex = 3;
			this.CheckBox_Promotions4.Text = "Feature Combo (Gallery, Bold  & Feature) ($BundleFee)";
			this.CheckBox_Promotions4.UseVisualStyleBackColor = true;
			this.CheckBox_Promotions4.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Promotions3
			// 
			this.CheckBox_Promotions3.AutoSize = true;
			this.CheckBox_Promotions3.Location = new System.Drawing.Point(11, 66);
			this.CheckBox_Promotions3.Name = "CheckBox_Promotions3";
			this.CheckBox_Promotions3.Size = new System.Drawing.Size(131, 17);
			this.CheckBox_Promotions3.TabIndex = 2;
			this.CheckBox_Promotions3.Text = "Feature ($FeatureFee)";
			this.CheckBox_Promotions3.UseVisualStyleBackColor = true;
			this.CheckBox_Promotions3.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Promotions2
			// 
			this.CheckBox_Promotions2.AutoSize = true;
			this.CheckBox_Promotions2.Location = new System.Drawing.Point(11, 44);
			this.CheckBox_Promotions2.Name = "CheckBox_Promotions2";
			this.CheckBox_Promotions2.Size = new System.Drawing.Size(124, 17);
			this.CheckBox_Promotions2.TabIndex = 1;
			this.CheckBox_Promotions2.Text = "Bold Title ($BoldFee)";
			this.CheckBox_Promotions2.UseVisualStyleBackColor = true;
			this.CheckBox_Promotions2.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// CheckBox_Promotions1
			// 
			this.CheckBox_Promotions1.AutoSize = true;
			this.CheckBox_Promotions1.Location = new System.Drawing.Point(11, 21);
			this.CheckBox_Promotions1.Name = "CheckBox_Promotions1";
			this.CheckBox_Promotions1.Size = new System.Drawing.Size(123, 17);
			this.CheckBox_Promotions1.TabIndex = 0;
			this.CheckBox_Promotions1.Text = "Gallery ($GalleryFee)";
			this.CheckBox_Promotions1.UseVisualStyleBackColor = true;
			this.CheckBox_Promotions1.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// tabPageOther
			// 
			this.tabPageOther.Controls.Add(this.groupBox10);
			this.tabPageOther.Controls.Add(this.panel6);
			this.tabPageOther.Location = new System.Drawing.Point(4, 23);
			this.tabPageOther.Name = "tabPageOther";
			this.tabPageOther.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
			this.tabPageOther.Size = new System.Drawing.Size(684, 490);
			this.tabPageOther.TabIndex = 6;
			this.tabPageOther.Text = "   Parts   ";
			this.tabPageOther.UseVisualStyleBackColor = true;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.PartsTable);
			this.groupBox10.Controls.Add(this.panel7);
			this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox10.Location = new System.Drawing.Point(8, 6);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Padding = new System.Windows.Forms.Padding(8);
			this.groupBox10.Size = new System.Drawing.Size(668, 413);
			this.groupBox10.TabIndex = 2;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Stock Control";
			// 
			// PartsTable
			// 
			this.PartsTable.AllowUserToAddRows = false;
			this.PartsTable.AllowUserToDeleteRows = false;
			this.PartsTable.AllowUserToResizeRows = false;
			this.PartsTable.BackgroundColor = System.Drawing.SystemColors.Control;
			this.PartsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.PartsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.PartsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.PartsTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PartsTable.Location = new System.Drawing.Point(8, 21);
			this.PartsTable.MultiSelect = false;
			this.PartsTable.Name = "PartsTable";
			this.PartsTable.RowHeadersVisible = false;
			this.PartsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.PartsTable.Size = new System.Drawing.Size(652, 187);
			this.PartsTable.TabIndex = 56;
			this.PartsTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartsTable_CellEndEdit);
			this.PartsTable.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.PartsTable_EditingControlShowing);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.TextBox_RelistMaxListings);
			this.panel7.Controls.Add(this.Button_AddPart);
			this.panel7.Controls.Add(this.TextBox_PartBalance);
			this.panel7.Controls.Add(this.CheckBox_StockPauseOnMinimum);
			this.panel7.Controls.Add(this.label15);
			this.panel7.Controls.Add(this.CheckBox_RelistWhenSold);
			this.panel7.Controls.Add(this.label9);
			this.panel7.Controls.Add(this.label10);
			this.panel7.Controls.Add(this.Button_DeletePart);
			this.panel7.Controls.Add(this.label11);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(8, 208);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(652, 197);
			this.panel7.TabIndex = 59;
			// 
			// TextBox_RelistMaxListings
			// 
			this.TextBox_RelistMaxListings.Enabled = false;
			this.TextBox_RelistMaxListings.Location = new System.Drawing.Point(140, 127);
			this.TextBox_RelistMaxListings.MaxLength = 2;
			this.TextBox_RelistMaxListings.Name = "TextBox_RelistMaxListings";
			this.TextBox_RelistMaxListings.Size = new System.Drawing.Size(28, 20);
			this.TextBox_RelistMaxListings.TabIndex = 18;
			this.TextBox_RelistMaxListings.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// Button_AddPart
			// 
			this.Button_AddPart.Location = new System.Drawing.Point(0, 9);
			this.Button_AddPart.Name = "Button_AddPart";
			this.Button_AddPart.Size = new System.Drawing.Size(90, 26);
			this.Button_AddPart.TabIndex = 54;
			this.Button_AddPart.Text = "  Add  ";
			this.Button_AddPart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_AddPart.UseVisualStyleBackColor = true;
			this.Button_AddPart.Click += new System.EventHandler(this.Button_AddPart_Click);
			// 
			// TextBox_PartBalance
			// 
			this.TextBox_PartBalance.HideSelection = false;
			this.TextBox_PartBalance.Location = new System.Drawing.Point(557, 13);
			this.TextBox_PartBalance.MaxLength = 10;
			this.TextBox_PartBalance.Name = "TextBox_PartBalance";
			this.TextBox_PartBalance.ReadOnly = true;
			this.TextBox_PartBalance.Size = new System.Drawing.Size(94, 20);
			this.TextBox_PartBalance.TabIndex = 57;
			// 
			// CheckBox_StockPauseOnMinimum
			// 
			this.CheckBox_StockPauseOnMinimum.AutoSize = true;
			this.CheckBox_StockPauseOnMinimum.Location = new System.Drawing.Point(0, 46);
			this.CheckBox_StockPauseOnMinimum.Name = "CheckBox_StockPauseOnMinimum";
			this.CheckBox_StockPauseOnMinimum.Size = new System.Drawing.Size(288, 17);
			this.CheckBox_StockPauseOnMinimum.TabIndex = 13;
			this.CheckBox_StockPauseOnMinimum.Text = "Pause auction listing when a minimum stock level is met";
			this.CheckBox_StockPauseOnMinimum.UseVisualStyleBackColor = true;
			this.CheckBox_StockPauseOnMinimum.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(506, 16);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(49, 13);
			this.label15.TabIndex = 58;
			this.label15.Text = "Balance:";
			// 
			// CheckBox_RelistWhenSold
			// 
			this.CheckBox_RelistWhenSold.AutoSize = true;
			this.CheckBox_RelistWhenSold.Location = new System.Drawing.Point(0, 106);
			this.CheckBox_RelistWhenSold.Name = "CheckBox_RelistWhenSold";
			this.CheckBox_RelistWhenSold.Size = new System.Drawing.Size(323, 17);
			this.CheckBox_RelistWhenSold.TabIndex = 14;
			this.CheckBox_RelistWhenSold.Text = "Relist auction each time one sells (Auction Manager Controlled)";
			this.CheckBox_RelistWhenSold.UseVisualStyleBackColor = true;
			this.CheckBox_RelistWhenSold.CheckedChanged += new System.EventHandler(this.CheckBox_RelistWhenSold_CheckedChanged);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(-2, 154);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(443, 23);
			this.label9.TabIndex = 15;
			this.label9.Text = "Relisting when an auction sells is managed by Auction Manager for improved stock " +
    "control.";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(3, 67);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(392, 27);
			this.label10.TabIndex = 16;
			this.label10.Text = "Holds loading auctions from this template when stock levels are at the minimum.";
			// 
			// Button_DeletePart
			// 
			this.Button_DeletePart.Location = new System.Drawing.Point(96, 9);
			this.Button_DeletePart.Name = "Button_DeletePart";
			this.Button_DeletePart.Size = new System.Drawing.Size(90, 26);
			this.Button_DeletePart.TabIndex = 55;
			this.Button_DeletePart.Text = "Remove";
			this.Button_DeletePart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_DeletePart.UseVisualStyleBackColor = true;
			this.Button_DeletePart.Click += new System.EventHandler(this.Button_DeletePart_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(42, 130);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(223, 13);
			this.label11.TabIndex = 19;
			this.label11.Text = "- To a maximum of               concurrent listings";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.GroupBox_ProductGroup);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(8, 419);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(668, 65);
			this.panel6.TabIndex = 4;
			// 
			// GroupBox_ProductGroup
			// 
			this.GroupBox_ProductGroup.Controls.Add(this.Button_EditGroups);
			this.GroupBox_ProductGroup.Controls.Add(this.ComboBox_ProductGroup);
			this.GroupBox_ProductGroup.Controls.Add(this.label13);
			this.GroupBox_ProductGroup.Location = new System.Drawing.Point(0, 4);
			this.GroupBox_ProductGroup.Name = "GroupBox_ProductGroup";
			this.GroupBox_ProductGroup.Size = new System.Drawing.Size(400, 55);
			this.GroupBox_ProductGroup.TabIndex = 3;
			this.GroupBox_ProductGroup.TabStop = false;
			this.GroupBox_ProductGroup.Text = "Product Group";
			// 
			// Button_EditGroups
			// 
			this.Button_EditGroups.Location = new System.Drawing.Point(295, 21);
			this.Button_EditGroups.Name = "Button_EditGroups";
			this.Button_EditGroups.Size = new System.Drawing.Size(88, 23);
			this.Button_EditGroups.TabIndex = 15;
			this.Button_EditGroups.Text = "Edit Groups**";
			this.Button_EditGroups.UseVisualStyleBackColor = true;
			this.Button_EditGroups.Click += new System.EventHandler(this.Button_EditGroups_Click);
			// 
			// ComboBox_ProductGroup
			// 
			this.ComboBox_ProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_ProductGroup.FormattingEnabled = true;
			this.ComboBox_ProductGroup.Location = new System.Drawing.Point(87, 22);
			this.ComboBox_ProductGroup.Name = "ComboBox_ProductGroup";
			this.ComboBox_ProductGroup.Size = new System.Drawing.Size(202, 21);
			this.ComboBox_ProductGroup.TabIndex = 14;
			this.ComboBox_ProductGroup.SelectedIndexChanged += new System.EventHandler(this.TextChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 25);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(79, 13);
			this.label13.TabIndex = 13;
			this.label13.Text = "Product Group:";
			// 
			// tabPageDescription
			// 
			this.tabPageDescription.Controls.Add(this.TextBox_Description);
			this.tabPageDescription.Controls.Add(this.panel4);
			this.tabPageDescription.Location = new System.Drawing.Point(4, 23);
			this.tabPageDescription.Name = "tabPageDescription";
			this.tabPageDescription.Size = new System.Drawing.Size(684, 490);
			this.tabPageDescription.TabIndex = 8;
			this.tabPageDescription.Text = "   Description   ";
			this.tabPageDescription.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.Label_DescriptionLength);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 474);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(684, 16);
			this.panel4.TabIndex = 1;
			// 
			// Label_DescriptionLength
			// 
			this.Label_DescriptionLength.AutoSize = true;
			this.Label_DescriptionLength.Location = new System.Drawing.Point(1, 2);
			this.Label_DescriptionLength.Name = "Label_DescriptionLength";
			this.Label_DescriptionLength.Size = new System.Drawing.Size(194, 13);
			this.Label_DescriptionLength.TabIndex = 0;
			this.Label_DescriptionLength.Text = "0 Characters out of a maximum of 2000.";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 596);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(692, 32);
			this.panel3.TabIndex = 6;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.Button_Cancel);
			this.panel5.Controls.Add(this.Button_OK);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(482, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(210, 32);
			this.panel5.TabIndex = 4;
			// 
			// MenuStrip_Categories
			// 
			this.MenuStrip_Categories.Name = "MenuStrip_Categories";
			this.MenuStrip_Categories.Size = new System.Drawing.Size(61, 4);
			// 
			// EditAuctionDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(692, 628);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.MinimumSize = new System.Drawing.Size(700, 655);
			this.Name = "EditAuctionDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Edit Auction";
			this.Load += new System.EventHandler(this.EditAuctionDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditAuctionDialog_FormClosing);

			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxMain)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPageCategory.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.tabPagePricing.ResumeLayout(false);
			this.tabPagePricing.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.tabPageImages.ResumeLayout(false);
			this.tabPageImages.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.tabPageOther.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PartsTable)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.GroupBox_ProductGroup.ResumeLayout(false);
			this.GroupBox_ProductGroup.PerformLayout();
			this.tabPageDescription.ResumeLayout(false);
			this.tabPageDescription.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Load fills every control from auction and its linked rows. It then reselects the stored
		/// category path, restores the saved window bounds and clears changed, so opening the
		/// dialog alone never counts as an edit.
		/// </summary>
		private void EditAuctionDialog_Load(object sender, System.EventArgs e) {
			int i;
			DataRow[] dr;
			DataRow[] drs;
			object[] row;
			DataRow[] drp;
			int p2;
			int categoryId;
			DataGridViewComboBoxCell cmb;
			int h;
			int found;
			DataRow[] stockresult = null;
			drp = null;
			row = null;
			cmb = null;
			drs = null;
			dr = null;
			decimal tenDaysFee;
			decimal reserveFee;
			string reserveFeeText;
			decimal subtitleFee;
			string subtitleFeeText;
			decimal multiPhotoFee;
			string multiPhotoFeeText;
			decimal galleryFee;
			string galleryFeeText;
			decimal boldFee;
			string boldFeeText;
			decimal featureFee;
			string featureFeeText;
			decimal bundleFee;
			string bundleFeeText;
			decimal homepageFee;
			string homepageFeeText;
			string tenDaysFeeText;
			byte pauseFlag;
			int relistCount;
			string parseCategory;

			// Button icons come from the shared resource class at run time, not from the designer.
			resources = new AuctionManagerResources.Images();
			Button_OK.Image = resources.image_button_ok;
			Button_Cancel.Image = resources.image_button_cancel;
			Button_AddSchedule.Image = resources.image_button_add;
			Button_DeleteSchedule.Image = resources.image_button_remove;
			Button_EditScheduledTime.Image = resources.image_button_edit;
			Button_AddImage.Image = resources.image_button_add;
			Button_RemoveImage.Image = resources.image_button_remove;
			Button_AddShippingOption.Image = resources.image_button_add;
			Button_DeleteShippingOption.Image = resources.image_button_remove;
			Button_EditShippingOptions.Image = resources.image_button_edit;
			Button_AddPart.Image = resources.image_button_add;
			Button_DeletePart.Image = resources.image_button_remove;

			// Everything up to the category parsing runs with editing raised, so the check box and
			// combo handlers that test it do not toggle related controls or set changed while
			// values are loaded.
			editing = true;
			// The description limit leaves room in a 2048-character total for the configured
			// template ending and two more characters. For example, a 40-character ending gives
			// 2048 − 40 − 2 = 2006.
			TextBox_Description.MaxLength = 2048 - data.Configuration.AuctionTemplatesTextEnd.Length - 2;
			// The item order matters: the selected index itself is stored as PickupOption, and for
			// shipping costs as ShippingOption, where index 2 is the one that enables the shipping
			// list.
			ComboBox_Pickups.Items.Add ("Buyer Can Pick-up");
			ComboBox_Pickups.Items.Add ("Buyer Must Pick-up");
			ComboBox_Pickups.Items.Add ("No Pick-ups");
			ComboBox_ShippingCosts.Items.Add ("I Dont Know the Shipping Costs");
			ComboBox_ShippingCosts.Items.Add ("Free Shipping Within New Zealand");
			ComboBox_ShippingCosts.Items.Add ("Specify the Shipping Costs");
			// Indexes 0 to 5 mean 2 to 7 days and index 6 means 10 days; Load and FormClosing both
			// convert with that mapping.
			ComboBox_Duration.Items.Add ("2 Days");
			ComboBox_Duration.Items.Add ("3 Days");
			ComboBox_Duration.Items.Add ("4 Days");
			ComboBox_Duration.Items.Add ("5 Days");
			ComboBox_Duration.Items.Add ("6 Days");
			ComboBox_Duration.Items.Add ("7 Days");
			// The fee is shown next to "10 Days" only when it is above zero. The
			// same pattern is used for the fee labels below.
			tenDaysFee = data.Configuration.TradeMeFees.TenDays;
			if (tenDaysFee > 0) {
				tenDaysFeeText = " (" + Utilities.Strings.Decimal2DollarString (tenDaysFee) + ")";
			} else {
				tenDaysFeeText = "";
			}
			ComboBox_Duration.Items.Add ("10 Days" + tenDaysFeeText);

            //Allow Bids from
            ComboBox_BidsFrom.Items.Add("Anyone");
            // The selected index is stored directly as AllowBidsFrom.
            ComboBox_BidsFrom.Items.Add("Authenticated Members Only");

			reserveFee = data.Configuration.TradeMeFees.Reserve;
			if (reserveFee > 0) {
				reserveFeeText = "(" + Utilities.Strings.Decimal2DollarString (reserveFee) + ")";
			} else {
				reserveFeeText = "";
			}
			Label_ReservePriceFee.Text = reserveFeeText;

			subtitleFee = data.Configuration.TradeMeFees.Subtitle;
			if (subtitleFee > 0) {
				subtitleFeeText = "(" + Utilities.Strings.Decimal2DollarString (subtitleFee) + ")";
			} else {
				subtitleFeeText = "";
			}
			Label_SubtitleFee.Text = subtitleFeeText;

			multiPhotoFee = data.Configuration.TradeMeFees.MultiPhoto;
			if (multiPhotoFee > 0) {
				multiPhotoFeeText = "Multiple images cost " + Utilities.Strings.Decimal2DollarString (multiPhotoFee) + " ea";
			} else {
				multiPhotoFeeText = "";
			}
			Label_MultiPhotoFee.Text = multiPhotoFeeText;

			galleryFee = data.Configuration.TradeMeFees.Gallery;
			if (galleryFee > 0) {
				galleryFeeText = " (" + Utilities.Strings.Decimal2DollarString (galleryFee) + ")";
			} else {
				galleryFeeText = "";
			}
			CheckBox_Promotions1.Text = "Gallery " + galleryFeeText;
			boldFee = data.Configuration.TradeMeFees.Bold;
			if (boldFee > 0) {
				boldFeeText = " (" + Utilities.Strings.Decimal2DollarString (boldFee) + ")";
			} else {
				boldFeeText = "";
			}
			CheckBox_Promotions2.Text = "Bold " + boldFeeText;
			featureFee = data.Configuration.TradeMeFees.Feature;
			if (featureFee > 0) {
				featureFeeText = " (" + Utilities.Strings.Decimal2DollarString (featureFee) + ")";
			} else {
				featureFeeText = "";
			}
			CheckBox_Promotions3.Text = "Feature" + featureFeeText;
			bundleFee = data.Configuration.TradeMeFees.Bundle;
			if (bundleFee > 0) {
				bundleFeeText = " (" + Utilities.Strings.Decimal2DollarString (bundleFee) + ")";
			} else {
				bundleFeeText = "";
			}
			CheckBox_Promotions4.Text = "Combo (Gallery, Bold & Feature)" + bundleFeeText;
			homepageFee = data.Configuration.TradeMeFees.Homepage;
			if (homepageFee > 0) {
				homepageFeeText = " (" + Utilities.Strings.Decimal2DollarString (homepageFee) + ")";
			} else {
				homepageFeeText = "";
			}
			CheckBox_Promotions5.Text = "Homepage Feature" + homepageFeeText;

			// With PayNowActive set, the second payment box is only relabelled; it still maps to
			// PaymentOptions bit 2.
			if (data.Configuration.PayNowActive) {
				CheckBox_Payment2.Text = "Pay Now";
			}

			// Text fields and list editors apply to a single auction only, so in multi mode they
			// are disabled and their values are never written back.
			if (editing_multiple) {
				TextBox_Description.Enabled = false;
				TextBox_Title.Enabled = false;
				TextBox_Subtitle.Enabled = false;
				CheckBox_Subtitle.Enabled = false;
				Button_AddShippingOption.Enabled = false;
				Button_EditShippingOptions.Enabled = false;
				Button_DeleteShippingOption.Enabled = false;
				Button_AddSchedule.Enabled = false;
				Button_DeleteSchedule.Enabled = false;
				Button_EditScheduledTime.Enabled = false;
				Button_AddImage.Enabled = false;
				Button_RemoveImage.Enabled = false;
			} else {
				TextBox_Description.Text = auction.Description;
				TextBox_Title.Text = auction.Title;
				TextBox_Subtitle.Text = auction.Subtitle;
				// The subtitle box starts disabled in the designer and is enabled only when the
				// stored flag is set.
				if (Utilities.Ddb.GetBoolValue(auction, "SubtitleEnabled")) {
					CheckBox_Subtitle.Checked = true;
					TextBox_Subtitle.Enabled = true;
				}
			}
			set_dollar_textbox (TextBox_StartPrice, auction, "StartPrice");
			set_dollar_textbox (TextBox_ReservePrice, auction, "ReservePrice");
			set_dollar_textbox (TextBox_BuyNowPrice, auction, "BuyNowPrice");
			// When both prices are present and equal, for example 10.00 and 10.00, the reserve is
			// tied to the start price: the box is greyed out and later follows the start price.
			if (auction["StartPrice"] != DBNull.Value && auction["ReservePrice"] != DBNull.Value) {
				if (Utilities.Ddb.GetDecimalValue (auction, "StartPrice") == Utilities.Ddb.GetDecimalValue (auction, "ReservePrice")) {
					CheckBox_SameAsStart.Checked = true;
					TextBox_ReservePrice.Enabled = false;
				}
			}
			set_checkbox (CheckBox_BrandNew, auction, "BrandNew");
			// This handler returns early while editing is set, so loading the value does not
			// change the enabled state of the shipping list or its buttons.
			ComboBox_ShippingCosts.SelectedIndex = Utilities.Ddb.GetIntValue (auction, "ShippingOption");
			ComboBox_Pickups.SelectedIndex = Utilities.Ddb.GetIntValue (auction, "PickupOption");
			set_checkbox (CheckBox_SentPaymentInstructions, auction, "SendBuyerEmail");
			// PaymentOptions is a bit set: 1, 2, 4, 8 and 16 map to Payment1 through Payment5. For
			// example, 21 = 16 + 4 + 1 checks Payment1, Payment3 and Payment5, and enables the
			// "Other" text box. DBNull, in multi mode, makes all five boxes indeterminate.
			if (auction["PaymentOptions"] == DBNull.Value) {
				CheckBox_Payment1.CheckState = CheckState.Indeterminate;
				CheckBox_Payment2.CheckState = CheckState.Indeterminate;
				CheckBox_Payment3.CheckState = CheckState.Indeterminate;
				CheckBox_Payment4.CheckState = CheckState.Indeterminate;
				CheckBox_Payment5.CheckState = CheckState.Indeterminate;
			} else {
				if ((auction.PaymentOptions & 1) != 0) {
					CheckBox_Payment1.Checked = true;
				}
				if ((auction.PaymentOptions & 2) != 0) {
					CheckBox_Payment2.Checked = true;
				}
				if ((auction.PaymentOptions & 4) != 0) {
					CheckBox_Payment3.Checked = true;
				}
				if ((auction.PaymentOptions & 8) != 0) {
					CheckBox_Payment4.Checked = true;
				}
				if ((auction.PaymentOptions & 16) != 0) {
					CheckBox_Payment5.Checked = true;
					TextBox_PaymentOther.Enabled = true;
				}
			}
			ComboBox_BidsFrom.SelectedIndex = Utilities.Ddb.GetIntValue(auction, "AllowBidsFrom");
			set_textbox (TextBox_PaymentOther, auction, "PaymentOther");
			// Durations of 2 to 7 map to index Duration − 2, 10 maps to 6, and any other value of
			// 8 or more falls back to index 0. A duration below 1 gives an index the combo box
			// rejects with an exception, which the empty catch swallows, leaving the box as it
			// was.
			try {
				if (auction.Duration < 8) {
					ComboBox_Duration.SelectedIndex = auction.Duration - 2;
				} else {
					if (auction.Duration == 10) {
						ComboBox_Duration.SelectedIndex = 6;
					} else {
						ComboBox_Duration.SelectedIndex = 0;
					}
				}
			} catch (Exception) {
			}
			// Promotions uses the same five-bit layout as PaymentOptions, for the Gallery, Bold,
			// Feature, Combo and Homepage boxes in that order.
			if (auction["Promotions"] == DBNull.Value) {
				CheckBox_Promotions1.CheckState = CheckState.Indeterminate;
				CheckBox_Promotions2.CheckState = CheckState.Indeterminate;
				CheckBox_Promotions3.CheckState = CheckState.Indeterminate;
				CheckBox_Promotions4.CheckState = CheckState.Indeterminate;
				CheckBox_Promotions5.CheckState = CheckState.Indeterminate;
			} else {
				if ((auction.Promotions & 1) != 0) {
					CheckBox_Promotions1.Checked = true;
				}
				if ((auction.Promotions & 2) != 0) {
					CheckBox_Promotions2.Checked = true;
				}
				if ((auction.Promotions & 4) != 0) {
					CheckBox_Promotions3.Checked = true;
				}
				if ((auction.Promotions & 8) != 0) {
					CheckBox_Promotions4.Checked = true;
				}
				if ((auction.Promotions & 16) != 0) {
					CheckBox_Promotions5.Checked = true;
				}
			}
			// Defaults to "7 Days" before the stored FixedPriceDuration is applied; stored values
			// other than 1, 3 or 7 keep this default.
			ComboBox_FPOLength.SelectedIndex = 2;
			// The "same as reserve" box is set before FixedPriceEnabled is read, so the price box
			// below stays disabled when the fixed price is tied to the reserve.
			if (auction["FixedPrice"] != DBNull.Value && auction["ReservePrice"] != DBNull.Value) {
				if (auction.FixedPrice == auction.ReservePrice) {
					CheckBox_FPOReserve.Checked = true;
				}
			}
			if (auction["FixedPriceEnabled"] == DBNull.Value) {
				CheckBox_OfferFPO.CheckState = CheckState.Indeterminate;
			} else {
				if (auction.FixedPriceEnabled) {
					CheckBox_OfferFPO.Checked = true;
					if (!CheckBox_FPOReserve.Checked) {
						TextBox_FPO.Enabled = true;
					}
					ComboBox_FPOLength.Enabled = true;
					CheckBox_NoFPOonSold.Enabled = true;
					CheckBox_FPOReserve.Enabled = true;
				}
			}
			set_dollar_textbox (TextBox_FPO, auction, "FixedPrice");
			if (auction["FixedPriceDuration"] == DBNull.Value) {
				ComboBox_FPOLength.SelectedIndex = -1;
			} else {
				if (auction.FixedPriceDuration == 1) {
					ComboBox_FPOLength.SelectedIndex = 0;
				}
				if (auction.FixedPriceDuration == 3) {
					ComboBox_FPOLength.SelectedIndex = 1;
				}
				if (auction.FixedPriceDuration == 7) {
					ComboBox_FPOLength.SelectedIndex = 2;
				}
			}
			set_checkbox (CheckBox_NoFPOonSold, auction, "FixedPriceUnsoldOnly");
			// In single mode PauseOnMinimum is read through the typed property; only multi mode
			// maps DBNull to an indeterminate box.
			if (editing_multiple) {
				if (auction["PauseOnMinimum"] == DBNull.Value) {
					CheckBox_StockPauseOnMinimum.CheckState = CheckState.Indeterminate;
				} else {
					CheckBox_StockPauseOnMinimum.Checked = auction.PauseOnMinimum;
				}
			} else {
				CheckBox_StockPauseOnMinimum.Checked = auction.PauseOnMinimum;
			}
			if (auction["RelistWhenSold"] == DBNull.Value) {
				CheckBox_RelistWhenSold.CheckState = CheckState.Indeterminate;
			} else {
				if (auction.RelistWhenSold) {
					CheckBox_RelistWhenSold.Checked = true;
					TextBox_RelistMaxListings.Enabled = true;
				}
			}
			set_textbox (TextBox_RelistMaxListings, auction, "RelistMaxListings");
			if (!editing_multiple) {
				// Each distinct GroupIndex of this auction's AuctionParts becomes one grid row.
				// The rows of a group are interchangeable parts that share one quantity, price and
				// description, read here from the group's first row.
				string[] distinctColumns = { "AuctionID", "GroupIndex" };
				drs = data.databaseDataSet.AuctionParts.DefaultView.ToTable(true, distinctColumns).Select("AuctionID = " + auction["ID"], "GroupIndex ASC");
				for (i = 0; i < drs.Length; i++) {
					drp = data.databaseDataSet.AuctionParts.Select("(AuctionID = " + auction["ID"] + ") AND (GroupIndex = " + drs[i]["GroupIndex"] + ")");
					if (drp.Length > 0) {
						row = new object[7];
						row[0] = "";
						row[1] = drp[0]["Description"];
						row[2] = drp[0]["Quantity"];
						row[3] = drp[0]["Price"];
						// The subtotal is rebuilt from price and quantity, for example 2.50 × 4 =
						// 10.00, and is not stored in the database.
						row[4] = Utilities.Strings.Decimal2DollarString ((decimal)(row[3]) * (int)(row[2]), 4);
						row[5] = drp[0]["GroupIndex"];
						row[6] = drp[0]["ID"];
						PartsTable.Rows.Add(row);
						cmb = (DataGridViewComboBoxCell)PartsTable.Rows[PartsTable.Rows.Count - 1].Cells["PartNumber"];
						cmb.Items.Clear();
						// Only part IDs that match exactly one Stock row are listed. If none
						// match, the first item, and so the shown value, is "Add Optional...".
						for (p2 = 0; p2 < drp.Length; p2++) {
							stockresult = data.databaseDataSet.Stock.Select("ID = " + drp[p2]["PartID"]);
							if (stockresult.Length == 1) {
								cmb.Items.Add("" + stockresult[0]["PartNumber"]);
							}
						}
						cmb.Items.Add("Add Optional...");
						cmb.Value = cmb.Items[0].ToString();
					}
				}
				update_part_balance();
			} else {
				PartsTable.Enabled = false;
				Button_AddPart.Enabled = false;
				Button_DeletePart.Enabled = false;
				TextBox_PartBalance.Text = "***";
			}
			load_product_groups();
			drs = data.databaseDataSet.AuctionShippingOptions.Select("AuctionID = " + Utilities.Ddb.GetIntValue (auction, "ID"));
			// Array.Resize on a null array creates an empty one, so the ID list always starts
			// empty here.
			Array.Resize(ref shipping_option_ids, 0);
			for (i = 0; i < drs.Length; i++) {
				// Links to shipping options that are missing or flagged Deleted are shown nowhere,
				// and the link row is marked for deletion in the DataSet.
				dr = data.databaseDataSet.TMShippingOptions.Select("(ID = " + drs[i]["ShippingOptionID"] + ") AND (Deleted = false)");
				if (dr.Length > 0) {
					Array.Resize(ref shipping_option_ids, (shipping_option_ids.Length + 1));
					shipping_option_ids[(shipping_option_ids.Length - 1)] = (int)drs[i]["ShippingOptionID"];
					ListBox_ShippingOptions.Items.Add(Utilities.Strings.Decimal2DollarString((decimal)(dr[0]["Cost"])) + " " + (string)(dr[0]["Text"]));
					// The Remove button is enabled as soon as at least one valid shipping option
					// is listed.
					Button_DeleteShippingOption.Enabled = true;
				} else {
					drs[i].Delete();
				}
				dr = null;
			}
			drs = data.databaseDataSet.Images.Select("AuctionID = " + Utilities.Ddb.GetIntValue (auction, "ID"));
			Array.Resize(ref image_list, drs.Length);
			Array.Resize(ref images_ids, drs.Length);
			Array.Resize(ref images_filenames, drs.Length);
			MemoryStream ms = null;
			// Each stored image is decoded from its byte array. The stream stays open, because
			// GDI+ needs the source stream for as long as an Image created from it is used. The
			// thumbnail index i matches the array index at load time.
			for (i = 0; i < drs.Length; i++) {
				ms = new MemoryStream((byte[])(drs[i]["Image"]));
				image_list[i] = Image.FromStream(ms);
				imageList.Images.Add(image_list[i]);
				ListView_Images.Items.Add("", i);
				images_ids[i] = (int)drs[i]["ID"];
				images_filenames[i] = (string)drs[i]["Filename"];
			}
			// The first image is previewed and selected so the picture box is not empty when the
			// tab opens.
			if (image_list.Length > 0) {
				PictureBoxMain.Image = image_list[0];
				ListView_Images.Items[0].Selected = true;
			}
			drs = data.databaseDataSet.AuctionScheduledTimes.Select("AuctionID = " + Utilities.Ddb.GetIntValue (auction, "ID"));
			Array.Resize(ref scheduled_times, drs.Length);
			for (i = 0; i < drs.Length; i++) {
				scheduled_times[i] = new ScheduledTime();
				scheduled_times[i].ddb_id = (int)drs[i]["ID"];
				scheduled_times[i].dt = (DateTime)(drs[i]["Time"]);
				// A negative Frequency marks a one-off time; otherwise it is a repeat interval in
				// minutes, for example 1440 becomes a 24-hour TimeSpan.
				if ((int)drs[i]["Frequency"] < 0) {
					scheduled_times[i].recurring = false;
					scheduled_times[i].frequency = new TimeSpan(0, 0, 0);
				} else {
					scheduled_times[i].recurring = true;
					scheduled_times[i].frequency = new TimeSpan(0, (int)drs[i]["Frequency"], 0);
				}
				scheduled_times[i].enabled = (bool)drs[i]["Enabled"];
				CheckedListBox_ScheduledTimes.Items.Add(scheduled_times[i].totext(), scheduled_times[i].enabled);
			}
			if (CheckedListBox_ScheduledTimes.Items.Count > 0) {
				CheckedListBox_ScheduledTimes.SelectedIndex = 0;
			}
			// RelistCount defaults to -1 when absent. A value of 0 or more means "pause schedules
			// after this many sales". For example, 3 checks the box and shows "3", while -1 leaves
			// it unchecked and the count box empty.
			relistCount = Utilities.Ddb.GetIntValue(auction, "RelistCount", -1);
			if (relistCount >= 0) {
				pauseFlag = 1;
			} else {
				pauseFlag = 0;
			}
			CheckBox_PauseScheduledTimes.Checked = pauseFlag == 1;
			// In multi mode a DBNull RelistCount means the templates differ, so the box is shown
			// as indeterminate and the save leaves the column alone.
			if (editing_multiple && auction["RelistCount"] == DBNull.Value) {
				CheckBox_PauseScheduledTimes.CheckState = CheckState.Indeterminate;
			}
			TextBox_ScheduledTimesCount.Enabled = CheckBox_PauseScheduledTimes.Checked;
			string relistCountText;
			if (relistCount >= 0) {
				relistCountText = relistCount.ToString();
			} else {
				relistCountText = "";
			}
			TextBox_ScheduledTimesCount.Text = relistCountText;
			// Four level arrays are created empty; only the top level is filled here, from
			// categories whose ParentID is 0.
			Array.Resize(ref category_ids, 4);
			Array.Resize(ref category_ids[0], 0);
			Array.Resize(ref category_ids[1], 0);
			Array.Resize(ref category_ids[2], 0);
			Array.Resize(ref category_ids[3], 0);
			ListBox_Category0.Items.Clear();
			dr = data.databaseDataSet.TMCategories.Select("ParentID = 0");
			Array.Resize(ref category_ids[0], dr.Length);
			for (i = 0; i < dr.Length; i++) {
				ListBox_Category0.Items.Add((string)dr[i]["Label"]);
				category_ids[0][i] = (int)dr[i]["ID"];
			}
			// editing is dropped before the stored path is reselected, so each selection runs its
			// handler and fills the next list box and its category_ids level that the loop
			// searches next.
			editing = false;
			if (auction["Category"] != DBNull.Value) {
				current_category = auction.Category;
			} else {
				current_category = "";
			}
			parseCategory = current_category;
			p2 = 0;
			// The path is split on "-" one level at a time. For a path whose first two parts give
			// 12 and 345, the loop selects ID 12 in level 0, which fills level 1, then removes
			// that part and its dash and selects 345 in level 1.
			while (parseCategory != "") {
				found = parseCategory.IndexOf ('-');
				if (found < 0) {
					found = parseCategory.Length;
				}
				categoryId = Utilities.Strings.ToInt (parseCategory.Substring (0, found));
				for (h = 0; h < category_ids[p2].Length; h++) {
					if (category_ids[p2][h] == categoryId) {
						if (p2 == 0) {
							ListBox_Category0.SelectedIndex = h;
						} else {
							if (p2 == 1) {
								ListBox_Category1.SelectedIndex = h;
							} else {
								if (p2 == 2) {
									ListBox_Category2.SelectedIndex = h;
								} else {
									if (p2 == 3) {
										ListBox_Category3.SelectedIndex = h;
									}
								}
							}
						}
					}
				}
				parseCategory = parseCategory.Remove (0, found + 1);
				p2++;
			}
			// int.MinValue marks a window position that has never been saved, so the designer's
			// centred start position is kept.
			if (options.auction.window_top != int.MinValue && options.auction.window_left != int.MinValue) {
				Top = options.auction.window_top;
				Left = options.auction.window_left;
				Height = options.auction.window_height;
				Width = options.auction.window_width;
			}
			// The selection handlers above set changed, so it is cleared here to mark the freshly
			// loaded state as unedited.
			changed = false;
		}

		/// <summary>
		/// FormClosing either confirms discarding changes, validates and saves, or, when nothing
		/// changed, forces DialogResult to Cancel so the caller treats an unedited OK as a cancel.
		/// A failed check sets e.Cancel and returns early, skipping the window position update at
		/// the end.
		/// </summary>
		private void EditAuctionDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			string sql;
			int i, j, groupIndex;
			DataRow dr;
			DataRow[] drs;
			SqlDatabase.databaseDataSet.AuctionPartsRow part;
			int quantity;
			DataRow[] auctionPartRows;
			DataRow newShippingOption;
			int h, relistCount;
			DataRow[] stockresult;
			MemoryStream ms;
			DataRow[] existingRows;
			DataRow[] drv;
			string description;
			int rowID;
			DataGridViewComboBoxCell cmb = null;
			description = null;
			stockresult = null;
			newShippingOption = null;
			part = null;
			drv = null;
			sql = null;
			existingRows = null;
			drs = null;
			dr = null;
			decimal price;
			if (changed) {
				if (DialogResult == DialogResult.Cancel) {
					// Declining the prompt keeps the dialog open with the edits intact.
					if (MessageBox.Show ("You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel) == DialogResult.Cancel) {
						e.Cancel = true;
					}
				} else {
					try {
						// Check the auction prices for invalid data
						// The start price and the fixed price must be above zero.
						// "***" means the templates differ and the field is untouched, so it is
						// not validated.
						if ((Utilities.Strings.DollarString2Decimal (TextBox_StartPrice.Text) <= 0) && (TextBox_StartPrice.Text != "***")) {
							MessageBox.Show ("The start price is invalid. Please enter a valid start price.", "Auction Value Check Error");
							e.Cancel = true;
							return;
						}
						// Rejects a reserve below the start price, for example a start of 10.00
						// with a reserve of 8.00.
						if ((Utilities.Strings.DollarString2Decimal (TextBox_StartPrice.Text) > Utilities.Strings.DollarString2Decimal (TextBox_ReservePrice.Text)) && (TextBox_StartPrice.Text != "***") && (TextBox_ReservePrice.Text != "***")) {
							MessageBox.Show ("The reserve price is lower than the start price. Please enter a valid reserve price.", "Auction Value Check Error");
							e.Cancel = true;
							return;
						}
						if ((Utilities.Strings.DollarString2Decimal (TextBox_FPO.Text) <= 0) && CheckBox_OfferFPO.Checked && (TextBox_FPO.Text != "***")) {
							MessageBox.Show ("The fixed price offer is invalid. Please enter a valid fixed price offer.", "Auction Value Check Error");
							e.Cancel = true;
							return;
						}
						// CheckBox.Checked is true for both the Checked and the Indeterminate
						// state, so in multi mode indeterminate payment boxes satisfy this check.
						if (!CheckBox_Payment1.Checked && !CheckBox_Payment2.Checked && !CheckBox_Payment3.Checked && !CheckBox_Payment4.Checked && !CheckBox_Payment5.Checked) {
							MessageBox.Show ("Please select at least one payment option!", "Auction Value Check Error");
							e.Cancel = true;
							return;
						}
						if (!editing_multiple) {
							auction.Description = TextBox_Description.Text;
							auction.Title = TextBox_Title.Text;
							auction.Subtitle = TextBox_Subtitle.Text;
							auction.SubtitleEnabled = CheckBox_Subtitle.Checked;
						}
						// "***" means the field still shows the merged placeholder, so that column
						// is not touched.
						if (TextBox_StartPrice.Text != "***") {
							auction.StartPrice = Utilities.Strings.Calculation (TextBox_StartPrice.Text);
						}
						if (TextBox_ReservePrice.Text != "***") {
							auction.ReservePrice = Utilities.Strings.Calculation (TextBox_ReservePrice.Text);
						}
						if (TextBox_BuyNowPrice.Text != "***") {
							auction.BuyNowPrice = Utilities.Strings.Calculation (TextBox_BuyNowPrice.Text);
						}
						if (CheckBox_BrandNew.CheckState != CheckState.Indeterminate) {
							auction.BrandNew = CheckBox_BrandNew.Checked;
						}
						if (ComboBox_ShippingCosts.SelectedIndex >= 0) {
							auction.ShippingOption = ComboBox_ShippingCosts.SelectedIndex;
						}
						if (ComboBox_Pickups.SelectedIndex >= 0) {
							auction.PickupOption = ComboBox_Pickups.SelectedIndex;
						}
						if (CheckBox_SentPaymentInstructions.CheckState != CheckState.Indeterminate) {
							auction.SendBuyerEmail = CheckBox_SentPaymentInstructions.Checked;
						}
						// An empty path means no category was chosen or loaded, and the stored
						// category is kept.
						if (current_category.Length > 0) {
							auction.Category = current_category;
						}
						// The bit set is rebuilt only when at least one box is out of the
						// indeterminate state. For example, Payment2 and Payment4 checked give 2 +
						// 8 = 10.
						if ((CheckBox_Payment1.CheckState != CheckState.Indeterminate) || (CheckBox_Payment2.CheckState != CheckState.Indeterminate) || (CheckBox_Payment3.CheckState != CheckState.Indeterminate) || (CheckBox_Payment4.CheckState != CheckState.Indeterminate) || (CheckBox_Payment5.CheckState != CheckState.Indeterminate)) {
							auction.PaymentOptions = 0;
							if (CheckBox_Payment1.Checked) {
								auction.PaymentOptions += 1;
							}
							if (CheckBox_Payment2.Checked) {
								auction.PaymentOptions += 2;
							}
							if (CheckBox_Payment3.Checked) {
								auction.PaymentOptions += 4;
							}
							if (CheckBox_Payment4.Checked) {
								auction.PaymentOptions += 8;
							}
							if (CheckBox_Payment5.Checked) {
								auction.PaymentOptions += 16;
							}
						}
						if (TextBox_PaymentOther.Text != "***") {
							auction.PaymentOther = TextBox_PaymentOther.Text;
						}
						if (ComboBox_BidsFrom.SelectedIndex >= 0) {
							auction.AllowBidsFrom = ComboBox_BidsFrom.SelectedIndex;
						}
						// This reverses the mapping used in Load: indexes 0 to 5 save 2 to 7 days
						// and index 6 saves 10.
						if (ComboBox_Duration.SelectedIndex >= 0) {
							if (ComboBox_Duration.SelectedIndex < 6) {
								auction.Duration = ComboBox_Duration.SelectedIndex + 2;
							} else {
								auction.Duration = 10;
							}
						}
						if ((CheckBox_Promotions1.CheckState != CheckState.Indeterminate) || (CheckBox_Promotions2.CheckState != CheckState.Indeterminate) || (CheckBox_Promotions3.CheckState != CheckState.Indeterminate) || (CheckBox_Promotions4.CheckState != CheckState.Indeterminate) || (CheckBox_Promotions5.CheckState != CheckState.Indeterminate)) {
							auction.Promotions = 0;
							if (CheckBox_Promotions1.Checked) {
								auction.Promotions += 1;
							}
							if (CheckBox_Promotions2.Checked) {
								auction.Promotions += 2;
							}
							if (CheckBox_Promotions3.Checked) {
								auction.Promotions += 4;
							}
							if (CheckBox_Promotions4.Checked) {
								auction.Promotions += 8;
							}
							if (CheckBox_Promotions5.Checked) {
								auction.Promotions += 16;
							}
						}
						if (CheckBox_OfferFPO.CheckState != CheckState.Indeterminate) {
							auction.FixedPriceEnabled = CheckBox_OfferFPO.Checked;
						}
						if (TextBox_FPO.Text != "***") {
							auction.FixedPrice = Utilities.Strings.Calculation (TextBox_FPO.Text);
						}
						// Index 0 saves 1 day, index 1 saves 3 days, and any other selected index
						// saves 7 days.
						if (ComboBox_FPOLength.SelectedIndex >= 0) {
							if (ComboBox_FPOLength.SelectedIndex == 0) {
								auction.FixedPriceDuration = 1;
							} else {
								if (ComboBox_FPOLength.SelectedIndex == 1) {
									auction.FixedPriceDuration = 3;
								} else {
									auction.FixedPriceDuration = 7;
								}
							}
						}
						if (CheckBox_NoFPOonSold.CheckState != CheckState.Indeterminate) {
							auction.FixedPriceUnsoldOnly = CheckBox_NoFPOonSold.Checked;
						}
						if (CheckBox_StockPauseOnMinimum.CheckState != CheckState.Indeterminate) {
							auction.PauseOnMinimum = CheckBox_StockPauseOnMinimum.Checked;
						}
						if (CheckBox_RelistWhenSold.CheckState != CheckState.Indeterminate) {
							auction.RelistWhenSold = CheckBox_RelistWhenSold.Checked;
						}
						if (TextBox_RelistMaxListings.Text != "***") {
							auction.RelistMaxListings = Utilities.Strings.ToInt (TextBox_RelistMaxListings.Text);
						}
						if (!editing_multiple) {
							// Each grid row writes its quantity, price and description to every
							// listed alternative part of its group. It updates the existing
							// AuctionParts row for that auction, group and part, or adds one. The
							// "Add Optional..." entry matches no Stock row and is skipped.
							for (j = 0; j < PartsTable.Rows.Count; j++) {
								cmb = (DataGridViewComboBoxCell)PartsTable.Rows[j].Cells["PartNumber"];
								rowID = ((int)(PartsTable.Rows[j].Cells["ID"].Value));
								groupIndex = ((int)(PartsTable.Rows[j].Cells["GroupIndex"].Value));
								quantity = (int)Utilities.Strings.Calculation(("" + PartsTable.Rows[j].Cells["Quantity"].Value));
								price = Utilities.Strings.DollarString2Decimal ("" + PartsTable.Rows[j].Cells["Price"].Value);
								description = "" + PartsTable.Rows[j].Cells["Description"].Value;
								for (h = 0; h < cmb.Items.Count; h++) {
									stockresult = data.databaseDataSet.Stock.Select ("PartNumber = '" + cmb.Items[h].ToString ().Replace ("'", "''") + "'");
									if (stockresult.Length == 1) {
										auctionPartRows = data.databaseDataSet.AuctionParts.Select ("(AuctionID = " + auction["ID"] + ") AND (GroupIndex = " + groupIndex + ") AND (PartID = " + stockresult[0]["ID"] + ")");
										if (auctionPartRows.Length >= 1) {
											auctionPartRows[0]["Quantity"] = quantity;
											auctionPartRows[0]["Price"] = price;
											auctionPartRows[0]["Description"] = description;
										} else {
											part = data.databaseDataSet.AuctionParts.NewAuctionPartsRow ();
											part.AuctionID = Utilities.Ddb.GetIntValue (auction, "ID");
											part.PartID = Utilities.Ddb.GetIntValue (stockresult[0], "ID");
											part.Quantity = quantity;
											part.Price = price;
											part.GroupIndex = groupIndex;
											part.Description = description;
											data.databaseDataSet.AuctionParts.Rows.Add (part);
										}
									}
								}
							}
							// Rows this loop assigned to or added are no longer in the Unchanged
							// state. The auction's rows that are still Unchanged belong to parts
							// removed from the grid, and they are deleted.
							drv = data.databaseDataSet.AuctionParts.Select ("AuctionID = " + auction["ID"], "", DataViewRowState.Unchanged);
							for (j = 0; j < drv.Length; j++) {
								drv[j].Delete();
							}
						}
						// The group is matched by label; in single mode no match stores -1, while
						// in multi mode the existing GroupID is kept.
						drv = data.databaseDataSet.ProductGroups.Select ("Label = '" + ComboBox_ProductGroup.Text.Replace ("'", "''") + "'");
						if (drv.Length > 0) {
							auction.GroupID = (int)drv[0]["ID"];
						} else {
							if (!editing_multiple) {
								auction.GroupID = -1;
							}
						}
						if (!editing_multiple) {
							// A filter is built that lists every shipping link row to keep, then
							// deletes this auction's other links. With kept link IDs 5 and 9 and
							// auction 42 it reads "((ID <> 5) AND (ID <> 9)) AND (AuctionID =
							// 42)". With no options selected it reduces to "(AuctionID = 42)" and
							// removes every link.
							sql = "";
							for (i = 0; i < shipping_option_ids.Length; i++) {
								if (i == 0) {
									sql = "(";
								}
								existingRows = data.databaseDataSet.AuctionShippingOptions.Select ("(ShippingOptionID = " + shipping_option_ids[i] + ") AND (AuctionID = " + auction.ID + ")");
								if (existingRows.Length > 0) {
									if (sql.Length > 1) {
										sql += " AND ";
									}
									sql = sql + "(" + "ID <> " + existingRows[0]["ID"] + ")";
								} else {
									newShippingOption = data.databaseDataSet.AuctionShippingOptions.NewRow ();
									newShippingOption["AuctionID"] = auction.ID;
									newShippingOption["ShippingOptionID"] = shipping_option_ids[i];
									data.databaseDataSet.AuctionShippingOptions.Rows.Add (newShippingOption);
									if (sql.Length > 1) {
										sql += " AND ";
									}
									// The new row's ID is read after Rows.Add, so the ID the
									// DataSet assigned is excluded from deletion.
									sql = sql + "(" + "ID <> " + newShippingOption["ID"] + ")";
								}
								newShippingOption = null;
								if (i == (shipping_option_ids.Length - 1)) {
									sql = sql + ") AND ";
								}
							}
							sql = sql + "(" + "AuctionID = " + auction.ID + ")";
							drs = data.databaseDataSet.AuctionShippingOptions.Select (sql);
							for (j = 0; j < drs.Length; j++) {
								drs[j].Delete();
							}
							sql = "";
							// Images use the same keep-list filter. Images that already have a row
							// are kept as they are, and new ones (ID -1) are re-encoded as JPEG
							// with PhotoID -1 and their original file name.
							for (i = 0; i < image_list.Length; i++) {
								if (i == 0) {
									sql = "(";
								}
								existingRows = data.databaseDataSet.Images.Select ("ID = " + images_ids[i]);
								if (existingRows.Length > 0) {
									if (sql.Length > 1) {
										sql += " AND ";
									}
									sql = sql + "(" + "ID <> " + images_ids[i] + ")";
								} else {
									dr = data.databaseDataSet.Images.NewRow ();
									dr["AuctionID"] = auction.ID;
									ms = new MemoryStream ();
									image_list[i].Save (ms, System.Drawing.Imaging.ImageFormat.Jpeg);
									dr["Image"] = ms.ToArray ();
									dr["PhotoID"] = -1;
									dr["Filename"] = images_filenames[i];
									data.databaseDataSet.Images.Rows.Add (dr);
									if (sql.Length > 1) {
										sql += " AND ";
									}
									sql = sql + "(" + "ID <> " + dr["ID"] + ")";
								}
								existingRows = null;
								if (i == (image_list.Length - 1)) {
									sql = sql + ") AND ";
								}
							}
							sql = sql + "(" + "AuctionID = " + auction.ID + ")";
							drs = data.databaseDataSet.Images.Select (sql);
							for (j = 0; j < drs.Length; j++) {
								drs[j].Delete();
							}
							sql = "";
							// Existing schedule rows are updated in place and new ones added.
							// Frequency is stored as whole minutes, or -1 for a one-off time,
							// matching how Load reads it, and rows not in the list are deleted by
							// the same keep-list filter.
							for (i = 0; i < scheduled_times.Length; i++) {
								if (i == 0) {
									sql = "(";
								}
								existingRows = data.databaseDataSet.AuctionScheduledTimes.Select ("ID = " + scheduled_times[i].ddb_id);
								if (existingRows.Length > 0) {
									existingRows[0]["Time"] = scheduled_times[i].dt;
									existingRows[0]["Enabled"] = scheduled_times[i].enabled;
									if (scheduled_times[i].recurring) {
										existingRows[0]["Frequency"] = scheduled_times[i].frequency.TotalMinutes;
									} else {
										existingRows[0]["Frequency"] = -1;
									}
									if (sql.Length > 1) {
										sql += " AND ";
									}
									sql = sql + "(" + "ID <> " + scheduled_times[i].ddb_id + ")";
								} else {
									dr = data.databaseDataSet.AuctionScheduledTimes.NewRow ();
									dr["AuctionID"] = auction.ID;
									dr["Time"] = scheduled_times[i].dt;
									dr["Enabled"] = scheduled_times[i].enabled;
									if (scheduled_times[i].recurring) {
										dr["Frequency"] = scheduled_times[i].frequency.TotalMinutes;
									} else {
										dr["Frequency"] = -1;
									}
									data.databaseDataSet.AuctionScheduledTimes.Rows.Add (dr);
									if (sql.Length > 1) {
										sql += " AND ";
									}
									sql = sql + "(" + "ID <> " + dr["ID"] + ")";
								}
								existingRows = null;
								if (i == (scheduled_times.Length - 1)) {
									sql = sql + ") AND ";
								}
							}
							sql = sql + "(" + "AuctionID = " + auction.ID + ")";
							drs = data.databaseDataSet.AuctionScheduledTimes.Select (sql);
							for (j = 0; j < drs.Length; j++) {
								drs[j].Delete();
							}
						}
						if (CheckBox_PauseScheduledTimes.CheckState != CheckState.Indeterminate) {
							if (CheckBox_PauseScheduledTimes.Checked) {
								relistCount = (int)Utilities.Strings.Calculation (TextBox_ScheduledTimesCount.Text);
							} else {
								relistCount = -1;
							}
							// Skipped while the box is indeterminate, so in multi mode differing
							// pause settings are kept.
							auction["RelistCount"] = relistCount;
						}
					} catch (Exception ex) {
						// The catch covers every write above, so a failure partway leaves earlier
						// rows changed while the dialog stays open.
						log.Error ("#EAD.FMC.050", "Error saving auction details. Error: " + ex.ToString ());
						// The error is logged and e.Cancel is set, so the form stays open; any
						// rows already changed stay changed.
						e.Cancel = true;
						MessageBox.Show ("An error occured while saving the auction template! Please try again.", "Save Error");
					}
				}
			} else {
				DialogResult = DialogResult.Cancel;
			}
			// remember the window position
			options.auction.window_top = Top;
			options.auction.window_left = Left;
			options.auction.window_height = Height;
			options.auction.window_width = Width;
		}

		/// <summary>
		/// Shared handler for most inputs: it marks the dialog changed unless the change came from
		/// code running with editing raised.
		/// </summary>
		private void TextChanged(object sender, System.EventArgs e) {
			if (editing) {
				return;
			}
			changed = true;
		}

		/// <summary>
		/// Ties the reserve to the start price. While checked, the reserve box is disabled and
		/// DollarTextBox_LostFocus keeps copying the start price into it.
		/// </summary>
		private void CheckBox_SameAsStart_CheckedChanged(object sender, System.EventArgs e) {
			if (CheckBox_SameAsStart.Checked) {
				TextBox_ReservePrice.Enabled = false;
				TextBox_ReservePrice.Text = TextBox_StartPrice.Text;
			} else {
				TextBox_ReservePrice.Enabled = true;
			}
		}

		/// <summary>
		/// Runs when a price box loses focus. It normalises the text to a dollar string, then keeps
		/// the related prices consistent.
		/// </summary>
		private void DollarTextBox_LostFocus(object sender, System.EventArgs e) {
			decimal d = Utilities.Strings.Calculation (((TextBox)sender).Text);
			((TextBox)sender).Text = Utilities.Strings.Decimal2DollarString (d);
			if ((TextBox)sender == TextBox_StartPrice) {
				if (CheckBox_SameAsStart.Checked) {
					TextBox_ReservePrice.Text = TextBox_StartPrice.Text;
				}
				// A start price above the Buy Now price raises Buy Now to match, for example a
				// start of 20.00 against 15.00 sets Buy Now to 20.00.
				decimal buyNowPrice = Utilities.Strings.Calculation (TextBox_BuyNowPrice.Text);
				if (d > buyNowPrice) {
					TextBox_BuyNowPrice.Text = TextBox_StartPrice.Text;
				}
			}
			// TextBox_FPO follows the reserve only while CheckBox_FPOReserve is checked.
			if (((TextBox)sender == TextBox_ReservePrice || (TextBox)sender == TextBox_StartPrice) && CheckBox_FPOReserve.Checked) {
				TextBox_FPO.Text = TextBox_ReservePrice.Text;
			}
			if ((TextBox)sender == TextBox_BuyNowPrice) {
				decimal startCheck;
				startCheck = Utilities.Strings.Calculation (TextBox_StartPrice.Text);
				// A zero Buy Now price is reported and focus is sent back to the box. A Buy Now
				// below the start price lowers the start to match, for example 15.00 against a
				// start of 20.00 sets the start to 15.00.
				if (d == 0) {
					MessageBox.Show ("The Buy Now price must be a valid non-zero price.", "Price Error");
					TextBox_BuyNowPrice.Focus();
				} else if (d < startCheck) {
                    TextBox_StartPrice.Text = TextBox_BuyNowPrice.Text;
				}
			}
		}

		/// <summary>
		/// After the shipping option editor closes with OK, every listed item's text is rebuilt
		/// from its row, relying on the list and shipping_option_ids being in the same order.
		/// </summary>
		private void Button_EditShippingOptions_Click(object sender, System.EventArgs e) {
			int p;
			DataRow[] dr = null;
			TMShippingOptionsDialog dialog = new TMShippingOptionsDialog();
			dialog.data = data;
			if (dialog.ShowDialog() == DialogResult.OK) {
				for (p = 0; p < shipping_option_ids.Length; p++) {
					dr = data.databaseDataSet.TMShippingOptions.Select ("ID = " + shipping_option_ids[p]);
					ListBox_ShippingOptions.Items[p] = Utilities.Strings.Decimal2DollarString ((decimal)(dr[0]["Cost"])) + " " + (string)(dr[0]["Text"]);
				}
			}
		}

		/// <summary>
		/// The chooser lists every TMShippingOptions row in table order, so the chosen index is
		/// also a row index into that table. An option already in shipping_option_ids is refused
		/// with a message.
		/// </summary>
		private void Button_AddShippingOption_Click(object sender, System.EventArgs e) {
			int i, o;
			SelectFromListDialog dialog = null;
			int j;
			string shipDisplay;
			string shipValue = null;
			shipDisplay = null;
			dialog = new SelectFromListDialog();
			for (o = 0; o < data.databaseDataSet.TMShippingOptions.Rows.Count; o++) {
				shipValue = Utilities.Strings.Decimal2DollarString ((decimal)(data.databaseDataSet.TMShippingOptions.Rows[o]["Cost"]));
				shipValue = shipValue + " " + (string)(data.databaseDataSet.TMShippingOptions.Rows[o]["Text"]);
				dialog.ListBox.Items.Add(shipValue);
			}
			dialog.Text = "Select Shipping Option";
			if (dialog.ShowDialog() == DialogResult.OK) {
				i = dialog.ListBox.SelectedIndex;
				if (i >= 0) {
					for (j = 0; j < shipping_option_ids.Length; j++) {
						if ((int)(data.databaseDataSet.TMShippingOptions.Rows[i]["ID"]) == shipping_option_ids[j]) {
							MessageBox.Show ("The selected shipping option has already been added.", "Select Shipping Option");
							return;
						}
					}
					shipDisplay = Utilities.Strings.Decimal2DollarString ((decimal)(data.databaseDataSet.TMShippingOptions.Rows[i]["Cost"]));
					shipDisplay = shipDisplay + " " + (string)(data.databaseDataSet.TMShippingOptions.Rows[i]["Text"]);
					ListBox_ShippingOptions.Items.Add(shipDisplay);
					Array.Resize(ref shipping_option_ids, shipping_option_ids.Length + 1);
					shipping_option_ids[shipping_option_ids.Length - 1] = (int)(data.databaseDataSet.TMShippingOptions.Rows[i]["ID"]);
					ListBox_ShippingOptions.SelectedIndex = ListBox_ShippingOptions.Items.Count - 1;
					changed = true;
				}
			}
		}

		/// <summary>
		/// Removes the selected option from both the ID array, by shifting later entries left, and
		/// the list box, then keeps the selection at the same position or on the new last item.
		/// </summary>
		private void Button_DeleteShippingOption_Click(object sender, System.EventArgs e) {
			int i;
			int currentSelectedIndex;
			currentSelectedIndex = ListBox_ShippingOptions.SelectedIndex;
			if (currentSelectedIndex < 0) {
				return;
			}
			for (i = currentSelectedIndex; i < shipping_option_ids.Length - 1; i++) {
				shipping_option_ids[i] = shipping_option_ids[i + 1];
			}
			Array.Resize<int>(ref shipping_option_ids, shipping_option_ids.Length - 1);
			ListBox_ShippingOptions.Items.RemoveAt(currentSelectedIndex);
			if (ListBox_ShippingOptions.Items.Count > currentSelectedIndex) {
				ListBox_ShippingOptions.SelectedIndex = currentSelectedIndex;
			} else {
				if (ListBox_ShippingOptions.Items.Count > 0) {
					ListBox_ShippingOptions.SelectedIndex = ListBox_ShippingOptions.Items.Count - 1;
				}
			}
			changed = true;
		}

		/// <summary>
		/// Keeps reopening the file picker until a file decodes as an image or the user cancels.
		/// Image.FromStream throws ArgumentException for data that is not an image, which shows the
		/// "not a valid image" message.
		/// </summary>
		private void Button_AddImage_Click(object sender, System.EventArgs e) {
			OpenFileDialog dialog = null;
			bool displayImage;
			MemoryStream ms;
			byte[] imgbyte = null;
			ms = null;
			dialog = new OpenFileDialog();
			dialog.Title = "Select Image File";
			dialog.Filter = "Image Files (*.JPG;*.JPEG;*.GIF)|*.JPG;*.JPEG;*.GIF|All Files (*.*)|*.*";
			displayImage = false;
			while(!displayImage)
			{
				if (dialog.ShowDialog() == DialogResult.OK) {
					imgbyte = File.ReadAllBytes(dialog.FileName);
					try {
						ms = new MemoryStream(imgbyte);
						// Two Image objects are decoded from the same stream: one for the
						// thumbnail list and one kept in image_list for the preview and the save.
						imageList.Images.Add(Image.FromStream(ms));
						Array.Resize(ref image_list, (image_list.Length + 1));
						image_list[image_list.Length - 1] = Image.FromStream(ms);
						Array.Resize(ref images_ids, (images_ids.Length + 1));
						// ID -1 marks an image with no Images row yet; the save encodes it as JPEG
						// and adds a new row.
						images_ids[images_ids.Length - 1] = -1;
						Array.Resize(ref images_filenames, (images_filenames.Length + 1));
						images_filenames[images_filenames.Length - 1] = Path.GetFileName(dialog.FileName);
						ListView_Images.Items.Add("", imageList.Images.Count - 1);
						ListView_Images.Items[ListView_Images.Items.Count - 1].Selected = true;
						changed = true;
						displayImage = true;
					} catch (ArgumentException) {
						MessageBox.Show ("You have not selected a valid image file, please try again.", "Image File Error");
					} catch (Exception ex) {
						MessageBox.Show("An unknown error occured.\r\n" + ex.Message, "Image File Error");
					}
				} else {
					displayImage = true;
				}
			}
		}

		/// <summary>
		/// Removes the selected thumbnail and its entries from the three parallel arrays. The image
		/// stays in imageList, so the remaining items keep valid thumbnail indexes, while list
		/// position and array index stay aligned.
		/// </summary>
		private void Button_RemoveImage_Click(object sender, System.EventArgs e) {
			int i, j;
			ListView.SelectedIndexCollection indices = null;
			indices = ListView_Images.SelectedIndices;
			if (indices.Count == 0) {
				return;
			}
			j = indices[0];
			if (j < 0) {
				return;
			}
			ListView_Images.Items.RemoveAt(j);
			for (i = j; i < (image_list.Length - 1); i++) {
				image_list[i] = image_list[i + 1];
				images_ids[i] = images_ids[i + 1];
				images_filenames[i] = images_filenames[i + 1];
			}
			Array.Resize(ref image_list, (image_list.Length - 1));
			Array.Resize(ref images_ids, (images_ids.Length - 1));
			Array.Resize(ref images_filenames, (images_filenames.Length - 1));
			if (ListView_Images.Items.Count > 0) {
				ListView_Images.Items[ListView_Images.Items.Count - 1].Selected = true;
			}
			changed = true;
		}

		/// <summary>
		/// Shows the selected image full size, or clears the preview when nothing is selected.
		/// </summary>
		private void ListView_Images_SelectedIndexChanged(object sender, System.EventArgs e) {
			ListView.SelectedIndexCollection indices = null;
			indices = ListView_Images.SelectedIndices;
			if (indices.Count == 0) {
				PictureBoxMain.Image = null;
			} else {
				int i;
				i = indices[0];
				if (i < 0) {
					return;
				}
				PictureBoxMain.Image = image_list[i];
			}
		}

		/// <summary>
		/// Only index 2 ("Specify the Shipping Costs") enables the shipping option list and its
		/// buttons.
		/// </summary>
		private void ComboBox_ShippingCosts_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (editing) {
				return;
			}
			if (ComboBox_ShippingCosts.SelectedIndex == 2) {
				ListBox_ShippingOptions.Enabled = true;
				Button_AddShippingOption.Enabled = true;
				Button_DeleteShippingOption.Enabled = true;
				Button_EditShippingOptions.Enabled = true;
			} else {
				ListBox_ShippingOptions.Enabled = false;
				Button_AddShippingOption.Enabled = false;
				Button_DeleteShippingOption.Enabled = false;
				Button_EditShippingOptions.Enabled = false;
			}
			changed = true;
		}

		private void CheckBox_Subtitle_CheckedChanged(object sender, System.EventArgs e) {
			if (CheckBox_Subtitle.Checked) {
				TextBox_Subtitle.Enabled = true;
			} else {
				TextBox_Subtitle.Enabled = false;
			}
			changed = true;
		}

		private void CheckBox_Payment5_CheckedChanged(object sender, System.EventArgs e) {
			if (CheckBox_Payment5.Checked) {
				TextBox_PaymentOther.Enabled = true;
			} else {
				TextBox_PaymentOther.Enabled = false;
			}
			changed = true;
		}

		/// <summary>
		/// Opens the schedule editor with a default of noon today. A time that is not in the future
		/// is added disabled. NextSchedule is then set to the earliest enabled time, or
		/// DateTime.MaxValue if none is enabled.
		/// </summary>
		private void Button_AddSchedule_Click(object sender, System.EventArgs e) {
			int i, p;
			EditScheduleDialog dialog = null;
			DateTime curtime;
			dialog = new EditScheduleDialog();
			DateTime dateNow;
			TimeSpan zeroSpan;
			dateNow = DateTime.Now;
			zeroSpan = new TimeSpan(0, 0, 0);
			DateTime defaultTime = new DateTime(dateNow.Year, dateNow.Month, dateNow.Day, 12, 0, 0); // Default auction time
			dialog.reminder = new ScheduledTime(defaultTime, zeroSpan, false, true);
			if (dialog.ShowDialog() == DialogResult.OK) {
				p = scheduled_times.Length;
				Array.Resize(ref scheduled_times, p + 1);
				scheduled_times[p] = new ScheduledTime(dialog.reminder);
				curtime = DateTime.Now;
				if (DateTime.Compare(scheduled_times[p].dt, curtime) <= 0) {
					scheduled_times[p].enabled = false;
				}
				// editing is raised because adding a checked item raises ItemCheck, and that
				// handler must not treat this as a user toggle.
				editing = true;
				CheckedListBox_ScheduledTimes.Items.Add(scheduled_times[p].text, scheduled_times[p].enabled);
				CheckedListBox_ScheduledTimes.SelectedIndex = CheckedListBox_ScheduledTimes.Items.Count - 1;
				editing = false;
				auction.NextSchedule = DateTime.MaxValue;
				// For example, enabled times of 14:00 and 09:00 tomorrow, plus a disabled 08:00,
				// set NextSchedule to 09:00 tomorrow.
				for (i = 0; i < scheduled_times.Length; i++) {
					if ((DateTime.Compare(auction.NextSchedule, scheduled_times[i].dt) > 0) && scheduled_times[i].enabled) {
						auction.NextSchedule = scheduled_times[i].dt;
					}
				}
				changed = true;
			}
		}

		/// <summary>
		/// Removes the selected time from the list box and the array, moves the selection like the
		/// shipping list does, and recomputes NextSchedule from the enabled times left.
		/// </summary>
		private void Button_DeleteSchedule_Click(object sender, System.EventArgs e) {
			int j, p;
			int currentSelectedIndex;
			currentSelectedIndex = CheckedListBox_ScheduledTimes.SelectedIndex;
			if (currentSelectedIndex < 0) {
				return;
			}
			CheckedListBox_ScheduledTimes.Items.RemoveAt(currentSelectedIndex);
			if (currentSelectedIndex < CheckedListBox_ScheduledTimes.Items.Count) {
				CheckedListBox_ScheduledTimes.SelectedIndex = currentSelectedIndex;
			} else {
				if (CheckedListBox_ScheduledTimes.Items.Count > 0) {
					CheckedListBox_ScheduledTimes.SelectedIndex = CheckedListBox_ScheduledTimes.Items.Count - 1;
				}
			}
			for (p = currentSelectedIndex; p < (scheduled_times.Length - 1); p++) {
				scheduled_times[p] = scheduled_times[p + 1];
			}
			Array.Resize(ref scheduled_times, (scheduled_times.Length - 1));
			auction.NextSchedule = DateTime.MaxValue;
			for (j = 0; j < scheduled_times.Length; j++) {
				if ((DateTime.Compare(auction.NextSchedule, scheduled_times[j].dt) > 0) && scheduled_times[j].enabled) {
					auction.NextSchedule = scheduled_times[j].dt;
				}
			}
			changed = true;
		}

		/// <summary>
		/// The editor gets a copy, so a cancelled edit leaves the entry unchanged. A saved time
		/// that is now past is disabled and unchecked under editing, so ItemCheck does not react.
		/// </summary>
		private void Button_EditScheduledTime_Click(object sender, System.EventArgs e) {
			int i, p;
			EditScheduleDialog dialog = null;
			DateTime curtime;
			p = CheckedListBox_ScheduledTimes.SelectedIndex;
			if (p < 0) {
				return;
			}
			dialog = new EditScheduleDialog();
			dialog.reminder = new ScheduledTime(scheduled_times[p]);
			if (dialog.ShowDialog() == DialogResult.OK) {
				scheduled_times[p] = new ScheduledTime(dialog.reminder);
				curtime = DateTime.Now;
				if ((DateTime.Compare(scheduled_times[p].dt, curtime) <= 0) && scheduled_times[p].enabled) {
					scheduled_times[p].enabled = false;
					editing = true;
					CheckedListBox_ScheduledTimes.SetItemCheckState(p, System.Windows.Forms.CheckState.Unchecked);
					editing = false;
				}
				CheckedListBox_ScheduledTimes.Items[p] = scheduled_times[p].totext();
				auction.NextSchedule = DateTime.MaxValue;
				for (i = 0; i < scheduled_times.Length; i++) {
					if ((DateTime.Compare(auction.NextSchedule, scheduled_times[i].dt) > 0) && scheduled_times[i].enabled) {
						auction.NextSchedule = scheduled_times[i].dt;
					}
				}
				changed = true;
			}
		}

		/// <summary>
		/// Flips the enabled flag of the selected entry: CheckedIndices still reflects the state
		/// before the click, so an entry that was checked ends up disabled. It then recomputes
		/// NextSchedule, calling update on enabled repeating entries and refusing enabled one-off
		/// times that are already past.
		/// </summary>
		private void CheckedListBox_ScheduledTimes_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e) {
			int p;
			int i;
			if (editing) {
				return;
			}
			p = CheckedListBox_ScheduledTimes.SelectedIndex;
			if (p < 0) {
				return;
			}
			scheduled_times[p].enabled = true;
			for (p = 0; p < CheckedListBox_ScheduledTimes.CheckedIndices.Count; p++) {
				if (CheckedListBox_ScheduledTimes.CheckedIndices[p] == CheckedListBox_ScheduledTimes.SelectedIndex) {
					scheduled_times[CheckedListBox_ScheduledTimes.SelectedIndex].enabled = false;
				}
			}
			auction.NextSchedule = DateTime.MaxValue;
			for (i = 0; i < scheduled_times.Length; i++) {
				if (scheduled_times[i].enabled) {
					if (scheduled_times[i].recurring) {
						scheduled_times[i].update();
					} else {
						DateTime currentTime = DateTime.Now;
						if (DateTime.Compare(scheduled_times[i].dt, currentTime) <= 0) {
							MessageBox.Show("The schedule is in the past and is therefore invalid. It cannot be enabled", "Invalid Schedule");
							scheduled_times[CheckedListBox_ScheduledTimes.SelectedIndex].enabled = false;
							// Overriding NewValue stops the box from becoming checked, matching
							// the entry that was just disabled.
							e.NewValue = CheckState.Unchecked;
						}
					}
					if (DateTime.Compare(auction.NextSchedule, scheduled_times[i].dt) > 0) {
						auction.NextSchedule = scheduled_times[i].dt;
					}
				}
			}
			changed = true;
		}

		/// <summary>
		/// The four category handlers share one pattern. Each clears the child list and calls the
		/// child's handler directly, so every lower level empties in turn; then it fills the child
		/// list from TMCategories rows whose ParentID is the selected ID, rebuilds the indented
		/// breadcrumb label and rebuilds current_category from every level that has a selection.
		/// </summary>
		private void ListBox_Category0_SelectedIndexChanged(object sender, System.EventArgs e) {
			DataRow[] dr = null;
			if (editing) {
				return;
			}
			ListBox_Category1.Items.Clear();
			ListBox_Category1_SelectedIndexChanged(null, null);
			if (ListBox_Category0.SelectedIndex < 0) {
				return;
			}
			int i;
			int categoryId = category_ids[0][ListBox_Category0.SelectedIndex];
			dr = data.databaseDataSet.TMCategories.Select("ID = '" + categoryId + "'");
			if (dr.Length == 0) {
				return;
			}
			dr = data.databaseDataSet.TMCategories.Select("ParentID = " + (int)(dr[0]["ID"]));
			Array.Resize(ref category_ids[1], dr.Length);
			for (i = 0; i < dr.Length; i++) {
				ListBox_Category1.Items.Add((string)dr[i]["Label"]);
				category_ids[1][i] = (int)dr[i]["ID"];
			}
			Label_Category.Text = (string)ListBox_Category0.SelectedItem;
			if (ListBox_Category1.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n  ->" + (string)ListBox_Category1.SelectedItem;
			}
			if (ListBox_Category2.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n    ->" + (string)ListBox_Category2.SelectedItem;
			}
			if (ListBox_Category3.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n      ->" + (string)ListBox_Category3.SelectedItem;
			}
			current_category = "";
			// A selection of IDs 12 and 345 gives two formatted parts, each followed by "-", which
			// is the form Load later splits.
			if (ListBox_Category0.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[0][ListBox_Category0.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category1.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[1][ListBox_Category1.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category2.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[2][ListBox_Category2.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category3.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[3][ListBox_Category3.SelectedIndex], 4) + "-";
			}
			changed = true;
		}

		/// <summary>
		/// Level 1 version of the pattern: it fills level 2 and its category_ids[2].
		/// </summary>
		private void ListBox_Category1_SelectedIndexChanged(object sender, System.EventArgs e) {
			DataRow[] dr = null;
			if (editing) {
				return;
			}
			ListBox_Category2.Items.Clear();
			ListBox_Category2_SelectedIndexChanged(null, null);
			if (ListBox_Category1.SelectedIndex < 0) {
				return;
			}
			int i;
			int categoryId = category_ids[1][ListBox_Category1.SelectedIndex];
			dr = data.databaseDataSet.TMCategories.Select("ID = '" + categoryId + "'");
			if (dr.Length == 0) {
				return;
			}
			dr = data.databaseDataSet.TMCategories.Select("ParentID = " + (int)(dr[0]["ID"]));
			Array.Resize(ref category_ids[2], dr.Length);
			for (i = 0; i < dr.Length; i++) {
				ListBox_Category2.Items.Add((string)dr[i]["Label"]);
				category_ids[2][i] = (int)dr[i]["ID"];
			}
			Label_Category.Text = (string)ListBox_Category0.SelectedItem;
			if (ListBox_Category1.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n  ->" + (string)ListBox_Category1.SelectedItem;
			}
			if (ListBox_Category2.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n    ->" + (string)ListBox_Category2.SelectedItem;
			}
			if (ListBox_Category3.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n      ->" + (string)ListBox_Category3.SelectedItem;
			}
			current_category = "";
			if (ListBox_Category0.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[0][ListBox_Category0.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category1.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[1][ListBox_Category1.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category2.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[2][ListBox_Category2.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category3.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[3][ListBox_Category3.SelectedIndex], 4) + "-";
			}
			changed = true;
		}

		/// <summary>
		/// Level 2 version: it fills level 3, the deepest list.
		/// </summary>
		private void ListBox_Category2_SelectedIndexChanged(object sender, System.EventArgs e) {
			DataRow[] dr = null;
			if (editing) {
				return;
			}
			ListBox_Category3.Items.Clear();
			ListBox_Category3_SelectedIndexChanged(null, null);
			if (ListBox_Category2.SelectedIndex < 0) {
				return;
			}
			int i;
			int categoryId = category_ids[2][ListBox_Category2.SelectedIndex];
			dr = data.databaseDataSet.TMCategories.Select("ID = '" + categoryId + "'");
			if (dr.Length == 0) {
				return;
			}
			dr = data.databaseDataSet.TMCategories.Select("ParentID = " + (int)(dr[0]["ID"]));
			Array.Resize(ref category_ids[3], dr.Length);
			for (i = 0; i < dr.Length; i++) {
				ListBox_Category3.Items.Add((string)dr[i]["Label"]);
				category_ids[3][i] = (int)dr[i]["ID"];
			}
			Label_Category.Text = (string)ListBox_Category0.SelectedItem;
			if (ListBox_Category1.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n  ->" + (string)ListBox_Category1.SelectedItem;
			}
			if (ListBox_Category2.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n    ->" + (string)ListBox_Category2.SelectedItem;
			}
			if (ListBox_Category3.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n      ->" + (string)ListBox_Category3.SelectedItem;
			}
			current_category = "";
			if (ListBox_Category0.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[0][ListBox_Category0.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category1.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[1][ListBox_Category1.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category2.SelectedIndex >= 0) {
				current_category = current_category + Utilities.Strings.ToString(category_ids[2][ListBox_Category2.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category3.SelectedIndex >= 0) {
				current_category = current_category + Utilities.Strings.ToString(category_ids[3][ListBox_Category3.SelectedIndex], 4) + "-";
			}
			changed = true;
		}

		/// <summary>
		/// Has no child list, so it only rebuilds the breadcrumb and the path. The parent handlers
		/// also call it with null arguments to finish a cascade.
		/// </summary>
		private void ListBox_Category3_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (editing) {
				return;
			}
			Label_Category.Text = (string)ListBox_Category0.SelectedItem;
			if (ListBox_Category1.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n  ->" + (string)ListBox_Category1.SelectedItem;
			}
			if (ListBox_Category2.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n    ->" + (string)ListBox_Category2.SelectedItem;
			}
			if (ListBox_Category3.SelectedItem != null) {
				Label_Category.Text = Label_Category.Text + "\n      ->" + (string)ListBox_Category3.SelectedItem;
			}
			current_category = "";
			if (ListBox_Category0.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[0][ListBox_Category0.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category1.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[1][ListBox_Category1.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category2.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[2][ListBox_Category2.SelectedIndex], 4) + "-";
			}
			if (ListBox_Category3.SelectedIndex >= 0) {
				current_category = current_category + "" + Utilities.Strings.ToString (category_ids[3][ListBox_Category3.SelectedIndex], 4) + "-";
			}
			changed = true;
		}

		/// <summary>
		/// Enables the fixed-price options with the offer box. The price box is enabled only when
		/// the price is not tied to the reserve.
		/// </summary>
		private void CheckBox_OfferFPO_CheckedChanged(object sender, System.EventArgs e) {
			if (editing) {
				return;
			}
			if (CheckBox_OfferFPO.Checked) {
				if (!CheckBox_FPOReserve.Checked) {
					TextBox_FPO.Enabled = true;
				}
				ComboBox_FPOLength.Enabled = true;
				CheckBox_NoFPOonSold.Enabled = true;
				CheckBox_FPOReserve.Enabled = true;
			} else {
				TextBox_FPO.Enabled = false;
				ComboBox_FPOLength.Enabled = false;
				CheckBox_NoFPOonSold.Enabled = false;
				CheckBox_FPOReserve.Enabled = false;
			}
			changed = true;
		}

		/// <summary>
		/// While checked, the fixed price is copied from the reserve and its box is disabled;
		/// DollarTextBox_LostFocus keeps it in step afterwards.
		/// </summary>
		private void FPO_SameAs_CheckChanged(object sender, System.EventArgs e) {
			if (editing) {
				return;
			}
			if (CheckBox_FPOReserve.Checked) {
				TextBox_FPO.Enabled = false;
				TextBox_FPO.Text = TextBox_ReservePrice.Text;
			} else {
				TextBox_FPO.Enabled = true;
			}
			changed = true;
		}

		private void CheckBox_RelistWhenSold_CheckedChanged(object sender, System.EventArgs e) {
			if (CheckBox_RelistWhenSold.Checked) {
				TextBox_RelistMaxListings.Enabled = true;
			} else {
				TextBox_RelistMaxListings.Enabled = false;
			}
			changed = true;
		}

		/// <summary>
		/// The group editor works on the same ProductGroups table, so the drop-down is reloaded
		/// afterwards whatever the dialog result.
		/// </summary>
		private void Button_EditGroups_Click(object sender, System.EventArgs e) {
			EditProductGroups dialog = null;
			dialog = new EditProductGroups();
			dialog.product_groups = data.databaseDataSet.ProductGroups;
			dialog.data = data; dialog.options = options; dialog.log = log;
			dialog.ShowDialog();
			load_product_groups();
		}

		/// <summary>
		/// Shows the characters left against the limit set in Load, for example 2006 − 150 gives
		/// "1856 of 2006 characters remaining."
		/// </summary>
		private void TextBox_Description_TextChanged(object sender, System.EventArgs e) {
			Label_DescriptionLength.Text = "" + ((TextBox_Description.MaxLength) - TextBox_Description.Text.Length) + " of " + TextBox_Description.MaxLength + " characters remaining.";
			changed = true;
		}

		/// <summary>
		/// The grid reuses its editing combo box, so the handler is removed before it is added to
		/// avoid a second subscription each time editing starts.
		/// </summary>
		private void PartsTable_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e) {
			ComboBox cb = null;
			// If the comboBox is for the PartNumber column, add the event handler
			if (PartsTable.Columns[PartsTable.CurrentCell.ColumnIndex].Name.Equals ("PartNumber")) {
				cb = (ComboBox)e.Control;
				cb.SelectedIndexChanged -= new EventHandler (PartsTable_ComboBox_SelectedIndexChanged);
				cb.SelectedIndexChanged += new EventHandler (PartsTable_ComboBox_SelectedIndexChanged);
			}
		}

		/// <summary>
		/// Picking "Add Optional..." opens the part chooser and adds the chosen part as another
		/// alternative in the current row.
		/// </summary>
		private void PartsTable_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			SelectPartDialog dialog = null;
			DataRow[] dr = null;
			if (((ComboBox)sender).Text.Equals ("Add Optional...")) {
				editing = true;
				dialog = new SelectPartDialog();
				dialog.data = data;
				dialog.options = options;
				if (dialog.ShowDialog() == DialogResult.OK) {
					dr = data.databaseDataSet.Stock.Select ("ID = " + dialog.selectedID);
					if (dr.Length != 0) {
						add_part (dr[0], 1, -1, PartsTable.CurrentRow.Index);
						Button_DeletePart.Enabled = true;
						changed = true;
					}
				}
				editing = false;
			}
		}

		/// <summary>
		/// After a Quantity or Price edit, the subtotal becomes price times quantity, for example
		/// 2.50 × 3 = 7.50. After a Subtotal edit, the price becomes subtotal divided by quantity,
		/// for example 10.00 / 4 = 2.50. A quantity of 0 leaves the price as it is. The balance is
		/// then refreshed either way.
		/// </summary>
		private void PartsTable_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			decimal enteredSubtotal;
			int currentQuantity;
			decimal currentPrice, subtotal;
			int unit;
			decimal newPrice;
			if (e.RowIndex == -1) { // Do nothing if we were fooling with the table header
				return;
			}
			if (e.ColumnIndex == -1) {
				return;
			}

			// Recalculate the subtotal and prices in case one of them (or the quantity) was changed
			if (PartsTable.Columns[e.ColumnIndex].Name.Equals ("Quantity") || PartsTable.Columns[e.ColumnIndex].Name.Equals ("Price")) {
				currentQuantity = (int)Utilities.Strings.Calculation(("" + PartsTable.Rows[e.RowIndex].Cells["Quantity"].Value));
				currentPrice = Utilities.Strings.Calculation ("" + PartsTable.Rows[e.RowIndex].Cells["Price"].Value);
				if (PartsTable.Columns[e.ColumnIndex].Name.Equals ("Quantity")) {
					PartsTable.Rows[e.RowIndex].Cells["Quantity"].Value = "" + currentQuantity;
				} else if (PartsTable.Columns[e.ColumnIndex].Name.Equals ("Price")) {
					PartsTable.Rows[e.RowIndex].Cells["Price"].Value = Utilities.Strings.Decimal2DollarString (currentPrice, 4);
				}
				unit = currentQuantity;
				subtotal = currentPrice * unit;
				PartsTable.Rows[e.RowIndex].Cells["Subtotal"].Value = Utilities.Strings.Decimal2DollarString (subtotal, 4);
				update_part_balance();
			} else if (PartsTable.Columns[e.ColumnIndex].Name.Equals ("Subtotal")) { // else somebody changed the subtotal
				currentQuantity = (int)Utilities.Strings.Calculation(("" + PartsTable.Rows[e.RowIndex].Cells["Quantity"].Value));
				enteredSubtotal = Utilities.Strings.Calculation(("" + PartsTable.Rows[e.RowIndex].Cells["Subtotal"].Value));
				PartsTable.Rows[e.RowIndex].Cells["Subtotal"].Value = Utilities.Strings.Decimal2DollarString(enteredSubtotal, 4);
				unit = currentQuantity;
				if (unit != 0) {
					newPrice = enteredSubtotal / unit;
					PartsTable.Rows[e.RowIndex].Cells["Price"].Value = Utilities.Strings.Decimal2DollarString(newPrice, 4);
				}
				update_part_balance();
			}
			changed = true;
		}

		/// <summary>
		/// With several parts chosen, the first starts a new grid row and the rest are added to
		/// that same row as alternatives. editing stays raised while rows and combo items are
		/// added.
		/// </summary>
		private void Button_AddPart_Click(object sender, System.EventArgs e) {
			SelectPartDialog dialog = null;
			int i;
			DataRow[] dr = null;
			if (data.databaseDataSet.Stock.Rows.Count == 0) {
				MessageBox.Show ("No parts exist in the database.", "Select Part Error");
				return;
			}
			editing = true;
			dialog = new SelectPartDialog();
			dialog.data = data;
			dialog.options = options;
			dialog.allow_multiple = true;
			if (dialog.ShowDialog() == DialogResult.OK && dialog.selectedIDs.Length > 0) {
				for (i = 0; i < dialog.selectedIDs.Length; i++) {
					dr = data.databaseDataSet.Stock.Select ("ID = " + dialog.selectedIDs[i]);
					if (dr.Length > 0) {
						int j;
						// The first selected part starts a new row. Later parts become
						// alternatives in the row the first part landed in, the last row of the
						// grid.
						if (i == 0) {
							j = -1;
						} else {
							j = PartsTable.Rows.Count - 1;
						}
						add_part (dr[0], 1, -1, j);
					}
				}
				Button_DeletePart.Enabled = true;
				update_part_balance();
				changed = true;
			}
			editing = false;
		}

		/// <summary>
		/// A row whose drop-down holds more than two items has at least two parts plus "Add
		/// Optional...", so only the shown alternative is removed and the first item is selected.
		/// With a single part, the whole row is removed.
		/// </summary>
		private void Button_DeletePart_Click(object sender, System.EventArgs e) {
			DataGridViewComboBoxCell combo = null;
			string comboSelected = null;
			editing = true;
			if (PartsTable.CurrentCell == null) {
				MessageBox.Show ("You must select a part to delete", "Delete Part Error");
				editing = false;
			} else {
				combo = (DataGridViewComboBoxCell)PartsTable.Rows[PartsTable.CurrentCell.RowIndex].Cells["PartNumber"];
				if (combo.Items.Count > 2) {
					comboSelected = "" + combo.Value;
					if (!comboSelected.Equals ("Add Optional...")) {
						combo.Items.Remove (comboSelected);
						combo.Value = combo.Items[0].ToString();
						changed = true;
					}
				} else {
					PartsTable.Rows.RemoveAt (PartsTable.CurrentRow.Index);
					changed = true;
				}
				if (PartsTable.Rows.Count == 0) {
					Button_DeletePart.Enabled = false;
				}
				update_part_balance();
				editing = false;
			}
		}

		/// <summary>
		/// The part balance depends on the reserve price, so it is recalculated on every keystroke
		/// once loading is over.
		/// </summary>
		private void TextBox_ReservePrice_TextChanged(object sender, System.EventArgs e) {
			if (editing) {
				return;
			}
			update_part_balance();
			changed = true;
		}

		/// <summary>
		/// Only enables or disables the count box; the count box's own TextChanged handler marks
		/// the dialog changed.
		/// </summary>
		private void CheckBox_PauseScheduledTimes_CheckedChanged(object sender, System.EventArgs e) {
			TextBox_ScheduledTimesCount.Enabled = CheckBox_PauseScheduledTimes.Checked;
		}
	}
}
