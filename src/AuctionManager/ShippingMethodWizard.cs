/*
 * Builds a shipping method from courier presets. Load fills the courier list from
 * ShippingMethodTemplates.label and the template list from email_templates sorted by Label, then
 * selects the first item of each. Selecting a courier copies its label into the name box. Closing
 * with OK writes the name, the chosen template ID and the preset values at the same courier index
 * into shipping_method.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AuctionManager {
    /// <summary>
    /// Fills a new ShippingMethods row from one of the ShippingMethodTemplates couriers. The caller
    /// sets resources, email_templates and shipping_method (a new, detached row), and after OK adds
    /// the row and reads use_as_default.
    /// </summary>
    public class ShippingMethodWizard : System.Windows.Forms.Form {
        /// <summary>
        /// Only image_button_ok and image_button_cancel are read, in Load, so this must be set
        /// before the form is shown.
        /// </summary>
        public AuctionManagerResources.Images resources;
        /// <summary>
        /// Needs Label and ID columns, and ID must hold a boxed int because Load unboxes it with a
        /// cast.
        /// </summary>
        public DataTable email_templates;
        /// <summary>
        /// Written only when the dialog closes with OK; Cancel leaves every column as it was.
        /// </summary>
        public DataRow shipping_method;
        /// <summary>
        /// Stays false unless the dialog closes with OK and the box is checked.
        /// </summary>
        public bool use_as_default;

        /// <summary>
        /// Parallel to ComboBox_EmailTemplate's items: slot 0 is -1 for "- None -".
        /// </summary>
        private int[] email_template_ids;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ComboBox_Courier;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TextBox_Label;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ComboBox_EmailTemplate;
        private System.Windows.Forms.CheckBox CheckBox_UseAsDefault;
        private System.Windows.Forms.Panel Panel_Bottom;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.ComponentModel.Container components = null;

        public ShippingMethodWizard() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.ComboBox_Courier = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TextBox_Label = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ComboBox_EmailTemplate = new System.Windows.Forms.ComboBox();
            this.CheckBox_UseAsDefault = new System.Windows.Forms.CheckBox();
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Courier:";
            // 
            // ComboBox_Courier
            // 
            this.ComboBox_Courier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Courier.FormattingEnabled = true;
            this.ComboBox_Courier.Location = new System.Drawing.Point(110, 12);
            this.ComboBox_Courier.Name = "ComboBox_Courier";
            this.ComboBox_Courier.Size = new System.Drawing.Size(200, 21);
            this.ComboBox_Courier.TabIndex = 0;
            this.ComboBox_Courier.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Courier_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Name:";
            // 
            // TextBox_Label
            // 
            this.TextBox_Label.Location = new System.Drawing.Point(110, 39);
            this.TextBox_Label.MaxLength = 250;
            this.TextBox_Label.Name = "TextBox_Label";
            this.TextBox_Label.Size = new System.Drawing.Size(200, 20);
            this.TextBox_Label.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "E-mail template:";
            // 
            // ComboBox_EmailTemplate
            // 
            this.ComboBox_EmailTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_EmailTemplate.FormattingEnabled = true;
            this.ComboBox_EmailTemplate.Location = new System.Drawing.Point(110, 65);
            this.ComboBox_EmailTemplate.Name = "ComboBox_EmailTemplate";
            this.ComboBox_EmailTemplate.Size = new System.Drawing.Size(200, 21);
            this.ComboBox_EmailTemplate.TabIndex = 2;
            // 
            // CheckBox_UseAsDefault
            // 
            this.CheckBox_UseAsDefault.AutoSize = true;
            this.CheckBox_UseAsDefault.Location = new System.Drawing.Point(110, 94);
            this.CheckBox_UseAsDefault.Name = "CheckBox_UseAsDefault";
            this.CheckBox_UseAsDefault.Size = new System.Drawing.Size(190, 17);
            this.CheckBox_UseAsDefault.TabIndex = 3;
            this.CheckBox_UseAsDefault.Text = "Default shipping method for sales";
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.Button_OK);
            this.Panel_Bottom.Controls.Add(this.Button_Cancel);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 122);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(322, 32);
            this.Panel_Bottom.TabIndex = 4;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(124, 2);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.Text = "OK";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(220, 2);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 1;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // ShippingMethodWizard
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(322, 154);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ComboBox_Courier);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TextBox_Label);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ComboBox_EmailTemplate);
            this.Controls.Add(this.CheckBox_UseAsDefault);
            this.Controls.Add(this.Panel_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShippingMethodWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Shipping Method";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShippingMethodWizard_FormClosing);
            this.Load += new System.EventHandler(this.ShippingMethodWizard_Load);
            this.Panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void ShippingMethodWizard_Load(object sender, EventArgs e) {
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;

            // A courier's item index is also its index into every ShippingMethodTemplates array,
            // and FormClosing reads those arrays with that same index.
            ComboBox_Courier.Items.AddRange(ShippingMethodTemplates.label);

            // An empty filter returns every row, sorted by Label, so combo items and
            // email_template_ids are filled in the same order.
            DataRow[] rows = email_templates.Select("", "Label ASC");
            // One extra slot holds -1 for "- None -"; with 3 templates the array has length 4 and
            // combo item 2 maps to rows[1]["ID"].
            email_template_ids = new int[rows.Length + 1];
            email_template_ids[0] = -1;
            ComboBox_EmailTemplate.Items.Add("- None -");
            for (int i = 0; i < rows.Length; i++) {
                ComboBox_EmailTemplate.Items.Add("" + rows[i]["Label"]);
                email_template_ids[i + 1] = (int)rows[i]["ID"];
            }
            // The template box is set first; setting the courier index next raises
            // SelectedIndexChanged, which fills the name with the first courier's label.
            ComboBox_EmailTemplate.SelectedIndex = 0;
            ComboBox_Courier.SelectedIndex = 0;
        }

        /// <summary>
        /// The name starts as the courier's name and can then be changed.
        /// </summary>
        private void ComboBox_Courier_SelectedIndexChanged(object sender, EventArgs e) {
            // Choosing another courier overwrites any name the user typed.
            TextBox_Label.Text = ShippingMethodTemplates.label[ComboBox_Courier.SelectedIndex];
        }

        /// <summary>
        /// On OK the row takes the name, the template and the chosen courier's tracking, webshop,
        /// MYOB and delivered values.
        /// </summary>
        private void ShippingMethodWizard_FormClosing(object sender, FormClosingEventArgs e) {
            // Closing by Cancel, Escape or the close box gives a result other than OK, so the row
            // is left unchanged.
            if (DialogResult != DialogResult.OK) return;
            int i = ComboBox_Courier.SelectedIndex;
            shipping_method["Label"] = TextBox_Label.Text;
            // Writes -1 when "- None -" is selected.
            shipping_method["EmailTemplateID"] = email_template_ids[ComboBox_EmailTemplate.SelectedIndex];
            // The same index i reads every preset array, so each must be at least as long as the
            // label array.
            shipping_method["TrackingURL"] = ShippingMethodTemplates.tracking_url[i];
            shipping_method["TrackingPrefix"] = ShippingMethodTemplates.tracking_prefix[i];
            shipping_method["WebshopSearchText"] = ShippingMethodTemplates.webshop_search_text[i];
            shipping_method["MYOBShipViaField"] = ShippingMethodTemplates.MYOB_field[i];
            shipping_method["DeliveredSearchTerm"] = ShippingMethodTemplates.delivered_search_term[i];
            use_as_default = CheckBox_UseAsDefault.Checked;
        }
    }
}
