/*
 * A Windows Forms control that shows listings in four read-only grids (current, sold, unsold and
 * answers), arranged in tabs under a toolbar. The host must set data and options; the column-label
 * helpers and the image set are created in the Load handler. The RowPrePaint handlers choose each
 * row's background colour from its cell values and the colour switches in options, and sold rows
 * also query the dataset's sold-listing, card and sale tables. The CellFormatting handlers replace
 * flag and feedback values with icons. Double-clicking a sold row opens a details dialog and saves
 * the sold table if the dialog reports a change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SqlDatabase;
using Trademe;
using AuctionManagerResources;
using CustomControls;

namespace AuctionManager
{
	public class TrademePage : UserControl
	{ 
		#region declarations
		
		private bool editing;
		private bool sale_saved;
		
		/// <summary>
		/// Column-label lookups that map the column index constants to grid column names. The paint
		/// and formatting handlers use them, so they must exist before the grids draw.
		/// </summary>
		private CurrentAuctionTableColumns catcinfo;
		private SoldAuctionTableColumns satcinfo;
		private UnsoldAuctionTableColumns uatcinfo;
		private ListingQuestionsTableColumns lqtcinfo;
		
		/// <summary>
		/// Icons that the CellFormatting handlers put in place of boolean and feedback-code cell
		/// values.
		/// </summary>
		private Images resources;
		
		/// <summary>
		/// The dataset that sold-row painting queries, and that the details dialog edits and saves
		/// through.
		/// </summary>
		public Database data;
		/// <summary>
		/// Supplies every highlight colour, the switch that enables each one, and the user id
		/// passed when saving.
		/// </summary>
		public Options options;					

		public Label Label_TMStatus;
		public TabControl TabControl_TMAuctions;
		public TabPage tabPageCurrent;
		public TabPage tabPageSold;
		public TabPage tabPageUnsold;
		public TabPage tabPageAnswers;
		public DataGridView CurrentTMAuctionsTable;
		public DataGridView SoldTMAuctionsTable;
		public DataGridView UnsoldTMAuctionsTable;	
		public DataGridView ListingAnswersTable;
		public Button Button_ClearTMFilter;
		public Button Button_AddComment;
		public TextBox TextBox_TmAuctionsFilter;
		public Button Button_TMUpdate;		
        private Panel panel1;
        private Label label16;
        private Panel panel11;
		private System.ComponentModel.Container components;

		#endregion
		
		#region constructor/destructor
		
		public TrademePage() : base()
		{
			InitializeComponent();			
		}
		
		private void DisposeComponents()
		{	
			if (components != null) { components.Dispose(); }
    	}
		
		/// <summary>
		/// The finally block makes sure the base control is disposed even when disposing the
		/// component container throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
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
		
		#endregion
		#region Windows Forms Designer generated code
		/// <summary>
		/// The tab control is added before the top panel, which puts it later in docking order, so
		/// its Fill dock takes only the space left below the Top-docked panel.
		/// </summary>
		private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TabControl_TMAuctions = new System.Windows.Forms.TabControl();
            this.tabPageCurrent = new System.Windows.Forms.TabPage();
            this.CurrentTMAuctionsTable = new System.Windows.Forms.DataGridView();
            this.tabPageSold = new System.Windows.Forms.TabPage();
            this.SoldTMAuctionsTable = new System.Windows.Forms.DataGridView();
            this.tabPageUnsold = new System.Windows.Forms.TabPage();
            this.UnsoldTMAuctionsTable = new System.Windows.Forms.DataGridView();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label_TMStatus = new System.Windows.Forms.Label();
            this.Button_AddComment = new System.Windows.Forms.Button();
            this.Button_ClearTMFilter = new System.Windows.Forms.Button();
            this.TextBox_TmAuctionsFilter = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Button_TMUpdate = new System.Windows.Forms.Button();
            this.tabPageAnswers = new System.Windows.Forms.TabPage();
            this.ListingAnswersTable = new System.Windows.Forms.DataGridView();
            this.TabControl_TMAuctions.SuspendLayout();
            this.tabPageCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentTMAuctionsTable)).BeginInit();
            this.tabPageSold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SoldTMAuctionsTable)).BeginInit();
            this.tabPageUnsold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UnsoldTMAuctionsTable)).BeginInit();
            this.panel11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageAnswers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListingAnswersTable)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl_TMAuctions
            // 
            this.TabControl_TMAuctions.Controls.Add(this.tabPageCurrent);
            this.TabControl_TMAuctions.Controls.Add(this.tabPageSold);
            this.TabControl_TMAuctions.Controls.Add(this.tabPageUnsold);
            this.TabControl_TMAuctions.Controls.Add(this.tabPageAnswers);
            this.TabControl_TMAuctions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl_TMAuctions.ItemSize = new System.Drawing.Size(180, 20);
            this.TabControl_TMAuctions.Location = new System.Drawing.Point(0, 28);
            this.TabControl_TMAuctions.Name = "TabControl_TMAuctions";
            this.TabControl_TMAuctions.SelectedIndex = 0;
            this.TabControl_TMAuctions.Size = new System.Drawing.Size(800, 592);
            this.TabControl_TMAuctions.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TabControl_TMAuctions.TabIndex = 7;
            // 
            // tabPageCurrent
            // 
            this.tabPageCurrent.Controls.Add(this.CurrentTMAuctionsTable);
            this.tabPageCurrent.Location = new System.Drawing.Point(4, 24);
            this.tabPageCurrent.Name = "tabPageCurrent";
            this.tabPageCurrent.Size = new System.Drawing.Size(792, 564);
            this.tabPageCurrent.TabIndex = 0;
            this.tabPageCurrent.Text = "Current";
            this.tabPageCurrent.UseVisualStyleBackColor = true;
            // 
            // CurrentTMAuctionsTable
            // 
            this.CurrentTMAuctionsTable.AllowUserToAddRows = false;
            this.CurrentTMAuctionsTable.AllowUserToDeleteRows = false;
            this.CurrentTMAuctionsTable.AllowUserToOrderColumns = true;
            this.CurrentTMAuctionsTable.AllowUserToResizeRows = false;
            this.CurrentTMAuctionsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.CurrentTMAuctionsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CurrentTMAuctionsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CurrentTMAuctionsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.CurrentTMAuctionsTable.ColumnHeadersHeight = 35;
            this.CurrentTMAuctionsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.CurrentTMAuctionsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CurrentTMAuctionsTable.Location = new System.Drawing.Point(0, 0);
            this.CurrentTMAuctionsTable.Name = "CurrentTMAuctionsTable";
            this.CurrentTMAuctionsTable.ReadOnly = true;
            this.CurrentTMAuctionsTable.RowHeadersVisible = false;
            this.CurrentTMAuctionsTable.RowTemplate.Height = 20;
            this.CurrentTMAuctionsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CurrentTMAuctionsTable.Size = new System.Drawing.Size(792, 564);
            this.CurrentTMAuctionsTable.TabIndex = 0;
            this.CurrentTMAuctionsTable.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.CurrentTMAuctionsTable_RowPrePaint);
            // 
            // tabPageSold
            // 
            this.tabPageSold.Controls.Add(this.SoldTMAuctionsTable);
            this.tabPageSold.Location = new System.Drawing.Point(4, 24);
            this.tabPageSold.Name = "tabPageSold";
            this.tabPageSold.Size = new System.Drawing.Size(792, 564);
            this.tabPageSold.TabIndex = 1;
            this.tabPageSold.Text = "Sold";
            this.tabPageSold.UseVisualStyleBackColor = true;
            // 
            // SoldTMAuctionsTable
            // 
            this.SoldTMAuctionsTable.AllowUserToAddRows = false;
            this.SoldTMAuctionsTable.AllowUserToDeleteRows = false;
            this.SoldTMAuctionsTable.AllowUserToOrderColumns = true;
            this.SoldTMAuctionsTable.AllowUserToResizeRows = false;
            this.SoldTMAuctionsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SoldTMAuctionsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SoldTMAuctionsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SoldTMAuctionsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.SoldTMAuctionsTable.ColumnHeadersHeight = 35;
            this.SoldTMAuctionsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SoldTMAuctionsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SoldTMAuctionsTable.Location = new System.Drawing.Point(0, 0);
            this.SoldTMAuctionsTable.Name = "SoldTMAuctionsTable";
            this.SoldTMAuctionsTable.ReadOnly = true;
            this.SoldTMAuctionsTable.RowHeadersVisible = false;
            this.SoldTMAuctionsTable.RowTemplate.Height = 20;
            this.SoldTMAuctionsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SoldTMAuctionsTable.Size = new System.Drawing.Size(792, 564);
            this.SoldTMAuctionsTable.TabIndex = 1;
            this.SoldTMAuctionsTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SoldTMAuctionsTable_CellDoubleClick);
            this.SoldTMAuctionsTable.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.SoldTMAuctionsTable_RowPrePaint);
            this.SoldTMAuctionsTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.SoldTMAuctionsTable_CellFormatting);
            // 
            // tabPageUnsold
            // 
            this.tabPageUnsold.Controls.Add(this.UnsoldTMAuctionsTable);
            this.tabPageUnsold.Location = new System.Drawing.Point(4, 24);
            this.tabPageUnsold.Name = "tabPageUnsold";
            this.tabPageUnsold.Size = new System.Drawing.Size(792, 564);
            this.tabPageUnsold.TabIndex = 2;
            this.tabPageUnsold.Text = "Unsold";
            this.tabPageUnsold.UseVisualStyleBackColor = true;
            // 
            // UnsoldTMAuctionsTable
            // 
            this.UnsoldTMAuctionsTable.AllowUserToAddRows = false;
            this.UnsoldTMAuctionsTable.AllowUserToDeleteRows = false;
            this.UnsoldTMAuctionsTable.AllowUserToOrderColumns = true;
            this.UnsoldTMAuctionsTable.AllowUserToResizeRows = false;
            this.UnsoldTMAuctionsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.UnsoldTMAuctionsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UnsoldTMAuctionsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.UnsoldTMAuctionsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.UnsoldTMAuctionsTable.ColumnHeadersHeight = 35;
            this.UnsoldTMAuctionsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.UnsoldTMAuctionsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UnsoldTMAuctionsTable.Location = new System.Drawing.Point(0, 0);
            this.UnsoldTMAuctionsTable.Name = "UnsoldTMAuctionsTable";
            this.UnsoldTMAuctionsTable.ReadOnly = true;
            this.UnsoldTMAuctionsTable.RowHeadersVisible = false;
            this.UnsoldTMAuctionsTable.RowTemplate.Height = 20;
            this.UnsoldTMAuctionsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.UnsoldTMAuctionsTable.Size = new System.Drawing.Size(792, 564);
            this.UnsoldTMAuctionsTable.TabIndex = 2;
            this.UnsoldTMAuctionsTable.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.UnsoldTMAuctionsTable_RowPrePaint);
            this.UnsoldTMAuctionsTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.UnsoldTMAuctionsTable_CellFormatting);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel1);
            this.panel11.Controls.Add(this.Button_ClearTMFilter);
            this.panel11.Controls.Add(this.TextBox_TmAuctionsFilter);
            this.panel11.Controls.Add(this.label16);
            this.panel11.Controls.Add(this.Button_TMUpdate);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(2);
            this.panel11.Size = new System.Drawing.Size(800, 28);
            this.panel11.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Label_TMStatus);
            this.panel1.Controls.Add(this.Button_AddComment);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(518, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 24);
            this.panel1.TabIndex = 5;
            // 
            // Label_TMStatus
            // 
            this.Label_TMStatus.Location = new System.Drawing.Point(115, 6);
            this.Label_TMStatus.Name = "Label_TMStatus";
            this.Label_TMStatus.Size = new System.Drawing.Size(165, 14);
            this.Label_TMStatus.TabIndex = 5;
            this.Label_TMStatus.Text = "label1";
            // 
            // Button_AddComment
            // 
            this.Button_AddComment.Location = new System.Drawing.Point(0, 0);
            this.Button_AddComment.Name = "Button_AddComment";
            this.Button_AddComment.Size = new System.Drawing.Size(105, 24);
            this.Button_AddComment.TabIndex = 4;
            this.Button_AddComment.Text = "Add Comment";
            this.Button_AddComment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_AddComment.UseVisualStyleBackColor = true;
            // 
            // Button_ClearTMFilter
            // 
            this.Button_ClearTMFilter.Location = new System.Drawing.Point(417, 3);
            this.Button_ClearTMFilter.Name = "Button_ClearTMFilter";
            this.Button_ClearTMFilter.Size = new System.Drawing.Size(46, 22);
            this.Button_ClearTMFilter.TabIndex = 2;
            this.Button_ClearTMFilter.Text = "Clear";
            this.Button_ClearTMFilter.UseVisualStyleBackColor = true;
            // 
            // TextBox_TmAuctionsFilter
            // 
            this.TextBox_TmAuctionsFilter.Location = new System.Drawing.Point(161, 4);
            this.TextBox_TmAuctionsFilter.Name = "TextBox_TmAuctionsFilter";
            this.TextBox_TmAuctionsFilter.Size = new System.Drawing.Size(250, 20);
            this.TextBox_TmAuctionsFilter.TabIndex = 1;
            this.TextBox_TmAuctionsFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_TmAuctionsFilter_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(129, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "Filter:";
            // 
            // Button_TMUpdate
            // 
            this.Button_TMUpdate.Location = new System.Drawing.Point(2, 2);
            this.Button_TMUpdate.Name = "Button_TMUpdate";
            this.Button_TMUpdate.Size = new System.Drawing.Size(122, 24);
            this.Button_TMUpdate.TabIndex = 0;
            this.Button_TMUpdate.Text = "Update All Listings";
            this.Button_TMUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_TMUpdate.UseVisualStyleBackColor = true;
            // 
            // tabPageAnswers
            // 
            this.tabPageAnswers.Controls.Add(this.ListingAnswersTable);
            this.tabPageAnswers.Location = new System.Drawing.Point(4, 24);
            this.tabPageAnswers.Name = "tabPageAnswers";
            this.tabPageAnswers.Size = new System.Drawing.Size(792, 564);
            this.tabPageAnswers.TabIndex = 3;
            this.tabPageAnswers.Text = "Answers";
            this.tabPageAnswers.UseVisualStyleBackColor = true;
            // 
            // ListingAnswersTable
            // 
            this.ListingAnswersTable.AllowUserToAddRows = false;
            this.ListingAnswersTable.AllowUserToDeleteRows = false;
            this.ListingAnswersTable.AllowUserToOrderColumns = true;
            this.ListingAnswersTable.AllowUserToResizeRows = false;
            this.ListingAnswersTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ListingAnswersTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ListingAnswersTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ListingAnswersTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ListingAnswersTable.ColumnHeadersHeight = 35;
            this.ListingAnswersTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ListingAnswersTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListingAnswersTable.Location = new System.Drawing.Point(0, 0);
            this.ListingAnswersTable.Name = "ListingAnswersTable";
            this.ListingAnswersTable.ReadOnly = true;
            this.ListingAnswersTable.RowHeadersVisible = false;
            this.ListingAnswersTable.RowTemplate.Height = 20;
            this.ListingAnswersTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ListingAnswersTable.Size = new System.Drawing.Size(792, 564);
            this.ListingAnswersTable.TabIndex = 1;
            this.ListingAnswersTable.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.ListingAnswersTable_RowPrePaint);
            // 
            // TrademePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabControl_TMAuctions);
            this.Controls.Add(this.panel11);
            this.Name = "TrademePage";
            this.Size = new System.Drawing.Size(800, 620);
            this.Load += new System.EventHandler(this.TrademePage_Load);
            this.TabControl_TMAuctions.ResumeLayout(false);
            this.tabPageCurrent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentTMAuctionsTable)).EndInit();
            this.tabPageSold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SoldTMAuctionsTable)).EndInit();
            this.tabPageUnsold.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UnsoldTMAuctionsTable)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPageAnswers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListingAnswersTable)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#region event handling
		
		/// <summary>
		/// Every paint and format handler reads these objects, so they are created here before the
		/// grids are used.
		/// </summary>
		private void TrademePage_Load(object sender, System.EventArgs e)
		{
			catcinfo = new CurrentAuctionTableColumns();
			satcinfo = new SoldAuctionTableColumns();
			uatcinfo = new UnsoldAuctionTableColumns();
			lqtcinfo = new ListingQuestionsTableColumns();

			resources = new Images();			
		}
		
		/// <summary>
		/// Rules are checked in priority order, and a row takes only the first that matches. Open
		/// questions come first, then any bid above zero, then a listing date before midnight
		/// tomorrow. When the matched rule's colour is switched off, the row is cleared to
		/// Color.Empty and later rules are not tried.
		/// </summary>
		private void CurrentTMAuctionsTable_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{	
			int compare_to = 0;
			decimal bid;
			DateTime listing_date, compare_date, tomorrow;
			
			try
			{
				// A DBNull or non-int cell makes this cast throw, which sends the row to the catch
				// block.
				if((int)CurrentTMAuctionsTable.Rows[e.RowIndex].Cells[catcinfo.label(CurrentAuctionTableColumns.i_questions)].Value > 0)
				{
					if(options.trademe.colour_currentquestions_enabled == true)
						CurrentTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = options.trademe.colour_currentquestions;
					else
						CurrentTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
				}
				else
				{
					bid = (decimal)CurrentTMAuctionsTable.Rows[e.RowIndex].Cells[catcinfo.label(CurrentAuctionTableColumns.i_bid)].Value;

					if (bid > compare_to)
					{
						if (options.trademe.colour_currentbid_enabled == true)
							CurrentTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = options.trademe.colour_currentbid;
						else
							CurrentTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
					}
					else
					{
						listing_date = (DateTime)CurrentTMAuctionsTable.Rows[e.RowIndex].Cells[catcinfo.label(CurrentAuctionTableColumns.i_date)].Value;

						// compare_date is the start of tomorrow. Run at 14:00 on a given day, a
						// listing dated 23:59 that same day counts as closing, but one dated 08:00
						// the next day does not.
						tomorrow = DateTime.Now.AddDays(1);
						compare_date = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day);

						if (DateTime.Compare(compare_date, listing_date) > 0 && options.trademe.colour_currentclosing_enabled == true)
						{
							CurrentTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = options.trademe.colour_currentclosing;
						}
						else
						{
							CurrentTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
						}		
					
					}
				}
			}
			catch(Exception exception)
			{
				// This runs during painting, so a bad row is logged on every repaint of that row.
				System.Diagnostics.Debug.WriteLine(exception.ToString());
				// Brown marks a row whose cells could not be read or cast.
				CurrentTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Colour.Brown;
			}
			
		}		
		/// <summary>
		/// A sold row is coloured in three steps. The row's sold listing is found by ID. If
		/// feedback is not yet placed, a card whose alias matches the buyer is looked up, along
		/// with a shipped, non-cancelled sale on that card whose number contains the listing
		/// number. A match takes the feedback colour; otherwise a non-blank address takes the
		/// address colour.
		/// </summary>
		private void SoldTMAuctionsTable_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			DataRow[] sales;		
			string number;
			DataRow[] cards;
			string buyer, address;
			string sale_string;
			bool feedback_placed, has_sales;
			DataRow[] dr = null;
			
			try
			{			
				has_sales = false;
				feedback_placed = false;
				address = "";
				buyer = "";
				number = "";
	
				sales		= null;
				cards 		= null;
				sale_string	= null;
			
				int auction_id = (int)SoldTMAuctionsTable.Rows[e.RowIndex].Cells[satcinfo.label(SoldAuctionTableColumns.i_id)].Value;	
				
				sales = data.databaseDataSet.TMSoldListings.Select("ID = " + auction_id);

				// When no sold listing matches, the fields keep their empty defaults, so the blank
				// address leaves the row uncoloured.
				if (sales.Length > 0)
				{
					feedback_placed = (bool)sales[0]["FBPlaced"];
					address = (string)sales[0]["BuyerAddress"];
					buyer = (string)sales[0]["BuyerName"];
					number = (string)sales[0]["Number"];
				}
			
				if(feedback_placed == false)
				{
				
					// Single quotes are doubled so the name stays inside the filter's string
					// literal; Joe's becomes Joe''s.
					cards = data.databaseDataSet.Cards.Select("(Alias = '" + buyer.Replace("'", "''") + "')");
				
					if(cards.Length > 0)
					{
						// Status is filtered numerically, so this depends on the ordering of the
						// Sale.Status values.
						sale_string = "(CardID = " +  (int)cards[0]["ID"] + ")" + " AND (Status >= " + Sale.Status.Shipped + ")" + " AND (Status <> " + Sale.Status.Cancelled + ")";
						// In DataTable filter expressions '*' is a wildcard, so this is a
						// substring match: number 42 also matches 1042.
						sale_string += " AND (Number LIKE '*" + number.Replace("'", "''") + "*')";
					
						dr = data.databaseDataSet.Sales.Select(sale_string);
					
						if(dr.Length > 0)
						{
							has_sales = true;
						}
					}
				
				}
			
				if(has_sales == true && options.trademe.colour_soldfeedback_enabled == true)
				{
					SoldTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = options.trademe.colour_soldfeedback;
				}
				else if(address.Replace(" ", "").Length == 0 || options.trademe.colour_soldaddress_enabled == false )
				{
					SoldTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
				}
				else
				{
					SoldTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = options.trademe.colour_soldaddress;
				}
			
			}
			catch(Exception)
			{
				// Here the failure is not logged; the row is just painted brown.
				SoldTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Colour.Brown;
			}
		}		
		/// <summary>
		/// Rows under offer or with an expired offer are left uncoloured. Rows with watchers take
		/// the expired colour when it is enabled. All other rows, including watched rows when that
		/// colour is switched off, are painted red.
		/// </summary>
		private void UnsoldTMAuctionsTable_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			String status = null;
		
			try
			{
				status = (string)UnsoldTMAuctionsTable.Rows[e.RowIndex].Cells[uatcinfo.label(UnsoldAuctionTableColumns.i_status)].Value;
				// A DBNull watcher cell makes this cast throw, and the row turns brown.
				bool hasWatchers = (bool)UnsoldTMAuctionsTable.Rows[e.RowIndex].Cells[uatcinfo.label(UnsoldAuctionTableColumns.i_haswatchers)].Value;

				if (status == "Under Offer" || status == "Offer Expired")
				{
					UnsoldTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
				}
				else if (hasWatchers == true && options.trademe.colour_unsoldexpired_enabled == true)
				{
					UnsoldTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = options.trademe.colour_unsoldexpired;
				}
				else
				{
					UnsoldTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Colour.Red;
				}
			}
			catch(Exception)
			{
				UnsoldTMAuctionsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Colour.Brown;
			}		
		}		
		private void ListingAnswersTable_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			
		}
		/// <summary>
		/// Character 27 is Escape, so pressing it in the filter box clears the filter text.
		/// </summary>
		private void TextBox_TmAuctionsFilter_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == 27)
				TextBox_TmAuctionsFilter.Text = "";
		}			
		/// <summary>
		/// The dialog opens for the grid's current row rather than the clicked cell's row, which is
		/// why exactly one selected row is required.
		/// </summary>
		public void SoldTMAuctionsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			AuctionDetailsDialog auction_dialog = null;
			DataRow[] results = null;
			
			if (SoldTMAuctionsTable.SelectedRows.Count != 1)
			{
				MessageBox.Show("Please make a single selection", "View Sold Listing Details Error");
				return;
			}
	
			int auction_id = (int)SoldTMAuctionsTable.CurrentRow.Cells[satcinfo.label(SoldAuctionTableColumns.i_id)].Value;
			results = data.databaseDataSet.TMSoldListings.Select("(ID = " + auction_id + ")");
		
			if(results.Length == 0)
			{
				MessageBox.Show("No auction details found", "View Sold Listing Details Error");
				return;
			}
			else
			{
				auction_dialog = new AuctionDetailsDialog();
				auction_dialog.auction = results[0];
				auction_dialog.data = this.data;
			
				auction_dialog.ShowDialog();
				// Only edits the dialog reports are written back, with the current user id from
				// options.
				if (auction_dialog.changed) data.UpdateTable(data.databaseDataSet.TMSoldListings, options.general.current_user_id, true);
			}
		
		}	
		/// <summary>
		/// The three flag columns show a tick or a cross. The feedback-type column maps DBNull and
		/// unknown codes to a blank image and each known Feedback code to its icon.
		/// </summary>
		private void SoldTMAuctionsTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			string col = null;
		
			col = SoldTMAuctionsTable.Columns[e.ColumnIndex].Name;
		
			if(col == satcinfo.label(SoldAuctionTableColumns.i_fb_placed) ||
			   col == satcinfo.label(SoldAuctionTableColumns.i_fb_received) ||  
			   col == satcinfo.label(SoldAuctionTableColumns.i_on_website))
			{
				if((bool)e.Value == true)
					e.Value = resources.image_table_tick;
				else
					e.Value = resources.image_table_cross;
			}		
			else if(col == satcinfo.label(SoldAuctionTableColumns.i_fb_type))
			{
				if(e.Value == System.DBNull.Value)
					e.Value = resources.image_blank;
				else if((int)e.Value == Feedback.Negative)
					e.Value = resources.image_button_tmsad;
				else if((int)e.Value == Feedback.Neutral)
					e.Value = resources.image_button_tmneutral;
				else if((int)e.Value == Feedback.Positive)
					e.Value = resources.image_button_tmhappy;
				else if((int)e.Value == Feedback.CustomerService)
					e.Value = resources.image_page_trademe;
				else
					e.Value = resources.image_blank;
			}
		}		
		/// <summary>
		/// The watcher flag is shown as a tick or a cross, the same as the flag columns in the sold
		/// grid.
		/// </summary>
		private void UnsoldTMAuctionsTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{		
			if(UnsoldTMAuctionsTable.Columns[e.ColumnIndex].Name == uatcinfo.label(UnsoldAuctionTableColumns.i_haswatchers))
			{
				if((bool)e.Value == true)
					e.Value = resources.image_table_tick;
				else
					e.Value = resources.image_table_cross;
			}
		}
		
	
		#endregion
	}
}
