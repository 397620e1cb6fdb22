/*
 * Lets the user choose which export columns to include and, when saleFilters is set, filter sales
 * by status, source, event type and date range. Before showing the dialog the caller fills
 * data_fields and checked_data_fields, and also options and data when saleFilters is true. The
 * Load handler builds one checkbox per field and seeds the filter controls from
 * options.import_export. The FormClosing handler writes the choices back into the public fields
 * and into options.import_export, so the next opening starts from the last choices. FormClosing
 * runs on OK and on Cancel alike.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using SqlDatabase;

namespace AuctionManager
{
	public class SelectExportOptionsDialog : System.Windows.Forms.Form
	{
		public Options options;
		public Database data;

		/// <summary>
		/// Column names to offer; must be set before Load, because its length sizes the checkbox
		/// array and sets how many rows the form grows by.
		/// </summary>
		public string[] data_fields;
		/// <summary>
		/// Rebuilt in FormClosing to the checkbox count; element i is true when data_fields[i] was
		/// checked.
		/// </summary>
		public bool[] selected_data_fields;
		/// <summary>
		/// Bit mask in which bit i marks data_fields[i] as checked, read on Load and rewritten on
		/// close; for example 5 (binary 101) checks fields 0 and 2.
		/// </summary>
		public int checked_data_fields;

		// Sale filters
		public bool saleFilters;
		/// <summary>
		/// date_from is midnight of the picked start day; date_to is midnight of the day after the
		/// picked end day, so the range covers the whole end day.
		/// </summary>
		public DateTime date_from, date_to;
		/// <summary>
		/// event_filter is the ComboBox_Filter index (0 created, 1 funds received, 2 shipped);
		/// source_filter is a SaleSource ID, or -1 when no source label matched.
		/// </summary>
		public int event_filter, status_filter, source_filter;
		
		private AuctionManagerResources.Images resources;
		CheckBox[] data_checkboxes;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox ComboBox_FilterStatus;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox ComboBox_FilterSource;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.DateTimePicker dateTimePicker_To;
		private System.Windows.Forms.GroupBox GroupBox_Data;
		private System.Windows.Forms.GroupBox GroupBox_SaleFilters;
		private System.Windows.Forms.DateTimePicker dateTimePicker_From;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox ComboBox_Filter;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel Panel_SaleFilters;
		private System.ComponentModel.Container components = null;

		public SelectExportOptionsDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This value may be changed later
			saleFilters = false;
		}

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
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.Button_OK = new System.Windows.Forms.Button();
			this.dateTimePicker_To = new System.Windows.Forms.DateTimePicker();
			this.GroupBox_Data = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTimePicker_From = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.GroupBox_SaleFilters = new System.Windows.Forms.GroupBox();
			this.ComboBox_FilterSource = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ComboBox_FilterStatus = new System.Windows.Forms.ComboBox();
			this.ComboBox_Filter = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.Panel_SaleFilters = new System.Windows.Forms.Panel();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.GroupBox_SaleFilters.SuspendLayout();
			this.panel1.SuspendLayout();
			this.Panel_SaleFilters.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 187);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(554, 35);
			this.panel3.TabIndex = 8;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.Button_Cancel);
			this.panel5.Controls.Add(this.Button_OK);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(354, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(200, 35);
			this.panel5.TabIndex = 4;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point(100, 3);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 121;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(4, 3);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(90, 26);
			this.Button_OK.TabIndex = 120;
			this.Button_OK.Text = "  OK  ";
			this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// dateTimePicker_To
			// 
			this.dateTimePicker_To.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_To.Location = new System.Drawing.Point(273, 86);
			this.dateTimePicker_To.Name = "dateTimePicker_To";
			this.dateTimePicker_To.Size = new System.Drawing.Size(140, 20);
			this.dateTimePicker_To.TabIndex = 111;
			// 
			// GroupBox_Data
			// 
			this.GroupBox_Data.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GroupBox_Data.Location = new System.Drawing.Point(10, 8);
			this.GroupBox_Data.Name = "GroupBox_Data";
			this.GroupBox_Data.Size = new System.Drawing.Size(534, 50);
			this.GroupBox_Data.TabIndex = 10;
			this.GroupBox_Data.TabStop = false;
			this.GroupBox_Data.Text = "Data";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(239, 89);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "and";
			// 
			// dateTimePicker_From
			// 
			this.dateTimePicker_From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_From.Location = new System.Drawing.Point(88, 86);
			this.dateTimePicker_From.Name = "dateTimePicker_From";
			this.dateTimePicker_From.Size = new System.Drawing.Size(140, 20);
			this.dateTimePicker_From.TabIndex = 110;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 89);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(74, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Data between";
			// 
			// GroupBox_SaleFilters
			// 
			this.GroupBox_SaleFilters.Controls.Add(this.ComboBox_FilterSource);
			this.GroupBox_SaleFilters.Controls.Add(this.label5);
			this.GroupBox_SaleFilters.Controls.Add(this.label4);
			this.GroupBox_SaleFilters.Controls.Add(this.label2);
			this.GroupBox_SaleFilters.Controls.Add(this.label3);
			this.GroupBox_SaleFilters.Controls.Add(this.dateTimePicker_From);
			this.GroupBox_SaleFilters.Controls.Add(this.label1);
			this.GroupBox_SaleFilters.Controls.Add(this.ComboBox_FilterStatus);
			this.GroupBox_SaleFilters.Controls.Add(this.dateTimePicker_To);
			this.GroupBox_SaleFilters.Controls.Add(this.ComboBox_Filter);
			this.GroupBox_SaleFilters.Location = new System.Drawing.Point(10, 4);
			this.GroupBox_SaleFilters.Name = "GroupBox_SaleFilters";
			this.GroupBox_SaleFilters.Size = new System.Drawing.Size(534, 115);
			this.GroupBox_SaleFilters.TabIndex = 12;
			this.GroupBox_SaleFilters.TabStop = false;
			this.GroupBox_SaleFilters.Text = "Filter";
			// 
			// ComboBox_FilterSource
			// 
			this.ComboBox_FilterSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_FilterSource.FormattingEnabled = true;
			this.ComboBox_FilterSource.Location = new System.Drawing.Point(317, 20);
			this.ComboBox_FilterSource.Name = "ComboBox_FilterSource";
			this.ComboBox_FilterSource.Size = new System.Drawing.Size(155, 21);
			this.ComboBox_FilterSource.TabIndex = 113;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(247, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 13);
			this.label5.TabIndex = 114;
			this.label5.Text = "Sale Source:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 13);
			this.label4.TabIndex = 112;
			this.label4.Text = "Sale Status:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 102;
			this.label3.Text = "Sale Status:";
			// 
			// ComboBox_FilterStatus
			// 
			this.ComboBox_FilterStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_FilterStatus.FormattingEnabled = true;
			this.ComboBox_FilterStatus.Location = new System.Drawing.Point(77, 19);
			this.ComboBox_FilterStatus.Name = "ComboBox_FilterStatus";
			this.ComboBox_FilterStatus.Size = new System.Drawing.Size(155, 21);
			this.ComboBox_FilterStatus.TabIndex = 101;
			// 
			// ComboBox_Filter
			// 
			this.ComboBox_Filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Filter.FormattingEnabled = true;
			this.ComboBox_Filter.Items.AddRange(new object[] {
            "Sales created between the dates below",
            "Sales with funds received between the dates below",
            "Sales shipped between the dates below"});
			this.ComboBox_Filter.Location = new System.Drawing.Point(77, 53);
			this.ComboBox_Filter.Name = "ComboBox_Filter";
			this.ComboBox_Filter.Size = new System.Drawing.Size(301, 21);
			this.ComboBox_Filter.TabIndex = 100;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.GroupBox_Data);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(10, 8, 10, 4);
			this.panel1.Size = new System.Drawing.Size(554, 62);
			this.panel1.TabIndex = 13;
			// 
			// Panel_SaleFilters
			// 
			this.Panel_SaleFilters.Controls.Add(this.GroupBox_SaleFilters);
			this.Panel_SaleFilters.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel_SaleFilters.Location = new System.Drawing.Point(0, 62);
			this.Panel_SaleFilters.Name = "Panel_SaleFilters";
			this.Panel_SaleFilters.Size = new System.Drawing.Size(554, 125);
			this.Panel_SaleFilters.TabIndex = 14;
			// 
			// SelectExportOptionsDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(554, 222);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Panel_SaleFilters);
			this.Controls.Add(this.panel3);
			this.Name = "SelectExportOptionsDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Export Options";
			this.Load += new System.EventHandler(this.SelectExportOptionsDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectExportOptionsDialog_FormClosing);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.GroupBox_SaleFilters.ResumeLayout(false);
			this.GroupBox_SaleFilters.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.Panel_SaleFilters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void SelectExportOptionsDialog_Load(object sender, System.EventArgs e)
		{
			int i;
			DataRow[] data_rows = null;

			resources = new AuctionManagerResources.Images();
			Button_OK.Image = resources.image_button_ok;
			Button_Cancel.Image = resources.image_button_cancel;

			// Array.Resize on a null array allocates a new one of the given length, so
			// data_checkboxes needs no separate creation.
			Array.Resize(ref data_checkboxes, data_fields.Length);

			for (i = 0; i < data_fields.Length; i++)
			{
				// Lays checkboxes out four per row, 130 px apart with 20 px rows; for example i =
				// 5 gives x = 1*130+10 = 140 and y = 1*20+20 = 40.
				int x = (i % 4) * 130 + 10,
					y = (i / 4) * 20 + 20;
				data_checkboxes[i] = new CheckBox();
				data_checkboxes[i].AutoSize = true;
				data_checkboxes[i].Top = y;
				data_checkboxes[i].Left = x;
				data_checkboxes[i].Name = data_fields[i];
				data_checkboxes[i].Text = data_fields[i];
				data_checkboxes[i].TabIndex = i;

				data_checkboxes[i].Checked =
					Convert.ToBoolean(checked_data_fields & (1 << i));

				GroupBox_Data.Controls.Add(data_checkboxes[i]);
			}
			if (data_fields.Length > 4)
			{
				// Grows the form 20 px for each row after the first; 9 fields fill three rows,
				// giving (8/4)*20 = 40 px.
				Height += ((data_fields.Length-1) / 4) * 20;
			}

			// Sale filters
			if (saleFilters)
			{
				ComboBox_FilterStatus.Items.Add("Any Status");
				ComboBox_FilterStatus.Items.Add(Sale.StatusText.Pending);
				ComboBox_FilterStatus.Items.Add(Sale.StatusText.FundsReceived);
				ComboBox_FilterStatus.Items.Add(Sale.StatusText.Shipped);
				ComboBox_FilterStatus.Items.Add(Sale.StatusText.Complete);
				ComboBox_FilterStatus.Items.Add(Sale.StatusText.Cancelled);
				
				// A negative stored status selects item 0, "Any Status"; any other value selects
				// its text through StatusText.FromStatus.
				if (options.import_export.sale_selected_status < 0)
				{
					ComboBox_FilterStatus.SelectedIndex = 0;
				}
				else
				{
					ComboBox_FilterStatus.Text =
						Sale.StatusText.FromStatus(options.import_export.sale_selected_status);
				}

				ComboBox_FilterSource.Items.Add("Any Source");
				data_rows = data.databaseDataSet.SaleSource.Select("");
				for (i = 0; i < data_rows.Length; i++)
				{
					ComboBox_FilterSource.Items.Add("" + data_rows[i]["Label"]);
					if ((int)data_rows[i]["ID"] == options.import_export.sale_selected_source)
					{
						// The offset of 1 skips the "Any Source" entry at index 0; when no row
						// matches the stored ID, the index stays -1 and the check below falls back
						// to "Any Source".
						ComboBox_FilterSource.SelectedIndex = i+1;
					}
				}
				if (ComboBox_FilterSource.SelectedIndex < 0)
				{
					ComboBox_FilterSource.SelectedIndex = 0;
				}

				// The stored type is written from SelectedIndex on close, so it normally lies
				// within the three fixed items.
				ComboBox_Filter.SelectedIndex = options.import_export.sale_selected_type;
				dateTimePicker_From.CustomFormat = " dd MMM yyyy";
				dateTimePicker_To.CustomFormat = " dd MMM yyyy";
				dateTimePicker_From.Value = options.import_export.sale_date_from;
				dateTimePicker_To.Value = options.import_export.sale_date_to;
			}
			else
			{
				// Hiding the filter panel and shrinking the form by its height leaves only the
				// data group and the button strip.
				Panel_SaleFilters.Visible = false;
				Height -= Panel_SaleFilters.Height;
			}
		}

		private void SelectExportOptionsDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			int i;
			DataRow[] data_rows = null;

			Array.Resize(ref selected_data_fields, data_checkboxes.Length);

			// The mask is rebuilt from zero, so fields unchecked in this session are cleared from
			// it.
			checked_data_fields = 0;
			for (i = 0; i < data_checkboxes.Length; i++)
			{
				selected_data_fields[i] = data_checkboxes[i].Checked;
				if (data_checkboxes[i].Checked)
				{
					checked_data_fields |= (1 << i);
				}
			}

			// Filter
			if (saleFilters)
			{
				event_filter = ComboBox_Filter.SelectedIndex;
				options.import_export.sale_selected_type = event_filter;

				status_filter = Sale.Status.FromStatusText(ComboBox_FilterStatus.Text);
				options.import_export.sale_selected_status = status_filter;

				// Single quotes are doubled so a label containing an apostrophe still forms a
				// valid Select expression; "Any Source" normally matches no row and yields -1.
				data_rows = data.databaseDataSet.SaleSource.Select("Label = '" + ComboBox_FilterSource.Text.Replace("'", "''") + "'");
				if (data_rows.Length > 0)
				{
					source_filter = (int)data_rows[0]["ID"];
				}
				else
				{
					source_filter = -1;
				}
				options.import_export.sale_selected_source = source_filter;

				date_from = dateTimePicker_From.Value;
				date_from = new DateTime(date_from.Year, date_from.Month, date_from.Day);

				date_to = dateTimePicker_To.Value;
				// Example: picking 10 Mar gives date_to = 11 Mar 00:00; options keeps 10 Mar so
				// the picker shows the chosen day next time.
				date_to = new DateTime(date_to.Year, date_to.Month, date_to.Day).AddDays(1);

				options.import_export.sale_date_from = date_from;
				options.import_export.sale_date_to = date_to.AddDays(-1);
			}
		}
	}
}
