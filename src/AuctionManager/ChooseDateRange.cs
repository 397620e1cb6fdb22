/*
 * A borderless dialog that lets the caller pick a date range and up to eight filter checkboxes.
 * The caller sets date_from, date_to, filter_bits and filter_page before showing it. The Load
 * handler copies these into the controls and relabels, hides or moves them for the chosen page.
 * The FormClosing handler writes the controls back into the same fields, which the caller then
 * reads. StartPosition is Manual and there is no border or control box, so the caller positions
 * the form, and Enter or Esc close it through AcceptButton and CancelButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AuctionManager
{
	public class ChooseDateRange : Form
	{

		/// <summary>
		/// Page codes compared against filter_page in the Load handler. Any value other than these
		/// five keeps the designer's "Option N" captions and shows every control.
		/// </summary>
		public class FilterPage{
			public static int Sales = 0;
			public static int Emails = 1;
			public static int Stock = 2;
			public static int Webshop = 3;
			public static int Reports = 4;
		};
		/// <summary>
		/// Defaults to the Sales layout with both dates set to now, so the pickers get a valid
		/// value even if the caller sets nothing.
		/// </summary>
		public ChooseDateRange()
		{
			this.InitializeComponent();
			this.filter_page = ChooseDateRange.FilterPage.Sales;
			this.date_from = DateTime.Now;
			this.date_to = DateTime.Now;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ChooseDateRange));
			this.panel1 = new Panel();
			this.CheckBox_Option8 = new CheckBox();
			this.CheckBox_Option7 = new CheckBox();
			this.CheckBox_Option5 = new CheckBox();
			this.CheckBox_Option6 = new CheckBox();
			this.CheckBox_Option4 = new CheckBox();
			this.CheckBox_Option2 = new CheckBox();
			this.CheckBox_Option1 = new CheckBox();
			this.CheckBox_Option3 = new CheckBox();
			this.dateTimePicker_To = new DateTimePicker();
			this.dateTimePicker_From = new DateTimePicker();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.Button_Cancel = new Button();
			this.Button_OK = new Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.CheckBox_Option8);
			this.panel1.Controls.Add(this.CheckBox_Option7);
			this.panel1.Controls.Add(this.CheckBox_Option5);
			this.panel1.Controls.Add(this.CheckBox_Option6);
			this.panel1.Controls.Add(this.CheckBox_Option4);
			this.panel1.Controls.Add(this.CheckBox_Option2);
			this.panel1.Controls.Add(this.CheckBox_Option1);
			this.panel1.Controls.Add(this.CheckBox_Option3);
			this.panel1.Controls.Add(this.dateTimePicker_To);
			this.panel1.Controls.Add(this.dateTimePicker_From);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.Button_Cancel);
			this.panel1.Controls.Add(this.Button_OK);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(285, 172);
			this.panel1.TabIndex = 0;
			// 
			// CheckBox_Option8
			// 
			this.CheckBox_Option8.AutoSize = true;
			this.CheckBox_Option8.Location = new Point(12, 146);
			this.CheckBox_Option8.Name = "CheckBox_Option8";
			this.CheckBox_Option8.Size = new Size(66, 17);
			this.CheckBox_Option8.TabIndex = 14;
			this.CheckBox_Option8.Text = "Option 8";
			this.CheckBox_Option8.UseVisualStyleBackColor = true;
			// 
			// CheckBox_Option7
			// 
			this.CheckBox_Option7.AutoSize = true;
			this.CheckBox_Option7.Location = new Point(12, 128);
			this.CheckBox_Option7.Name = "CheckBox_Option7";
			this.CheckBox_Option7.Size = new Size(66, 17);
			this.CheckBox_Option7.TabIndex = 13;
			this.CheckBox_Option7.Text = "Option 7";
			this.CheckBox_Option7.UseVisualStyleBackColor = true;
			// 
			// CheckBox_Option5
			// 
			this.CheckBox_Option5.AutoSize = true;
			this.CheckBox_Option5.Location = new Point(12, 92);
			this.CheckBox_Option5.Name = "CheckBox_Option5";
			this.CheckBox_Option5.Size = new Size(66, 17);
			this.CheckBox_Option5.TabIndex = 12;
			this.CheckBox_Option5.Text = "Option 5";
			this.CheckBox_Option5.UseVisualStyleBackColor = true;
			// 
			// CheckBox_Option6
			// 
			this.CheckBox_Option6.AutoSize = true;
			this.CheckBox_Option6.Location = new Point(12, 110);
			this.CheckBox_Option6.Name = "CheckBox_Option6";
			this.CheckBox_Option6.Size = new Size(66, 17);
			this.CheckBox_Option6.TabIndex = 11;
			this.CheckBox_Option6.Text = "Option 6";
			this.CheckBox_Option6.UseVisualStyleBackColor = true;
			// 
			// CheckBox_Option4
			// 
			this.CheckBox_Option4.AutoSize = true;
			this.CheckBox_Option4.Location = new Point(12, 74);
			this.CheckBox_Option4.Name = "CheckBox_Option4";
			this.CheckBox_Option4.Size = new Size(66, 17);
			this.CheckBox_Option4.TabIndex = 10;
			this.CheckBox_Option4.Text = "Option 4";
			this.CheckBox_Option4.UseVisualStyleBackColor = true;
			// 
			// CheckBox_Option2
			// 
			this.CheckBox_Option2.AutoSize = true;
			this.CheckBox_Option2.Location = new Point(12, 38);
			this.CheckBox_Option2.Name = "CheckBox_Option2";
			this.CheckBox_Option2.Size = new Size(66, 17);
			this.CheckBox_Option2.TabIndex = 9;
			this.CheckBox_Option2.Text = "Option 2";
			this.CheckBox_Option2.UseVisualStyleBackColor = true;
			// 
			// CheckBox_Option1
			// 
			this.CheckBox_Option1.AutoSize = true;
			this.CheckBox_Option1.Location = new Point(12, 20);
			this.CheckBox_Option1.Name = "CheckBox_Option1";
			this.CheckBox_Option1.Size = new Size(66, 17);
			this.CheckBox_Option1.TabIndex = 8;
			this.CheckBox_Option1.Text = "Option 1";
			this.CheckBox_Option1.UseVisualStyleBackColor = true;
			// 
			// CheckBox_Option3
			// 
			this.CheckBox_Option3.AutoSize = true;
			this.CheckBox_Option3.Location = new Point(12, 56);
			this.CheckBox_Option3.Name = "CheckBox_Option3";
			this.CheckBox_Option3.Size = new Size(66, 17);
			this.CheckBox_Option3.TabIndex = 7;
			this.CheckBox_Option3.Text = "Option 3";
			this.CheckBox_Option3.UseVisualStyleBackColor = true;
			// 
			// dateTimePicker_To
			// 
			this.dateTimePicker_To.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker_To.Location = new Point(159, 64);
			this.dateTimePicker_To.Name = "dateTimePicker_To";
			this.dateTimePicker_To.Size = new Size(110, 20);
			this.dateTimePicker_To.TabIndex = 4;
			// 
			// dateTimePicker_From
			// 
			this.dateTimePicker_From.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker_From.Location = new Point(159, 32);
			this.dateTimePicker_From.Name = "dateTimePicker_From";
			this.dateTimePicker_From.Size = new Size(110, 20);
			this.dateTimePicker_From.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(135, 67);
			this.label3.Name = "label3";
			this.label3.Size = new Size(23, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "To:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(125, 35);
			this.label2.Name = "label2";
			this.label2.Size = new Size(33, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "From:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(2, 3);
			this.label1.Name = "label1";
			this.label1.Size = new Size(147, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Select additional filter options:";
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = DialogResult.Cancel;
			this.Button_Cancel.Location = new Point(192, 136);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new Size(80, 24);
			this.Button_Cancel.TabIndex = 1;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = DialogResult.OK;
			this.Button_OK.Location = new Point(104, 136);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new Size(80, 24);
			this.Button_OK.TabIndex = 0;
			this.Button_OK.Text = "OK";
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// ChooseDateRange
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new Size(285, 172);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ChooseDateRange";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "ChooseDateRange";
			this.Load += new EventHandler(this.ChooseDateRange_Load);
			this.FormClosing += new FormClosingEventHandler(this.ChooseDateRange_FormClosing);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs once before first display, so the public fields must be set before Show or
		/// ShowDialog is called.
		/// </summary>
		private void ChooseDateRange_Load(object sender, EventArgs e)
		{
			this.dateTimePicker_From.CustomFormat = " dd MMM yyyy";
			this.dateTimePicker_To.CustomFormat = " dd MMM yyyy";
			// DateTimePicker throws if the value falls outside its MinDate..MaxDate range, so the
			// caller must supply dates inside that range.
			this.dateTimePicker_From.Value = this.date_from;
			this.dateTimePicker_To.Value = this.date_to;
			
			// Options 1 to 6 use bits 1 to 32, but options 7 and 8 use 256 and 512. Bits 64 and
			// 128 are not mapped to any checkbox.
			if ((this.filter_bits & 1) != 0)
				this.CheckBox_Option1.Checked = true;
			if ((this.filter_bits & 2) != 0)
				this.CheckBox_Option2.Checked = true;
			if ((this.filter_bits & 4) != 0)
				this.CheckBox_Option3.Checked = true;
			if ((this.filter_bits & 8) != 0)
				this.CheckBox_Option4.Checked = true;
			if ((this.filter_bits & 16) != 0) 
				this.CheckBox_Option5.Checked = true;
			if ((this.filter_bits & 32) != 0)  
				this.CheckBox_Option6.Checked = true;
			if ((this.filter_bits & 256) != 0)
				this.CheckBox_Option7.Checked = true;
			if ((this.filter_bits & 512) != 0)
				this.CheckBox_Option8.Checked = true;
			
			
			if( this.filter_page == ChooseDateRange.FilterPage.Sales){	
				this.CheckBox_Option1.Text = "Pending";
				this.CheckBox_Option2.Text = "Funds Received";
				this.CheckBox_Option3.Text = "Shipped";
				this.CheckBox_Option4.Text = "Complete/Closed";
				this.CheckBox_Option5.Text = "Cancelled";
				this.CheckBox_Option6.Text = "Quote";
				this.CheckBox_Option7.Text = "Service Order";
				this.CheckBox_Option8.Text = "Flagged";
			}else if (this.filter_page == ChooseDateRange.FilterPage.Stock){
				this.CheckBox_Option1.Text = "Include Inactive Parts";
				this.CheckBox_Option2.Text = "Include Built Parts";
				this.CheckBox_Option3.Text = "ONLY Low Stock Items";
				this.CheckBox_Option4.Text = "ONLY National Price File Items";
				this.CheckBox_Option5.Visible = false;
				this.CheckBox_Option6.Visible = false;
				this.CheckBox_Option7.Visible = false;					
				this.CheckBox_Option8.Visible = false;
				
				if ((this.filter_bits & 1) != 0)
					this.CheckBox_Option1.Checked = true;
				if ((this.filter_bits & 2) != 0)
					this.CheckBox_Option2.Checked = true;
				if ((this.filter_bits & 4) != 0)
					this.CheckBox_Option3.Checked = true;
				if ((this.filter_bits & 8) != 0)
					this.CheckBox_Option4.Checked = true;
				
				// With the dates hidden, the buttons move left 82 and up 33. OK goes from
				// (104,136) to (22,103). The form shrinks from 285x172 to 210x136.
				this.dateTimePicker_To.Visible = false;
				this.dateTimePicker_From.Visible = false;
				this.label2.Visible = false;
				this.label3.Visible = false;
				this.Button_OK.Left = this.Button_OK.Left - 82;
				this.Button_Cancel.Left = this.Button_Cancel.Left - 82;
				this.Width = this.Width - 75; 
				this.Button_OK.Top = this.Button_OK.Top - 33;
				this.Button_Cancel.Top = this.Button_Cancel.Top - 33; 
				this.Height = this.Height - 36;
			}else if( (this.filter_page == ChooseDateRange.FilterPage.Emails)||
			           (this.filter_page == ChooseDateRange.FilterPage.Reports)||
			           (this.filter_page == ChooseDateRange.FilterPage.Webshop)){
				// Only the dates remain. The buttons shift left 75 and up 30, and the date
				// controls shift left 90, so the pickers move from x=159 to x=69. The form becomes
				// 227x142.
				this.CheckBox_Option1.Visible = false;					
				this.CheckBox_Option2.Visible = false;					
				this.CheckBox_Option3.Visible = false;					
				this.CheckBox_Option4.Visible = false;					
				this.CheckBox_Option5.Visible = false;					
				this.CheckBox_Option6.Visible = false;					
				this.CheckBox_Option7.Visible = false;					
				this.CheckBox_Option8.Visible = false;		
				this.Button_OK.Left = this.Button_OK.Left - 75;
				this.Button_Cancel.Left = this.Button_Cancel.Left - 75;
				this.Button_OK.Top = this.Button_OK.Top - 30;
				this.Button_Cancel.Top = this.Button_Cancel.Top - 30;
				this.label2.Left = this.label2.Left - 90;
				this.label3.Left = this.label3.Left - 90;
				this.dateTimePicker_To.Left = this.dateTimePicker_To.Left - 90;
				this.dateTimePicker_From.Left = this.dateTimePicker_From.Left - 90;
				this.Width = this.Width - 58;
				this.Height = this.Height - 30;	
			}
		}

		/// <summary>
		/// FormClosing fires for OK, Cancel and any other close, so the fields are overwritten
		/// either way. The caller must check DialogResult before using them.
		/// </summary>
		private void ChooseDateRange_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Rebuilt from scratch each time, so flags set by the caller that have no checkbox,
			// such as 64 or 128, are dropped.
			short bits = 0;
			if (this.CheckBox_Option1.Checked)
				bits |= 1;
			if (this.CheckBox_Option2.Checked)
				bits |= 2;
			if (this.CheckBox_Option3.Checked) 
				bits |= 4;
			if (this.CheckBox_Option4.Checked) 
				bits |= 8;
			if (this.CheckBox_Option5.Checked) 
				bits |= 16;
			if (this.CheckBox_Option6.Checked) 
				bits |= 32;
			// Mirrors the 256 and 512 mapping in the Load handler. Both places must change
			// together to keep the round trip consistent.
			if (this.CheckBox_Option7.Checked) 
				bits |= 256;
			if (this.CheckBox_Option8.Checked) 
				bits |= 512;
		
			this.date_from = this.dateTimePicker_From.Value;
			this.date_to = this.dateTimePicker_To.Value;
			this.filter_bits = bits;
		}

		public DateTime date_from;

		public DateTime date_to;

		public short filter_bits;

		private CheckBox CheckBox_Option8;

		public int filter_page;

		private CheckBox CheckBox_Option5;

		private CheckBox CheckBox_Option6;

		private CheckBox CheckBox_Option4;

		private CheckBox CheckBox_Option2;

		private CheckBox CheckBox_Option1;

		private CheckBox CheckBox_Option3;

		private CheckBox CheckBox_Option7;

		private Panel panel1;

		private Label label1;

		private Button Button_Cancel;

		private Button Button_OK;

		private DateTimePicker dateTimePicker_To;

		private DateTimePicker dateTimePicker_From;

		private Label label3;

		private Label label2;

		private System.ComponentModel.Container components = null;

	}
}
