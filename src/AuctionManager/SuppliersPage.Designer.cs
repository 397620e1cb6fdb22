namespace AuctionManager
{
    partial class SuppliersPage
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
            this.SplitContainer_Suppliers = new System.Windows.Forms.SplitContainer();
            this.SuppliersTable = new System.Windows.Forms.DataGridView();
            this.PurchaseOrdersTable = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Button_NewSupplier = new System.Windows.Forms.Button();
            this.Button_EditSupplier = new System.Windows.Forms.Button();
            this.Button_DeleteSupplier = new System.Windows.Forms.Button();
            this.Button_NewPurchaseOrder = new System.Windows.Forms.Button();
            this.Button_EditPurchaseOrder = new System.Windows.Forms.Button();
            this.SplitContainer_Suppliers.Panel1.SuspendLayout();
            this.SplitContainer_Suppliers.Panel2.SuspendLayout();
            this.SplitContainer_Suppliers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SuppliersTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseOrdersTable)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainer_Suppliers
            // 
            this.SplitContainer_Suppliers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer_Suppliers.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer_Suppliers.Name = "SplitContainer_Suppliers";
            // 
            // SplitContainer_Suppliers.Panel1
            // 
            this.SplitContainer_Suppliers.Panel1.Controls.Add(this.SuppliersTable);
            this.SplitContainer_Suppliers.Panel1.Controls.Add(this.panel1);
            // 
            // SplitContainer_Suppliers.Panel2
            // 
            this.SplitContainer_Suppliers.Panel2.Controls.Add(this.PurchaseOrdersTable);
            this.SplitContainer_Suppliers.Panel2.Controls.Add(this.panel3);
            this.SplitContainer_Suppliers.Size = new System.Drawing.Size(900, 620);
            this.SplitContainer_Suppliers.SplitterDistance = 400;
            this.SplitContainer_Suppliers.TabIndex = 0;
            // 
            // SuppliersTable
            // 
            this.SuppliersTable.AllowUserToAddRows = false;
            this.SuppliersTable.AllowUserToDeleteRows = false;
            this.SuppliersTable.AllowUserToOrderColumns = true;
            this.SuppliersTable.AllowUserToResizeRows = false;
            this.SuppliersTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SuppliersTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SuppliersTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SuppliersTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.SuppliersTable.ColumnHeadersHeight = 35;
            this.SuppliersTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SuppliersTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SuppliersTable.Location = new System.Drawing.Point(0, 30);
            this.SuppliersTable.MultiSelect = false;
            this.SuppliersTable.Name = "SuppliersTable";
            this.SuppliersTable.ReadOnly = true;
            this.SuppliersTable.RowHeadersVisible = false;
            this.SuppliersTable.RowTemplate.Height = 20;
            this.SuppliersTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SuppliersTable.Size = new System.Drawing.Size(400, 590);
            this.SuppliersTable.TabIndex = 1;
            // 
            // PurchaseOrdersTable
            // 
            this.PurchaseOrdersTable.AllowUserToAddRows = false;
            this.PurchaseOrdersTable.AllowUserToDeleteRows = false;
            this.PurchaseOrdersTable.AllowUserToOrderColumns = true;
            this.PurchaseOrdersTable.AllowUserToResizeRows = false;
            this.PurchaseOrdersTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.PurchaseOrdersTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PurchaseOrdersTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.PurchaseOrdersTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.PurchaseOrdersTable.ColumnHeadersHeight = 35;
            this.PurchaseOrdersTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.PurchaseOrdersTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PurchaseOrdersTable.Location = new System.Drawing.Point(0, 30);
            this.PurchaseOrdersTable.MultiSelect = false;
            this.PurchaseOrdersTable.Name = "PurchaseOrdersTable";
            this.PurchaseOrdersTable.ReadOnly = true;
            this.PurchaseOrdersTable.RowHeadersVisible = false;
            this.PurchaseOrdersTable.RowTemplate.Height = 20;
            this.PurchaseOrdersTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PurchaseOrdersTable.Size = new System.Drawing.Size(496, 590);
            this.PurchaseOrdersTable.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(400, 30);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Button_NewSupplier);
            this.panel2.Controls.Add(this.Button_EditSupplier);
            this.panel2.Controls.Add(this.Button_DeleteSupplier);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(184, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(214, 26);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(2);
            this.panel3.Size = new System.Drawing.Size(496, 30);
            this.panel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Button_NewPurchaseOrder);
            this.panel4.Controls.Add(this.Button_EditPurchaseOrder);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(351, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(143, 26);
            this.panel4.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Suppliers:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Purchase Orders:";
            // 
            // Button_NewSupplier
            // 
            this.Button_NewSupplier.Location = new System.Drawing.Point(2, 1);
            this.Button_NewSupplier.Name = "Button_NewSupplier";
            this.Button_NewSupplier.Size = new System.Drawing.Size(65, 24);
            this.Button_NewSupplier.TabIndex = 0;
            this.Button_NewSupplier.Text = "New";
            this.Button_NewSupplier.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_NewSupplier.UseVisualStyleBackColor = true;
            // 
            // Button_EditSupplier
            // 
            this.Button_EditSupplier.Location = new System.Drawing.Point(73, 1);
            this.Button_EditSupplier.Name = "Button_EditSupplier";
            this.Button_EditSupplier.Size = new System.Drawing.Size(65, 24);
            this.Button_EditSupplier.TabIndex = 1;
            this.Button_EditSupplier.Text = "Edit";
            this.Button_EditSupplier.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_EditSupplier.UseVisualStyleBackColor = true;
            // 
            // Button_DeleteSupplier
            // 
            this.Button_DeleteSupplier.Location = new System.Drawing.Point(144, 1);
            this.Button_DeleteSupplier.Name = "Button_DeleteSupplier";
            this.Button_DeleteSupplier.Size = new System.Drawing.Size(65, 24);
            this.Button_DeleteSupplier.TabIndex = 2;
            this.Button_DeleteSupplier.Text = "Delete";
            this.Button_DeleteSupplier.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_DeleteSupplier.UseVisualStyleBackColor = true;
            // 
            // Button_NewPurchaseOrder
            // 
            this.Button_NewPurchaseOrder.Location = new System.Drawing.Point(2, 1);
            this.Button_NewPurchaseOrder.Name = "Button_NewPurchaseOrder";
            this.Button_NewPurchaseOrder.Size = new System.Drawing.Size(65, 24);
            this.Button_NewPurchaseOrder.TabIndex = 0;
            this.Button_NewPurchaseOrder.Text = "New";
            this.Button_NewPurchaseOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_NewPurchaseOrder.UseVisualStyleBackColor = true;
            // 
            // Button_EditPurchaseOrder
            // 
            this.Button_EditPurchaseOrder.Location = new System.Drawing.Point(73, 1);
            this.Button_EditPurchaseOrder.Name = "Button_EditPurchaseOrder";
            this.Button_EditPurchaseOrder.Size = new System.Drawing.Size(65, 24);
            this.Button_EditPurchaseOrder.TabIndex = 1;
            this.Button_EditPurchaseOrder.Text = "Edit";
            this.Button_EditPurchaseOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_EditPurchaseOrder.UseVisualStyleBackColor = true;
            // 
            // SuppliersPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SplitContainer_Suppliers);
            this.Name = "SuppliersPage";
            this.Size = new System.Drawing.Size(900, 620);
            this.Load += new System.EventHandler(this.SuppliersPage_Load);
            this.SplitContainer_Suppliers.Panel1.ResumeLayout(false);
            this.SplitContainer_Suppliers.Panel2.ResumeLayout(false);
            this.SplitContainer_Suppliers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SuppliersTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseOrdersTable)).EndInit();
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
