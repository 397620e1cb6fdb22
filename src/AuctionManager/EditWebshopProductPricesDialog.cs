/*
 * Shows a dialog for editing the price columns of one product DataRow, which the caller supplies
 * through the public product field, together with options whose general tax rate converts between
 * wholesale prices with and without GST. On Load each column is copied into its text box, a null
 * column appears as the "***" placeholder, and the changed flag is reset once the boxes are
 * filled. Typing in any editable box sets the flag, and leaving a box reformats its text. On
 * closing, an edited dialog either confirms before discarding on Cancel or writes the boxes back
 * into the row, while an unedited dialog reports Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web.Services;
using System.Management;

using System.Drawing;
using System.Drawing.Drawing2D;

namespace AuctionManager
{
	/// <summary>
	/// Both product and options must be assigned before the form is shown, because Load reads
	/// product directly and reads options whenever a wholesale price is present or a wholesale box
	/// loses focus.
	/// </summary>
	public class EditWebshopProductPricesDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox TextBox_SpecialPrice;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox TextBox_WholesaleMOQ;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox TextBox_WholesaleIncl;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox TextBox_Break4;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox TextBox_Price4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox TextBox_Break3;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox TextBox_Price3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox TextBox_Break2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox TextBox_Price2;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox TextBox_WholesaleExcl;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox TextBox_Price;
		private System.Windows.Forms.Panel panel2;

		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components;

		public Options options = null;
		/// <summary>
		/// Set by every TextChanged event; Load clears it last because filling the boxes itself
		/// raises TextChanged.
		/// </summary>
		private bool changed = false;
		/// <summary>
		/// The row being edited; values are written into it in place on close, so the caller sees
		/// the edits only through this row.
		/// </summary>
		public DataRow product = null;

		private AuctionManagerResources.Images resources = null;
		public EditWebshopProductPricesDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container only on explicit disposal; the base Form disposes the
		/// child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.Button_OK = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.TextBox_Price = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.TextBox_SpecialPrice = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.TextBox_WholesaleIncl = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.TextBox_WholesaleMOQ = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.TextBox_WholesaleExcl = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.TextBox_Break4 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.TextBox_Price4 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.TextBox_Break3 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.TextBox_Price3 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.TextBox_Break2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.TextBox_Price2 = new System.Windows.Forms.TextBox();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 102);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(669, 34);
			this.panel3.TabIndex = 8;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.Button_OK);
			this.panel4.Controls.Add(this.Button_Cancel);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(459, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(210, 34);
			this.panel4.TabIndex = 2;
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(10, 2);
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
			this.Button_Cancel.Location = new System.Drawing.Point(106, 2);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 31;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(55, 13);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 13);
			this.label4.TabIndex = 17;
			this.label4.Text = "Price:";
			// 
			// TextBox_Price
			// 
			this.TextBox_Price.Location = new System.Drawing.Point(91, 10);
			this.TextBox_Price.MaxLength = 20;
			this.TextBox_Price.Name = "TextBox_Price";
			this.TextBox_Price.Size = new System.Drawing.Size(85, 20);
			this.TextBox_Price.TabIndex = 11;
			this.TextBox_Price.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_Price.Leave += new System.EventHandler(this.DollarTextBox_LoseFocus);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label17);
			this.panel2.Controls.Add(this.TextBox_SpecialPrice);
			this.panel2.Controls.Add(this.label16);
			this.panel2.Controls.Add(this.TextBox_WholesaleIncl);
			this.panel2.Controls.Add(this.label15);
			this.panel2.Controls.Add(this.label14);
			this.panel2.Controls.Add(this.TextBox_WholesaleMOQ);
			this.panel2.Controls.Add(this.label13);
			this.panel2.Controls.Add(this.TextBox_WholesaleExcl);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.TextBox_Break4);
			this.panel2.Controls.Add(this.label12);
			this.panel2.Controls.Add(this.TextBox_Price4);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.TextBox_Break3);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.TextBox_Price3);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.TextBox_Break2);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.TextBox_Price2);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.TextBox_Price);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(669, 95);
			this.panel2.TabIndex = 18;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(17, 37);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(72, 13);
			this.label17.TabIndex = 43;
			this.label17.Text = "Special Price:";
			// 
			// TextBox_SpecialPrice
			// 
			this.TextBox_SpecialPrice.Location = new System.Drawing.Point(91, 34);
			this.TextBox_SpecialPrice.MaxLength = 20;
			this.TextBox_SpecialPrice.Name = "TextBox_SpecialPrice";
			this.TextBox_SpecialPrice.ReadOnly = true;
			this.TextBox_SpecialPrice.Size = new System.Drawing.Size(85, 20);
			this.TextBox_SpecialPrice.TabIndex = 42;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(329, 64);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 13);
			this.label16.TabIndex = 41;
			this.label16.Text = "incl. GST,";
			// 
			// TextBox_WholesaleIncl
			// 
			this.TextBox_WholesaleIncl.Location = new System.Drawing.Point(242, 60);
			this.TextBox_WholesaleIncl.MaxLength = 20;
			this.TextBox_WholesaleIncl.Name = "TextBox_WholesaleIncl";
			this.TextBox_WholesaleIncl.Size = new System.Drawing.Size(85, 20);
			this.TextBox_WholesaleIncl.TabIndex = 40;
			this.TextBox_WholesaleIncl.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_WholesaleIncl.Leave += new System.EventHandler(this.DollarTextBox_LoseFocus);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(178, 64);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(54, 13);
			this.label15.TabIndex = 39;
			this.label15.Text = "excl GST,";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(403, 63);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(88, 13);
			this.label14.TabIndex = 38;
			this.label14.Text = "Wholesale MOQ:";
			// 
			// TextBox_WholesaleMOQ
			// 
			this.TextBox_WholesaleMOQ.Location = new System.Drawing.Point(491, 60);
			this.TextBox_WholesaleMOQ.MaxLength = 20;
			this.TextBox_WholesaleMOQ.Name = "TextBox_WholesaleMOQ";
			this.TextBox_WholesaleMOQ.Size = new System.Drawing.Size(85, 20);
			this.TextBox_WholesaleMOQ.TabIndex = 37;
			this.TextBox_WholesaleMOQ.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_WholesaleMOQ.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(3, 63);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(87, 13);
			this.label13.TabIndex = 36;
			this.label13.Text = "Wholesale Price:";
			// 
			// TextBox_WholesaleExcl
			// 
			this.TextBox_WholesaleExcl.Location = new System.Drawing.Point(91, 60);
			this.TextBox_WholesaleExcl.MaxLength = 20;
			this.TextBox_WholesaleExcl.Name = "TextBox_WholesaleExcl";
			this.TextBox_WholesaleExcl.Size = new System.Drawing.Size(85, 20);
			this.TextBox_WholesaleExcl.TabIndex = 12;
			this.TextBox_WholesaleExcl.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_WholesaleExcl.Leave += new System.EventHandler(this.DollarTextBox_LoseFocus);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(488, 39);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(47, 13);
			this.label11.TabIndex = 34;
			this.label11.Text = "Break 4:";
			// 
			// TextBox_Break4
			// 
			this.TextBox_Break4.Location = new System.Drawing.Point(537, 36);
			this.TextBox_Break4.MaxLength = 20;
			this.TextBox_Break4.Name = "TextBox_Break4";
			this.TextBox_Break4.Size = new System.Drawing.Size(85, 20);
			this.TextBox_Break4.TabIndex = 18;
			this.TextBox_Break4.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_Break4.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(492, 13);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(43, 13);
			this.label12.TabIndex = 32;
			this.label12.Text = "Price 4:";
			// 
			// TextBox_Price4
			// 
			this.TextBox_Price4.Location = new System.Drawing.Point(537, 10);
			this.TextBox_Price4.MaxLength = 20;
			this.TextBox_Price4.Name = "TextBox_Price4";
			this.TextBox_Price4.Size = new System.Drawing.Size(85, 20);
			this.TextBox_Price4.TabIndex = 17;
			this.TextBox_Price4.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_Price4.Leave += new System.EventHandler(this.DollarTextBox_LoseFocus);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(340, 39);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(47, 13);
			this.label9.TabIndex = 30;
			this.label9.Text = "Break 3:";
			// 
			// TextBox_Break3
			// 
			this.TextBox_Break3.Location = new System.Drawing.Point(389, 36);
			this.TextBox_Break3.MaxLength = 20;
			this.TextBox_Break3.Name = "TextBox_Break3";
			this.TextBox_Break3.Size = new System.Drawing.Size(85, 20);
			this.TextBox_Break3.TabIndex = 16;
			this.TextBox_Break3.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_Break3.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(344, 13);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(43, 13);
			this.label10.TabIndex = 28;
			this.label10.Text = "Price 3:";
			// 
			// TextBox_Price3
			// 
			this.TextBox_Price3.Location = new System.Drawing.Point(389, 10);
			this.TextBox_Price3.MaxLength = 20;
			this.TextBox_Price3.Name = "TextBox_Price3";
			this.TextBox_Price3.Size = new System.Drawing.Size(85, 20);
			this.TextBox_Price3.TabIndex = 15;
			this.TextBox_Price3.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_Price3.Leave += new System.EventHandler(this.DollarTextBox_LoseFocus);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(193, 39);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(47, 13);
			this.label8.TabIndex = 26;
			this.label8.Text = "Break 2:";
			// 
			// TextBox_Break2
			// 
			this.TextBox_Break2.Location = new System.Drawing.Point(242, 36);
			this.TextBox_Break2.MaxLength = 20;
			this.TextBox_Break2.Name = "TextBox_Break2";
			this.TextBox_Break2.Size = new System.Drawing.Size(85, 20);
			this.TextBox_Break2.TabIndex = 14;
			this.TextBox_Break2.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_Break2.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(197, 13);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(43, 13);
			this.label7.TabIndex = 24;
			this.label7.Text = "Price 2:";
			// 
			// TextBox_Price2
			// 
			this.TextBox_Price2.Location = new System.Drawing.Point(242, 10);
			this.TextBox_Price2.MaxLength = 20;
			this.TextBox_Price2.Name = "TextBox_Price2";
			this.TextBox_Price2.Size = new System.Drawing.Size(85, 20);
			this.TextBox_Price2.TabIndex = 13;
			this.TextBox_Price2.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_Price2.Leave += new System.EventHandler(this.DollarTextBox_LoseFocus);
			// 
			// EditWebshopProductPricesDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(669, 136);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditWebshopProductPricesDialog";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Edit Product Prices";
			this.Load += new System.EventHandler(this.EditWebshopProductPricesDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditWebshopProductPricesDialog_FormClosing);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void EditWebshopProductPricesDialog_Load(object sender, System.EventArgs e)
		{
			resources = new AuctionManagerResources.Images();
			Button_OK.Image = resources.image_button_ok;
			Button_Cancel.Image = resources.image_button_cancel;

			// Each nullable column follows one pattern: DBNull shows "***", and the close handler
			// skips any box still showing it, so the column stays null unless the user types a
			// value.
			if (product["Price"] == System.DBNull.Value)
			{
				TextBox_Price.Text = "***";
			}
			else
			{
				TextBox_Price.Text = Utilities.Strings.Decimal2DollarString(Utilities.Ddb.GetDecimalValue(product, "Price"));
			}			

			if (product["SpecialPrice"] == System.DBNull.Value)
			{
				TextBox_SpecialPrice.Text = "***";
			}
			else
			{
				decimal amount = Utilities.Ddb.GetDecimalValue(product, "SpecialPrice");
				string special_price = "";
				// A zero or negative special price shows as an empty box; the box is read-only and
				// never written back, so this affects display only.
				if (amount > 0)
				{
					special_price = Utilities.Strings.Decimal2DollarString(amount);
				}
				else
				{
					special_price = "";
				}
				TextBox_SpecialPrice.Text = special_price;
			}					
			
			if (product["Price2"] == System.DBNull.Value)
			{
				TextBox_Price2.Text = "***";
			}
			else
			{
				TextBox_Price2.Text = Utilities.Strings.Decimal2DollarString(Utilities.Ddb.GetDecimalValue(product, "Price2"));
			}
			if (product["Break2"] == System.DBNull.Value)
			{
				TextBox_Break2.Text = "***";
			}
			else
			{
				// Break quantities are shown in the column's raw string form, without dollar
				// formatting.
				TextBox_Break2.Text = "" + product["Break2"];
			}

			if (product["Price3"] == System.DBNull.Value)
			{
				TextBox_Price3.Text = "***";
			}
			else
			{
				TextBox_Price3.Text = Utilities.Strings.Decimal2DollarString(Utilities.Ddb.GetDecimalValue(product, "Price3"));
			}
			if (product["Break3"] == System.DBNull.Value)
			{
				TextBox_Break3.Text = "***";
			}
			else
			{
				TextBox_Break3.Text = "" + product["Break3"];
			}

			if (product["Price4"] == System.DBNull.Value)
			{
				TextBox_Price4.Text = "***";
			}
			else
			{
				TextBox_Price4.Text = Utilities.Strings.Decimal2DollarString(Utilities.Ddb.GetDecimalValue(product, "Price4"));
			}
			if (product["Break4"] == System.DBNull.Value)
			{
				TextBox_Break4.Text = "***";
			}
			else
			{
				TextBox_Break4.Text = "" + product["Break4"];
			}

			if (product["WholesalePrice"] == System.DBNull.Value)
			{
				TextBox_WholesaleExcl.Text = "***";
				TextBox_WholesaleIncl.Text = "***";
			}
			else
			{
				decimal wholesale_price_incl_gst = Utilities.Ddb.GetDecimalValue(product, "WholesalePrice");
				// The record stores the wholesale price including tax; the exclusive figure is
				// derived by dividing by (1 + rate/100). With a rate of 10 and a stored 11.00,
				// this shows 10.00.
				decimal wholesale_price_excl_gst = wholesale_price_incl_gst / (decimal)(1.0 + (options.general.tax_rate / 100.0));
				TextBox_WholesaleExcl.Text = Utilities.Strings.Decimal2DollarString(wholesale_price_excl_gst);
				TextBox_WholesaleIncl.Text = Utilities.Strings.Decimal2DollarString(wholesale_price_incl_gst);
			}
			
			if (product["WholesaleMOQ"] == System.DBNull.Value)
			{
				TextBox_WholesaleMOQ.Text = "***";
			}
			else
			{
				TextBox_WholesaleMOQ.Text = "" + Utilities.Ddb.GetIntValue(product, "WholesaleMOQ");
			}
			
			// The second to fourth price tiers and their breaks are hidden. Their boxes were still
			// filled above, so on OK they are written back unless they hold "***".
			label7.Visible = false;
			label8.Visible = false;
			label9.Visible = false;
			label10.Visible = false;
			label11.Visible = false;
			label12.Visible = false;

			TextBox_Price2.Visible = false;
			TextBox_Break2.Visible = false;
			TextBox_Price3.Visible = false;
			TextBox_Break3.Visible = false;
			TextBox_Price4.Visible = false;
			TextBox_Break4.Visible = false;

			// Shrinks the top panel from its designed height of 95.
			this.panel2.Height = 90;

			changed = false;
		}

		private void EditWebshopProductPricesDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (changed)
			{
				// Cancel after edits asks first; choosing Cancel in the message box sets e.Cancel,
				// which keeps the dialog open with the edits intact.
				if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel)
				{
					if (MessageBox.Show("You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
					{
						e.Cancel = true;
					}
				}
				else // save (OK)
				{
					// Any result other than Cancel saves. A box is converted only when it doesn't
					// hold the placeholder: prices go through Calculation and quantities through
					// ToInt.
					if (TextBox_Price.Text != "***")
					{
						product["Price"] = Utilities.Strings.Calculation(TextBox_Price.Text);
					}
					if (TextBox_Price2.Text != "***")
					{
						product["Price2"] = Utilities.Strings.Calculation(TextBox_Price2.Text);
					}
					if (TextBox_Break2.Text != "***")
					{
						product["Break2"] = Utilities.Strings.ToInt(this.TextBox_Break2.Text);
					}
					if (TextBox_Price3.Text != "***")
					{
						product["Price3"] = Utilities.Strings.Calculation(TextBox_Price3.Text);
					}
					if (TextBox_Break3.Text != "***")
					{
						product["Break3"] = Utilities.Strings.ToInt(this.TextBox_Break3.Text);
					}
					if (TextBox_Price4.Text != "***")
					{
						product["Price4"] = Utilities.Strings.Calculation(TextBox_Price4.Text);
					}
					if (TextBox_Break4.Text != "***")
					{
						product["Break4"] = Utilities.Strings.ToInt(this.TextBox_Break4.Text);
					}
					// Only the GST-inclusive wholesale box is stored; the exclusive box is derived
					// and never saved.
					if (TextBox_WholesaleIncl.Text != "***")
					{
						product["WholesalePrice"] = Utilities.Strings.Calculation(TextBox_WholesaleIncl.Text);
					}
					if (TextBox_WholesaleMOQ.Text != "***")
					{
						product["WholesaleMOQ"] = Utilities.Strings.ToInt(this.TextBox_WholesaleMOQ.Text);
					}
					// Marks the row as edited; this is set only when the dialog is closed with
					// edits and not cancelled.
					product["Changed"] = true;
				}
			}
			else
			{
				// With no edits nothing is written, and the result is forced to Cancel, so the
				// caller gets Cancel even when OK was pressed.
				this.DialogResult = DialogResult.Cancel;
			}
		}
		/// <summary>
		/// Shared by every editable box; it records only that some text changed, not whether the
		/// value differs from the loaded one.
		/// </summary>
		private void TextChanged(object sender, System.EventArgs e)
		{
			changed = true;
		}
		/// <summary>
		/// On leaving a dollar box its text is evaluated and reformatted as a dollar string;
		/// leaving either wholesale box recomputes the other from the tax rate in options. A box
		/// still showing the "***" placeholder is left as it is, so its column stays null.
		/// </summary>
		private void DollarTextBox_LoseFocus(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.TextBox)sender).Text == "***") return;
			decimal price_value = Utilities.Strings.Calculation(((System.Windows.Forms.TextBox)sender).Text );
			((System.Windows.Forms.TextBox)sender).Text = Utilities.Strings.Decimal2DollarString(price_value);
			// Setting the other wholesale box's Text raises TextChanged but not Leave, so the two
			// boxes don't keep updating each other.
			if (sender == TextBox_WholesaleExcl)
			{	
				// Exclusive to inclusive multiplies by (1 + rate/100): with a rate of 10, 20.00
				// becomes 22.00.
				decimal wholesale_price_incl_gst = price_value * (decimal)(1.0 + (options.general.tax_rate / 100.0));
				TextBox_WholesaleIncl.Text = Utilities.Strings.Decimal2DollarString(wholesale_price_incl_gst);
			}
			else if (sender == TextBox_WholesaleIncl)
			{	
				// Inclusive to exclusive divides by the same factor, matching how Load derives the
				// exclusive figure.
				decimal wholesale_price_excl_gst = price_value / (decimal)(1.0 + (options.general.tax_rate / 100.0));
				TextBox_WholesaleExcl.Text = Utilities.Strings.Decimal2DollarString(wholesale_price_excl_gst);
			}
		}
		/// <summary>
		/// Quantity boxes are evaluated the same way and replaced by the plain number, without
		/// dollar formatting; the placeholder is left as it is here too.
		/// </summary>
		private void NumberTextBox_LoseFocus(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.TextBox)sender).Text == "***") return;
			// The text is replaced by the decimal's plain string form; the conversion to an
			// integer happens only in ToInt on close.
			decimal number = Utilities.Strings.Calculation(((System.Windows.Forms.TextBox)sender).Text);
			((System.Windows.Forms.TextBox)sender).Text = ""+number;
		}
	}
}
