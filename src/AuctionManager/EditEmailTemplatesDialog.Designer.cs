using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

namespace AuctionManager
{
    public class EditEmailTemplatesDialog : System.Windows.Forms.Form
    {
        private void DisposeComponents()
        {
            #region Dispose
            if (this.components != null)
                this.components.Dispose();
            #endregion
        }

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_AddEmailTemplate = new System.Windows.Forms.Button();
            this.Button_DeleteEmailTemplate = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.TextBox_TemplateLabel = new System.Windows.Forms.TextBox();
            this.emailContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shippingMethodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TextBox_MailToName = new System.Windows.Forms.TextBox();
            this.TextBox_MailBody = new System.Windows.Forms.TextBox();
            this.TextBox_MailSubject = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.TextBox_MailTo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ListBox_EmailTemplates = new System.Windows.Forms.ListBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.panel14 = new System.Windows.Forms.Panel();
            this.TextBox_PreviewTo = new System.Windows.Forms.TextBox();
            this.TextBox_PreviewSubject = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.emailContextMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 528);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(734, 34);
            this.panel2.TabIndex = 11;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Button_OK);
            this.panel4.Controls.Add(this.Button_Cancel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(524, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(210, 34);
            this.panel4.TabIndex = 0;

            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(9, 2);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 8;
            this.Button_OK.Text = "  OK  ";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(105, 2);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 9;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Button_AddEmailTemplate
            // 
            this.Button_AddEmailTemplate.Location = new System.Drawing.Point(4, 9);
            this.Button_AddEmailTemplate.Name = "Button_AddEmailTemplate";
            this.Button_AddEmailTemplate.Size = new System.Drawing.Size(90, 26);
            this.Button_AddEmailTemplate.TabIndex = 2;
            this.Button_AddEmailTemplate.Text = "  Add  ";
            this.Button_AddEmailTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_AddEmailTemplate.UseVisualStyleBackColor = true;
            this.Button_AddEmailTemplate.Click += new System.EventHandler(this.Button_AddEmailTemplate_Click);
            // 
            // Button_DeleteEmailTemplate
            // 
            this.Button_DeleteEmailTemplate.Location = new System.Drawing.Point(4, 41);
            this.Button_DeleteEmailTemplate.Name = "Button_DeleteEmailTemplate";
            this.Button_DeleteEmailTemplate.Size = new System.Drawing.Size(90, 26);
            this.Button_DeleteEmailTemplate.TabIndex = 3;
            this.Button_DeleteEmailTemplate.Text = "Remove";
            this.Button_DeleteEmailTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_DeleteEmailTemplate.UseVisualStyleBackColor = true;
            this.Button_DeleteEmailTemplate.Click += new System.EventHandler(this.Button_DeleteEmailTemplate_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(475, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "Email:";
            this.label13.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Name:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Subject:";
            // 
            // TextBox_TemplateLabel
            // 
            this.TextBox_TemplateLabel.Enabled = false;
            this.TextBox_TemplateLabel.Location = new System.Drawing.Point(340, 10);
            this.TextBox_TemplateLabel.MaxLength = 100;
            this.TextBox_TemplateLabel.Name = "TextBox_TemplateLabel";
            this.TextBox_TemplateLabel.Size = new System.Drawing.Size(290, 20);
            this.TextBox_TemplateLabel.TabIndex = 18;
            this.TextBox_TemplateLabel.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // emailContextMenu
            // 
            this.emailContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createLinkToolStripMenuItem,
            this.macroToolStripMenuItem,
            this.insertValueToolStripMenuItem});
            this.emailContextMenu.Name = "htmlTextContextMenu";
            this.emailContextMenu.Size = new System.Drawing.Size(141, 70);
            // 
            // createLinkToolStripMenuItem
            // 
            this.createLinkToolStripMenuItem.Name = "createLinkToolStripMenuItem";
            this.createLinkToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.createLinkToolStripMenuItem.Text = "Create Link";
            this.createLinkToolStripMenuItem.Click += new System.EventHandler(this.htmlTextCreateLink_Clicked);
            // 
            // macroToolStripMenuItem
            // 
            this.macroToolStripMenuItem.Name = "macroToolStripMenuItem";
            this.macroToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.macroToolStripMenuItem.Text = "Insert Macro";
            // 
            // insertValueToolStripMenuItem
            // 
            this.insertValueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saleStatusToolStripMenuItem,
            this.saleSourceToolStripMenuItem,
            this.shippingMethodToolStripMenuItem});
            this.insertValueToolStripMenuItem.Name = "insertValueToolStripMenuItem";
            this.insertValueToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.insertValueToolStripMenuItem.Text = "Insert Value";
            // 
            // saleStatusToolStripMenuItem
            // 
            this.saleStatusToolStripMenuItem.Name = "saleStatusToolStripMenuItem";
            this.saleStatusToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.saleStatusToolStripMenuItem.Text = "Sale Status";
            // 
            // saleSourceToolStripMenuItem
            // 
            this.saleSourceToolStripMenuItem.Name = "saleSourceToolStripMenuItem";
            this.saleSourceToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.saleSourceToolStripMenuItem.Text = "Sale Source";
            // 
            // shippingMethodToolStripMenuItem
            // 
            this.shippingMethodToolStripMenuItem.Name = "shippingMethodToolStripMenuItem";
            this.shippingMethodToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.shippingMethodToolStripMenuItem.Text = "Shipping Method";
            // 
            // TextBox_MailToName
            // 
            this.TextBox_MailToName.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_MailToName.Dock = System.Windows.Forms.DockStyle.Top;
            this.TextBox_MailToName.Enabled = false;
            this.TextBox_MailToName.Location = new System.Drawing.Point(0, 0);
            this.TextBox_MailToName.MaxLength = 255;
            this.TextBox_MailToName.Name = "TextBox_MailToName";
            this.TextBox_MailToName.Size = new System.Drawing.Size(668, 20);
            this.TextBox_MailToName.TabIndex = 19;
            this.TextBox_MailToName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // TextBox_MailBody
            // 
            this.TextBox_MailBody.AcceptsReturn = true;
            this.TextBox_MailBody.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_MailBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_MailBody.Enabled = false;
            this.TextBox_MailBody.Location = new System.Drawing.Point(6, 1);
            this.TextBox_MailBody.Multiline = true;
            this.TextBox_MailBody.Name = "TextBox_MailBody";
            this.TextBox_MailBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_MailBody.Size = new System.Drawing.Size(722, 140);
            this.TextBox_MailBody.TabIndex = 21;
            this.TextBox_MailBody.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // TextBox_MailSubject
            // 
            this.TextBox_MailSubject.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_MailSubject.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TextBox_MailSubject.Enabled = false;
            this.TextBox_MailSubject.Location = new System.Drawing.Point(0, 25);
            this.TextBox_MailSubject.MaxLength = 255;
            this.TextBox_MailSubject.Name = "TextBox_MailSubject";
            this.TextBox_MailSubject.Size = new System.Drawing.Size(668, 20);
            this.TextBox_MailSubject.TabIndex = 20;
            this.TextBox_MailSubject.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TextBox_MailBody);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 1, 6, 4);
            this.panel1.Size = new System.Drawing.Size(734, 145);
            this.panel1.TabIndex = 26;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel11);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(734, 138);
            this.panel3.TabIndex = 27;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.TextBox_MailTo);
            this.panel11.Controls.Add(this.label13);
            this.panel11.Controls.Add(this.label1);
            this.panel11.Controls.Add(this.ListBox_EmailTemplates);
            this.panel11.Controls.Add(this.TextBox_TemplateLabel);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(634, 138);
            this.panel11.TabIndex = 28;
            // 
            // TextBox_MailTo
            // 
            this.TextBox_MailTo.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_MailTo.Enabled = false;
            this.TextBox_MailTo.Location = new System.Drawing.Point(510, 69);
            this.TextBox_MailTo.MaxLength = 255;
            this.TextBox_MailTo.Name = "TextBox_MailTo";
            this.TextBox_MailTo.Size = new System.Drawing.Size(290, 20);
            this.TextBox_MailTo.TabIndex = 18;
            this.TextBox_MailTo.Visible = false;
            this.TextBox_MailTo.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(304, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Label:";
            // 
            // ListBox_EmailTemplates
            // 
            this.ListBox_EmailTemplates.Enabled = false;
            this.ListBox_EmailTemplates.FormattingEnabled = true;
            this.ListBox_EmailTemplates.Location = new System.Drawing.Point(8, 9);
            this.ListBox_EmailTemplates.Name = "ListBox_EmailTemplates";
            this.ListBox_EmailTemplates.Size = new System.Drawing.Size(290, 121);
            this.ListBox_EmailTemplates.TabIndex = 20;
            this.ListBox_EmailTemplates.SelectedIndexChanged += new System.EventHandler(this.ListBox_EmailTemplates_SelectedIndexChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Button_DeleteEmailTemplate);
            this.panel5.Controls.Add(this.Button_AddEmailTemplate);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(634, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(100, 138);
            this.panel5.TabIndex = 25;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 138);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(734, 45);
            this.panel6.TabIndex = 28;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.TextBox_MailSubject);
            this.panel7.Controls.Add(this.TextBox_MailToName);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(60, 0);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel7.Size = new System.Drawing.Size(674, 45);
            this.panel7.TabIndex = 23;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label11);
            this.panel8.Controls.Add(this.label12);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(60, 45);
            this.panel8.TabIndex = 24;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 183);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser);
            this.splitContainer1.Panel2.Controls.Add(this.panel14);
            this.splitContainer1.Size = new System.Drawing.Size(734, 345);
            this.splitContainer1.SplitterDistance = 145;
            this.splitContainer1.TabIndex = 29;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 26);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(734, 170);
            this.webBrowser.TabIndex = 0;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.TextBox_PreviewTo);
            this.panel14.Controls.Add(this.TextBox_PreviewSubject);
            this.panel14.Controls.Add(this.label2);
            this.panel14.Controls.Add(this.label3);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(734, 26);
            this.panel14.TabIndex = 34;
            // 
            // TextBox_PreviewTo
            // 
            this.TextBox_PreviewTo.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_PreviewTo.Enabled = false;
            this.TextBox_PreviewTo.Location = new System.Drawing.Point(24, 1);
            this.TextBox_PreviewTo.Name = "TextBox_PreviewTo";
            this.TextBox_PreviewTo.ReadOnly = true;
            this.TextBox_PreviewTo.Size = new System.Drawing.Size(297, 20);
            this.TextBox_PreviewTo.TabIndex = 29;
            // 
            // TextBox_PreviewSubject
            // 
            this.TextBox_PreviewSubject.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_PreviewSubject.Enabled = false;
            this.TextBox_PreviewSubject.Location = new System.Drawing.Point(376, 1);
            this.TextBox_PreviewSubject.Name = "TextBox_PreviewSubject";
            this.TextBox_PreviewSubject.ReadOnly = true;
            this.TextBox_PreviewSubject.Size = new System.Drawing.Size(304, 20);
            this.TextBox_PreviewSubject.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "To:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(329, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Subject:";
            // 
            // EditEmailTemplatesDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(734, 562);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.MinimumSize = new System.Drawing.Size(750, 600);
            this.Name = "EditEmailTemplatesDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Email Templates";
            this.Load += new System.EventHandler(this.EditEmailTemplatesDialog_Load);
            this.Shown += new System.EventHandler(this.EditEmailTemplatesDialog_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditEmailTemplatesDialog_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.emailContextMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion

        public SqlDatabase.Database data;
        public Options options;
        #region Variables
        private bool editing;
        private bool changed;
        private int current_index;
        private AuctionManagerResources.Images resources;
        private int[] ids;
        private ToolStripMenuItem saleStatusToolStripMenuItem;
        private ListBox ListBox_EmailTemplates;
        private WebBrowser webBrowser;
        private Panel panel14;
        private TextBox TextBox_PreviewTo;
        private TextBox TextBox_PreviewSubject;
        private Label label2;
        private Label label3;
        private SplitContainer splitContainer1;
        private ToolStripMenuItem shippingMethodToolStripMenuItem;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel panel11;
        private Panel panel12;
        private TextBox textBox1;
        private ToolStripMenuItem insertValueToolStripMenuItem;
        private ToolStripMenuItem saleSourceToolStripMenuItem;
        private Button Button_OK;
        private TextBox TextBox_TemplateLabel;
        private TextBox TextBox_MailToName;
        private Button Button_Cancel;
        private Button Button_AddEmailTemplate;
        private Button Button_DeleteEmailTemplate;
        private Label label1;
        private Label label13;
        private Label label12;
        private Label label11;
        private TextBox TextBox_MailTo;
        private TextBox TextBox_MailBody;
        private TextBox TextBox_MailSubject;
        private ContextMenuStrip emailContextMenu;
        private ToolStripMenuItem createLinkToolStripMenuItem;
        private ToolStripMenuItem macroToolStripMenuItem;
        #endregion
        public EditEmailTemplatesDialog()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;

		#region Form Methods
        private void update_preview()
        {
            string s=null;

            webBrowser.DocumentText="";

            System.Threading.Thread.Sleep(15);

            if (ListBox_EmailTemplates.Items.Count>0)
            {
                s=TextBox_MailBody.Text;
                s=options.email.start+s+options.email.end;
                s=Module1.TranslateMacros(null, null, data, options, s);
                webBrowser.DocumentText=s.Replace("\r\n", "<br>").Replace("  ", "&nbsp;&nbsp;");

                s=TextBox_MailToName.Text;
                if (TextBox_MailTo.Text!=null) s+=" ("+TextBox_MailTo.Text+")";
                TextBox_PreviewTo.Text=Module1.TranslateMacros(null, null, data, options, s);
                TextBox_PreviewSubject.Text=Module1.TranslateMacros(null, null, data, options, TextBox_MailSubject.Text);
            }
            else
            {
                TextBox_PreviewTo.Text="";
                TextBox_PreviewSubject.Text="";
            }
        }

        private void EditEmailTemplatesDialog_Load(System.Object sender, System.EventArgs e)
        {
            int i;
            DataRow [] rows=null;
            DataRow [] rows2=null;
            string [] list=null;

            resources=new AuctionManagerResources.Images();

            Button_OK.Image=resources.image_button_ok;
            Button_Cancel.Image=resources.image_button_cancel;
            Button_AddEmailTemplate.Image=resources.image_button_add;
            Button_DeleteEmailTemplate.Image=resources.image_button_remove;

            list=AuctionManagerResources.Macros.Strings();
            for (i=0; i<list.Length; i++)
            {
                this.macroToolStripMenuItem.DropDownItems.Add(list[i]);
                this.macroToolStripMenuItem.DropDownItems[i].Click+=new System.EventHandler(this.AddMacro_Clicked);
            }

            this.saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Pending);
            this.saleStatusToolStripMenuItem.DropDownItems[0].Click+=new System.EventHandler(this.InsertValue_Clicked);
            this.saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.FundsReceived);
            this.saleStatusToolStripMenuItem.DropDownItems[1].Click+=new System.EventHandler(this.InsertValue_Clicked);
            this.saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Shipped);
            this.saleStatusToolStripMenuItem.DropDownItems[2].Click+=new System.EventHandler(this.InsertValue_Clicked);
            this.saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Complete);
            this.saleStatusToolStripMenuItem.DropDownItems[3].Click+=new System.EventHandler(this.InsertValue_Clicked);
            this.saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Cancelled);
            this.saleStatusToolStripMenuItem.DropDownItems[4].Click+=new System.EventHandler(this.InsertValue_Clicked);

            rows2=((DataTable)(data.databaseDataSet.SaleSource)).Select("");
            for (i=0; i<rows2.Length; i++)
            {
                this.saleSourceToolStripMenuItem.DropDownItems.Add((string)rows2[i]["Label"]);
                this.saleSourceToolStripMenuItem.DropDownItems[i].Click+=new System.EventHandler(this.InsertValue_Clicked);
            }

            for (i=0; i<((DataTable)(data.databaseDataSet.ShippingMethods)).Rows.Count; i++)
            {
                this.shippingMethodToolStripMenuItem.DropDownItems.Add(""+((DataTable)(data.databaseDataSet.ShippingMethods)).Rows[i]["Label"]);
                this.shippingMethodToolStripMenuItem.DropDownItems[i].Click+=new System.EventHandler(this.InsertValue_Clicked);
            }

            current_index=-1;
            editing=true;

            ListBox_EmailTemplates.Items.Clear();
            Array.Resize(ref ids, 0);

            rows=((DataTable)(data.databaseDataSet.EmailTemplates)).Select("", "Label ASC");
            for (i=0; i<rows.Length; i++)
            {
                if (rows[i].RowState!=DataRowState.Deleted)
                {
                    ListBox_EmailTemplates.Items.Add((string)rows[i]["Label"]);
                    Array.Resize(ref ids, ids.Length+1);
                    ids[ids.Length-1]=(int)rows[i]["ID"];
                }
            }

            editing=false;

            if (ListBox_EmailTemplates.Items.Count!=0) ListBox_EmailTemplates.SelectedIndex=0;
            if (options.email.templates_window_width!=Int32.MinValue)
            {
                this.Width=options.email.templates_window_width;
                this.Height=options.email.templates_window_height;
                this.Top=options.email.templates_window_top;
                this.Left=options.email.templates_window_left;
                try
                {
                    splitContainer1.SplitterDistance=options.email.templates_window_splitter;
                }
                catch (Exception)
                {
                }
            }

            changed=false;
        }

        private void EditEmailTemplatesDialog_Shown(System.Object sender, System.EventArgs e)
        {
            update_preview();
        }

        private void EditEmailTemplatesDialog_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (changed)
            {
                if (DialogResult==DialogResult.Cancel) // Cancel
                {
                    if (MessageBox.Show("You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel)==DialogResult.Cancel)
                    {
                        e.Cancel=true;
                    }
                }
                else
                {
                    this.ListBox_EmailTemplates_SelectedIndexChanged(null, null);
                }
            }

            options.email.templates_window_width=this.Width;
            options.email.templates_window_height=this.Height;
            options.email.templates_window_top=this.Top;
            options.email.templates_window_left=this.Left;
            options.email.templates_window_splitter=splitContainer1.SplitterDistance;
        }
		#endregion
		
		#region Control Change Handlers

        private void htmlTextCreateLink_Clicked(object sender, EventArgs e)
        {
            string url=null;
			
            if (TextBox_MailBody.Focused)
            {
                url=TextBox_MailBody.SelectedText;
                if (url.Length>=7 && url.Substring(0, 7)!="http://" && !url.StartsWith("https://", StringComparison.Ordinal))
                {
                    url="http://"+url;
                }
                TextBox_MailBody.SelectedText="<a href=\"" + url + "\">" + TextBox_MailBody.SelectedText + "</a>";
            }
        }

        private void AddMacro_Clicked(object sender, EventArgs e)
        {
            if (TextBox_MailToName.Focused)
            {
                TextBox_MailToName.SelectedText=((ToolStripMenuItem)sender).Text;
            }
            else if (TextBox_MailTo.Focused)
            {
                TextBox_MailTo.SelectedText=((ToolStripMenuItem)sender).Text;
            }
            else if (TextBox_MailSubject.Focused)
            {
                TextBox_MailSubject.SelectedText=((ToolStripMenuItem)sender).Text;
            }
            else if (TextBox_MailBody.Focused)
            {
                TextBox_MailBody.SelectedText=((ToolStripMenuItem)sender).Text;
            }
			
			return;
        }

        private void InsertValue_Clicked(object sender, EventArgs e)
        {
            if (TextBox_MailToName.Focused)
            {
                TextBox_MailToName.SelectedText=((ToolStripMenuItem)sender).Text;
            }
            else if (TextBox_MailTo.Focused)
            {
                TextBox_MailTo.SelectedText=((ToolStripMenuItem)sender).Text;
            }
            else if (TextBox_MailSubject.Focused)
            {
                TextBox_MailSubject.SelectedText=((ToolStripMenuItem)sender).Text;
            }
            else if (TextBox_MailBody.Focused)
            {
                TextBox_MailBody.SelectedText=((ToolStripMenuItem)sender).Text;
            }
        }
		
        private void ListBox_EmailTemplates_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            DataRow [] rows;

            if (editing) return;

            // save current

            if (current_index>=0 && current_index<ListBox_EmailTemplates.Items.Count)
            {
                rows=((DataTable)(data.databaseDataSet.EmailTemplates)).Select("ID = '"+ids[current_index]+"'");

                if (rows.Length>0)
                {
                    rows[0]["Label"]=TextBox_TemplateLabel.Text;
                    rows[0]["ToName"]=TextBox_MailToName.Text;
                    rows[0]["ToEmail"]=TextBox_MailTo.Text;
                    rows[0]["Subject"]=TextBox_MailSubject.Text;
                    rows[0]["Body"]=TextBox_MailBody.Text;
                }
            }

            // load new
			
            current_index=ListBox_EmailTemplates.SelectedIndex;
            if (current_index<0) return;

            editing=true;

            rows=((DataTable)(data.databaseDataSet.EmailTemplates)).Select("ID = '"+ids[current_index]+"'");

            if (rows.Length>0)
            {
                ListBox_EmailTemplates.Enabled=true;

                TextBox_TemplateLabel.Enabled=true;
                TextBox_MailToName.Enabled=true;
                TextBox_MailTo.Enabled=true;
                TextBox_MailSubject.Enabled=true;
                TextBox_MailBody.Enabled=true;
                TextBox_PreviewTo.Enabled=true;
                TextBox_PreviewSubject.Enabled=true;

                TextBox_TemplateLabel.Text=(string)rows[0]["Label"];
                TextBox_MailToName.Text=(string)rows[0]["ToName"];
                TextBox_MailTo.Text=(string)rows[0]["ToEmail"];
                TextBox_MailSubject.Text=(string)rows[0]["Subject"];
                TextBox_MailBody.Text=(string)rows[0]["Body"];
            }

            update_preview();
            editing=false;
        }

        private void Button_AddEmailTemplate_Click(System.Object sender, System.EventArgs e)
        {
            DataRow row=null;

            row=((DataTable)(data.databaseDataSet.EmailTemplates)).NewRow();
            row["Label"]="New Email Template";
            row["ToName"]="[IF [CardIsBusiness] THEN [CardContact] ELSE \"[CardFirstName] [CardLastName]\"]";
            row["ToEmail"]="[CardEmail]";
            row["Subject"]="";
            row["Body"]="";
            ((DataTable)(data.databaseDataSet.EmailTemplates)).Rows.Add(row);

            editing=true;
            ListBox_EmailTemplates.Items.Add((string)row["Label"]);
            Array.Resize(ref ids, ids.Length+1);
            ids[ids.Length-1]=(int)row["ID"];
            editing=false;
            ListBox_EmailTemplates.SelectedIndex=ListBox_EmailTemplates.Items.Count-1;
            changed=true;
        }
		
        private void Button_DeleteEmailTemplate_Click(System.Object sender, System.EventArgs e)
        {
            int i;
            DataRow [] rows=null;

            editing=true;

            if (current_index>=0)
            {
                if (((DataTable)(data.databaseDataSet.ShippingMethods)).Select("EmailTemplateID = "+ids[current_index]).Length>0)
                {
                    MessageBox.Show("This email template is currently assigned to one or more shipping methods and cannot be deleted.", "Delete Email Template Error");
                    editing=false;
                    return;
                }

                rows=((DataTable)(data.databaseDataSet.EmailTemplates)).Select("ID = '"+ids[current_index]+"'");

                if (rows.Length>0)
                {
                    rows[0].Delete();
                    for (i=current_index; i<ids.Length-1; i++) ids[i]=ids[i+1];
                    Array.Resize(ref ids, ids.Length-1);
                    ListBox_EmailTemplates.Items.RemoveAt(current_index);
                }
            }

            changed=true;

            if (ListBox_EmailTemplates.Items.Count>0)
            {
                if (current_index>=ListBox_EmailTemplates.Items.Count)
                {
                    ListBox_EmailTemplates.SelectedIndex=ListBox_EmailTemplates.Items.Count-1;
                }
                else
                {
                    ListBox_EmailTemplates.SelectedIndex=current_index;
                }
            }
            else
            {
                ListBox_EmailTemplates.Enabled=false;

                TextBox_TemplateLabel.Enabled=false;
                TextBox_TemplateLabel.Text="";
                TextBox_MailToName.Enabled=false;
                TextBox_MailToName.Text="";
                TextBox_MailTo.Enabled=false;
                TextBox_MailTo.Text="";
                TextBox_MailSubject.Enabled=false;
                TextBox_MailSubject.Text="";
                TextBox_MailBody.Enabled=false;
                TextBox_MailBody.Text="";
                TextBox_PreviewTo.Enabled=false;
                TextBox_PreviewSubject.Enabled=false;
                update_preview();
            }

            // load new

            editing=false;
            current_index=-1;
            ListBox_EmailTemplates_SelectedIndexChanged(null, null);
        }

        private void TextChanged(System.Object sender, System.EventArgs e)
        {
            if (editing) return;

            ListBox_EmailTemplates.Items[current_index]=TextBox_TemplateLabel.Text;
            update_preview();
            changed=true;
        }
		#endregion
    }
}
