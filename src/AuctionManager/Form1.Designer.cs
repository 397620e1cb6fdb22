namespace AuctionManager {
    partial class Form1 {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentProfilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        public System.Windows.Forms.SplitContainer SplitContainer_Main;
        private System.Windows.Forms.WebBrowser webBrowser_QuickInfo;
        public System.Windows.Forms.ListBox ListBox_Attention;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportCardsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportSalesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportStockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportSuppliersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportPurchaseOrdersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailTemplatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem automatedSaleEmailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mailingListsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem feedbackTextsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remindersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printLabelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentCrashesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        public System.Windows.Forms.TabControl TabControl_Main;
        private System.Windows.Forms.StatusStrip statusStrip;
        public System.Windows.Forms.ToolStripStatusLabel Label_Status;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentProfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SplitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.webBrowser_QuickInfo = new System.Windows.Forms.WebBrowser();
            this.ListBox_Attention = new System.Windows.Forms.ListBox();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSuppliersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPurchaseOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailTemplatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.automatedSaleEmailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mailingListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feedbackTextsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remindersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printLabelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentCrashesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TabControl_Main = new System.Windows.Forms.TabControl();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.Label_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.SplitContainer_Main.Panel1.SuspendLayout();
            this.SplitContainer_Main.Panel2.SuspendLayout();
            this.SplitContainer_Main.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProfileToolStripMenuItem,
            this.recentProfilesToolStripMenuItem,
            this.saveProfileToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openProfileToolStripMenuItem
            // 
            this.openProfileToolStripMenuItem.Name = "openProfileToolStripMenuItem";
            this.openProfileToolStripMenuItem.Text = "&Open Profile...";
            this.openProfileToolStripMenuItem.Click += new System.EventHandler(this.openProfileToolStripMenuItem_Click);
            // 
            // recentProfilesToolStripMenuItem
            // 
            this.recentProfilesToolStripMenuItem.Name = "recentProfilesToolStripMenuItem";
            this.recentProfilesToolStripMenuItem.Text = "&Recent Profiles";
            // 
            // saveProfileToolStripMenuItem
            // 
            this.saveProfileToolStripMenuItem.Name = "saveProfileToolStripMenuItem";
            this.saveProfileToolStripMenuItem.Text = "&Save Profile";
            this.saveProfileToolStripMenuItem.Click += new System.EventHandler(this.saveProfileToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftPanelToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // leftPanelToolStripMenuItem
            // 
            this.leftPanelToolStripMenuItem.Name = "leftPanelToolStripMenuItem";
            this.leftPanelToolStripMenuItem.Text = "&Left Panel";
            this.leftPanelToolStripMenuItem.Click += new System.EventHandler(this.Button_LeftPanel_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.toolStripSeparator3,
            this.emailTemplatesToolStripMenuItem,
            this.automatedSaleEmailsToolStripMenuItem,
            this.mailingListsToolStripMenuItem,
            this.feedbackTextsToolStripMenuItem,
            this.remindersToolStripMenuItem,
            this.printLabelsToolStripMenuItem,
            this.sendMessageToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.recentCrashesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportCardsToolStripMenuItem,
            this.exportSalesToolStripMenuItem,
            this.exportStockToolStripMenuItem,
            this.exportSuppliersToolStripMenuItem,
            this.exportPurchaseOrdersToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Text = "&Export";
            // 
            // exportCardsToolStripMenuItem
            // 
            this.exportCardsToolStripMenuItem.Name = "exportCardsToolStripMenuItem";
            this.exportCardsToolStripMenuItem.Text = "&Cards...";
            this.exportCardsToolStripMenuItem.Click += new System.EventHandler(this.exportCardsToolStripMenuItem_Click);
            // 
            // exportSalesToolStripMenuItem
            // 
            this.exportSalesToolStripMenuItem.Name = "exportSalesToolStripMenuItem";
            this.exportSalesToolStripMenuItem.Text = "&Sales...";
            this.exportSalesToolStripMenuItem.Click += new System.EventHandler(this.exportSalesToolStripMenuItem_Click);
            // 
            // exportStockToolStripMenuItem
            // 
            this.exportStockToolStripMenuItem.Name = "exportStockToolStripMenuItem";
            this.exportStockToolStripMenuItem.Text = "S&tock...";
            this.exportStockToolStripMenuItem.Click += new System.EventHandler(this.exportStockToolStripMenuItem_Click);
            // 
            // exportSuppliersToolStripMenuItem
            // 
            this.exportSuppliersToolStripMenuItem.Name = "exportSuppliersToolStripMenuItem";
            this.exportSuppliersToolStripMenuItem.Text = "Su&ppliers...";
            this.exportSuppliersToolStripMenuItem.Click += new System.EventHandler(this.exportSuppliersToolStripMenuItem_Click);
            // 
            // exportPurchaseOrdersToolStripMenuItem
            // 
            this.exportPurchaseOrdersToolStripMenuItem.Name = "exportPurchaseOrdersToolStripMenuItem";
            this.exportPurchaseOrdersToolStripMenuItem.Text = "P&urchase Orders...";
            this.exportPurchaseOrdersToolStripMenuItem.Click += new System.EventHandler(this.exportPurchaseOrdersToolStripMenuItem_Click);
            // 
            // emailTemplatesToolStripMenuItem
            // 
            this.emailTemplatesToolStripMenuItem.Name = "emailTemplatesToolStripMenuItem";
            this.emailTemplatesToolStripMenuItem.Text = "&E-mail Templates...";
            this.emailTemplatesToolStripMenuItem.Click += new System.EventHandler(this.emailTemplatesToolStripMenuItem_Click);
            // 
            // automatedSaleEmailsToolStripMenuItem
            // 
            this.automatedSaleEmailsToolStripMenuItem.Name = "automatedSaleEmailsToolStripMenuItem";
            this.automatedSaleEmailsToolStripMenuItem.Text = "&Automated Sale E-mails...";
            this.automatedSaleEmailsToolStripMenuItem.Click += new System.EventHandler(this.automatedSaleEmailsToolStripMenuItem_Click);
            // 
            // mailingListsToolStripMenuItem
            // 
            this.mailingListsToolStripMenuItem.Name = "mailingListsToolStripMenuItem";
            this.mailingListsToolStripMenuItem.Text = "&Mailing Lists...";
            this.mailingListsToolStripMenuItem.Click += new System.EventHandler(this.mailingListsToolStripMenuItem_Click);
            // 
            // feedbackTextsToolStripMenuItem
            // 
            this.feedbackTextsToolStripMenuItem.Name = "feedbackTextsToolStripMenuItem";
            this.feedbackTextsToolStripMenuItem.Text = "&Feedback Texts...";
            this.feedbackTextsToolStripMenuItem.Click += new System.EventHandler(this.feedbackTextsToolStripMenuItem_Click);
            // 
            // remindersToolStripMenuItem
            // 
            this.remindersToolStripMenuItem.Name = "remindersToolStripMenuItem";
            this.remindersToolStripMenuItem.Text = "&Reminders...";
            this.remindersToolStripMenuItem.Click += new System.EventHandler(this.remindersToolStripMenuItem_Click);
            // 
            // printLabelsToolStripMenuItem
            // 
            this.printLabelsToolStripMenuItem.Name = "printLabelsToolStripMenuItem";
            this.printLabelsToolStripMenuItem.Text = "&Print Labels...";
            this.printLabelsToolStripMenuItem.Click += new System.EventHandler(this.printLabelsToolStripMenuItem_Click);
            // 
            // sendMessageToolStripMenuItem
            // 
            this.sendMessageToolStripMenuItem.Name = "sendMessageToolStripMenuItem";
            this.sendMessageToolStripMenuItem.Text = "Send &Message...";
            this.sendMessageToolStripMenuItem.Click += new System.EventHandler(this.sendMessageToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Text = "Check for &Updates...";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // recentCrashesToolStripMenuItem
            // 
            this.recentCrashesToolStripMenuItem.Name = "recentCrashesToolStripMenuItem";
            this.recentCrashesToolStripMenuItem.Text = "Recent &Crashes...";
            this.recentCrashesToolStripMenuItem.Click += new System.EventHandler(this.recentCrashesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // SplitContainer_Main
            // 
            this.SplitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer_Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainer_Main.Location = new System.Drawing.Point(0, 24);
            this.SplitContainer_Main.Name = "SplitContainer_Main";
            // 
            // SplitContainer_Main.Panel1
            // 
            this.SplitContainer_Main.Panel1.Controls.Add(this.webBrowser_QuickInfo);
            this.SplitContainer_Main.Panel1.Controls.Add(this.ListBox_Attention);
            // 
            // SplitContainer_Main.Panel2
            // 
            this.SplitContainer_Main.Panel2.Controls.Add(this.TabControl_Main);
            this.SplitContainer_Main.Size = new System.Drawing.Size(1024, 722);
            this.SplitContainer_Main.SplitterDistance = 200;
            this.SplitContainer_Main.TabIndex = 1;
            // 
            // webBrowser_QuickInfo
            // 
            this.webBrowser_QuickInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser_QuickInfo.Location = new System.Drawing.Point(0, 0);
            this.webBrowser_QuickInfo.Name = "webBrowser_QuickInfo";
            this.webBrowser_QuickInfo.Size = new System.Drawing.Size(200, 722);
            this.webBrowser_QuickInfo.TabIndex = 0;
            // 
            // ListBox_Attention
            // 
            this.ListBox_Attention.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ListBox_Attention.IntegralHeight = false;
            this.ListBox_Attention.Location = new System.Drawing.Point(0, 562);
            this.ListBox_Attention.Name = "ListBox_Attention";
            this.ListBox_Attention.Size = new System.Drawing.Size(200, 160);
            this.ListBox_Attention.TabIndex = 1;
            this.ListBox_Attention.DoubleClick += new System.EventHandler(this.ListBox_Attention_DoubleClick);
            // 
            // TabControl_Main
            // 
            this.TabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl_Main.Location = new System.Drawing.Point(0, 0);
            this.TabControl_Main.Name = "TabControl_Main";
            this.TabControl_Main.SelectedIndex = 0;
            this.TabControl_Main.Size = new System.Drawing.Size(820, 722);
            this.TabControl_Main.TabIndex = 1;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Label_Status});
            this.statusStrip.Location = new System.Drawing.Point(0, 746);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // Label_Status
            // 
            this.Label_Status.Name = "Label_Status";
            this.Label_Status.Text = "Ready";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.SplitContainer_Main);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auction Manager";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.SplitContainer_Main.Panel1.ResumeLayout(false);
            this.SplitContainer_Main.Panel2.ResumeLayout(false);
            this.SplitContainer_Main.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
