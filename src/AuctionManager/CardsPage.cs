/*
 * A user control for browsing cards. A filter bar is docked along the top. It holds a label, a
 * text box and a Clear button, plus a right-docked group of New, Edit, Delete, Email and Email
 * Accounts buttons. A read-only, full-row-select grid fills the rest. The control itself only sets
 * button images on Load, empties the filter on Escape, and swaps boolean cells in four columns for
 * icons. CellFormatting uses the fields that Load creates, so Load must run before the grid
 * formats any cell.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AuctionManager
{
	public class CardsPage : System.Windows.Forms.UserControl
	{
		private AuctionManagerResources.Images resources;
        /// <summary>
        /// Supplies the labels that CellFormatting compares against grid column names. It is null
        /// until CardsPage_Load runs.
        /// </summary>
        private CardTableColumns ctcinfo;

        /// <summary>
        /// The grid, the buttons and the filter box are public so that code outside this control
        /// can fill them and handle their events. No click or filter-text handlers are attached
        /// here.
        /// </summary>
        public DataGridView CardsTable;
        public Button Button_CardAdd;
        public Button Button_CardEdit;
        public Button Button_CardDelete;
        public Button Button_CardSendEmail;
        public TextBox TextBox_CardFilter;
        public Button Button_ClearCardsFilter;
		private Label label17;
        private Panel panel14;
        public Button Button_CardEmailAccounts;
        private Panel panel27;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CardsPage()
		{
			// This call is required by the Windows.Forms Designer.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.CardsTable = new System.Windows.Forms.DataGridView();
			this.panel14 = new System.Windows.Forms.Panel();
			this.panel27 = new System.Windows.Forms.Panel();
			this.Button_CardEmailAccounts = new System.Windows.Forms.Button();
			this.Button_CardSendEmail = new System.Windows.Forms.Button();
			this.Button_CardDelete = new System.Windows.Forms.Button();
			this.Button_CardAdd = new System.Windows.Forms.Button();
			this.Button_CardEdit = new System.Windows.Forms.Button();
			this.TextBox_CardFilter = new System.Windows.Forms.TextBox();
			this.Button_ClearCardsFilter = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.CardsTable)).BeginInit();
			this.panel14.SuspendLayout();
			this.panel27.SuspendLayout();
			this.SuspendLayout();
			// 
			// CardsTable
			// 
			this.CardsTable.AllowUserToAddRows = false;
			this.CardsTable.AllowUserToDeleteRows = false;
			this.CardsTable.AllowUserToOrderColumns = true;
			this.CardsTable.AllowUserToResizeRows = false;
			this.CardsTable.BackgroundColor = System.Drawing.SystemColors.Control;
			this.CardsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.CardsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.CardsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.CardsTable.ColumnHeadersHeight = 35;
			this.CardsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.CardsTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CardsTable.Location = new System.Drawing.Point(0, 30);
			this.CardsTable.Name = "CardsTable";
			this.CardsTable.ReadOnly = true;
			this.CardsTable.RowHeadersVisible = false;
			this.CardsTable.RowTemplate.Height = 20;
			this.CardsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.CardsTable.Size = new System.Drawing.Size(800, 590);
			this.CardsTable.TabIndex = 10;
			this.CardsTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CardsTable_CellFormatting);
			// 
			// panel14
			// 
			this.panel14.BackColor = System.Drawing.Color.Transparent;
			this.panel14.Controls.Add(this.panel27);
			this.panel14.Controls.Add(this.TextBox_CardFilter);
			this.panel14.Controls.Add(this.Button_ClearCardsFilter);
			this.panel14.Controls.Add(this.label17);
			this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel14.Location = new System.Drawing.Point(0, 0);
			this.panel14.Name = "panel14";
			this.panel14.Padding = new System.Windows.Forms.Padding(2);
			this.panel14.Size = new System.Drawing.Size(800, 30);
			this.panel14.TabIndex = 11;
			// 
			// panel27
			// 
			this.panel27.Controls.Add(this.Button_CardEmailAccounts);
			this.panel27.Controls.Add(this.Button_CardSendEmail);
			this.panel27.Controls.Add(this.Button_CardDelete);
			this.panel27.Controls.Add(this.Button_CardAdd);
			this.panel27.Controls.Add(this.Button_CardEdit);
			this.panel27.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel27.Location = new System.Drawing.Point(373, 2);
			this.panel27.Name = "panel27";
			this.panel27.Size = new System.Drawing.Size(425, 26);
			this.panel27.TabIndex = 9;
			// 
			// Button_CardEmailAccounts
			// 
			this.Button_CardEmailAccounts.Location = new System.Drawing.Point(301, 1);
			this.Button_CardEmailAccounts.Name = "Button_CardEmailAccounts";
			this.Button_CardEmailAccounts.Size = new System.Drawing.Size(120, 24);
			this.Button_CardEmailAccounts.TabIndex = 5;
			this.Button_CardEmailAccounts.Text = "Email Accounts...";
			this.Button_CardEmailAccounts.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_CardEmailAccounts.UseVisualStyleBackColor = true;
			// 
			// Button_CardSendEmail
			// 
			this.Button_CardSendEmail.Location = new System.Drawing.Point(213, 1);
			this.Button_CardSendEmail.Name = "Button_CardSendEmail";
			this.Button_CardSendEmail.Size = new System.Drawing.Size(82, 24);
			this.Button_CardSendEmail.TabIndex = 4;
			this.Button_CardSendEmail.Text = "Email...";
			this.Button_CardSendEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_CardSendEmail.UseVisualStyleBackColor = true;
			// 
			// Button_CardDelete
			// 
			this.Button_CardDelete.Location = new System.Drawing.Point(142, 1);
			this.Button_CardDelete.Name = "Button_CardDelete";
			this.Button_CardDelete.Size = new System.Drawing.Size(65, 24);
			this.Button_CardDelete.TabIndex = 3;
			this.Button_CardDelete.Text = "Delete";
			this.Button_CardDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_CardDelete.UseVisualStyleBackColor = true;
			// 
			// Button_CardAdd
			// 
			this.Button_CardAdd.Location = new System.Drawing.Point(0, 1);
			this.Button_CardAdd.Name = "Button_CardAdd";
			this.Button_CardAdd.Size = new System.Drawing.Size(65, 24);
			this.Button_CardAdd.TabIndex = 1;
			this.Button_CardAdd.Text = "New";
			this.Button_CardAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_CardAdd.UseVisualStyleBackColor = true;
			// 
			// Button_CardEdit
			// 
			this.Button_CardEdit.Location = new System.Drawing.Point(71, 1);
			this.Button_CardEdit.Name = "Button_CardEdit";
			this.Button_CardEdit.Size = new System.Drawing.Size(65, 24);
			this.Button_CardEdit.TabIndex = 2;
			this.Button_CardEdit.Text = "Edit";
			this.Button_CardEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_CardEdit.UseVisualStyleBackColor = true;
			// 
			// TextBox_CardFilter
			// 
			this.TextBox_CardFilter.Location = new System.Drawing.Point(32, 5);
			this.TextBox_CardFilter.Name = "TextBox_CardFilter";
			this.TextBox_CardFilter.Size = new System.Drawing.Size(250, 20);
			this.TextBox_CardFilter.TabIndex = 6;
			this.TextBox_CardFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_CardFilter_KeyPress);
			// 
			// Button_ClearCardsFilter
			// 
			this.Button_ClearCardsFilter.Location = new System.Drawing.Point(288, 4);
			this.Button_ClearCardsFilter.Name = "Button_ClearCardsFilter";
			this.Button_ClearCardsFilter.Size = new System.Drawing.Size(46, 22);
			this.Button_ClearCardsFilter.TabIndex = 8;
			this.Button_ClearCardsFilter.Text = "Clear";
			this.Button_ClearCardsFilter.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(0, 8);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(32, 13);
			this.label17.TabIndex = 7;
			this.label17.Text = "Filter:";
			// 
			// CardsPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.CardsTable);
			this.Controls.Add(this.panel14);
			this.Name = "CardsPage";
			this.Size = new System.Drawing.Size(800, 620);
			this.Load += new System.EventHandler(this.CardsPage_Load);
			((System.ComponentModel.ISupportInitialize)(this.CardsTable)).EndInit();
			this.panel14.ResumeLayout(false);
			this.panel14.PerformLayout();
			this.panel27.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void CardsPage_Load(object sender, System.EventArgs e)
		{
            // CardsTable_CellFormatting reads both ctcinfo and resources. Formatting a cell before
            // this point would dereference null.
            ctcinfo = new CardTableColumns();
			resources = new AuctionManagerResources.Images();
			Button_CardAdd.Image = resources.image_button_add;
			Button_CardEdit.Image = resources.image_button_edit;
			Button_CardDelete.Image = resources.image_button_remove;
			Button_CardSendEmail.Image = resources.image_button_email;
			// Both email buttons use the same image.
			Button_CardEmailAccounts.Image = resources.image_button_email;
		}

		private void TextBox_CardFilter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Pressing Escape in the filter box empties the filter text.
			if(e.KeyChar == (char)Keys.Escape)
			{
				TextBox_CardFilter.Text = "";
			}
		}

		private void CardsTable_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
		{
            // A column is identified by comparing its Name with the label for a column constant.
            // Columns that match none of the four branches keep their value unchanged. In a
            // matched column the cell value must be a bool, or the cast throws.
            if (CardsTable.Columns[e.ColumnIndex].Name == ctcinfo.label(CardTableColumns.i_rural))
            {
                if ((bool)e.Value)
                {
                    e.Value = resources.image_table_tick;
                }
                else
                {
                    // False maps to a blank image, so every row of this column holds an image
                    // rather than a bool.
                    e.Value = resources.image_blank;
                }
            }
            else if (CardsTable.Columns[e.ColumnIndex].Name == ctcinfo.label(CardTableColumns.i_account))
            {
                if ((bool)e.Value)
                {
                    e.Value = resources.image_table_account;
                }
                else
                {
                    e.Value = resources.image_blank;
                }
            }
            else if (CardsTable.Columns[e.ColumnIndex].Name == ctcinfo.label(CardTableColumns.i_wholesale))
            {
                if ((bool)e.Value)
                {
                    e.Value = resources.image_table_wholesale;
                }
                else
                {
                    e.Value = resources.image_blank;
                }
            }
            else if (CardsTable.Columns[e.ColumnIndex].Name == ctcinfo.label(CardTableColumns.i_flag))
            {
                if ((bool)e.Value)
                {
                    e.Value = resources.image_table_flag;
                }
                else
                {
                    e.Value = resources.image_blank;
                }
            }
		}
	}
}
