namespace AuctionManager
{
    partial class StockPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.StockTable = new System.Windows.Forms.DataGridView();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.Button_Analyse = new System.Windows.Forms.Button();
            this.Button_CopyStock = new System.Windows.Forms.Button();
            this.Button_NewStock = new System.Windows.Forms.Button();
            this.Button_DeleteStock = new System.Windows.Forms.Button();
            this.Button_EditStock = new System.Windows.Forms.Button();
            this.Label_FilterOptionsStatus = new System.Windows.Forms.LinkLabel();
            this.Button_StockMoreFilterOptions = new System.Windows.Forms.Button();
            this.ComboBox_ProductGroup = new System.Windows.Forms.ComboBox();
            this.TextBox_StockFilter = new System.Windows.Forms.TextBox();
            this.Button_ClearStockFilter = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.StockTable)).BeginInit();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.SuspendLayout();
            // 
            // StockTable
            // 
            this.StockTable.AllowUserToAddRows = false;
            this.StockTable.AllowUserToDeleteRows = false;
            this.StockTable.AllowUserToOrderColumns = true;
            this.StockTable.AllowUserToResizeRows = false;
            this.StockTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.StockTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.StockTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.StockTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.StockTable.ColumnHeadersHeight = 35;
            this.StockTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.StockTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StockTable.Location = new System.Drawing.Point(0, 30);
            this.StockTable.Name = "StockTable";
            this.StockTable.ReadOnly = true;
            this.StockTable.RowHeadersVisible = false;
            this.StockTable.RowTemplate.Height = 20;
            this.StockTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.StockTable.Size = new System.Drawing.Size(900, 590);
            this.StockTable.TabIndex = 14;
            this.StockTable.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.StockTable_RowPrePaint);
            this.StockTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.StockTable_CellFormatting);
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Transparent;
            this.panel17.Controls.Add(this.panel18);
            this.panel17.Controls.Add(this.Label_FilterOptionsStatus);
            this.panel17.Controls.Add(this.Button_StockMoreFilterOptions);
            this.panel17.Controls.Add(this.ComboBox_ProductGroup);
            this.panel17.Controls.Add(this.TextBox_StockFilter);
            this.panel17.Controls.Add(this.Button_ClearStockFilter);
            this.panel17.Controls.Add(this.label22);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Padding = new System.Windows.Forms.Padding(2);
            this.panel17.Size = new System.Drawing.Size(900, 30);
            this.panel17.TabIndex = 15;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.Button_Analyse);
            this.panel18.Controls.Add(this.Button_CopyStock);
            this.panel18.Controls.Add(this.Button_NewStock);
            this.panel18.Controls.Add(this.Button_DeleteStock);
            this.panel18.Controls.Add(this.Button_EditStock);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel18.Location = new System.Drawing.Point(576, 2);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(322, 26);
            this.panel18.TabIndex = 12;
            // 
            // Button_Analyse
            // 
            this.Button_Analyse.Location = new System.Drawing.Point(2, 1);
            this.Button_Analyse.Name = "Button_Analyse";
            this.Button_Analyse.Size = new System.Drawing.Size(32, 24);
            this.Button_Analyse.TabIndex = 13;
            this.Button_Analyse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Analyse.UseVisualStyleBackColor = true;
            // 
            // Button_CopyStock
            // 
            this.Button_CopyStock.Location = new System.Drawing.Point(111, 1);
            this.Button_CopyStock.Name = "Button_CopyStock";
            this.Button_CopyStock.Size = new System.Drawing.Size(65, 24);
            this.Button_CopyStock.TabIndex = 12;
            this.Button_CopyStock.Text = "Copy";
            this.Button_CopyStock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_CopyStock.UseVisualStyleBackColor = true;
            // 
            // Button_NewStock
            // 
            this.Button_NewStock.Location = new System.Drawing.Point(40, 1);
            this.Button_NewStock.Name = "Button_NewStock";
            this.Button_NewStock.Size = new System.Drawing.Size(65, 24);
            this.Button_NewStock.TabIndex = 4;
            this.Button_NewStock.Text = "New";
            this.Button_NewStock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_NewStock.UseVisualStyleBackColor = true;
            // 
            // Button_DeleteStock
            // 
            this.Button_DeleteStock.Location = new System.Drawing.Point(253, 1);
            this.Button_DeleteStock.Name = "Button_DeleteStock";
            this.Button_DeleteStock.Size = new System.Drawing.Size(65, 24);
            this.Button_DeleteStock.TabIndex = 6;
            this.Button_DeleteStock.Text = "Delete";
            this.Button_DeleteStock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_DeleteStock.UseVisualStyleBackColor = true;
            // 
            // Button_EditStock
            // 
            this.Button_EditStock.Location = new System.Drawing.Point(182, 1);
            this.Button_EditStock.Name = "Button_EditStock";
            this.Button_EditStock.Size = new System.Drawing.Size(65, 24);
            this.Button_EditStock.TabIndex = 5;
            this.Button_EditStock.Text = "Edit";
            this.Button_EditStock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_EditStock.UseVisualStyleBackColor = true;
            // 
            // Label_FilterOptionsStatus
            // 
            this.Label_FilterOptionsStatus.AutoSize = true;
            this.Label_FilterOptionsStatus.Location = new System.Drawing.Point(570, 9);
            this.Label_FilterOptionsStatus.Name = "Label_FilterOptionsStatus";
            this.Label_FilterOptionsStatus.Size = new System.Drawing.Size(109, 13);
            this.Label_FilterOptionsStatus.TabIndex = 16;
            this.Label_FilterOptionsStatus.TabStop = true;
            this.Label_FilterOptionsStatus.Text = "<Filter options status>";
            // 
            // Button_StockMoreFilterOptions
            // 
            this.Button_StockMoreFilterOptions.Location = new System.Drawing.Point(506, 4);
            this.Button_StockMoreFilterOptions.Name = "Button_StockMoreFilterOptions";
            this.Button_StockMoreFilterOptions.Size = new System.Drawing.Size(60, 22);
            this.Button_StockMoreFilterOptions.TabIndex = 54;
            this.Button_StockMoreFilterOptions.Text = "More...";
            this.Button_StockMoreFilterOptions.UseVisualStyleBackColor = true;
            // 
            // ComboBox_ProductGroup
            // 
            this.ComboBox_ProductGroup.DropDownHeight = 250;
            this.ComboBox_ProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ProductGroup.FormattingEnabled = true;
            this.ComboBox_ProductGroup.IntegralHeight = false;
            this.ComboBox_ProductGroup.ItemHeight = 13;
            this.ComboBox_ProductGroup.Location = new System.Drawing.Point(288, 5);
            this.ComboBox_ProductGroup.MaxDropDownItems = 25;
            this.ComboBox_ProductGroup.Name = "ComboBox_ProductGroup";
            this.ComboBox_ProductGroup.Size = new System.Drawing.Size(160, 21);
            this.ComboBox_ProductGroup.TabIndex = 13;
            // 
            // TextBox_StockFilter
            // 
            this.TextBox_StockFilter.Location = new System.Drawing.Point(32, 5);
            this.TextBox_StockFilter.Name = "TextBox_StockFilter";
            this.TextBox_StockFilter.Size = new System.Drawing.Size(250, 20);
            this.TextBox_StockFilter.TabIndex = 9;
            this.TextBox_StockFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_StockFilter_KeyPress);
            // 
            // Button_ClearStockFilter
            // 
            this.Button_ClearStockFilter.Location = new System.Drawing.Point(454, 4);
            this.Button_ClearStockFilter.Name = "Button_ClearStockFilter";
            this.Button_ClearStockFilter.Size = new System.Drawing.Size(46, 22);
            this.Button_ClearStockFilter.TabIndex = 11;
            this.Button_ClearStockFilter.Text = "Clear";
            this.Button_ClearStockFilter.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(0, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Filter:";
            // 
            // StockPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StockTable);
            this.Controls.Add(this.panel17);
            this.Name = "StockPage";
            this.Size = new System.Drawing.Size(900, 620);
            this.Load += new System.EventHandler(this.StockPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.StockTable)).EndInit();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
