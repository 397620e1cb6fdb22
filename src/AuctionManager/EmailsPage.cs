/*
 * A user control for browsing emails. A top bar holds a filter box, Clear and More buttons and a
 * filter-status link label, with a right-docked New, Reply and Delete group. A read-only,
 * full-row-select grid fills the rest. The control only sets button images on Load and empties the
 * filter on Escape; its public controls are left for outside code to fill and handle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


namespace AuctionManager
{
    public class EmailsPage : System.Windows.Forms.UserControl
    {
        private AuctionManagerResources.Images resources;
        public Button Button_NewEmail;
        public Button Button_ReplyEmail;
        public TextBox TextBox_Filter;
        public Button Button_ClearFilter;
        private Panel Panel_Top;
        private Label label17;
        private Panel panel27;
        public DataGridView EmailsTable;
        public Button Button_DeleteEmail;
        /// <summary>
        /// This link label's text is a placeholder. Nothing in this control changes it.
        /// </summary>
        public LinkLabel Label_FilterOptionsStatus;
        public Button Button_MoreFilterOptions;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public EmailsPage()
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
            this.Panel_Top = new System.Windows.Forms.Panel();
            this.Label_FilterOptionsStatus = new System.Windows.Forms.LinkLabel();
            this.Button_MoreFilterOptions = new System.Windows.Forms.Button();
            this.panel27 = new System.Windows.Forms.Panel();
            this.Button_DeleteEmail = new System.Windows.Forms.Button();
            this.Button_NewEmail = new System.Windows.Forms.Button();
            this.Button_ReplyEmail = new System.Windows.Forms.Button();
            this.TextBox_Filter = new System.Windows.Forms.TextBox();
            this.Button_ClearFilter = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.EmailsTable = new System.Windows.Forms.DataGridView();
            this.Panel_Top.SuspendLayout();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmailsTable)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Top
            // 
            this.Panel_Top.BackColor = System.Drawing.Color.Transparent;
            this.Panel_Top.Controls.Add(this.Label_FilterOptionsStatus);
            this.Panel_Top.Controls.Add(this.Button_MoreFilterOptions);
            this.Panel_Top.Controls.Add(this.panel27);
            this.Panel_Top.Controls.Add(this.TextBox_Filter);
            this.Panel_Top.Controls.Add(this.Button_ClearFilter);
            this.Panel_Top.Controls.Add(this.label17);
            this.Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Top.Location = new System.Drawing.Point(0, 0);
            this.Panel_Top.Name = "Panel_Top";
            this.Panel_Top.Padding = new System.Windows.Forms.Padding(2);
            this.Panel_Top.Size = new System.Drawing.Size(1000, 30);
            this.Panel_Top.TabIndex = 13;
            // 
            // Label_FilterOptionsStatus
            // 
            this.Label_FilterOptionsStatus.AutoSize = true;
            this.Label_FilterOptionsStatus.Location = new System.Drawing.Point(356, 9);
            this.Label_FilterOptionsStatus.Name = "Label_FilterOptionsStatus";
            this.Label_FilterOptionsStatus.Size = new System.Drawing.Size(109, 13);
            this.Label_FilterOptionsStatus.TabIndex = 56;
            this.Label_FilterOptionsStatus.TabStop = true;
            this.Label_FilterOptionsStatus.Text = "<Filter options status>";
            // 
            // Button_MoreFilterOptions
            // 
            this.Button_MoreFilterOptions.Location = new System.Drawing.Point(290, 4);
            this.Button_MoreFilterOptions.Name = "Button_MoreFilterOptions";
            this.Button_MoreFilterOptions.Size = new System.Drawing.Size(60, 22);
            this.Button_MoreFilterOptions.TabIndex = 55;
            this.Button_MoreFilterOptions.Text = "More...";
            this.Button_MoreFilterOptions.UseVisualStyleBackColor = true;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.Button_DeleteEmail);
            this.panel27.Controls.Add(this.Button_NewEmail);
            this.panel27.Controls.Add(this.Button_ReplyEmail);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel27.Location = new System.Drawing.Point(759, 2);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(239, 26);
            this.panel27.TabIndex = 9;
            // 
            // Button_NewEmail
            // 
            this.Button_NewEmail.Location = new System.Drawing.Point(0, 1);
            this.Button_NewEmail.Name = "Button_NewEmail";
            this.Button_NewEmail.Size = new System.Drawing.Size(75, 24);
            this.Button_NewEmail.TabIndex = 1;
            this.Button_NewEmail.Text = "New";
            this.Button_NewEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_NewEmail.UseVisualStyleBackColor = true;
            // 
            // Button_ReplyEmail
            // 
            this.Button_ReplyEmail.Location = new System.Drawing.Point(81, 1);
            this.Button_ReplyEmail.Name = "Button_ReplyEmail";
            this.Button_ReplyEmail.Size = new System.Drawing.Size(75, 24);
            this.Button_ReplyEmail.TabIndex = 2;
            this.Button_ReplyEmail.Text = "Reply";
            this.Button_ReplyEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_ReplyEmail.UseVisualStyleBackColor = true;
            // 
            // TextBox_Filter
            // 
            this.TextBox_Filter.Location = new System.Drawing.Point(32, 5);
            this.TextBox_Filter.Name = "TextBox_Filter";
            this.TextBox_Filter.Size = new System.Drawing.Size(200, 20);
            this.TextBox_Filter.TabIndex = 6;
            this.TextBox_Filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Filter_KeyPress);
            // 
            // Button_ClearFilter
            // 
            this.Button_ClearFilter.Location = new System.Drawing.Point(238, 4);
            this.Button_ClearFilter.Name = "Button_ClearFilter";
            this.Button_ClearFilter.Size = new System.Drawing.Size(46, 22);
            this.Button_ClearFilter.TabIndex = 8;
            this.Button_ClearFilter.Text = "Clear";
            this.Button_ClearFilter.UseVisualStyleBackColor = true;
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
            // EmailsTable
            // 
            this.EmailsTable.AllowUserToAddRows = false;
            this.EmailsTable.AllowUserToDeleteRows = false;
            this.EmailsTable.AllowUserToOrderColumns = true;
            this.EmailsTable.AllowUserToResizeRows = false;
            this.EmailsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.EmailsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EmailsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.EmailsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.EmailsTable.ColumnHeadersHeight = 35;
            this.EmailsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.EmailsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EmailsTable.Location = new System.Drawing.Point(0, 30);
            this.EmailsTable.Name = "EmailsTable";
            this.EmailsTable.ReadOnly = true;
            this.EmailsTable.RowHeadersVisible = false;
            this.EmailsTable.RowTemplate.Height = 20;
            this.EmailsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.EmailsTable.Size = new System.Drawing.Size(1000, 770);
            this.EmailsTable.TabIndex = 14;
            // 
            // Button_DeleteEmail
            // 
            this.Button_DeleteEmail.Location = new System.Drawing.Point(162, 1);
            this.Button_DeleteEmail.Name = "Button_DeleteEmail";
            this.Button_DeleteEmail.Size = new System.Drawing.Size(75, 24);
            this.Button_DeleteEmail.TabIndex = 3;
            this.Button_DeleteEmail.Text = "Delete";
            this.Button_DeleteEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_DeleteEmail.UseVisualStyleBackColor = true;
            // 
            // EmailsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EmailsTable);
            this.Controls.Add(this.Panel_Top);
            this.Name = "EmailsPage";
            this.Size = new System.Drawing.Size(1000, 800);
            this.Load += new System.EventHandler(this.EmailsPage_Load);
            this.Panel_Top.ResumeLayout(false);
            this.Panel_Top.PerformLayout();
            this.panel27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EmailsTable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void EmailsPage_Load(object sender, System.EventArgs e)
        {
            // Only the New, Reply and Delete buttons get images here. The filter buttons stay
            // text-only.
            resources = new AuctionManagerResources.Images();
            Button_NewEmail.Image = resources.image_button_add;
            Button_ReplyEmail.Image = resources.image_button_reply;
            Button_DeleteEmail.Image = resources.image_button_remove;
        }

        private void TextBox_Filter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character code 27 is Escape. This is the same check CardsPage makes with
            // (char)Keys.Escape.
            if (e.KeyChar == (char)27)
            {
                TextBox_Filter.Text = "";
            }
        }
    }
}
