namespace AuctionManager
{
    partial class EditSupplierDialog
    {
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResources = new System.ComponentModel.ComponentResourceManager(typeof(EditSupplierDialog));
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBox_Name = new System.Windows.Forms.TextBox();
            this.TextBox_Address = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TextBox_Note = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TextBox_BankAccount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ComboBox_Currency = new System.Windows.Forms.ComboBox();
            this.Panel_Notes = new System.Windows.Forms.Panel();
            this.Panel_Middle = new System.Windows.Forms.Panel();
            this.Panel_BankAccount = new System.Windows.Forms.Panel();
            this.Panel_Address = new System.Windows.Forms.Panel();
            this.Panel_Top = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.TextBox_MSN = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TextBox_Phone = new System.Windows.Forms.TextBox();
            this.LinkLabel_VisitWebsite = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.TextBox_Website = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TextBox_Email = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TextBox_Contact = new System.Windows.Forms.TextBox();
            this.Panel_Bottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Panel_Notes.SuspendLayout();
            this.Panel_Middle.SuspendLayout();
            this.Panel_BankAccount.SuspendLayout();
            this.Panel_Address.SuspendLayout();
            this.Panel_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.panel1);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 430);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(634, 32);
            this.Panel_Bottom.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Button_OK);
            this.panel1.Controls.Add(this.Button_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(414, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 32);
            this.panel1.TabIndex = 10;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(7, 0);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(100, 26);
            this.Button_OK.TabIndex = 30;
            this.Button_OK.Text = "  Done ";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(113, 0);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(100, 26);
            this.Button_Cancel.TabIndex = 31;
            this.Button_Cancel.Text = "  Cancel ";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Name:";
            // 
            // TextBox_Name
            // 
            this.TextBox_Name.Location = new System.Drawing.Point(53, 8);
            this.TextBox_Name.MaxLength = 250;
            this.TextBox_Name.Name = "TextBox_Name";
            this.TextBox_Name.Size = new System.Drawing.Size(364, 20);
            this.TextBox_Name.TabIndex = 1;
            this.TextBox_Name.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // TextBox_Address
            // 
            this.TextBox_Address.AcceptsReturn = true;
            this.TextBox_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_Address.Location = new System.Drawing.Point(5, 18);
            this.TextBox_Address.MaxLength = 10000;
            this.TextBox_Address.Multiline = true;
            this.TextBox_Address.Name = "TextBox_Address";
            this.TextBox_Address.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_Address.Size = new System.Drawing.Size(290, 177);
            this.TextBox_Address.TabIndex = 15;
            this.TextBox_Address.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(5, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Address:";
            // 
            // TextBox_Note
            // 
            this.TextBox_Note.AcceptsReturn = true;
            this.TextBox_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_Note.Location = new System.Drawing.Point(5, 18);
            this.TextBox_Note.MaxLength = 10000;
            this.TextBox_Note.Multiline = true;
            this.TextBox_Note.Name = "TextBox_Note";
            this.TextBox_Note.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_Note.Size = new System.Drawing.Size(624, 97);
            this.TextBox_Note.TabIndex = 18;
            this.TextBox_Note.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(5, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Notes:";
            // 
            // TextBox_BankAccount
            // 
            this.TextBox_BankAccount.AcceptsReturn = true;
            this.TextBox_BankAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_BankAccount.Location = new System.Drawing.Point(5, 18);
            this.TextBox_BankAccount.MaxLength = 10000;
            this.TextBox_BankAccount.Multiline = true;
            this.TextBox_BankAccount.Name = "TextBox_BankAccount";
            this.TextBox_BankAccount.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_BankAccount.Size = new System.Drawing.Size(324, 177);
            this.TextBox_BankAccount.TabIndex = 16;
            this.TextBox_BankAccount.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Bank Acc:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(423, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Currency:";
            // 
            // ComboBox_Currency
            // 
            this.ComboBox_Currency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Currency.FormattingEnabled = true;
            this.ComboBox_Currency.Location = new System.Drawing.Point(477, 8);
            this.ComboBox_Currency.Name = "ComboBox_Currency";
            this.ComboBox_Currency.Size = new System.Drawing.Size(150, 21);
            this.ComboBox_Currency.TabIndex = 2;
            this.ComboBox_Currency.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Currency_SelectedIndexChanged);
            // 
            // Panel_Notes
            // 
            this.Panel_Notes.Controls.Add(this.TextBox_Note);
            this.Panel_Notes.Controls.Add(this.label3);
            this.Panel_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Notes.Location = new System.Drawing.Point(0, 310);
            this.Panel_Notes.Name = "Panel_Notes";
            this.Panel_Notes.Padding = new System.Windows.Forms.Padding(5);
            this.Panel_Notes.Size = new System.Drawing.Size(634, 120);
            this.Panel_Notes.TabIndex = 19;
            // 
            // Panel_Middle
            // 
            this.Panel_Middle.Controls.Add(this.Panel_BankAccount);
            this.Panel_Middle.Controls.Add(this.Panel_Address);
            this.Panel_Middle.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Middle.Location = new System.Drawing.Point(0, 110);
            this.Panel_Middle.Name = "Panel_Middle";
            this.Panel_Middle.Size = new System.Drawing.Size(634, 200);
            this.Panel_Middle.TabIndex = 20;
            // 
            // Panel_BankAccount
            // 
            this.Panel_BankAccount.Controls.Add(this.TextBox_BankAccount);
            this.Panel_BankAccount.Controls.Add(this.label4);
            this.Panel_BankAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_BankAccount.Location = new System.Drawing.Point(300, 0);
            this.Panel_BankAccount.Name = "Panel_BankAccount";
            this.Panel_BankAccount.Padding = new System.Windows.Forms.Padding(5);
            this.Panel_BankAccount.Size = new System.Drawing.Size(334, 200);
            this.Panel_BankAccount.TabIndex = 18;
            // 
            // Panel_Address
            // 
            this.Panel_Address.Controls.Add(this.TextBox_Address);
            this.Panel_Address.Controls.Add(this.label2);
            this.Panel_Address.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_Address.Location = new System.Drawing.Point(0, 0);
            this.Panel_Address.Name = "Panel_Address";
            this.Panel_Address.Padding = new System.Windows.Forms.Padding(5);
            this.Panel_Address.Size = new System.Drawing.Size(300, 200);
            this.Panel_Address.TabIndex = 17;
            // 
            // Panel_Top
            // 
            this.Panel_Top.Controls.Add(this.label10);
            this.Panel_Top.Controls.Add(this.TextBox_MSN);
            this.Panel_Top.Controls.Add(this.label9);
            this.Panel_Top.Controls.Add(this.TextBox_Phone);
            this.Panel_Top.Controls.Add(this.LinkLabel_VisitWebsite);
            this.Panel_Top.Controls.Add(this.label8);
            this.Panel_Top.Controls.Add(this.TextBox_Website);
            this.Panel_Top.Controls.Add(this.label7);
            this.Panel_Top.Controls.Add(this.TextBox_Email);
            this.Panel_Top.Controls.Add(this.label6);
            this.Panel_Top.Controls.Add(this.TextBox_Contact);
            this.Panel_Top.Controls.Add(this.label1);
            this.Panel_Top.Controls.Add(this.TextBox_Name);
            this.Panel_Top.Controls.Add(this.label5);
            this.Panel_Top.Controls.Add(this.ComboBox_Currency);
            this.Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Top.Location = new System.Drawing.Point(0, 0);
            this.Panel_Top.Name = "Panel_Top";
            this.Panel_Top.Size = new System.Drawing.Size(634, 110);
            this.Panel_Top.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(298, 91);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "MSN:";
            // 
            // TextBox_MSN
            // 
            this.TextBox_MSN.Location = new System.Drawing.Point(333, 88);
            this.TextBox_MSN.MaxLength = 250;
            this.TextBox_MSN.Name = "TextBox_MSN";
            this.TextBox_MSN.Size = new System.Drawing.Size(237, 20);
            this.TextBox_MSN.TabIndex = 27;
            this.TextBox_MSN.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 91);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Phone:";
            // 
            // TextBox_Phone
            // 
            this.TextBox_Phone.Location = new System.Drawing.Point(53, 88);
            this.TextBox_Phone.MaxLength = 250;
            this.TextBox_Phone.Name = "TextBox_Phone";
            this.TextBox_Phone.Size = new System.Drawing.Size(237, 20);
            this.TextBox_Phone.TabIndex = 25;
            this.TextBox_Phone.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // LinkLabel_VisitWebsite
            // 
            this.LinkLabel_VisitWebsite.AutoSize = true;
            this.LinkLabel_VisitWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkLabel_VisitWebsite.Location = new System.Drawing.Point(294, 37);
            this.LinkLabel_VisitWebsite.Name = "LinkLabel_VisitWebsite";
            this.LinkLabel_VisitWebsite.Size = new System.Drawing.Size(75, 13);
            this.LinkLabel_VisitWebsite.TabIndex = 4;
            this.LinkLabel_VisitWebsite.TabStop = true;
            this.LinkLabel_VisitWebsite.Text = "Visit Website...";
            this.LinkLabel_VisitWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_VisitWebsite_LinkClicked);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Website:";
            // 
            // TextBox_Website
            // 
            this.TextBox_Website.Location = new System.Drawing.Point(53, 34);
            this.TextBox_Website.MaxLength = 250;
            this.TextBox_Website.Name = "TextBox_Website";
            this.TextBox_Website.Size = new System.Drawing.Size(237, 20);
            this.TextBox_Website.TabIndex = 3;
            this.TextBox_Website.TextChanged += new System.EventHandler(this.TextBox_Website_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(296, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Email:";
            // 
            // TextBox_Email
            // 
            this.TextBox_Email.Location = new System.Drawing.Point(333, 62);
            this.TextBox_Email.MaxLength = 250;
            this.TextBox_Email.Name = "TextBox_Email";
            this.TextBox_Email.Size = new System.Drawing.Size(289, 20);
            this.TextBox_Email.TabIndex = 9;
            this.TextBox_Email.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Contact:";
            // 
            // TextBox_Contact
            // 
            this.TextBox_Contact.Location = new System.Drawing.Point(53, 62);
            this.TextBox_Contact.MaxLength = 250;
            this.TextBox_Contact.Name = "TextBox_Contact";
            this.TextBox_Contact.Size = new System.Drawing.Size(237, 20);
            this.TextBox_Contact.TabIndex = 8;
            this.TextBox_Contact.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // EditSupplierDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(634, 462);
            this.Controls.Add(this.Panel_Notes);
            this.Controls.Add(this.Panel_Middle);
            this.Controls.Add(this.Panel_Top);
            this.Controls.Add(this.Panel_Bottom);
            this.Icon = ((System.Drawing.Icon)(componentResources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(610, 360);
            this.Name = "EditSupplierDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Supplier";
            this.Load += new System.EventHandler(this.EditSupplierDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditSupplierDialog_FormClosing);
            this.Resize += new System.EventHandler(this.EditSupplierDialog_Resize);
            this.Panel_Bottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.Panel_Notes.ResumeLayout(false);
            this.Panel_Notes.PerformLayout();
            this.Panel_Middle.ResumeLayout(false);
            this.Panel_BankAccount.ResumeLayout(false);
            this.Panel_BankAccount.PerformLayout();
            this.Panel_Address.ResumeLayout(false);
            this.Panel_Address.PerformLayout();
            this.Panel_Top.ResumeLayout(false);
            this.Panel_Top.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TextBox_MSN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TextBox_Phone;
        private System.Windows.Forms.LinkLabel LinkLabel_VisitWebsite;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TextBox_Website;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TextBox_Email;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TextBox_Contact;
        private System.Windows.Forms.Panel Panel_Notes;
        private System.Windows.Forms.Panel Panel_Middle;
        private System.Windows.Forms.Panel Panel_BankAccount;
        private System.Windows.Forms.Panel Panel_Address;
        private System.Windows.Forms.Panel Panel_Top;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel Panel_Bottom;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TextBox_Name;
        private System.Windows.Forms.TextBox TextBox_Address;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TextBox_Note;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TextBox_BankAccount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox ComboBox_Currency;
    }
}
