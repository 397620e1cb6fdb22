/*
 * Edits the TMShippingOptions table of a shared dataset, which the caller must assign to data
 * before the form loads. The list shows only rows whose Deleted flag is false, and ids maps each
 * list position to its row ID. One handler, run on every selection change and on Add, Delete and
 * Done, first writes the editor fields back into the row that was selected and then loads the
 * newly selected row. The editing flag stops that handler and TextChanged from reacting while the
 * code itself is changing controls. Rows are never removed: deleting sets Deleted, and editing
 * text or cost can add a deleted copy holding the old values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AuctionManager
{
	public class TMShippingOptionsDialog : System.Windows.Forms.Form
	{
		private AuctionManagerResources.Images resources;

		/// <summary>
		/// Must be set before Load, since every method reads its tables.
		/// </summary>
		public SqlDatabase.Database data;
		/// <summary>
		/// Parallel to the list items: ids[k] is the row ID shown at position k.
		/// </summary>
		private int[] ids;
		/// <summary>
		/// The list position whose row the editors currently show. -1 means none, so nothing is
		/// written back on the next selection change.
		/// </summary>
		private int current_index;
		/// <summary>
		/// While true, the selection handler returns at once and TextChanged does not mark changes.
		/// </summary>
		private bool editing;
		/// <summary>
		/// Set by user edits, Add and Delete, and checked on closing to ask before discarding.
		/// </summary>
		private bool changed;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.ListBox ListBox_ShippingOptions;
		private System.Windows.Forms.TextBox TextBox_Text;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox ComboBox_ShippingMethod;
		private System.Windows.Forms.TextBox TextBox_Cost;
		private System.Windows.Forms.Button Button_Add;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button Button_Delete;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Produces the list text: the cost formatted by Decimal2DollarString, then a space, then
		/// the Text column.
		/// </summary>
		private string shipping_options_list_item(DataRow row) {
			return Utilities.Strings.Decimal2DollarString((decimal)row["Cost"]) + " " + row["Text"];
		}
		/// <summary>
		/// Rebuilds the list and ids from the non-deleted rows, in table order. editing is held
		/// true so that clearing and reselecting cannot commit the editors into the wrong row.
		/// </summary>
		private void load_tm_shipping_options_list()
		{
			this.editing = true;

			int i;
			int last_selected;

			last_selected = this.ListBox_ShippingOptions.SelectedIndex;

			this.ListBox_ShippingOptions.Items.Clear ();
			// ids grows by one per listed row below, which keeps it in step with Items.
			Array.Resize<int> (ref this.ids, 0);

			for (i=0; i<this.data.databaseDataSet.TMShippingOptions.Rows.Count; i++) {
				if (!(bool)this.data.databaseDataSet.TMShippingOptions.Rows[i]["Deleted"]) {
					this.ListBox_ShippingOptions.Items.Add (shipping_options_list_item (this.data.databaseDataSet.TMShippingOptions.Rows[i]));
					Array.Resize<int> (ref this.ids, this.ids.Length + 1);
					this.ids[this.ids.Length-1] = (int)this.data.databaseDataSet.TMShippingOptions.Rows[i]["ID"];
				}
			}

			// Puts the selection back at the same position it had before the rebuild.
			if (this.current_index < this.ListBox_ShippingOptions.Items.Count)
				this.ListBox_ShippingOptions.SelectedIndex = last_selected;

			// The editors are enabled only when at least one option is listed.
			if (this.ListBox_ShippingOptions.Items.Count != 0)
			{
				this.TextBox_Text.Enabled = true;
				this.groupBox1.Enabled = true;
			}
			else
			{
				this.TextBox_Text.Enabled = false;
				this.groupBox1.Enabled = false;
			}

			this.editing = false;

			return;
		}

		public TMShippingOptionsDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Button_OK = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.ListBox_ShippingOptions = new System.Windows.Forms.ListBox();
			this.TextBox_Text = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ComboBox_ShippingMethod = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.TextBox_Cost = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Button_Add = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.Button_Delete = new System.Windows.Forms.Button();
			this.label65 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(275, 273);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(90, 26);
			this.Button_OK.TabIndex = 4;
			this.Button_OK.Text = " Done ";
			this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point(371, 273);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 5;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// ListBox_ShippingOptions
			// 
			this.ListBox_ShippingOptions.FormattingEnabled = true;
			this.ListBox_ShippingOptions.Location = new System.Drawing.Point(10, 13);
			this.ListBox_ShippingOptions.Name = "ListBox_ShippingOptions";
			this.ListBox_ShippingOptions.Size = new System.Drawing.Size(355, 134);
			this.ListBox_ShippingOptions.TabIndex = 6;
			this.ListBox_ShippingOptions.SelectedIndexChanged += new System.EventHandler(this.ListBox_ShippingOptions_SelectedIndexChanged);
			// 
			// TextBox_Text
			// 
			this.TextBox_Text.Location = new System.Drawing.Point(42, 153);
			this.TextBox_Text.Name = "TextBox_Text";
			this.TextBox_Text.Size = new System.Drawing.Size(323, 20);
			this.TextBox_Text.TabIndex = 7;
			this.TextBox_Text.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ComboBox_ShippingMethod);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.TextBox_Cost);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(10, 214);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(451, 52);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Additional Info";
			// 
			// ComboBox_ShippingMethod
			// 
			this.ComboBox_ShippingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_ShippingMethod.FormattingEnabled = true;
			this.ComboBox_ShippingMethod.Location = new System.Drawing.Point(243, 20);
			this.ComboBox_ShippingMethod.Name = "ComboBox_ShippingMethod";
			this.ComboBox_ShippingMethod.Size = new System.Drawing.Size(198, 21);
			this.ComboBox_ShippingMethod.TabIndex = 1;
			this.ComboBox_ShippingMethod.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(151, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Shipping Method:";
			// 
			// TextBox_Cost
			// 
			this.TextBox_Cost.Location = new System.Drawing.Point(39, 20);
			this.TextBox_Cost.Name = "TextBox_Cost";
			this.TextBox_Cost.Size = new System.Drawing.Size(100, 20);
			this.TextBox_Cost.TabIndex = 0;
			this.TextBox_Cost.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Cost:";
			// 
			// Button_Add
			// 
			this.Button_Add.Location = new System.Drawing.Point(371, 13);
			this.Button_Add.Name = "Button_Add";
			this.Button_Add.Size = new System.Drawing.Size(90, 26);
			this.Button_Add.TabIndex = 9;
			this.Button_Add.Text = "  Add  ";
			this.Button_Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Add.UseVisualStyleBackColor = true;
			this.Button_Add.Click += new System.EventHandler(this.Button_Add_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 156);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Text:";
			// 
			// Button_Delete
			// 
			this.Button_Delete.Location = new System.Drawing.Point(371, 43);
			this.Button_Delete.Name = "Button_Delete";
			this.Button_Delete.Size = new System.Drawing.Size(90, 26);
			this.Button_Delete.TabIndex = 11;
			this.Button_Delete.Text = "Remove";
			this.Button_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Delete.UseVisualStyleBackColor = true;
			this.Button_Delete.Click += new System.EventHandler(this.Button_Delete_Click);
			// 
			// label65
			// 
			this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label65.Location = new System.Drawing.Point(7, 181);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(358, 32);
			this.label65.TabIndex = 12;
			this.label65.Text = "Info: The text for each shipping option is matched with the buyers selected optio" +
    "n, and the corresponding info below is loaded into the created sale.";
			// 
			// TMShippingOptionsDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(469, 306);
			this.Controls.Add(this.label65);
			this.Controls.Add(this.Button_Delete);
			this.Controls.Add(this.TextBox_Text);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Button_Add);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.ListBox_ShippingOptions);
			this.Controls.Add(this.Button_OK);
			this.Controls.Add(this.Button_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TMShippingOptionsDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Trademe Shipping Options";
			this.Load += new System.EventHandler(this.TMShippingOptionsDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TMShippingOptionsDialog_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Shipping methods go into the combo in ShippingMethods row order, so combo index i stands
		/// for Rows[i]. Both the write-back and the load in the selection handler rely on this.
		/// </summary>
		private void TMShippingOptionsDialog_Load(object sender, System.EventArgs e) {
			int i;

			this.resources = new AuctionManagerResources.Images ();

			this.Button_OK.Image = this.resources.image_button_ok;
			this.Button_Cancel.Image = this.resources.image_button_cancel;
			this.Button_Add.Image = this.resources.image_button_add;
			this.Button_Delete.Image = this.resources.image_button_remove;

			// load shipping methods
			for (i=0; i<this.data.databaseDataSet.ShippingMethods.Rows.Count; i++)
				this.ComboBox_ShippingMethod.Items.Add ((string)this.data.databaseDataSet.ShippingMethods.Rows[i]["Label"]);

			// Cleared first so that the first selection commits nothing.
			this.current_index = -1;
			this.load_tm_shipping_options_list ();

			// This selection fires the handler with editing false, which loads row 0 into the
			// editors.
			if (this.ListBox_ShippingOptions.Items.Count != 0)
				this.ListBox_ShippingOptions.SelectedIndex = 0;

			this.TextBox_Text.Focus ();

			// Reset last, so that setup does not count as a user change.
			this.changed = false;
		}

		/// <summary>
		/// When there are changes and the dialog is being cancelled, the user is asked to confirm;
		/// answering Cancel keeps the form open. With any other result, the handler is called to
		/// save what is still in the editors.
		/// </summary>
		private void TMShippingOptionsDialog_FormClosing(object sender, FormClosingEventArgs e) {
			if (this.changed) {
				if (this.DialogResult == DialogResult.Cancel) {
					if (MessageBox.Show ("You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
						e.Cancel = true;
				}
				else
					this.ListBox_ShippingOptions_SelectedIndexChanged (null, null);
			}
		}
		/// <summary>
		/// Commits the current edits, appends a row with default values, and selects it. Because
		/// the new row is the last row in the table and is not deleted, it is also the last list
		/// item.
		/// </summary>
		private void Button_Add_Click(object sender, System.EventArgs e) {
			System.Data.DataRow new_row;

			this.ListBox_ShippingOptions_SelectedIndexChanged (null, null);

			new_row = this.data.databaseDataSet.TMShippingOptions.NewRow ();

			new_row["Text"] = "New Shipping Option";
			new_row["Cost"] = (decimal)0;		// any idea why i'm getting an error if I
												// do this directly so I need to convert to decimal?!
			new_row["ShippingMethodID"] = 0;
			new_row["Deleted"] = false;

			this.data.databaseDataSet.TMShippingOptions.Rows.Add (new_row);

			this.load_tm_shipping_options_list ();

			this.ListBox_ShippingOptions.SelectedIndex = this.ListBox_ShippingOptions.Items.Count-1;
			this.TextBox_Text.Focus ();
			// Selects the whole default text so that typing replaces it.
			this.TextBox_Text.SelectionStart = 0;
			this.TextBox_Text.SelectionLength = this.TextBox_Text.Text.Length;

			this.changed = true;
		}
		/// <summary>
		/// Soft-deletes the selected option. If any auctions use it, the user is first asked to
		/// confirm, with up to ten of their titles shown.
		/// </summary>
		private void Button_Delete_Click(object sender, System.EventArgs e) {
			string message;
			DataRow[] rows, rows_auctions;
			int i;

			message = null;

			if (this.current_index < 0) {
				MessageBox.Show ("Please select a shipping option first!", "Delete Trademe Shipping Option Error");
				return;
			}

			// Finds the AuctionShippingOptions links that point at this option.
			rows = this.data.databaseDataSet.AuctionShippingOptions.Select ("ShippingOptionID = " + this.ids[this.current_index]);

			if (rows.Length != 0) {
				message = "This Trademe shipping option is currently used on " + rows.Length + " auctions!\n";
				message += "Are you sure you want to delete it (doing so will remove it from the auctions)?\n";
				message += "\nAuctions that include this option are:\n";

				for (i=0; i<rows.Length && i<10; i++) {
					rows_auctions = this.data.databaseDataSet.Auctions.Select ("ID = " + rows[i]["AuctionID"]);
					if (rows_auctions.Length != 0)
						message += "- \"" + rows_auctions[0]["Title"] + "\"\n";
				}

				if (rows.Length >= 10)
					message += "   ...";

				if (MessageBox.Show (message, "Delete Trademe Shipping Option", MessageBoxButtons.YesNo) == DialogResult.No)
					return;
			}

			// The row stays in the table, marked Deleted and stamped with the time, so existing
			// references to its ID still resolve.
			rows = this.data.databaseDataSet.TMShippingOptions.Select ("ID = " + this.ids[this.current_index]);

			if (rows.Length != 0) {
				rows[0]["Deleted"] = true;
				rows[0]["TimeDeleted"] = DateTime.Now;
			}

			this.changed = true;

			this.load_tm_shipping_options_list ();

			// Moves the selection to the same position, or to the last item if the list became
			// shorter, without running the handler.
			this.editing = true;

			if (this.current_index >= this.ListBox_ShippingOptions.Items.Count)
				this.ListBox_ShippingOptions.SelectedIndex = this.ListBox_ShippingOptions.Items.Count-1;
			else if (this.ListBox_ShippingOptions.Items.Count != 0)
				this.ListBox_ShippingOptions.SelectedIndex = this.current_index;

			this.editing = false;

			// The editors still hold the deleted row's values. Clearing current_index stops the
			// call below from writing them into whatever row now sits at that position; that call
			// then only loads the new selection.
			this.current_index = -1;

			this.ListBox_ShippingOptions_SelectedIndexChanged (null, null);
		}

		/// <summary>
		/// Works in two phases: it commits the editors into the row at current_index, then loads
		/// the row at the new SelectedIndex.
		/// </summary>
		private void ListBox_ShippingOptions_SelectedIndexChanged(object sender, System.EventArgs e) {
			DataRow[] rows = null;
			DataRow new_row;
			string new_text;
			decimal new_cost;
			int top_index;

			new_row = null;


			if (this.editing)
				return;

			// first work out if we need to keep a copy of the row for the auctions to reference
			if (this.current_index >= 0 && this.current_index < this.ListBox_ShippingOptions.Items.Count) {
				rows = this.data.databaseDataSet.TMShippingOptions.Select ("ID = '" + this.ids[this.current_index] + "'");

				if (rows.Length != 0) {
					new_text = this.TextBox_Text.Text;
					new_cost = Utilities.Strings.DollarString2Decimal (this.TextBox_Cost.Text);

					// check if there are any items of becoming a duplicate anyway
					while (this.data.databaseDataSet.TMShippingOptions.Select ("(ID <> " + this.ids[this.current_index] + ") AND (Text = '" + new_text.Replace ("'", "''") + "') AND (Cost = " + new_cost + ") AND (Deleted = false)").Length != 0)
						new_text += "_2";

					// A copy is made only when text or cost actually changes, and only if no
					// deleted row with the same method, text and cost already exists. Repeated
					// edits therefore don't add a copy for values that are already kept.
					if (new_cost != Utilities.Ddb.GetDecimalValue (rows[0], "Cost") || new_text != Utilities.Ddb.GetStrValue (rows[0], "Text"))
					{
						// has the row been changed?
						if (this.data.databaseDataSet.TMShippingOptions.Select ("(ShippingMethodID = " + rows[0]["ShippingMethodID"] + ") AND (Text = '" + rows[0]["Text"].ToString ().Replace ("'", "''") + "') AND (Cost = " + rows[0]["Cost"] + ") AND (Deleted = true)").Length == 0)
						{
							// make a new row of the original values so tmauctionsoldhistory rows dont die
							new_row = this.data.databaseDataSet.TMShippingOptions.NewRow ();

							new_row["Text"] = rows[0]["Text"];
							new_row["Cost"] = rows[0]["Cost"];
							new_row["ShippingMethodID"] = (int)rows[0]["ShippingMethodID"];
							new_row["Deleted"] = true;

							this.data.databaseDataSet.TMShippingOptions.Rows.Add (new_row);
						}
					}

					rows[0]["Text"] = new_text;
					rows[0]["Cost"] = new_cost;

					// The combo index is turned into a ShippingMethods ID by row position. With
					// nothing selected, -1 is stored.
					if (this.ComboBox_ShippingMethod.SelectedIndex >= 0)
						rows[0]["ShippingMethodID"] = (int)this.data.databaseDataSet.ShippingMethods.Rows[this.ComboBox_ShippingMethod.SelectedIndex]["ID"];
					else
						rows[0]["ShippingMethodID"] = -1;

					this.editing = true;

					// Replacing the item text can scroll the list, so the scroll position is saved
					// and restored. editing guards against this handler running again meanwhile.
					top_index = this.ListBox_ShippingOptions.TopIndex;

					this.ListBox_ShippingOptions.Items[this.current_index] = shipping_options_list_item (rows[0]);

					this.ListBox_ShippingOptions.TopIndex = top_index;

					this.editing = false;
				}
			}

			// now things that affect the selection
			this.current_index = this.ListBox_ShippingOptions.SelectedIndex;

			if (this.current_index < 0)
				return;

			this.editing = true;

			// Loads under editing, so filling the fields is not counted as a change.
			rows = this.data.databaseDataSet.TMShippingOptions.Select ("ID = '" + this.ids[this.current_index] + "'");

			if (rows.Length != 0)
			{
				this.TextBox_Cost.Text = Utilities.Strings.Decimal2DollarString ((decimal)rows[0]["Cost"]);
				this.TextBox_Text.Text = (string)rows[0]["Text"];

				if (this.ComboBox_ShippingMethod.Items.Count != 0)
				{
					// Falls back to the first method when no method's ID matches, for example the
					// 0 given to a newly added row.
					this.ComboBox_ShippingMethod.SelectedIndex = 0;		// safety

					for (int i=0; i<this.data.databaseDataSet.ShippingMethods.Rows.Count; i++)
						if ((int)this.data.databaseDataSet.ShippingMethods.Rows[i]["ID"] == (int)rows[0]["ShippingMethodID"])
							this.ComboBox_ShippingMethod.SelectedIndex = i;
				}
			}

			this.editing = false;
		}

		/// <summary>
		/// Shared by the text, cost and method controls, so that only user edits set changed.
		/// </summary>
		private void TextChanged(object sender, System.EventArgs e) {
			if (this.editing)
				return;

			this.changed = true;
		}
	}
}
