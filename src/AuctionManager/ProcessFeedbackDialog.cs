/*
 * Shows a dialog listing feedback entries so the user can tick, for each one, whether to close the
 * sale, delete the Trademe auction or delete the local auction. The caller sets auctions and
 * options before showing the form, because Load reads both. Load builds an in-memory "Auctions"
 * table, binds the grid to it and adds one row per auction. It then restores the select-all
 * checkboxes from a bitmask in options. When the dialog closes with OK, FormClosing copies each
 * row's ticks into the three result arrays by index and writes the checkbox states back into that
 * bitmask.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using AuctionManagerResources;

namespace AuctionManager
{
	public class ProcessFeedbackDialog : Form
	{
		/// <summary>
		/// Must be non-null before Load runs, and each row needs Number, FBType, FBText, BuyerName
		/// and ID columns, which Load reads by name.
		/// </summary>
		public DataRow[] auctions;
		/// <summary>
		/// Element i of each result array refers to auctions[i]. Load resizes these arrays to
		/// auctions.Length and keeps any existing values, so after Cancel they hold whatever they
		/// held before, or false in new slots.
		/// </summary>
		public bool[] to_close;
		public bool[] to_delete;
		public bool[] to_delete_local;

		/// <summary>
		/// Only general.process_feedback_checks is used, as bit flags: 1 selects all Close, 2 all
		/// Delete, 4 all Delete Local, and 16 means remember the setting.
		/// </summary>
		public Options options;

		/// <summary>
		/// Holds the single "Auctions" table built in Load; the grid, the select-all handlers and
		/// FormClosing all reach it by that name.
		/// </summary>
		DataSet dataSet;
		/// <summary>
		/// Created in Load and used later by CellFormatting, so formatting relies on Load having
		/// run first.
		/// </summary>
		Images resources;

		private System.Windows.Forms.CheckBox CheckBox_RememberThisSetting;
		private System.Windows.Forms.CheckBox CheckBox_SelectAllDeleteLocal;
		private System.Windows.Forms.DataGridView dataGridView_Auctions;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.CheckBox CheckBox_SelectAllClose;
		private System.Windows.Forms.CheckBox CheckBox_SelectAllDelete;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label11;
		private System.ComponentModel.Container components = null;

		#region User Interface

		public ProcessFeedbackDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// OK and Cancel carry DialogResult values, so either button closes the form with that
		/// result, which FormClosing checks before copying anything out.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessFeedbackDialog));
			System.Windows.Forms.DataGridViewCellStyle alternatingRowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.Button_OK = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.CheckBox_SelectAllClose = new System.Windows.Forms.CheckBox();
			this.CheckBox_SelectAllDelete = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CheckBox_RememberThisSetting = new System.Windows.Forms.CheckBox();
			this.CheckBox_SelectAllDeleteLocal = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.dataGridView_Auctions = new System.Windows.Forms.DataGridView();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Auctions)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(12, 4);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(90, 26);
			this.Button_OK.TabIndex = 0;
			this.Button_OK.Text = "  OK  ";
			this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.Location = new System.Drawing.Point(108, 4);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 1;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// CheckBox_SelectAllClose
			// 
			this.CheckBox_SelectAllClose.AutoSize = true;
			this.CheckBox_SelectAllClose.Location = new System.Drawing.Point(17, 51);
			this.CheckBox_SelectAllClose.Name = "CheckBox_SelectAllClose";
			this.CheckBox_SelectAllClose.Size = new System.Drawing.Size(37, 17);
			this.CheckBox_SelectAllClose.TabIndex = 3;
			this.CheckBox_SelectAllClose.Text = "All";
			this.CheckBox_SelectAllClose.UseVisualStyleBackColor = true;
			this.CheckBox_SelectAllClose.CheckedChanged += new System.EventHandler(this.CheckBox_SelectAllClose_CheckedChanged);
			// 
			// CheckBox_SelectAllDelete
			// 
			this.CheckBox_SelectAllDelete.AutoSize = true;
			this.CheckBox_SelectAllDelete.Location = new System.Drawing.Point(87, 51);
			this.CheckBox_SelectAllDelete.Name = "CheckBox_SelectAllDelete";
			this.CheckBox_SelectAllDelete.Size = new System.Drawing.Size(37, 17);
			this.CheckBox_SelectAllDelete.TabIndex = 4;
			this.CheckBox_SelectAllDelete.Text = "All";
			this.CheckBox_SelectAllDelete.UseVisualStyleBackColor = true;
			this.CheckBox_SelectAllDelete.CheckedChanged += new System.EventHandler(this.CheckBox_SelectAllDelete_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.CheckBox_RememberThisSetting);
			this.panel1.Controls.Add(this.CheckBox_SelectAllDeleteLocal);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.CheckBox_SelectAllDelete);
			this.panel1.Controls.Add(this.CheckBox_SelectAllClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(792, 71);
			this.panel1.TabIndex = 5;
			// 
			// CheckBox_RememberThisSetting
			// 
			this.CheckBox_RememberThisSetting.AutoSize = true;
			this.CheckBox_RememberThisSetting.Location = new System.Drawing.Point(269, 51);
			this.CheckBox_RememberThisSetting.Name = "CheckBox_RememberThisSetting";
			this.CheckBox_RememberThisSetting.Size = new System.Drawing.Size(136, 17);
			this.CheckBox_RememberThisSetting.TabIndex = 7;
			this.CheckBox_RememberThisSetting.Text = "Remember This Setting";
			this.CheckBox_RememberThisSetting.UseVisualStyleBackColor = true;
			// 
			// CheckBox_SelectAllDeleteLocal
			// 
			this.CheckBox_SelectAllDeleteLocal.AutoSize = true;
			this.CheckBox_SelectAllDeleteLocal.Location = new System.Drawing.Point(157, 51);
			this.CheckBox_SelectAllDeleteLocal.Name = "CheckBox_SelectAllDeleteLocal";
			this.CheckBox_SelectAllDeleteLocal.Size = new System.Drawing.Size(37, 17);
			this.CheckBox_SelectAllDeleteLocal.TabIndex = 6;
			this.CheckBox_SelectAllDeleteLocal.Text = "All";
			this.CheckBox_SelectAllDeleteLocal.UseVisualStyleBackColor = true;
			this.CheckBox_SelectAllDeleteLocal.CheckedChanged += new System.EventHandler(this.CheckBox_SelectAllDeleteLocal_CheckedChanged);
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(12, 9);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(725, 31);
			this.label11.TabIndex = 5;
			this.label11.Text = componentResources.GetString("label11.Text");
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.dataGridView_Auctions);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 71);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(6);
			this.panel2.Size = new System.Drawing.Size(792, 360);
			this.panel2.TabIndex = 6;
			// 
			// dataGridView_Auctions
			// 
			this.dataGridView_Auctions.AllowUserToAddRows = false;
			this.dataGridView_Auctions.AllowUserToDeleteRows = false;
			alternatingRowsCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
			this.dataGridView_Auctions.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
			columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			columnHeadersCellStyle.BackColor = System.Drawing.SystemColors.Control;
			columnHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			columnHeadersCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_Auctions.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
			this.dataGridView_Auctions.ColumnHeadersHeight = 35;
			this.dataGridView_Auctions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView_Auctions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView_Auctions.Location = new System.Drawing.Point(6, 6);
			this.dataGridView_Auctions.MultiSelect = false;
			this.dataGridView_Auctions.Name = "dataGridView_Auctions";
			this.dataGridView_Auctions.RowHeadersVisible = false;
			this.dataGridView_Auctions.RowTemplate.Height = 34;
			this.dataGridView_Auctions.Size = new System.Drawing.Size(780, 348);
			this.dataGridView_Auctions.TabIndex = 3;
			this.dataGridView_Auctions.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_Auctions_CellFormatting);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 431);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(792, 35);
			this.panel3.TabIndex = 7;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.Button_OK);
			this.panel4.Controls.Add(this.Button_Cancel);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(582, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(210, 35);
			this.panel4.TabIndex = 2;
			// 
			// ProcessFeedbackDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(792, 466);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProcessFeedbackDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Process New Feedback";
			this.Load += new System.EventHandler(this.ProcessFeedbackDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcessFeedbackDialog_FormClosing);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Auctions)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Form Event Handlers
		
		/// <summary>
		/// Builds the table columns before the grid columns, because each grid column's
		/// DataPropertyName must match a table column name for the binding to fill it.
		/// </summary>
		void ProcessFeedbackDialog_Load(object sender, EventArgs e)
		{
			DataColumn column;
			DataTable table;

			resources = new Images();
			
			Button_OK.Image = resources.image_button_ok;
			Button_Cancel.Image = resources.image_button_cancel;

			//** create dataset columns

			table = new DataTable();
			table.TableName = "Auctions";

			column = new DataColumn();
			column.ColumnName = "ColumnCloseSale";
			column.DataType = typeof(bool);
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "ColumnDeleteAuction";
			column.DataType = typeof(bool);
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "ColumnDeleteLocalAuction";
			column.DataType = typeof(bool);
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "ColumnAuctionNumber";
			column.DataType = typeof(string);
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "ColumnAuctionFeedbackType";
			column.DataType = typeof(int);
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "ColumnAuctionFeedback";
			column.DataType = typeof(string);
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "ColumnBuyerName";
			column.DataType = typeof(string);
			table.Columns.Add(column);

			//** add hidden column that contains the id

			column = new DataColumn();
			column.ColumnName = "ColumnID";
			column.DataType = typeof(string);
			table.Columns.Add(column);
			column.Dispose();

			//** add datatable to a new dataset

			dataSet = new DataSet();
			dataSet.DataSetName = "dataSet";
			dataSet.Tables.Add(table);

			//** set column headers of the datagridview

			DataGridViewCheckBoxColumn checkbox_column;
			DataGridViewTextBoxColumn text_column;
			DataGridViewImageColumn image_column;

			checkbox_column = new DataGridViewCheckBoxColumn();
			checkbox_column.HeaderText = "Close Sale";
			checkbox_column.DataPropertyName = "ColumnCloseSale";
			checkbox_column.Name = "ColumnCloseSale";
			checkbox_column.Width = 60;
			dataGridView_Auctions.Columns.Add(checkbox_column);

			checkbox_column = new DataGridViewCheckBoxColumn();
			checkbox_column.HeaderText = "Delete Trademe Auction";
			checkbox_column.DataPropertyName = "ColumnDeleteAuction";
			checkbox_column.Name = "ColumnDeleteAuction";
			checkbox_column.Width = 60;
			dataGridView_Auctions.Columns.Add(checkbox_column);
			checkbox_column.Dispose();

			checkbox_column = new DataGridViewCheckBoxColumn();
			checkbox_column.HeaderText = "Delete Local Auction";
			checkbox_column.DataPropertyName = "ColumnDeleteLocalAuction";
			checkbox_column.Name = "ColumnDeleteLocalAuction";
			checkbox_column.Width = 60;
			dataGridView_Auctions.Columns.Add(checkbox_column);
			checkbox_column.Dispose();

			text_column = new DataGridViewTextBoxColumn();
			text_column.HeaderText = "Auction Number";
			text_column.DataPropertyName = "ColumnAuctionNumber";
			text_column.Name = "ColumnAuctionNumber";
			text_column.Width = 80;
			dataGridView_Auctions.Columns.Add(text_column);

			// The image column is bound to the int feedback type, and CellFormatting swaps that
			// number for a picture at display time.
			image_column = new DataGridViewImageColumn();
			image_column.HeaderText = "Type";
			image_column.DataPropertyName = "ColumnAuctionFeedbackType";
			image_column.Name = "ColumnAuctionFeedbackType";
			image_column.Width = 45;
			image_column.ImageLayout = DataGridViewImageCellLayout.Normal; ;
			dataGridView_Auctions.Columns.Add(image_column);

			text_column = new DataGridViewTextBoxColumn();
			text_column.HeaderText = "Feedback";
			text_column.DataPropertyName = "ColumnAuctionFeedback";
			text_column.Name = "ColumnAuctionFeedback";
			text_column.Width = 370;
			text_column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			dataGridView_Auctions.Columns.Add(text_column);

			text_column = new DataGridViewTextBoxColumn();
			text_column.HeaderText = "Buyer Name";
			text_column.DataPropertyName = "ColumnBuyerName";
			text_column.Name = "ColumnBuyerName";
			text_column.Width = 100;
			dataGridView_Auctions.Columns.Add(text_column);

			text_column = new DataGridViewTextBoxColumn();
			text_column.DataPropertyName = "ColumnID";
			text_column.Name = "ColumnID";
			text_column.Visible = false;
			dataGridView_Auctions.Columns.Add(text_column);
			text_column.Dispose();
			
			//** bind colum data to datatable (DataSource first: Mono drops a DataMember set before it)

			dataGridView_Auctions.DataSource = dataSet;
			dataGridView_Auctions.DataMember = "Auctions";
			dataGridView_Auctions.RowsDefaultCellStyle.SelectionBackColor = Colour.DarkBlue;

			//** populate datatable

			DataRow datarow;
			// The boolean cells start as false rather than DBNull, so the (bool) casts in
			// FormClosing succeed on rows the user never touches.
			for (int i = 0; i < auctions.Length; i++)
			{
				datarow = dataSet.Tables["Auctions"].NewRow();

				datarow["ColumnCloseSale"] = false;
				datarow["ColumnDeleteAuction"] = false;
				datarow["ColumnDeleteLocalAuction"] = false;
				datarow["ColumnAuctionNumber"] = auctions[i]["Number"];
				datarow["ColumnAuctionFeedbackType"] = auctions[i]["FBType"];
				datarow["ColumnAuctionFeedback"] = auctions[i]["FBText"];
				datarow["ColumnBuyerName"] = auctions[i]["BuyerName"];
				datarow["ColumnID"] = auctions[i]["ID"];

				dataSet.Tables["Auctions"].Rows.Add(datarow);
			}

			// Array.Resize creates the array when the field is null, so callers need not allocate
			// the result arrays themselves.
			Array.Resize<bool>(ref to_close, auctions.Length);
			Array.Resize<bool>(ref to_delete, auctions.Length);
			Array.Resize<bool>(ref to_delete_local, auctions.Length);

			//** load options

			if ((options.general.process_feedback_checks & 16) != 0)
			{
				// Setting Checked here raises CheckedChanged, so the handlers tick the matching
				// column in every row already added; this only works because the table is filled
				// first.
				CheckBox_RememberThisSetting.Checked = true;

				if ((options.general.process_feedback_checks & 1) != 0)
					CheckBox_SelectAllClose.Checked = true;

				if ((options.general.process_feedback_checks & 2) != 0)
					CheckBox_SelectAllDelete.Checked = true;

				if ((options.general.process_feedback_checks & 4) != 0)
					CheckBox_SelectAllDeleteLocal.Checked = true;
			}
		}

		void ProcessFeedbackDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any other result, such as Cancel or closing the window, leaves the result arrays and
			// options unchanged.
			if (this.DialogResult == DialogResult.OK)
			{
				// This loop assumes table row i still matches auctions[i]. The grid offers no row
				// adding or deleting, so the counts stay equal.
				for (int i = 0; i < auctions.Length; i++)
				{
					to_close[i] = (bool)dataSet.Tables["Auctions"].Rows[i]["ColumnCloseSale"];
					to_delete[i] = (bool)dataSet.Tables["Auctions"].Rows[i]["ColumnDeleteAuction"];
					to_delete_local[i] = (bool)dataSet.Tables["Auctions"].Rows[i]["ColumnDeleteLocalAuction"];
				}

				// The selection bits are written even when Remember is unchecked, but Load ignores
				// them until bit 16 is set again.
				if (CheckBox_SelectAllClose.Checked)
					options.general.process_feedback_checks |= 1;
				else
					options.general.process_feedback_checks &= ~1;

				if (CheckBox_SelectAllDelete.Checked)
					options.general.process_feedback_checks |= 2;
				else
					options.general.process_feedback_checks &= ~2;

				if (CheckBox_SelectAllDeleteLocal.Checked)
					options.general.process_feedback_checks |= 4;
				else
					options.general.process_feedback_checks &= ~4;

				if (CheckBox_RememberThisSetting.Checked)
					options.general.process_feedback_checks |= 16;
				else
					options.general.process_feedback_checks &= ~16;
			}
		}

		/// <summary>
		/// Writes the bound table column rather than the grid cells, so the grid shows the change
		/// through binding and FormClosing reads the same values.
		/// </summary>
		void CheckBox_SelectAllClose_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckBox_SelectAllClose.Checked)
			{
				for (int i = 0; i < dataSet.Tables["Auctions"].Rows.Count; i++)
					dataSet.Tables["Auctions"].Rows[i]["ColumnCloseSale"] = true;
			}
			else
			{
				for (int i = 0; i < dataSet.Tables["Auctions"].Rows.Count; i++)
					dataSet.Tables["Auctions"].Rows[i]["ColumnCloseSale"] = false;
			}
		}

		void CheckBox_SelectAllDelete_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckBox_SelectAllDelete.Checked)
			{
				for (int i = 0; i < dataSet.Tables["Auctions"].Rows.Count; i++)
					dataSet.Tables["Auctions"].Rows[i]["ColumnDeleteAuction"] = true;
			}
			else
			{
				for (int i = 0; i < dataSet.Tables["Auctions"].Rows.Count; i++)
					dataSet.Tables["Auctions"].Rows[i]["ColumnDeleteAuction"] = false;
			}
		}

		void CheckBox_SelectAllDeleteLocal_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckBox_SelectAllDeleteLocal.Checked)
			{
				for (int i = 0; i < dataSet.Tables["Auctions"].Rows.Count; i++)
					dataSet.Tables["Auctions"].Rows[i]["ColumnDeleteLocalAuction"] = true;
			}
			else
			{
				for (int i = 0; i < dataSet.Tables["Auctions"].Rows.Count; i++)
					dataSet.Tables["Auctions"].Rows[i]["ColumnDeleteLocalAuction"] = false;
			}
		}

		/// <summary>
		/// Only the feedback type column is altered; all other cells keep their bound values.
		/// </summary>
		private void dataGridView_Auctions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			string column_name;
			column_name = dataGridView_Auctions.Columns[e.ColumnIndex].Name;

			if (column_name == "ColumnAuctionFeedbackType")
			{
				// A null type, or any number that matches none of the four Trademe.Feedback
				// constants, shows the blank image instead.
				if (e.Value == System.DBNull.Value)
					e.Value = resources.image_blank; 
				else if ((int)e.Value == Trademe.Feedback.Negative)
					e.Value = resources.image_button_tmsad;
				else if ((int)e.Value == Trademe.Feedback.Neutral)
					e.Value = resources.image_button_tmneutral;
				else if ((int)e.Value == Trademe.Feedback.Positive)
					e.Value = resources.image_button_tmhappy;
				else if ((int)e.Value == Trademe.Feedback.CustomerService)
					e.Value = resources.image_page_trademe;
				else
					e.Value = resources.image_blank;
			}
		}

		#endregion
	}
}
