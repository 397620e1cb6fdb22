namespace AuctionManager
{
    partial class SalesPage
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SalesTable = new System.Windows.Forms.DataGridView();
            this.SalePartsTable = new System.Windows.Forms.DataGridView();
            this.SplitContainer_Sale = new System.Windows.Forms.SplitContainer();
            this.SplitContainer_SaleParts = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TextBox_SaleFilter = new System.Windows.Forms.TextBox();
            this.Button_ClearSaleFilter = new System.Windows.Forms.Button();
            this.Button_SaleMoreFilterOptions = new System.Windows.Forms.Button();
            this.Label_FilterOptionsStatus = new System.Windows.Forms.LinkLabel();
            this.Button_NewSale = new System.Windows.Forms.Button();
            this.Button_DeleteSale = new System.Windows.Forms.Button();
            this.Button_SalePanel = new System.Windows.Forms.Button();
            this.Button_Invoice = new System.Windows.Forms.Button();
            this.Button_CommercialInvoice = new System.Windows.Forms.Button();
            this.Button_Quotation = new System.Windows.Forms.Button();
            this.Button_PackingList = new System.Windows.Forms.Button();
            this.Button_ServiceOrder = new System.Windows.Forms.Button();
            this.Button_EmailSale = new System.Windows.Forms.Button();
            this.ComboBox_SaleStatus = new System.Windows.Forms.ComboBox();
            this.ComboBox_SaleSource = new System.Windows.Forms.ComboBox();
            this.ComboBox_SaleShippingMethod = new System.Windows.Forms.ComboBox();
            this.TextBox_SaleTrackingNumber = new System.Windows.Forms.TextBox();
            this.CheckBox_SaleServiceOrder = new System.Windows.Forms.CheckBox();
            this.TextBox_SaleNote = new System.Windows.Forms.TextBox();
            this.Button_SaveSale = new System.Windows.Forms.Button();
            this.Label_SaleHint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SalesTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SalePartsTable)).BeginInit();
            this.SplitContainer_Sale.Panel1.SuspendLayout();
            this.SplitContainer_Sale.Panel2.SuspendLayout();
            this.SplitContainer_Sale.SuspendLayout();
            this.SplitContainer_SaleParts.Panel1.SuspendLayout();
            this.SplitContainer_SaleParts.Panel2.SuspendLayout();
            this.SplitContainer_SaleParts.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // SalesTable
            // 
            this.SalesTable.AllowUserToAddRows = false;
            this.SalesTable.AllowUserToDeleteRows = false;
            this.SalesTable.AllowUserToOrderColumns = true;
            this.SalesTable.AllowUserToResizeRows = false;
            this.SalesTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SalesTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SalesTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SalesTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.SalesTable.ColumnHeadersHeight = 35;
            this.SalesTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SalesTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SalesTable.Location = new System.Drawing.Point(0, 0);
            this.SalesTable.MultiSelect = false;
            this.SalesTable.Name = "SalesTable";
            this.SalesTable.ReadOnly = true;
            this.SalesTable.RowHeadersVisible = false;
            this.SalesTable.RowTemplate.Height = 20;
            this.SalesTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SalesTable.Size = new System.Drawing.Size(670, 380);
            this.SalesTable.TabIndex = 0;
            this.SalesTable.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.SalesTable_RowPrePaint);
            this.SalesTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.SalesTable_CellFormatting);
            // 
            // SalePartsTable
            // 
            this.SalePartsTable.AllowUserToAddRows = false;
            this.SalePartsTable.AllowUserToDeleteRows = false;
            this.SalePartsTable.AllowUserToResizeRows = false;
            this.SalePartsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SalePartsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SalePartsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.SalePartsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.SalePartsTable.ColumnHeadersHeight = 35;
            this.SalePartsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SalePartsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SalePartsTable.Location = new System.Drawing.Point(0, 30);
            this.SalePartsTable.MultiSelect = false;
            this.SalePartsTable.Name = "SalePartsTable";
            this.SalePartsTable.ReadOnly = true;
            this.SalePartsTable.RowHeadersVisible = false;
            this.SalePartsTable.RowTemplate.Height = 20;
            this.SalePartsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SalePartsTable.Size = new System.Drawing.Size(670, 176);
            this.SalePartsTable.TabIndex = 1;
            // 
            // SplitContainer_Sale
            // 
            this.SplitContainer_Sale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer_Sale.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplitContainer_Sale.Location = new System.Drawing.Point(0, 30);
            this.SplitContainer_Sale.Name = "SplitContainer_Sale";
            // 
            // SplitContainer_Sale.Panel1
            // 
            this.SplitContainer_Sale.Panel1.Controls.Add(this.SplitContainer_SaleParts);
            // 
            // SplitContainer_Sale.Panel2
            // 
            this.SplitContainer_Sale.Panel2.Controls.Add(this.label3);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.ComboBox_SaleStatus);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.label4);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.ComboBox_SaleSource);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.label5);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.ComboBox_SaleShippingMethod);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.label6);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.TextBox_SaleTrackingNumber);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.CheckBox_SaleServiceOrder);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.label7);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.TextBox_SaleNote);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.Button_SaveSale);
            this.SplitContainer_Sale.Panel2.Controls.Add(this.Label_SaleHint);
            this.SplitContainer_Sale.Size = new System.Drawing.Size(900, 590);
            this.SplitContainer_Sale.SplitterDistance = 670;
            this.SplitContainer_Sale.TabIndex = 1;
            // 
            // SplitContainer_SaleParts
            // 
            this.SplitContainer_SaleParts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer_SaleParts.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer_SaleParts.Name = "SplitContainer_SaleParts";
            this.SplitContainer_SaleParts.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer_SaleParts.Panel1
            // 
            this.SplitContainer_SaleParts.Panel1.Controls.Add(this.SalesTable);
            // 
            // SplitContainer_SaleParts.Panel2
            // 
            this.SplitContainer_SaleParts.Panel2.Controls.Add(this.SalePartsTable);
            this.SplitContainer_SaleParts.Panel2.Controls.Add(this.panel3);
            this.SplitContainer_SaleParts.Size = new System.Drawing.Size(670, 590);
            this.SplitContainer_SaleParts.SplitterDistance = 380;
            this.SplitContainer_SaleParts.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.Label_FilterOptionsStatus);
            this.panel1.Controls.Add(this.Button_SaleMoreFilterOptions);
            this.panel1.Controls.Add(this.TextBox_SaleFilter);
            this.panel1.Controls.Add(this.Button_ClearSaleFilter);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(900, 30);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Button_NewSale);
            this.panel2.Controls.Add(this.Button_DeleteSale);
            this.panel2.Controls.Add(this.Button_SalePanel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(666, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(232, 26);
            this.panel2.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(2);
            this.panel3.Size = new System.Drawing.Size(670, 30);
            this.panel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Button_Invoice);
            this.panel4.Controls.Add(this.Button_CommercialInvoice);
            this.panel4.Controls.Add(this.Button_Quotation);
            this.panel4.Controls.Add(this.Button_PackingList);
            this.panel4.Controls.Add(this.Button_ServiceOrder);
            this.panel4.Controls.Add(this.Button_EmailSale);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(142, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(526, 26);
            this.panel4.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filter:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Sale Parts:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Status:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Source:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Shipping Method:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Tracking Number:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Note:";
            // 
            // TextBox_SaleFilter
            // 
            this.TextBox_SaleFilter.Location = new System.Drawing.Point(32, 5);
            this.TextBox_SaleFilter.Name = "TextBox_SaleFilter";
            this.TextBox_SaleFilter.Size = new System.Drawing.Size(200, 20);
            this.TextBox_SaleFilter.TabIndex = 1;
            this.TextBox_SaleFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_SaleFilter_KeyPress);
            // 
            // Button_ClearSaleFilter
            // 
            this.Button_ClearSaleFilter.Location = new System.Drawing.Point(238, 4);
            this.Button_ClearSaleFilter.Name = "Button_ClearSaleFilter";
            this.Button_ClearSaleFilter.Size = new System.Drawing.Size(46, 22);
            this.Button_ClearSaleFilter.TabIndex = 2;
            this.Button_ClearSaleFilter.Text = "Clear";
            this.Button_ClearSaleFilter.UseVisualStyleBackColor = true;
            // 
            // Button_SaleMoreFilterOptions
            // 
            this.Button_SaleMoreFilterOptions.Location = new System.Drawing.Point(290, 4);
            this.Button_SaleMoreFilterOptions.Name = "Button_SaleMoreFilterOptions";
            this.Button_SaleMoreFilterOptions.Size = new System.Drawing.Size(60, 22);
            this.Button_SaleMoreFilterOptions.TabIndex = 3;
            this.Button_SaleMoreFilterOptions.Text = "More...";
            this.Button_SaleMoreFilterOptions.UseVisualStyleBackColor = true;
            // 
            // Label_FilterOptionsStatus
            // 
            this.Label_FilterOptionsStatus.AutoSize = true;
            this.Label_FilterOptionsStatus.Location = new System.Drawing.Point(356, 9);
            this.Label_FilterOptionsStatus.Name = "Label_FilterOptionsStatus";
            this.Label_FilterOptionsStatus.Size = new System.Drawing.Size(109, 13);
            this.Label_FilterOptionsStatus.TabIndex = 4;
            this.Label_FilterOptionsStatus.TabStop = true;
            this.Label_FilterOptionsStatus.Text = "<Filter options status>";
            // 
            // Button_NewSale
            // 
            this.Button_NewSale.Location = new System.Drawing.Point(4, 1);
            this.Button_NewSale.Name = "Button_NewSale";
            this.Button_NewSale.Size = new System.Drawing.Size(65, 24);
            this.Button_NewSale.TabIndex = 0;
            this.Button_NewSale.Text = "New";
            this.Button_NewSale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_NewSale.UseVisualStyleBackColor = true;
            // 
            // Button_DeleteSale
            // 
            this.Button_DeleteSale.Location = new System.Drawing.Point(75, 1);
            this.Button_DeleteSale.Name = "Button_DeleteSale";
            this.Button_DeleteSale.Size = new System.Drawing.Size(65, 24);
            this.Button_DeleteSale.TabIndex = 1;
            this.Button_DeleteSale.Text = "Delete";
            this.Button_DeleteSale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_DeleteSale.UseVisualStyleBackColor = true;
            // 
            // Button_SalePanel
            // 
            this.Button_SalePanel.Location = new System.Drawing.Point(146, 1);
            this.Button_SalePanel.Name = "Button_SalePanel";
            this.Button_SalePanel.Size = new System.Drawing.Size(82, 24);
            this.Button_SalePanel.TabIndex = 2;
            this.Button_SalePanel.Text = "Details";
            this.Button_SalePanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_SalePanel.UseVisualStyleBackColor = true;
            // 
            // Button_Invoice
            // 
            this.Button_Invoice.Location = new System.Drawing.Point(2, 1);
            this.Button_Invoice.Name = "Button_Invoice";
            this.Button_Invoice.Size = new System.Drawing.Size(70, 24);
            this.Button_Invoice.TabIndex = 0;
            this.Button_Invoice.Text = "Invoice";
            this.Button_Invoice.UseVisualStyleBackColor = true;
            // 
            // Button_CommercialInvoice
            // 
            this.Button_CommercialInvoice.Location = new System.Drawing.Point(76, 1);
            this.Button_CommercialInvoice.Name = "Button_CommercialInvoice";
            this.Button_CommercialInvoice.Size = new System.Drawing.Size(125, 24);
            this.Button_CommercialInvoice.TabIndex = 1;
            this.Button_CommercialInvoice.Text = "Commercial Invoice";
            this.Button_CommercialInvoice.UseVisualStyleBackColor = true;
            // 
            // Button_Quotation
            // 
            this.Button_Quotation.Location = new System.Drawing.Point(205, 1);
            this.Button_Quotation.Name = "Button_Quotation";
            this.Button_Quotation.Size = new System.Drawing.Size(75, 24);
            this.Button_Quotation.TabIndex = 2;
            this.Button_Quotation.Text = "Quotation";
            this.Button_Quotation.UseVisualStyleBackColor = true;
            // 
            // Button_PackingList
            // 
            this.Button_PackingList.Location = new System.Drawing.Point(284, 1);
            this.Button_PackingList.Name = "Button_PackingList";
            this.Button_PackingList.Size = new System.Drawing.Size(80, 24);
            this.Button_PackingList.TabIndex = 3;
            this.Button_PackingList.Text = "Packing List";
            this.Button_PackingList.UseVisualStyleBackColor = true;
            // 
            // Button_ServiceOrder
            // 
            this.Button_ServiceOrder.Location = new System.Drawing.Point(368, 1);
            this.Button_ServiceOrder.Name = "Button_ServiceOrder";
            this.Button_ServiceOrder.Size = new System.Drawing.Size(85, 24);
            this.Button_ServiceOrder.TabIndex = 4;
            this.Button_ServiceOrder.Text = "Service Order";
            this.Button_ServiceOrder.UseVisualStyleBackColor = true;
            // 
            // Button_EmailSale
            // 
            this.Button_EmailSale.Location = new System.Drawing.Point(457, 1);
            this.Button_EmailSale.Name = "Button_EmailSale";
            this.Button_EmailSale.Size = new System.Drawing.Size(65, 24);
            this.Button_EmailSale.TabIndex = 5;
            this.Button_EmailSale.Text = "E-mail";
            this.Button_EmailSale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_EmailSale.UseVisualStyleBackColor = true;
            // 
            // ComboBox_SaleStatus
            // 
            this.ComboBox_SaleStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBox_SaleStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_SaleStatus.Location = new System.Drawing.Point(6, 24);
            this.ComboBox_SaleStatus.Name = "ComboBox_SaleStatus";
            this.ComboBox_SaleStatus.Size = new System.Drawing.Size(214, 21);
            this.ComboBox_SaleStatus.TabIndex = 1;
            // 
            // ComboBox_SaleSource
            // 
            this.ComboBox_SaleSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBox_SaleSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_SaleSource.Location = new System.Drawing.Point(6, 68);
            this.ComboBox_SaleSource.Name = "ComboBox_SaleSource";
            this.ComboBox_SaleSource.Size = new System.Drawing.Size(214, 21);
            this.ComboBox_SaleSource.TabIndex = 3;
            // 
            // ComboBox_SaleShippingMethod
            // 
            this.ComboBox_SaleShippingMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBox_SaleShippingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_SaleShippingMethod.Location = new System.Drawing.Point(6, 112);
            this.ComboBox_SaleShippingMethod.Name = "ComboBox_SaleShippingMethod";
            this.ComboBox_SaleShippingMethod.Size = new System.Drawing.Size(214, 21);
            this.ComboBox_SaleShippingMethod.TabIndex = 5;
            // 
            // TextBox_SaleTrackingNumber
            // 
            this.TextBox_SaleTrackingNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox_SaleTrackingNumber.Location = new System.Drawing.Point(6, 156);
            this.TextBox_SaleTrackingNumber.Name = "TextBox_SaleTrackingNumber";
            this.TextBox_SaleTrackingNumber.Size = new System.Drawing.Size(214, 20);
            this.TextBox_SaleTrackingNumber.TabIndex = 7;
            // 
            // CheckBox_SaleServiceOrder
            // 
            this.CheckBox_SaleServiceOrder.AutoSize = true;
            this.CheckBox_SaleServiceOrder.Location = new System.Drawing.Point(6, 184);
            this.CheckBox_SaleServiceOrder.Name = "CheckBox_SaleServiceOrder";
            this.CheckBox_SaleServiceOrder.Size = new System.Drawing.Size(92, 17);
            this.CheckBox_SaleServiceOrder.TabIndex = 8;
            this.CheckBox_SaleServiceOrder.Text = "Service Order";
            this.CheckBox_SaleServiceOrder.UseVisualStyleBackColor = true;
            // 
            // TextBox_SaleNote
            // 
            this.TextBox_SaleNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox_SaleNote.Location = new System.Drawing.Point(6, 224);
            this.TextBox_SaleNote.Multiline = true;
            this.TextBox_SaleNote.Name = "TextBox_SaleNote";
            this.TextBox_SaleNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_SaleNote.Size = new System.Drawing.Size(214, 266);
            this.TextBox_SaleNote.TabIndex = 10;
            // 
            // Button_SaveSale
            // 
            this.Button_SaveSale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Button_SaveSale.Location = new System.Drawing.Point(6, 498);
            this.Button_SaveSale.Name = "Button_SaveSale";
            this.Button_SaveSale.Size = new System.Drawing.Size(80, 24);
            this.Button_SaveSale.TabIndex = 11;
            this.Button_SaveSale.Text = "Save";
            this.Button_SaveSale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_SaveSale.UseVisualStyleBackColor = true;
            // 
            // Label_SaleHint
            // 
            this.Label_SaleHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_SaleHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_SaleHint.Location = new System.Drawing.Point(6, 528);
            this.Label_SaleHint.Name = "Label_SaleHint";
            this.Label_SaleHint.Size = new System.Drawing.Size(214, 58);
            this.Label_SaleHint.TabIndex = 12;
            // 
            // SalesPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitContainer_Sale);
            this.Controls.Add(this.panel1);
            this.Name = "SalesPage";
            this.Size = new System.Drawing.Size(900, 620);
            this.Load += new System.EventHandler(this.SalesPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SalesTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SalePartsTable)).EndInit();
            this.SplitContainer_Sale.Panel1.ResumeLayout(false);
            this.SplitContainer_Sale.Panel2.ResumeLayout(false);
            this.SplitContainer_Sale.Panel2.PerformLayout();
            this.SplitContainer_Sale.ResumeLayout(false);
            this.SplitContainer_SaleParts.Panel1.ResumeLayout(false);
            this.SplitContainer_SaleParts.Panel2.ResumeLayout(false);
            this.SplitContainer_SaleParts.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
