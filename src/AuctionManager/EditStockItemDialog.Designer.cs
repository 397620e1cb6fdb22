namespace AuctionManager
{
    partial class EditStockItemDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.TextBox_PartNumber = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.TextBox_Description = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.TextBox_CurrentStock = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.TextBox_MinimumStock = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.CheckBox_Built = new System.Windows.Forms.CheckBox();
			this.GroupBox_BuildPart = new System.Windows.Forms.GroupBox();
			this.PartsTable = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.TextBox_BuildTotal = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.Button_BuildAdd = new System.Windows.Forms.Button();
			this.Button_BuildDelete = new System.Windows.Forms.Button();
			this.CheckBox_EditSellQuantity = new System.Windows.Forms.CheckBox();
			this.TextBox_SellQuantity = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.Button_OK = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.TextBox_MinimumOperating = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.TextBox_MOQ = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CheckBox_EnableNationalPriceFile = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.PictureBox_Inactive = new System.Windows.Forms.PictureBox();
			this.Button_EditGroups = new System.Windows.Forms.Button();
			this.Panel_Counts = new System.Windows.Forms.Panel();
			this.ComboBox_ProductGroup = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.GroupBox_Buying = new System.Windows.Forms.GroupBox();
			this.Label_SellUnits = new System.Windows.Forms.Label();
			this.TextBox_BuyQuantity = new System.Windows.Forms.TextBox();
			this.TextBox_BuyUnits = new System.Windows.Forms.TextBox();
			this.TextBox_OnOrder = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.Label_SupplierCurrency = new System.Windows.Forms.Label();
			this.TextBox_SupplierPrice = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.ComboBox_Suppliers = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.TextBox_SupplierPartNumber = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.TextBox_LeadTime = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.CheckBox_EditBuyQuantity = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.TextBox_SellUnits = new System.Windows.Forms.TextBox();
			this.SmartGraph_History = new CustomControls.SmartGraph.SmartGraph();
			this.Panel_Botom = new System.Windows.Forms.Panel();
			this.ToolTip_Active = new System.Windows.Forms.ToolTip(this.components);
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.GroupBox_BuildPart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PartsTable)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox_Inactive)).BeginInit();
			this.Panel_Counts.SuspendLayout();
			this.GroupBox_Buying.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.Panel_Botom.SuspendLayout();
			this.SuspendLayout();
			// 
			// TextBox_PartNumber
			// 
			this.TextBox_PartNumber.Location = new System.Drawing.Point(78, 18);
			this.TextBox_PartNumber.MaxLength = 50;
			this.TextBox_PartNumber.Name = "TextBox_PartNumber";
			this.TextBox_PartNumber.Size = new System.Drawing.Size(219, 20);
			this.TextBox_PartNumber.TabIndex = 0;
			this.TextBox_PartNumber.TextChanged += new System.EventHandler(this.TextBox_PartNumber_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Part Number:";
			// 
			// TextBox_Description
			// 
			this.TextBox_Description.Location = new System.Drawing.Point(78, 46);
			this.TextBox_Description.MaxLength = 100;
			this.TextBox_Description.Name = "TextBox_Description";
			this.TextBox_Description.Size = new System.Drawing.Size(501, 20);
			this.TextBox_Description.TabIndex = 1;
			this.TextBox_Description.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Description:";
			// 
			// TextBox_CurrentStock
			// 
			this.TextBox_CurrentStock.Location = new System.Drawing.Point(112, 4);
			this.TextBox_CurrentStock.MaxLength = 10;
			this.TextBox_CurrentStock.Name = "TextBox_CurrentStock";
			this.TextBox_CurrentStock.Size = new System.Drawing.Size(65, 20);
			this.TextBox_CurrentStock.TabIndex = 2;
			this.TextBox_CurrentStock.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_CurrentStock.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(106, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Current Stock Count:";
			// 
			// TextBox_MinimumStock
			// 
			this.TextBox_MinimumStock.Location = new System.Drawing.Point(510, 4);
			this.TextBox_MinimumStock.MaxLength = 10;
			this.TextBox_MinimumStock.Name = "TextBox_MinimumStock";
			this.TextBox_MinimumStock.Size = new System.Drawing.Size(65, 20);
			this.TextBox_MinimumStock.TabIndex = 4;
			this.TextBox_MinimumStock.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_MinimumStock.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(397, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(113, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Minimum Stock Count:";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(30, 103);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(506, 27);
			this.label9.TabIndex = 16;
			this.label9.Text = "Stock order alerts are generated when the re-order count is reached. The Minimum " +
				"Stock Count is used for managing auction relisting.";
			// 
			// CheckBox_Built
			// 
			this.CheckBox_Built.AutoSize = true;
			this.CheckBox_Built.Location = new System.Drawing.Point(11, 67);
			this.CheckBox_Built.Name = "CheckBox_Built";
			this.CheckBox_Built.Size = new System.Drawing.Size(148, 17);
			this.CheckBox_Built.TabIndex = 17;
			this.CheckBox_Built.Text = "This is a package of parts";
			this.CheckBox_Built.UseVisualStyleBackColor = true;
			this.CheckBox_Built.CheckedChanged += new System.EventHandler(this.CheckBox_Built_CheckedChanged);
			// 
			// GroupBox_BuildPart
			// 
			this.GroupBox_BuildPart.Controls.Add(this.PartsTable);
			this.GroupBox_BuildPart.Controls.Add(this.panel1);
			this.GroupBox_BuildPart.Enabled = false;
			this.GroupBox_BuildPart.Location = new System.Drawing.Point(10, 90);
			this.GroupBox_BuildPart.Name = "GroupBox_BuildPart";
			this.GroupBox_BuildPart.Padding = new System.Windows.Forms.Padding(8);
			this.GroupBox_BuildPart.Size = new System.Drawing.Size(580, 195);
			this.GroupBox_BuildPart.TabIndex = 18;
			this.GroupBox_BuildPart.TabStop = false;
			this.GroupBox_BuildPart.Text = "Build Package";
			this.GroupBox_BuildPart.TextChanged += new System.EventHandler(this.TextChanged);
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
			this.PartsTable.Size = new System.Drawing.Size(564, 132);
			this.PartsTable.TabIndex = 57;
			this.PartsTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartsTable_CellDoubleClick);
			this.PartsTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartsTable_CellEndEdit);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.TextBox_BuildTotal);
			this.panel1.Controls.Add(this.label19);
			this.panel1.Controls.Add(this.Button_BuildAdd);
			this.panel1.Controls.Add(this.Button_BuildDelete);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(8, 153);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(564, 34);
			this.panel1.TabIndex = 58;
			// 
			// TextBox_BuildTotal
			// 
			this.TextBox_BuildTotal.Location = new System.Drawing.Point(473, 8);
			this.TextBox_BuildTotal.MaxLength = 4;
			this.TextBox_BuildTotal.Name = "TextBox_BuildTotal";
			this.TextBox_BuildTotal.ReadOnly = true;
			this.TextBox_BuildTotal.Size = new System.Drawing.Size(90, 20);
			this.TextBox_BuildTotal.TabIndex = 59;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(437, 11);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(34, 13);
			this.label19.TabIndex = 58;
			this.label19.Text = "Total:";
			// 
			// Button_BuildAdd
			// 
			this.Button_BuildAdd.Location = new System.Drawing.Point(0, 5);
			this.Button_BuildAdd.Name = "Button_BuildAdd";
			this.Button_BuildAdd.Size = new System.Drawing.Size(90, 26);
			this.Button_BuildAdd.TabIndex = 21;
			this.Button_BuildAdd.Text = "  Add  ";
			this.Button_BuildAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_BuildAdd.UseVisualStyleBackColor = true;
			this.Button_BuildAdd.Click += new System.EventHandler(this.Button_BuildAdd_Click);
			// 
			// Button_BuildDelete
			// 
			this.Button_BuildDelete.Location = new System.Drawing.Point(96, 5);
			this.Button_BuildDelete.Name = "Button_BuildDelete";
			this.Button_BuildDelete.Size = new System.Drawing.Size(90, 26);
			this.Button_BuildDelete.TabIndex = 22;
			this.Button_BuildDelete.Text = "Remove";
			this.Button_BuildDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_BuildDelete.UseVisualStyleBackColor = true;
			this.Button_BuildDelete.Click += new System.EventHandler(this.Button_BuildDelete_Click);
			// 
			// CheckBox_EditSellQuantity
			// 
			this.CheckBox_EditSellQuantity.AutoSize = true;
			this.CheckBox_EditSellQuantity.Location = new System.Drawing.Point(11, 44);
			this.CheckBox_EditSellQuantity.Name = "CheckBox_EditSellQuantity";
			this.CheckBox_EditSellQuantity.Size = new System.Drawing.Size(224, 17);
			this.CheckBox_EditSellQuantity.TabIndex = 15;
			this.CheckBox_EditSellQuantity.Text = "This item is sold in lots of                    units";
			this.CheckBox_EditSellQuantity.UseVisualStyleBackColor = true;
			this.CheckBox_EditSellQuantity.CheckedChanged += new System.EventHandler(this.CheckBox_EditSellQuantity_CheckedChanged);
			// 
			// TextBox_SellQuantity
			// 
			this.TextBox_SellQuantity.Location = new System.Drawing.Point(151, 42);
			this.TextBox_SellQuantity.MaxLength = 4;
			this.TextBox_SellQuantity.Name = "TextBox_SellQuantity";
			this.TextBox_SellQuantity.Size = new System.Drawing.Size(51, 20);
			this.TextBox_SellQuantity.TabIndex = 16;
			this.TextBox_SellQuantity.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_SellQuantity.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(143, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(259, 17);
			this.label5.TabIndex = 21;
			this.label5.Text = "Enter the units that are associated with this item";
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.Location = new System.Drawing.Point(409, 1);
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
			this.Button_Cancel.Location = new System.Drawing.Point(505, 1);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
			this.Button_Cancel.TabIndex = 31;
			this.Button_Cancel.Text = "Cancel";
			this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// TextBox_MinimumOperating
			// 
			this.TextBox_MinimumOperating.Location = new System.Drawing.Point(321, 4);
			this.TextBox_MinimumOperating.MaxLength = 10;
			this.TextBox_MinimumOperating.Name = "TextBox_MinimumOperating";
			this.TextBox_MinimumOperating.Size = new System.Drawing.Size(65, 20);
			this.TextBox_MinimumOperating.TabIndex = 3;
			this.TextBox_MinimumOperating.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_MinimumOperating.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(188, 7);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(131, 13);
			this.label10.TabIndex = 26;
			this.label10.Text = "Minimum Operating Count:";
			// 
			// TextBox_MOQ
			// 
			this.TextBox_MOQ.Location = new System.Drawing.Point(133, 17);
			this.TextBox_MOQ.MaxLength = 10;
			this.TextBox_MOQ.Name = "TextBox_MOQ";
			this.TextBox_MOQ.Size = new System.Drawing.Size(65, 20);
			this.TextBox_MOQ.TabIndex = 10;
			this.TextBox_MOQ.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_MOQ.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(9, 20);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(122, 13);
			this.label11.TabIndex = 28;
			this.label11.Text = "Minimum Order Quantity:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.CheckBox_EnableNationalPriceFile);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.PictureBox_Inactive);
			this.groupBox1.Controls.Add(this.Button_EditGroups);
			this.groupBox1.Controls.Add(this.Panel_Counts);
			this.groupBox1.Controls.Add(this.ComboBox_ProductGroup);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.TextBox_PartNumber);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.TextBox_Description);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Location = new System.Drawing.Point(7, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(600, 165);
			this.groupBox1.TabIndex = 29;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Details";
			// 
			// CheckBox_EnableNationalPriceFile
			// 
			this.CheckBox_EnableNationalPriceFile.AutoSize = true;
			this.CheckBox_EnableNationalPriceFile.Location = new System.Drawing.Point(418, 138);
			this.CheckBox_EnableNationalPriceFile.Name = "CheckBox_EnableNationalPriceFile";
			this.CheckBox_EnableNationalPriceFile.Size = new System.Drawing.Size(160, 17);
			this.CheckBox_EnableNationalPriceFile.TabIndex = 73;
			this.CheckBox_EnableNationalPriceFile.Text = "Include in National Price File";
			this.CheckBox_EnableNationalPriceFile.UseVisualStyleBackColor = true;
			this.CheckBox_EnableNationalPriceFile.CheckedChanged += new System.EventHandler(this.TextChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(484, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 13);
			this.label8.TabIndex = 72;
			this.label8.Text = "Part is Active:";
			// 
			// PictureBox_Inactive
			// 
			this.PictureBox_Inactive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.PictureBox_Inactive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox_Inactive.Location = new System.Drawing.Point(558, 16);
			this.PictureBox_Inactive.Name = "PictureBox_Inactive";
			this.PictureBox_Inactive.Size = new System.Drawing.Size(20, 20);
			this.PictureBox_Inactive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.PictureBox_Inactive.TabIndex = 71;
			this.PictureBox_Inactive.TabStop = false;
			this.PictureBox_Inactive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox_Inactive_MouseClick);
			// 
			// Button_EditGroups
			// 
			this.Button_EditGroups.Location = new System.Drawing.Point(296, 134);
			this.Button_EditGroups.Name = "Button_EditGroups";
			this.Button_EditGroups.Size = new System.Drawing.Size(88, 23);
			this.Button_EditGroups.TabIndex = 70;
			this.Button_EditGroups.Text = "Edit Groups**";
			this.Button_EditGroups.UseVisualStyleBackColor = true;
			this.Button_EditGroups.Click += new System.EventHandler(this.Button_EditGroups_Click);
			// 
			// Panel_Counts
			// 
			this.Panel_Counts.Controls.Add(this.label3);
			this.Panel_Counts.Controls.Add(this.TextBox_MinimumStock);
			this.Panel_Counts.Controls.Add(this.label4);
			this.Panel_Counts.Controls.Add(this.TextBox_CurrentStock);
			this.Panel_Counts.Controls.Add(this.TextBox_MinimumOperating);
			this.Panel_Counts.Controls.Add(this.label10);
			this.Panel_Counts.Location = new System.Drawing.Point(4, 73);
			this.Panel_Counts.Name = "Panel_Counts";
			this.Panel_Counts.Size = new System.Drawing.Size(578, 27);
			this.Panel_Counts.TabIndex = 32;
			// 
			// ComboBox_ProductGroup
			// 
			this.ComboBox_ProductGroup.DropDownHeight = 250;
			this.ComboBox_ProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_ProductGroup.FormattingEnabled = true;
			this.ComboBox_ProductGroup.IntegralHeight = false;
			this.ComboBox_ProductGroup.Location = new System.Drawing.Point(88, 135);
			this.ComboBox_ProductGroup.MaxDropDownItems = 25;
			this.ComboBox_ProductGroup.Name = "ComboBox_ProductGroup";
			this.ComboBox_ProductGroup.Size = new System.Drawing.Size(202, 21);
			this.ComboBox_ProductGroup.TabIndex = 5;
			this.ComboBox_ProductGroup.SelectedIndexChanged += new System.EventHandler(this.TextChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(7, 138);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(79, 13);
			this.label14.TabIndex = 13;
			this.label14.Text = "Product Group:";
			// 
			// GroupBox_Buying
			// 
			this.GroupBox_Buying.Controls.Add(this.Label_SellUnits);
			this.GroupBox_Buying.Controls.Add(this.TextBox_BuyQuantity);
			this.GroupBox_Buying.Controls.Add(this.TextBox_BuyUnits);
			this.GroupBox_Buying.Controls.Add(this.TextBox_OnOrder);
			this.GroupBox_Buying.Controls.Add(this.label18);
			this.GroupBox_Buying.Controls.Add(this.Label_SupplierCurrency);
			this.GroupBox_Buying.Controls.Add(this.TextBox_SupplierPrice);
			this.GroupBox_Buying.Controls.Add(this.label17);
			this.GroupBox_Buying.Controls.Add(this.ComboBox_Suppliers);
			this.GroupBox_Buying.Controls.Add(this.label16);
			this.GroupBox_Buying.Controls.Add(this.TextBox_SupplierPartNumber);
			this.GroupBox_Buying.Controls.Add(this.label15);
			this.GroupBox_Buying.Controls.Add(this.label13);
			this.GroupBox_Buying.Controls.Add(this.TextBox_LeadTime);
			this.GroupBox_Buying.Controls.Add(this.label12);
			this.GroupBox_Buying.Controls.Add(this.TextBox_MOQ);
			this.GroupBox_Buying.Controls.Add(this.label11);
			this.GroupBox_Buying.Controls.Add(this.CheckBox_EditBuyQuantity);
			this.GroupBox_Buying.Location = new System.Drawing.Point(7, 174);
			this.GroupBox_Buying.Name = "GroupBox_Buying";
			this.GroupBox_Buying.Size = new System.Drawing.Size(600, 98);
			this.GroupBox_Buying.TabIndex = 30;
			this.GroupBox_Buying.TabStop = false;
			this.GroupBox_Buying.Text = "Buying";
			// 
			// Label_SellUnits
			// 
			this.Label_SellUnits.AutoSize = true;
			this.Label_SellUnits.Location = new System.Drawing.Point(545, 76);
			this.Label_SellUnits.Name = "Label_SellUnits";
			this.Label_SellUnits.Size = new System.Drawing.Size(29, 13);
			this.Label_SellUnits.TabIndex = 81;
			this.Label_SellUnits.Text = "units";
			// 
			// TextBox_BuyQuantity
			// 
			this.TextBox_BuyQuantity.Location = new System.Drawing.Point(502, 73);
			this.TextBox_BuyQuantity.MaxLength = 4;
			this.TextBox_BuyQuantity.Name = "TextBox_BuyQuantity";
			this.TextBox_BuyQuantity.Size = new System.Drawing.Size(40, 20);
			this.TextBox_BuyQuantity.TabIndex = 80;
			this.TextBox_BuyQuantity.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// TextBox_BuyUnits
			// 
			this.TextBox_BuyUnits.Location = new System.Drawing.Point(420, 73);
			this.TextBox_BuyUnits.MaxLength = 8;
			this.TextBox_BuyUnits.Name = "TextBox_BuyUnits";
			this.TextBox_BuyUnits.Size = new System.Drawing.Size(60, 20);
			this.TextBox_BuyUnits.TabIndex = 78;
			this.TextBox_BuyUnits.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_BuyUnits.Leave += new System.EventHandler(this.TextBox_SellUnits_Leave);
			// 
			// TextBox_OnOrder
			// 
			this.TextBox_OnOrder.Location = new System.Drawing.Point(513, 17);
			this.TextBox_OnOrder.MaxLength = 10;
			this.TextBox_OnOrder.Name = "TextBox_OnOrder";
			this.TextBox_OnOrder.ReadOnly = true;
			this.TextBox_OnOrder.Size = new System.Drawing.Size(64, 20);
			this.TextBox_OnOrder.TabIndex = 76;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ForeColor = System.Drawing.Color.SteelBlue;
			this.label18.Location = new System.Drawing.Point(415, 20);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(97, 13);
			this.label18.TabIndex = 77;
			this.label18.Text = "Currently On Order:";
			// 
			// Label_SupplierCurrency
			// 
			this.Label_SupplierCurrency.AutoSize = true;
			this.Label_SupplierCurrency.Location = new System.Drawing.Point(176, 76);
			this.Label_SupplierCurrency.Name = "Label_SupplierCurrency";
			this.Label_SupplierCurrency.Size = new System.Drawing.Size(30, 13);
			this.Label_SupplierCurrency.TabIndex = 75;
			this.Label_SupplierCurrency.Text = "NZD";
			// 
			// TextBox_SupplierPrice
			// 
			this.TextBox_SupplierPrice.Location = new System.Drawing.Point(85, 72);
			this.TextBox_SupplierPrice.MaxLength = 10;
			this.TextBox_SupplierPrice.Name = "TextBox_SupplierPrice";
			this.TextBox_SupplierPrice.Size = new System.Drawing.Size(89, 20);
			this.TextBox_SupplierPrice.TabIndex = 73;
			this.TextBox_SupplierPrice.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_SupplierPrice.Leave += new System.EventHandler(this.PartDollarTextBox_LoseFocus);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 75);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(75, 13);
			this.label17.TabIndex = 74;
			this.label17.Text = "Supplier Price:";
			// 
			// ComboBox_Suppliers
			// 
			this.ComboBox_Suppliers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Suppliers.FormattingEnabled = true;
			this.ComboBox_Suppliers.Location = new System.Drawing.Point(59, 45);
			this.ComboBox_Suppliers.MaxDropDownItems = 10;
			this.ComboBox_Suppliers.Name = "ComboBox_Suppliers";
			this.ComboBox_Suppliers.Size = new System.Drawing.Size(202, 21);
			this.ComboBox_Suppliers.TabIndex = 71;
			this.ComboBox_Suppliers.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Suppliers_SelectedIndexChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(9, 48);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 13);
			this.label16.TabIndex = 72;
			this.label16.Text = "Supplier:";
			// 
			// TextBox_SupplierPartNumber
			// 
			this.TextBox_SupplierPartNumber.Location = new System.Drawing.Point(377, 45);
			this.TextBox_SupplierPartNumber.MaxLength = 250;
			this.TextBox_SupplierPartNumber.Name = "TextBox_SupplierPartNumber";
			this.TextBox_SupplierPartNumber.Size = new System.Drawing.Size(200, 20);
			this.TextBox_SupplierPartNumber.TabIndex = 32;
			this.TextBox_SupplierPartNumber.TextChanged += new System.EventHandler(this.TextChanged);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(265, 48);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(110, 13);
			this.label15.TabIndex = 33;
			this.label15.Text = "Supplier Part Number:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(340, 20);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(38, 13);
			this.label13.TabIndex = 31;
			this.label13.Text = "weeks";
			// 
			// TextBox_LeadTime
			// 
			this.TextBox_LeadTime.Location = new System.Drawing.Point(273, 17);
			this.TextBox_LeadTime.MaxLength = 10;
			this.TextBox_LeadTime.Name = "TextBox_LeadTime";
			this.TextBox_LeadTime.Size = new System.Drawing.Size(65, 20);
			this.TextBox_LeadTime.TabIndex = 11;
			this.TextBox_LeadTime.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_LeadTime.Leave += new System.EventHandler(this.NumberTextBox_LoseFocus);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(211, 20);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(60, 13);
			this.label12.TabIndex = 30;
			this.label12.Text = "Lead Time:";
			// 
			// CheckBox_EditBuyQuantity
			// 
			this.CheckBox_EditBuyQuantity.AutoSize = true;
			this.CheckBox_EditBuyQuantity.Location = new System.Drawing.Point(267, 74);
			this.CheckBox_EditBuyQuantity.Name = "CheckBox_EditBuyQuantity";
			this.CheckBox_EditBuyQuantity.Size = new System.Drawing.Size(235, 17);
			this.CheckBox_EditBuyQuantity.TabIndex = 79;
			this.CheckBox_EditBuyQuantity.Text = "This item is purchased as a                        of";
			this.CheckBox_EditBuyQuantity.UseVisualStyleBackColor = true;
			this.CheckBox_EditBuyQuantity.CheckedChanged += new System.EventHandler(this.CheckBox_EditBuyQuantity_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.TextBox_SellUnits);
			this.groupBox3.Controls.Add(this.SmartGraph_History);
			this.groupBox3.Controls.Add(this.CheckBox_Built);
			this.groupBox3.Controls.Add(this.GroupBox_BuildPart);
			this.groupBox3.Controls.Add(this.TextBox_SellQuantity);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.CheckBox_EditSellQuantity);
			this.groupBox3.Location = new System.Drawing.Point(7, 278);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(600, 418);
			this.groupBox3.TabIndex = 31;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Selling";
			// 
			// TextBox_SellUnits
			// 
			this.TextBox_SellUnits.Location = new System.Drawing.Point(66, 17);
			this.TextBox_SellUnits.MaxLength = 8;
			this.TextBox_SellUnits.Name = "TextBox_SellUnits";
			this.TextBox_SellUnits.Size = new System.Drawing.Size(60, 20);
			this.TextBox_SellUnits.TabIndex = 81;
			this.TextBox_SellUnits.TextChanged += new System.EventHandler(this.TextChanged);
			this.TextBox_SellUnits.Leave += new System.EventHandler(this.TextBox_SellUnits_Leave);
			// 
			// SmartGraph_History
			// 
			this.SmartGraph_History.AlternatingBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(235)))));
			this.SmartGraph_History.AxisLabelColor = System.Drawing.Color.Black;
			this.SmartGraph_History.AxisLabelFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SmartGraph_History.AxisTitleColor = System.Drawing.Color.Black;
			this.SmartGraph_History.AxisTitleFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SmartGraph_History.BackgroundColor = System.Drawing.SystemColors.Control;
			this.SmartGraph_History.DataColor = System.Drawing.Color.SteelBlue;
			this.SmartGraph_History.DataHighlightColor = System.Drawing.Color.LimeGreen;
			this.SmartGraph_History.DataLabelColor = System.Drawing.Color.Black;
			this.SmartGraph_History.DataLabelFont = new System.Drawing.Font("Arial", 8.25F);
			this.SmartGraph_History.DataOutlineColor = System.Drawing.Color.Black;
			this.SmartGraph_History.GraphType = CustomControls.SmartGraph.SmartGraphType.Smooth;
			this.SmartGraph_History.GridlineColor = System.Drawing.Color.LightGray;
			this.SmartGraph_History.LineColor = System.Drawing.Color.SteelBlue;
			this.SmartGraph_History.LineSize = 1.6D;
			this.SmartGraph_History.Location = new System.Drawing.Point(10, 295);
			this.SmartGraph_History.Name = "SmartGraph_History";
			this.SmartGraph_History.Size = new System.Drawing.Size(580, 117);
			this.SmartGraph_History.TabIndex = 80;
			this.SmartGraph_History.Title = "Sale History";
			this.SmartGraph_History.TitleColor = System.Drawing.Color.Black;
			this.SmartGraph_History.TitleFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SmartGraph_History.TrendlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(60)))), ((int)(((byte)(0)))));
			// 
			// Panel_Botom
			// 
			this.Panel_Botom.Controls.Add(this.Button_Cancel);
			this.Panel_Botom.Controls.Add(this.Button_OK);
			this.Panel_Botom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel_Botom.Location = new System.Drawing.Point(0, 702);
			this.Panel_Botom.Name = "Panel_Botom";
			this.Panel_Botom.Size = new System.Drawing.Size(614, 35);
			this.Panel_Botom.TabIndex = 32;
			// 
			// ToolTip_Active
			// 
			this.ToolTip_Active.AutoPopDelay = 5000;
			this.ToolTip_Active.InitialDelay = 500;
			this.ToolTip_Active.ReshowDelay = 200;
			this.ToolTip_Active.ToolTipTitle = "Active";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 13);
			this.label6.TabIndex = 82;
			this.label6.Text = "Sell Units:";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(269, 46);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(316, 25);
			this.label7.TabIndex = 83;
			this.label7.Text = "Enter the quantity to be used when this item is added to a sale.";
			// 
			// EditStockItemDialog
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(614, 737);
			this.Controls.Add(this.Panel_Botom);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.GroupBox_Buying);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditStockItemDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Edit Part";
			this.Load += new System.EventHandler(this.EditStockItemDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditStockItemDialog_FormClosing);
			this.GroupBox_BuildPart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PartsTable)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox_Inactive)).EndInit();
			this.Panel_Counts.ResumeLayout(false);
			this.Panel_Counts.PerformLayout();
			this.GroupBox_Buying.ResumeLayout(false);
			this.GroupBox_Buying.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.Panel_Botom.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox TextBox_PartNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TextBox_Description;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TextBox_CurrentStock;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TextBox_MinimumStock;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox CheckBox_Built;
        private System.Windows.Forms.GroupBox GroupBox_BuildPart;
        private System.Windows.Forms.Button Button_BuildAdd;
        private System.Windows.Forms.Button Button_BuildDelete;
        private System.Windows.Forms.CheckBox CheckBox_EditSellQuantity;
        private System.Windows.Forms.TextBox TextBox_SellQuantity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.TextBox TextBox_MinimumOperating;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TextBox_MOQ;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox GroupBox_Buying;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel Panel_Botom;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TextBox_LeadTime;
        private System.Windows.Forms.Panel Panel_Counts;
        private System.Windows.Forms.ComboBox ComboBox_ProductGroup;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button Button_EditGroups;
        private System.Windows.Forms.ComboBox ComboBox_Suppliers;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TextBox_SupplierPartNumber;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView PartsTable;
        private System.Windows.Forms.TextBox TextBox_BuildTotal;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label Label_SupplierCurrency;
        private System.Windows.Forms.TextBox TextBox_SupplierPrice;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TextBox_OnOrder;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox PictureBox_Inactive;
        private System.Windows.Forms.ToolTip ToolTip_Active;
        private System.Windows.Forms.Label label8;
        private CustomControls.SmartGraph.SmartGraph SmartGraph_History;
        private System.Windows.Forms.CheckBox CheckBox_EnableNationalPriceFile;
        private System.Windows.Forms.TextBox TextBox_BuyQuantity;
        private System.Windows.Forms.TextBox TextBox_BuyUnits;
		private System.Windows.Forms.CheckBox CheckBox_EditBuyQuantity;
		private System.Windows.Forms.Label Label_SellUnits;
		private System.Windows.Forms.TextBox TextBox_SellUnits;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
    }
}
