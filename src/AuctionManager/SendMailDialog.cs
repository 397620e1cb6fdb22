/*
 * Provides a modal WinForms dialog for composing an email from a stored template. Macros are
 * expanded against an optional sale and card, the result is previewed as HTML in an embedded
 * browser, and file attachments are collected. The caller sets the public fields (data, options,
 * log, and optionally sale, card, sentEmail, selectCardDialog) before showing it. Load fills the
 * menus and the template list, then a short timer draws the first preview; picking a template runs
 * load_fields, and text edits refresh the preview unless the editing flag is set. Closing with OK
 * copies the fields into to_name, to_email, subject, body and template_id and may append a file
 * built by Printing to attachments; the window geometry is written back to options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Threading;
using System.IO;

using Utilities;
using SqlDatabase;
using AuctionManagerResources;

namespace AuctionManager
{
    public class SendMailDialog : Form
    {
        //Window that allows the user to edit and email. Either can be specified a sale and groups

        public databaseDataSet.SalesRow sale;       //sale to get data from
        /// <summary>
        /// Card row used for macro expansion alongside sale; Button_SelectCard_Click can replace it
        /// with a copied row.
        /// </summary>
        public databaseDataSet.CardsRow card;
        /// <summary>
        /// When set before showing, the dialog opens as a reply: fields come from this row and
        /// template and card selection are disabled.
        /// </summary>
        public databaseDataSet.EmailsSentRow sentEmail;
        public Database data;                       //database to get data rows from
        /// <summary>
        /// When null, Load hides the Select Card button, so Button_SelectCard_Click only runs when
        /// this is set.
        /// </summary>
        public SelectCardDialog selectCardDialog;
        /// <summary>
        /// Supplies the email start and end wrappers, the test mode flag and the saved window
        /// geometry, which FormClosing writes back.
        /// </summary>
        public Options options;
        /// <summary>
        /// Only passed on to Printing when an invoice or quotation attachment is built on close.
        /// </summary>
        public Logging log;

        /// <summary>
        /// Output values, filled in FormClosing only when the dialog closes with OK.
        /// </summary>
        public string to_name;
        public string to_email;
        public string subject;
        public string body;

        /// <summary>
        /// Entry i here matches item i in ComboBox_Attachments, which holds the shortened display
        /// form; add_attachment and remove_attachment keep the two in step.
        /// </summary>
        public string[] attachments;            //filenames of each attachment
        public int template_id;                 //ID from database of the template used, -1 if none
        /// <summary>
        /// Reset to -1 at the end of Load; used to roll back a declined template switch and to look
        /// up template_id on close.
        /// </summary>
        public int template_index;              //combo box index of the selected template
        public bool changed;                    //has the template been changed? if so ask user before loading a new one.
        
        /// <summary>
        /// While true, TextChanged, BodyTextChanged and
        /// ComboBox_EmailTemplates_SelectedIndexChanged return at once, so programmatic changes
        /// neither redraw the preview nor set changed.
        /// </summary>
        private bool editing;                   //Used to stop textboxes from triggering tick events when we're make changes to them
        /// <summary>
        /// Set in Load with macros already translated and used only when FormClosing builds body;
        /// update_preview wraps with options.email.start and end, so reply text held here does not
        /// appear in the preview.
        /// </summary>
        private string emailStart = null;       //Email start and end, if email was sent in reply to a sent email we need to store these and add them after we add macros
        private string emailEnd = null;         //so we dont screw things up.

        /// <summary>
        /// Lets the timer tick run update_preview through Invoke.
        /// </summary>
        private delegate void voidDelegate();

        /// <summary>
        /// Button images, created in Load.
        /// </summary>
        private Images resources;
        private CheckBox CheckBox_AttachCommercialInvoice;
        /// <summary>
        /// Created in Load with a 10 ms interval; the tick handler stops it, so it fires once.
        /// </summary>
        private System.Windows.Forms.Timer update_timer;
        private CheckBox CheckBox_AttachInvoice;
        private CheckBox CheckBox_AttachQuotation;
        private Button Button_SelectCard;
        private ToolStripMenuItem highlightSelectionToolStripMenuItem;
        private Panel panel11;
        private Label label4;
        private ComboBox ComboBox_Attachments;
        private Panel panel10;
        private Button Button_RemoveAttachment;
        private Button Button_AddAttachment;
        private ToolStripMenuItem saleStatusToolStripMenuItem;
        private ContextMenuStrip emailContextMenu;
        private ToolStripMenuItem createLinkToolStripMenuItem;
        private ToolStripMenuItem macroToolStripMenuItem;
        private ToolStripMenuItem insertValueToolStripMenuItem;
        private ToolStripMenuItem saleSourceToolStripMenuItem;
        private ToolStripMenuItem shippingMethodToolStripMenuItem;
        private Panel panel8;
        private TextBox TextBox_PreviewTo;
        private TextBox TextBox_PreviewSubject;
        private Label label2;
        private Label label3;
        private SplitContainer splitContainer1;
        private Panel panel5;
        private Label Label_Warning;
        private GroupBox groupBox2;
        private Panel panel9;
        private WebBrowser webBrowser;
        private Label label1;
        private ComboBox ComboBox_EmailTemplates;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Button Button_Cancel;
        private Button Button_OK;
        private Panel panel4;
        private Label label13;
        private TextBox TextBox_MailToName;
        private Label label12;
        private TextBox TextBox_MailTo;
        private Label label11;
        private TextBox TextBox_MailBody;
        private TextBox TextBox_MailSubject;
        private Panel panel6;
        private Panel panel7;
        private IContainer components;

        /// <summary>
        /// Array.Resize on a null reference creates a new zero-length array, so attachments.Length
        /// checks work before any file is added.
        /// </summary>
        public SendMailDialog()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            //Setup attachments array
            Array.Resize(ref attachments, 0);
        }

        /// <summary>
        /// Fills the edit fields from the template selected in ComboBox_EmailTemplates. With no
        /// selection the fields are disabled and cleared; otherwise the EmailTemplates row is found
        /// by its Label, with single quotes doubled for DataTable.Select filter syntax (O'Brien
        /// becomes 'O''Brien'). Macros are translated only when a sale or card is present,
        /// otherwise the raw template text is shown. The editing flag wraps the text assignments,
        /// so the preview is redrawn once at the end.
        /// </summary>
        private void load_fields()
        {
            //Load email template

            DataRow[] email_template_rows;   //rows with emails in
            int selected_index = ComboBox_EmailTemplates.SelectedIndex;

            //Disable fields first if there's no template
            if (selected_index < 0)
            {
                TextBox_MailToName.Enabled = false;
                TextBox_MailTo.Enabled = false;
                TextBox_MailSubject.Enabled = false;
                TextBox_MailBody.Enabled = false;
                Button_AddAttachment.Enabled = false;

                //This will stop the update process from updating our preview box every time we change a textbox
                editing = true;
                TextBox_MailToName.Text = "";
                TextBox_MailTo.Text = "";
                TextBox_MailSubject.Text = "";
                TextBox_MailBody.Text = "";
                // Cleared before the explicit redraw so later user typing refreshes the preview
                // again.
                editing = false;

                // Needed because the text box events were suppressed while the fields were
                // cleared.
                update_preview();
            }
            else
            {
                TextBox_MailToName.Enabled = true;
                TextBox_MailTo.Enabled = true;
                TextBox_MailSubject.Enabled = true;
                TextBox_MailBody.Enabled = true;
                Button_AddAttachment.Enabled = true;

                //Select the template from the adapter, using the combo box text as the key
                email_template_rows = data.databaseDataSet.EmailTemplates.Select(
                    "Label = '" + ComboBox_EmailTemplates.Items[selected_index].ToString().Replace("'", "''") + "'");

                //This will stop the update process from updating our preview box every time we change a textbox
                editing = true;
                // Row [0] is the first EmailTemplates row whose Label equals the combo text.
                if (sale != null || card != null)
                {
                    //Add macros when loading fields
                    TextBox_MailToName.Text = Module1.TranslateMacros(sale, card, data, options, "" + email_template_rows[0]["ToName"]);
                    TextBox_MailTo.Text = Module1.TranslateMacros(sale, card, data, options, "" + email_template_rows[0]["ToEmail"]);
                    TextBox_MailSubject.Text = Module1.TranslateMacros(sale, card, data, options, "" + email_template_rows[0]["Subject"]);
                    TextBox_MailBody.Text = Module1.TranslateMacros(sale, card, data, options, "" + email_template_rows[0]["Body"]);
                }
                else
                {
                    //if we dont have a sale or card dont add macros
                    TextBox_MailToName.Text = "" + email_template_rows[0]["ToName"];
                    TextBox_MailTo.Text = "" + email_template_rows[0]["ToEmail"];
                    TextBox_MailSubject.Text = "" + email_template_rows[0]["Subject"];
                    TextBox_MailBody.Text = "" + email_template_rows[0]["Body"];
                }
                
                // Restored before redrawing so that later edits are tracked and previewed.
                editing = false;

                update_preview();

                // A freshly loaded template counts as unmodified, so the next template switch does
                // not prompt.
                changed = false;
            }
        }

        /// <summary>
        /// Re-shortens every displayed attachment against the current combo width, from the full
        /// paths in attachments; called after a resize. When a path is too wide, its file name is
        /// kept and the directory part is trimmed one character at a time until it fits beside
        /// "...\" plus the file name. For example, C:\Docs\Reports\q1.pdf may become
        /// C:\Docs\Rep...\q1.pdf.
        /// </summary>
        private void update_attachment_list() {
            //Updates the 'shortened' version of the attachments in the combo box (so these strings could be 
            //longer than the length of the combobox, we fix this).
            string new_name;
            int i;
            string file_name = null;
            Graphics g = null;
            
            //Check attachment lengths and make sure they're OK
            for (i = 0; i < attachments.Length; i++)
            {
                new_name = attachments[i];
                g = ComboBox_Attachments.CreateGraphics();
                if ((int)g.MeasureString(new_name, ComboBox_Attachments.Font).Width > ComboBox_Attachments.Width) {
                    //shorten string
                    file_name = Path.GetFileName(new_name);

                    // Width reserved for the kept tail, so the trimmed directory part may use only
                    // the remaining combo width.
                    int tail_width = (int)g.MeasureString("...\\" + file_name, ComboBox_Attachments.Font).Width;
                    
                    new_name = new_name.Replace(file_name, "");   //remove path
                    // One character is removed per pass; if the tail alone is wider than the
                    // combo, the loop stops once the string is empty.
                    while (new_name.Length > 0 && (int)g.MeasureString(new_name, ComboBox_Attachments.Font).Width >
                        ComboBox_Attachments.Width - tail_width)
                        new_name = new_name.Remove(new_name.Length - 1, 1);
                    new_name += "...\\" + file_name;
                }
                // Replaces by position, which relies on the combo items and attachments having the
                // same order and length.
                ComboBox_Attachments.Items[i] = new_name;
            }
        }

        /// <summary>
        /// Appends a full path to attachments and adds its display form to the combo, using the
        /// same shortening as update_attachment_list. The new item is selected and the Remove
        /// button and combo are enabled.
        /// </summary>
        private void add_attachment(string filename)
        {
            //Add a file into the attachment list.

            string new_name;    //Used to shorten the file name before we add it to the combo
            string file_name = null;
            Graphics g = null;
            
            //Attach each attachment
            Array.Resize(ref attachments, attachments.Length + 1);
            attachments[attachments.Length - 1] = filename;

            new_name = filename;
            g = ComboBox_Attachments.CreateGraphics();
            if ((int)g.MeasureString(new_name, ComboBox_Attachments.Font).Width > ComboBox_Attachments.Width) {
                //shorten string
                file_name = Path.GetFileName(new_name);

                int tail_width = (int)g.MeasureString("...\\" + file_name, ComboBox_Attachments.Font).Width;

                new_name = new_name.Replace(file_name, "");   //remove path
                while (new_name.Length > 0 && (int)g.MeasureString(new_name, ComboBox_Attachments.Font).Width >
                    ComboBox_Attachments.Width - tail_width)
                    new_name = new_name.Remove(new_name.Length - 1, 1);
                new_name += "...\\" + file_name;
            }
            ComboBox_Attachments.Items.Add(new_name);
            // Selecting the new item gives remove_attachment a valid SelectedIndex to work from.
            ComboBox_Attachments.SelectedIndex = ComboBox_Attachments.Items.Count - 1;

            Button_RemoveAttachment.Enabled = true;
            ComboBox_Attachments.Enabled = true;

            // Ten attachments is the cap. Disabling Add stops the file dialog path, and
            // SendMailDialog_DragDrop checks the same limit before each call.
            if (attachments.Length >= 10)
            {
                Button_AddAttachment.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the selected attachment by shifting later entries down one place and shrinking
        /// the array. For example, with [a,b,c] and index 1 selected, the array becomes [a,c,c] and
        /// then [a,c]. The same index is then removed from the combo, so both lists stay aligned.
        /// It relies on a selected item existing, which holds while Remove is enabled.
        /// </summary>
        private void remove_attachment()
        {
            //Removes an attachment from combo box and attachments array
            int i;

            for (i = ComboBox_Attachments.SelectedIndex; i < attachments.Length - 1; i++)
            {
                attachments[i] = attachments[i + 1];
            }
            Array.Resize(ref attachments, attachments.Length - 1);

            ComboBox_Attachments.Items.RemoveAt(ComboBox_Attachments.SelectedIndex);

            // Removing the selected item can leave nothing selected; selecting the first remaining
            // one keeps a target for the next Remove.
            if (ComboBox_Attachments.SelectedIndex < 0 && ComboBox_Attachments.Items.Count > 0)
            {
                ComboBox_Attachments.SelectedIndex = 0;
            }

            // With no attachments left, Remove and the combo are disabled again, matching their
            // state at start.
            if (attachments.Length == 0)
            {
                Button_RemoveAttachment.Enabled = false;
                ComboBox_Attachments.Enabled = false;
            }

            //Re-enable the 'Add' button so we can add more attachments
            Button_AddAttachment.Enabled = true;
        }

        /// <summary>
        /// Redraws the preview from the current edit fields. The body is wrapped in
        /// options.email.start and end, macro-translated, and made HTML-friendly: CRLF becomes
        /// &lt;br&gt; and each double space becomes two &amp;nbsp;, so "Hi\r\n  Bob" renders as
        /// "Hi&lt;br&gt;&amp;nbsp;&amp;nbsp;Bob". The To line is built as "name (address)", and
        /// both To and Subject are translated so macros show as they would be sent.
        /// </summary>
        private void update_preview()
        {
            //Updates the email preview below the textbox

            String email_body;
            String email_to;

            webBrowser.DocumentText = "";
            Thread.Sleep(15);

            //Add in the 'start' and 'end' of the email from the options
            email_body = Module1.TranslateMacros(sale, card, data, options, options.email.start + TextBox_MailBody.Text + options.email.end);

            // These are the same conversions FormClosing applies to body, so the preview matches
            // the sent HTML apart from the start and end wrappers.
            webBrowser.DocumentText = email_body.Replace("\r\n", "<br>").Replace("  ", "&nbsp;&nbsp;");

            email_to = TextBox_MailToName.Text;
            if (TextBox_MailTo.Text != null)
            {
                email_to += " (" + TextBox_MailTo.Text + ")";
            }

            TextBox_PreviewTo.Text = Module1.TranslateMacros(sale, card, data, options, email_to);
            TextBox_PreviewSubject.Text = Module1.TranslateMacros(sale, card, data, options, TextBox_MailSubject.Text);
        }

        private void dispose_components()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// On an explicit dispose, the components container (which owns the context menu) is
        /// released first; the finally block makes sure the base Form is disposed even if that
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    dispose_components();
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

        /// <summary>
        /// Builds the layout and wires the handlers: template combo selection, TextChanged on the
        /// name, address and subject boxes, BodyTextChanged on the body, the three attach check
        /// boxes, Add/Remove/Select Card, the link and bold menu items, and the form's Load,
        /// DragEnter, DragDrop, FormClosing and ResizeEnd events. OK and Cancel carry DialogResult
        /// values, so clicking either closes the form and FormClosing sees that result. The Insert
        /// Macro and Insert Value submenus start empty and are filled in Load; all edit and preview
        /// boxes share emailContextMenu.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Panel Panel_Attachments;
            this.components = new System.ComponentModel.Container();
            this.CheckBox_AttachQuotation = new System.Windows.Forms.CheckBox();
            this.CheckBox_AttachInvoice = new System.Windows.Forms.CheckBox();
            this.ComboBox_Attachments = new System.Windows.Forms.ComboBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.Button_AddAttachment = new System.Windows.Forms.Button();
            this.Button_RemoveAttachment = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.emailContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highlightSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shippingMethodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Button_SelectCard = new System.Windows.Forms.Button();
            this.Label_Warning = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ComboBox_EmailTemplates = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.TextBox_MailToName = new System.Windows.Forms.TextBox();
            this.TextBox_MailTo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.TextBox_MailBody = new System.Windows.Forms.TextBox();
            this.TextBox_MailSubject = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel8 = new System.Windows.Forms.Panel();
            this.TextBox_PreviewTo = new System.Windows.Forms.TextBox();
            this.TextBox_PreviewSubject = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.CheckBox_AttachCommercialInvoice = new System.Windows.Forms.CheckBox();
            Panel_Attachments = new System.Windows.Forms.Panel();
            Panel_Attachments.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.emailContextMenu.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel9.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Attachments
            // 
            Panel_Attachments.Controls.Add(this.CheckBox_AttachCommercialInvoice);
            Panel_Attachments.Controls.Add(this.CheckBox_AttachQuotation);
            Panel_Attachments.Controls.Add(this.CheckBox_AttachInvoice);
            Panel_Attachments.Controls.Add(this.ComboBox_Attachments);
            Panel_Attachments.Controls.Add(this.panel10);
            Panel_Attachments.Controls.Add(this.panel11);
            Panel_Attachments.Dock = System.Windows.Forms.DockStyle.Top;
            Panel_Attachments.Location = new System.Drawing.Point(0, 103);
            Panel_Attachments.Name = "Panel_Attachments";
            Panel_Attachments.Padding = new System.Windows.Forms.Padding(0, 3, 6, 0);
            Panel_Attachments.Size = new System.Drawing.Size(784, 46);
            Panel_Attachments.TabIndex = 28;
            // 
            // CheckBox_AttachQuotation
            // 
            this.CheckBox_AttachQuotation.AutoSize = true;
            this.CheckBox_AttachQuotation.Location = new System.Drawing.Point(407, 29);
            this.CheckBox_AttachQuotation.Name = "CheckBox_AttachQuotation";
            this.CheckBox_AttachQuotation.Size = new System.Drawing.Size(130, 17);
            this.CheckBox_AttachQuotation.TabIndex = 26;
            this.CheckBox_AttachQuotation.Text = "Attach Sale Quotation";
            this.CheckBox_AttachQuotation.UseVisualStyleBackColor = true;
            this.CheckBox_AttachQuotation.CheckedChanged += new System.EventHandler(this.CheckBox_AttachQuotation_CheckedChanged);
            // 
            // CheckBox_AttachInvoice
            // 
            this.CheckBox_AttachInvoice.AutoSize = true;
            this.CheckBox_AttachInvoice.Location = new System.Drawing.Point(80, 29);
            this.CheckBox_AttachInvoice.Name = "CheckBox_AttachInvoice";
            this.CheckBox_AttachInvoice.Size = new System.Drawing.Size(119, 17);
            this.CheckBox_AttachInvoice.TabIndex = 25;
            this.CheckBox_AttachInvoice.Text = "Attach Sale Invoice";
            this.CheckBox_AttachInvoice.UseVisualStyleBackColor = true;
            this.CheckBox_AttachInvoice.CheckedChanged += new System.EventHandler(this.CheckBox_AttachInvoice_CheckedChanged);
            // 
            // ComboBox_Attachments
            // 
            this.ComboBox_Attachments.DisplayMember = "Label";
            this.ComboBox_Attachments.Dock = System.Windows.Forms.DockStyle.Top;
            this.ComboBox_Attachments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Attachments.Enabled = false;
            this.ComboBox_Attachments.FormattingEnabled = true;
            this.ComboBox_Attachments.Location = new System.Drawing.Point(78, 3);
            this.ComboBox_Attachments.MaxDropDownItems = 10;
            this.ComboBox_Attachments.Name = "ComboBox_Attachments";
            this.ComboBox_Attachments.Size = new System.Drawing.Size(536, 21);
            this.ComboBox_Attachments.TabIndex = 24;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.Button_AddAttachment);
            this.panel10.Controls.Add(this.Button_RemoveAttachment);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel10.Location = new System.Drawing.Point(614, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(164, 43);
            this.panel10.TabIndex = 23;
            // 
            // Button_AddAttachment
            // 
            this.Button_AddAttachment.Enabled = false;
            this.Button_AddAttachment.Location = new System.Drawing.Point(89, -1);
            this.Button_AddAttachment.Name = "Button_AddAttachment";
            this.Button_AddAttachment.Size = new System.Drawing.Size(76, 24);
            this.Button_AddAttachment.TabIndex = 1;
            this.Button_AddAttachment.Text = "Add";
            this.Button_AddAttachment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_AddAttachment.UseVisualStyleBackColor = true;
            this.Button_AddAttachment.Click += new System.EventHandler(this.Button_AddAttachment_Click);
            // 
            // Button_RemoveAttachment
            // 
            this.Button_RemoveAttachment.Enabled = false;
            this.Button_RemoveAttachment.Location = new System.Drawing.Point(7, -1);
            this.Button_RemoveAttachment.Name = "Button_RemoveAttachment";
            this.Button_RemoveAttachment.Size = new System.Drawing.Size(76, 24);
            this.Button_RemoveAttachment.TabIndex = 0;
            this.Button_RemoveAttachment.Text = "Remove";
            this.Button_RemoveAttachment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_RemoveAttachment.UseVisualStyleBackColor = true;
            this.Button_RemoveAttachment.Click += new System.EventHandler(this.Button_RemoveAttachment_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label4);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(78, 43);
            this.panel11.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Attachments:";
            // 
            // emailContextMenu
            // 
            this.emailContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createLinkToolStripMenuItem,
            this.highlightSelectionToolStripMenuItem,
            this.macroToolStripMenuItem,
            this.insertValueToolStripMenuItem});
            this.emailContextMenu.Name = "htmlTextContextMenu";
            this.emailContextMenu.Size = new System.Drawing.Size(214, 92);
            // 
            // createLinkToolStripMenuItem
            // 
            this.createLinkToolStripMenuItem.Name = "createLinkToolStripMenuItem";
            this.createLinkToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.createLinkToolStripMenuItem.Text = "Create Link from Selection";
            this.createLinkToolStripMenuItem.Click += new System.EventHandler(this.createLinkToolStripMenuItem_Click);
            // 
            // highlightSelectionToolStripMenuItem
            // 
            this.highlightSelectionToolStripMenuItem.Name = "highlightSelectionToolStripMenuItem";
            this.highlightSelectionToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.highlightSelectionToolStripMenuItem.Text = "Highlight Selection";
            this.highlightSelectionToolStripMenuItem.Click += new System.EventHandler(this.highlightSelectionToolStripMenuItem_Click);
            // 
            // macroToolStripMenuItem
            // 
            this.macroToolStripMenuItem.Name = "macroToolStripMenuItem";
            this.macroToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.macroToolStripMenuItem.Text = "Insert Macro";
            // 
            // insertValueToolStripMenuItem
            // 
            this.insertValueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saleStatusToolStripMenuItem,
            this.saleSourceToolStripMenuItem,
            this.shippingMethodToolStripMenuItem});
            this.insertValueToolStripMenuItem.Name = "insertValueToolStripMenuItem";
            this.insertValueToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Button_SelectCard);
            this.groupBox2.Controls.Add(this.Label_Warning);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.ComboBox_EmailTemplates);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(772, 43);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Template";
            // 
            // Button_SelectCard
            // 
            this.Button_SelectCard.Location = new System.Drawing.Point(628, 15);
            this.Button_SelectCard.Name = "Button_SelectCard";
            this.Button_SelectCard.Size = new System.Drawing.Size(90, 24);
            this.Button_SelectCard.TabIndex = 12;
            this.Button_SelectCard.Text = "Select Card";
            this.Button_SelectCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_SelectCard.UseVisualStyleBackColor = true;
            this.Button_SelectCard.Click += new System.EventHandler(this.Button_SelectCard_Click);
            // 
            // Label_Warning
            // 
            this.Label_Warning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Warning.Location = new System.Drawing.Point(436, 18);
            this.Label_Warning.Name = "Label_Warning";
            this.Label_Warning.Size = new System.Drawing.Size(185, 19);
            this.Label_Warning.TabIndex = 11;
            this.Label_Warning.Text = "Warning: Test Mode is enabled!";
            this.Label_Warning.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Template:";
            // 
            // ComboBox_EmailTemplates
            // 
            this.ComboBox_EmailTemplates.DisplayMember = "Label";
            this.ComboBox_EmailTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_EmailTemplates.FormattingEnabled = true;
            this.ComboBox_EmailTemplates.Location = new System.Drawing.Point(60, 17);
            this.ComboBox_EmailTemplates.MaxDropDownItems = 50;
            this.ComboBox_EmailTemplates.Name = "ComboBox_EmailTemplates";
            this.ComboBox_EmailTemplates.Size = new System.Drawing.Size(361, 21);
            this.ComboBox_EmailTemplates.TabIndex = 9;
            this.ComboBox_EmailTemplates.SelectedIndexChanged += new System.EventHandler(this.ComboBox_EmailTemplates_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 6, 6, 3);
            this.panel1.Size = new System.Drawing.Size(784, 52);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 580);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(784, 32);
            this.panel2.TabIndex = 20;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.Button_Cancel);
            this.panel3.Controls.Add(this.Button_OK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(574, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(210, 32);
            this.panel3.TabIndex = 22;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(106, 0);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 21;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(10, 0);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.Text = "  OK  ";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.TextBox_MailToName);
            this.panel4.Controls.Add(this.TextBox_MailTo);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 52);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(784, 31);
            this.panel4.TabIndex = 21;
            // 
            // TextBox_MailToName
            // 
            this.TextBox_MailToName.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_MailToName.Enabled = false;
            this.TextBox_MailToName.Location = new System.Drawing.Point(406, 6);
            this.TextBox_MailToName.MaxLength = 100;
            this.TextBox_MailToName.Name = "TextBox_MailToName";
            this.TextBox_MailToName.Size = new System.Drawing.Size(280, 20);
            this.TextBox_MailToName.TabIndex = 25;
            this.TextBox_MailToName.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // TextBox_MailTo
            // 
            this.TextBox_MailTo.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_MailTo.Enabled = false;
            this.TextBox_MailTo.Location = new System.Drawing.Point(55, 6);
            this.TextBox_MailTo.MaxLength = 100;
            this.TextBox_MailTo.Name = "TextBox_MailTo";
            this.TextBox_MailTo.Size = new System.Drawing.Size(305, 20);
            this.TextBox_MailTo.TabIndex = 24;
            this.TextBox_MailTo.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "Email:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(366, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "Name:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "Subject:";
            // 
            // TextBox_MailBody
            // 
            this.TextBox_MailBody.AcceptsReturn = true;
            this.TextBox_MailBody.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_MailBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_MailBody.Enabled = false;
            this.TextBox_MailBody.Location = new System.Drawing.Point(0, 0);
            this.TextBox_MailBody.Multiline = true;
            this.TextBox_MailBody.Name = "TextBox_MailBody";
            this.TextBox_MailBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_MailBody.Size = new System.Drawing.Size(772, 169);
            this.TextBox_MailBody.TabIndex = 23;
            this.TextBox_MailBody.TextChanged += new System.EventHandler(this.BodyTextChanged);
            // 
            // TextBox_MailSubject
            // 
            this.TextBox_MailSubject.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_MailSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_MailSubject.Enabled = false;
            this.TextBox_MailSubject.Location = new System.Drawing.Point(55, 0);
            this.TextBox_MailSubject.MaxLength = 255;
            this.TextBox_MailSubject.Name = "TextBox_MailSubject";
            this.TextBox_MailSubject.Size = new System.Drawing.Size(723, 20);
            this.TextBox_MailSubject.TabIndex = 22;
            this.TextBox_MailSubject.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.TextBox_MailSubject);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 83);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel6.Size = new System.Drawing.Size(784, 20);
            this.panel6.TabIndex = 25;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label11);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(55, 20);
            this.panel7.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.webBrowser);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 29);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(772, 217);
            this.panel9.TabIndex = 0;
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(770, 215);
            this.webBrowser.TabIndex = 51;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(6, 6);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TextBox_MailBody);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel9);
            this.splitContainer1.Panel2.Controls.Add(this.panel8);
            this.splitContainer1.Panel2.Margin = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(772, 419);
            this.splitContainer1.SplitterDistance = 169;
            this.splitContainer1.TabIndex = 26;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.TextBox_PreviewTo);
            this.panel8.Controls.Add(this.TextBox_PreviewSubject);
            this.panel8.Controls.Add(this.label2);
            this.panel8.Controls.Add(this.label3);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(772, 29);
            this.panel8.TabIndex = 33;
            // 
            // TextBox_PreviewTo
            // 
            this.TextBox_PreviewTo.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_PreviewTo.Location = new System.Drawing.Point(24, 3);
            this.TextBox_PreviewTo.Name = "TextBox_PreviewTo";
            this.TextBox_PreviewTo.ReadOnly = true;
            this.TextBox_PreviewTo.Size = new System.Drawing.Size(297, 20);
            this.TextBox_PreviewTo.TabIndex = 29;
            // 
            // TextBox_PreviewSubject
            // 
            this.TextBox_PreviewSubject.ContextMenuStrip = this.emailContextMenu;
            this.TextBox_PreviewSubject.Location = new System.Drawing.Point(376, 3);
            this.TextBox_PreviewSubject.Name = "TextBox_PreviewSubject";
            this.TextBox_PreviewSubject.ReadOnly = true;
            this.TextBox_PreviewSubject.Size = new System.Drawing.Size(304, 20);
            this.TextBox_PreviewSubject.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "To:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(329, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Subject:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.splitContainer1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 149);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(6);
            this.panel5.Size = new System.Drawing.Size(784, 431);
            this.panel5.TabIndex = 27;
            // 
            // CheckBox_AttachCommercialInvoice
            // 
            this.CheckBox_AttachCommercialInvoice.AutoSize = true;
            this.CheckBox_AttachCommercialInvoice.Location = new System.Drawing.Point(215, 29);
            this.CheckBox_AttachCommercialInvoice.Name = "CheckBox_AttachCommercialInvoice";
            this.CheckBox_AttachCommercialInvoice.Size = new System.Drawing.Size(176, 17);
            this.CheckBox_AttachCommercialInvoice.TabIndex = 27;
            this.CheckBox_AttachCommercialInvoice.Text = "Attach Sale Commercial Invoice";
            this.CheckBox_AttachCommercialInvoice.UseVisualStyleBackColor = true;
            this.CheckBox_AttachCommercialInvoice.CheckedChanged += new System.EventHandler(this.CheckBox_AttachCommercialInvoice_CheckedChanged);
            // 
            // SendMailDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(784, 612);
            this.Controls.Add(this.panel5);
            this.Controls.Add(Panel_Attachments);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(750, 600);
            this.Name = "SendMailDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Send Email";
            this.Load += new System.EventHandler(this.SendMailDialog_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.SendMailDialog_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.SendMailDialog_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendMailDialog_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.SendMailDialog_ResizeEnd);
            Panel_Attachments.ResumeLayout(false);
            Panel_Attachments.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.emailContextMenu.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Prepares the dialog after the caller has set its public fields: images, visibility of
        /// the sale and card options, the macro and value menus, the template list, the reply mode
        /// and the saved geometry. It finishes by starting a one-shot timer for the first preview.
        /// editing stays true until near the end, so none of these setup changes marks the email as
        /// changed.
        /// </summary>
        private void SendMailDialog_Load(object sender, EventArgs e)
        {
            DataRow[] row = null;
            int i;
            String[] macro_labels = null;
            resources = new Images();

            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;
            Button_RemoveAttachment.Image = resources.image_button_remove;
            Button_AddAttachment.Image = resources.image_button_add;
            
            //Show/don't show the "select card" button
            if (selectCardDialog == null)
            {
                Button_SelectCard.Visible = false;
            }
            else {
                Button_SelectCard.Image = resources.image_button_card;
            }

            //Stop textbox changes from updating the preview while loading
            editing = true;

            //Don't give sale invoice things as options if we don't have a sale
            if (sale == null) {
                // FormClosing also checks sale before building any of these files.
                CheckBox_AttachInvoice.Visible = false;
                CheckBox_AttachCommercialInvoice.Visible = false;
                CheckBox_AttachQuotation.Visible = false;
            }
            
            //Load macros
            macro_labels = AuctionManagerResources.Macros.Strings();
            // Submenu item i matches macro_labels[i] because the submenu starts empty. Any macro
            // whose label contains "Sale" is disabled when there is no sale to fill it from.
            for (i = 0; i < macro_labels.Length; i++) {
                macroToolStripMenuItem.DropDownItems.Add(macro_labels[i]);
                macroToolStripMenuItem.DropDownItems[i].Click += new System.EventHandler(AddMacro_Clicked);

                if (sale == null && macro_labels[i].Contains("Sale")) {
                    //Disable sale macros if email sale is null
                    macroToolStripMenuItem.DropDownItems[i].Enabled = false;
                }
            }

            // Five fixed status labels; the literal indices 0 to 4 assume this submenu had no
            // items before.
            saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Pending);
            saleStatusToolStripMenuItem.DropDownItems[0].Click += new System.EventHandler(InsertValue_Clicked);
            saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.FundsReceived);
            saleStatusToolStripMenuItem.DropDownItems[1].Click += new System.EventHandler(InsertValue_Clicked);
            saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Shipped);
            saleStatusToolStripMenuItem.DropDownItems[2].Click += new System.EventHandler(InsertValue_Clicked);
            saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Complete);
            saleStatusToolStripMenuItem.DropDownItems[3].Click += new System.EventHandler(InsertValue_Clicked);
            saleStatusToolStripMenuItem.DropDownItems.Add(Sale.StatusText.Cancelled);
            saleStatusToolStripMenuItem.DropDownItems[4].Click += new System.EventHandler(InsertValue_Clicked);

            // An empty filter returns every row. The submenu is hidden when the table is empty,
            // and ShippingMethods below is handled the same way.
            row = data.databaseDataSet.SaleSource.Select("");
            if (row.Length > 0) {
                for (i = 0; i < row.Length; i++) {
                    saleSourceToolStripMenuItem.DropDownItems.Add("" + row[i]["Label"]);
                    saleSourceToolStripMenuItem.DropDownItems[i].Click += new System.EventHandler(InsertValue_Clicked);
                }
            } else {
                saleSourceToolStripMenuItem.Visible = false;
            }

            row = data.databaseDataSet.ShippingMethods.Select("");
            if (row.Length > 0) {
                for (i = 0; i < row.Length; i++) {
                    shippingMethodToolStripMenuItem.DropDownItems.Add("" + row[i]["Label"]);
                    shippingMethodToolStripMenuItem.DropDownItems[i].Click += new System.EventHandler(InsertValue_Clicked);
                }
            } else {
                shippingMethodToolStripMenuItem.Visible = false;
            }

            //Load the email template combo box
            DataRow[] email_templates = data.databaseDataSet.EmailTemplates.Select("", "Label ASC");
            // Items are the template labels in ascending order; load_fields and FormClosing find
            // the row again by matching this label.
            for (i = 0; i < email_templates.Length; i++)
            {
                ComboBox_EmailTemplates.Items.Add(email_templates[i]["Label"]);
            }

            // Only a visible warning; nothing else in this dialog depends on test mode.
            if (options.general.test_mode) {
                Label_Warning.Visible = true;
            }

            //Select the first index to load the default fields
            if (ComboBox_EmailTemplates.Items.Count > 0)
            {
                ComboBox_EmailTemplates.SelectedIndex = 0;

                //Re-enable timer since this control just cancelled it. Calling index_changed directly doesn't cancel the 
                //timer, use the combo box change to force the event to occur and cancel the timer.
                //Unselect index so the combobox will force the Combobox selection_changed event to occur
                Thread.Sleep(10);
                // Both index changes reach ComboBox_EmailTemplates_SelectedIndexChanged while
                // editing is still true, so it returns at once. The dialog therefore opens with no
                // template chosen, and the fields stay disabled unless the reply branch below
                // enables them.
                ComboBox_EmailTemplates.SelectedIndex = -1;
                template_index = -1;
            }

            //Get email start and end
            if (sale != null || card != null)
            {
                // Translated once here and reused in FormClosing, so the sent wrappers reflect the
                // sale and card at load time.
                emailStart = Module1.TranslateMacros(sale, card, data, options, options.email.start);
                emailEnd = Module1.TranslateMacros(sale, card, data, options, options.email.end);
            }
            else
            {
                emailStart = options.email.start;
                emailEnd = options.email.end;
            }

            //If in reply to a sent email use its parameters and stop the user from selecting a template
            //otherwise they might overwrite the new email with a template
            if (sentEmail != null)
            {
                // Reply mode. editing is still true, so these assignments do not set changed. The
                // subject gains one "Re: " prefix per reply ("Re: Order" becomes "Re: Re: Order").
                // emailEnd is rebuilt as the configured end, a horizontal rule and the original
                // body, so the sent reply quotes it.
                TextBox_MailToName.Text = "" + sentEmail["ToName"];
                TextBox_MailTo.Text = "" + sentEmail["ToEmail"];
                TextBox_MailSubject.Text = "Re: " + sentEmail["Subject"];
                TextBox_MailBody.Text = "";
                TextBox_MailToName.Enabled = true;
                TextBox_MailTo.Enabled = true;
                TextBox_MailSubject.Enabled = true;
                TextBox_MailBody.Enabled = true;
                Button_AddAttachment.Enabled = true;

                //Add email end and the sent email
                emailEnd = Module1.TranslateMacros(sale, card, data, options, options.email.end + "<br><hr><br>" + sentEmail["Body"]);

                //Can't load template of card selection any more
                ComboBox_EmailTemplates.Enabled = false;
                // Picking a card would call load_fields and overwrite the reply fields, so this is
                // disabled as well.
                Button_SelectCard.Enabled = false;
            }

            //Set size recorded in options, if it's there
            //Do it before the update_timer_function() below so we don't jump about the screen at start.
            if (options.email.send_window_width != -1)
            {
                // A saved width of -1 means no geometry has been stored yet, and the form keeps
                // its designer size and centred position.
                this.Width = options.email.send_window_width;
                this.Height = options.email.send_window_height;
                this.Top = options.email.send_window_top;
                this.Left = options.email.send_window_left;
                // SplitterDistance throws when the value lies outside the range the current size
                // allows, so a bad stored value is ignored.
                try
                {
                    splitContainer1.SplitterDistance = options.email.send_window_splitter;
                }
                catch (Exception) { }
                //User might have deleted this option from the database
            }
            
            //First update did not occur sometimes. Postpone the update by 10ms with a timer and update twice.
            changed = false;
            // From here on, user edits refresh the preview and set changed.
            editing = false;
            // Gives the browser an empty document before the timer sets DocumentText.
            webBrowser.Navigate(@"about:" + "blank");
            update_timer = new System.Windows.Forms.Timer();
            update_timer.Tick += new EventHandler(update_timer_function);
            update_timer.Interval = 10;      //ms
            update_timer.Start();
        }

        /// <summary>
        /// Runs once: the timer is stopped before anything else. update_preview is called twice on
        /// the UI thread, as Load's comment explains for the first update.
        /// </summary>
        private void update_timer_function(object sender, EventArgs e)
        {
            update_timer.Stop();
            Invoke(new voidDelegate(update_preview));
            Invoke(new voidDelegate(update_preview));
        }
        
        /// <summary>
        /// For an OK close, it copies the edit fields into the output strings, builds body with the
        /// stored start and end plus the same HTML conversions as the preview, and resolves
        /// template_id from template_index. At most one generated file is appended to attachments,
        /// because the check boxes exclude each other and the branches are else-if. If generation
        /// returns null, the close is cancelled and the method returns before the window geometry
        /// is saved.
        /// </summary>
        private void SendMailDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Reads email values and saves them in the output strings
            string quotation_filename, commercial_invoice_filename, invoice_filename;
            quotation_filename = null;
            commercial_invoice_filename = null;
            invoice_filename = null;

            if (this.DialogResult == DialogResult.OK)
            {
                to_name = TextBox_MailToName.Text;
                to_email = TextBox_MailTo.Text;
                subject = TextBox_MailSubject.Text;
                //If we are sending in reply to an email we might have custom stuff in the start and end variables
                //(That's why we have these values, for making the 'reply' replicate) so take these into account
                //reformat body
                body = (emailStart + TextBox_MailBody.Text + emailEnd).Replace("\r\n", "<br>").Replace("  ", "&nbsp;&nbsp;");

                // Stays -1 when no template was chosen, for example in reply mode or after Load
                // reset template_index.
                template_id = -1;

                //Load template ID, combobox returns the label
                if (template_index >= 0 && template_index < ComboBox_EmailTemplates.Items.Count)
                {
                    DataRow[] template_row = data.databaseDataSet.EmailTemplates.Select(
                        "Label = '" + ComboBox_EmailTemplates.Items[template_index].ToString().Replace("'", "''") + "'");
                    if (template_row.Length != 0)
                    {
                        //We should only match one template, but just grab the first one anyway if this is the case
                        template_id = Ddb.GetIntValue(template_row[0], "ID");
                    }
                }

                //create attachments

                if (CheckBox_AttachInvoice.Checked && sale != null)
                {
                    //Create PDF sale invoice, returns new filename
                    invoice_filename = Printing.CreateInvoice(options, data, log, sale, CreateGraphics());
                    if (invoice_filename != null)
                    {
                        Array.Resize(ref attachments, attachments.Length + 1);
                        attachments[attachments.Length - 1] = invoice_filename;
                    }
                    else
                    {
                        // Keeps the dialog open so the user can retry or untick the option; files
                        // already in attachments are kept.
                        e.Cancel = true;
                        return;
                    }
                }
                else if (CheckBox_AttachCommercialInvoice.Checked && sale != null)
                {
                    //Create PDF sale invoice, returns new filename
                    commercial_invoice_filename = Printing.CreateCommercialInvoice(options, data, log, sale, CreateGraphics());
                    if (commercial_invoice_filename != null)
                    {
                        Array.Resize(ref attachments, attachments.Length + 1);
                        attachments[attachments.Length - 1] = commercial_invoice_filename;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (CheckBox_AttachQuotation.Checked && sale != null)
                {
                    //Create PDF sale quotation, returns new filename
                    quotation_filename = Printing.CreateQuotation(options, data, log, sale, CreateGraphics());
                    if (quotation_filename != null)
                    {
                        Array.Resize(ref attachments, attachments.Length + 1);
                        attachments[attachments.Length - 1] = quotation_filename;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            
            //Save window parameters regardless of whether we cancelled email or not
            options.email.send_window_width = this.Width;
            // Stored in options so the next Load restores the same size, position and splitter.
            options.email.send_window_height = this.Height;
            options.email.send_window_top = this.Top;
            options.email.send_window_left = this.Left;
            options.email.send_window_splitter = splitContainer1.SplitterDistance;

        }

        /// <summary>
        /// Switching templates discards edits. When changed is set, the user is asked; on No the
        /// previous index is restored with editing set, so this handler is not re-entered.
        /// template_index is updated afterwards, and on No it keeps the restored value.
        /// </summary>
        private void ComboBox_EmailTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (editing) return;    //We're changing the index, so dont with this function

            //If there have been changes ask the user if they want to change the template
            if (changed)
            {
                if (MessageBox.Show("You will lose any changes you have made. Do you want to continue?",
                    "Email Changed", MessageBoxButtons.YesNo) == DialogResult.Yes) 
                {
                    load_fields();
                }
                else
                {
                    editing = true;
                    ComboBox_EmailTemplates.SelectedIndex = template_index;
                    editing = false;
                }
            }
            else
            {
                load_fields();
            }   
            
            //Remember combobox index in case user wants to go back to this one
            template_index = ComboBox_EmailTemplates.SelectedIndex;
        }

        /// <summary>
        /// Handles the name, address and subject boxes. Every keystroke redraws the whole preview
        /// and sets changed, so a later template switch asks before discarding edits.
        /// </summary>
        private void TextChanged(object sender, EventArgs e)
        {
            if (editing) return;   //We're editing, so don't wait till the textbox has changed to update preview;
            
            update_preview();
            changed = true;
        }

        /// <summary>
        /// Same logic as TextChanged, wired only to the body box.
        /// </summary>
        private void BodyTextChanged(object sender, EventArgs e)
        {
            if (editing) return;    //We're editing, so don't wait till the textbox has changed to update preview;

            update_preview();
            changed = true;
        }

        private void createLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = null;

            url = TextBox_MailBody.SelectedText;
            if (url.Length >= 7 && url.Substring(0, 7) != "http://" && !url.StartsWith("https://", StringComparison.Ordinal)) url = "http://" + url;
            TextBox_MailBody.SelectedText = "<a href=\"" + url + "\">" + url + "</a>";
        }

        private void highlightSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wraps the selection in <b> tags; with an empty selection this inserts "<b></b>" at
            // the caret.
            TextBox_MailBody.SelectedText = "<b>" + TextBox_MailBody.SelectedText + "</b>";
        }

        /// <summary>
        /// Inserts the clicked macro label at the caret of whichever edit box has focus, and
        /// inserts nothing if none of the four has it. When a card is set, the macro is expanded
        /// immediately; otherwise the macro text is inserted as it stands.
        /// </summary>
        private void AddMacro_Clicked(object sender, EventArgs e)
        {
            String text;

            text = ((ToolStripMenuItem)sender).Text;
            if (card != null) {
                //Only replace certain macros - other macros are replaced when email is sent.
                text = Module1.TranslateMacros(sale, card, data, options, text);
            }
            
            if (TextBox_MailToName.Focused)
            {
                TextBox_MailToName.SelectedText = text;
            }
            else if (TextBox_MailTo.Focused) 
            {
                TextBox_MailTo.SelectedText = text;
            }
            else if (TextBox_MailSubject.Focused) 
            {
                TextBox_MailSubject.SelectedText = text;
            }
            else if (TextBox_MailBody.Focused) 
            {
                TextBox_MailBody.SelectedText = text;
            }
        }

        /// <summary>
        /// Inserts the clicked menu label literally into the focused edit box; the labels come from
        /// the status list and the SaleSource and ShippingMethods tables filled in Load.
        /// </summary>
        private void InsertValue_Clicked(object sender, EventArgs e)
        {
            if (TextBox_MailToName.Focused)
            {
                TextBox_MailToName.SelectedText = ((ToolStripMenuItem)sender).Text;
            }
            else if (TextBox_MailTo.Focused)
            {
                TextBox_MailTo.SelectedText = ((ToolStripMenuItem)sender).Text;
            }
            else if (TextBox_MailSubject.Focused)
            {
                TextBox_MailSubject.SelectedText = ((ToolStripMenuItem)sender).Text;
            }
            else if (TextBox_MailBody.Focused)
            {
                TextBox_MailBody.SelectedText = ((ToolStripMenuItem)sender).Text;
            }
        }

        /// <summary>
        /// Only file drops get the Copy effect; for other data the effect stays None, so a drop is
        /// refused.
        /// </summary>
        private void SendMailDialog_DragEnter(object sender, DragEventArgs e)
        {
            // Check if file is being dragged
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Ok, Change type of drag symbol
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Adds dropped files in order until ten are attached, then shows one message and ignores
        /// the rest. For example, with 8 already attached and 4 dropped, 2 are added and 2 are
        /// skipped.
        /// </summary>
        private void SendMailDialog_DragDrop(object sender, DragEventArgs e)
        {
            // Check if file is being dragged
            int i;
            String[] files = null;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Get filenames
                files = (String[])e.Data.GetData(DataFormats.FileDrop);

                // For each filename, call the method for adding attachments
                for (i = 0; i < files.Length; i++)
                {
                    //Ensure we can't attach more than the max
                    if (attachments.Length >= 10) {
                        MessageBox.Show("A maximum of 10 attachments can be added to an email.", "Add Attachment Error");
                        break;
                    } else {
                        add_attachment(files[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-file selection; add_attachment disables this button once ten files are attached.
        /// </summary>
        private void Button_AddAttachment_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            dialog = new OpenFileDialog();
            dialog.FileName = "*.*";
            dialog.Filter = "All Files (*.*)|*.*";
            dialog.Title = "Select File";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                add_attachment(dialog.FileName);
            }
        }

        private void Button_RemoveAttachment_Click(object sender, EventArgs e)
        {
            remove_attachment();
        }

        /// <summary>
        /// The combo width may have changed, so every display name is shortened again from its full
        /// path.
        /// </summary>
        private void SendMailDialog_ResizeEnd(object sender, EventArgs e)
        {
            update_attachment_list();
        }

        /// <summary>
        /// The three attach options exclude each other. Unticking the others fires their handlers,
        /// but those do nothing because their box is now unchecked.
        /// </summary>
        private void CheckBox_AttachInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox_AttachInvoice.Checked)
            {
                CheckBox_AttachCommercialInvoice.Checked = false;
                CheckBox_AttachQuotation.Checked = false;
            }
        }

        private void CheckBox_AttachCommercialInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox_AttachCommercialInvoice.Checked)
            {
                CheckBox_AttachInvoice.Checked = false;
                CheckBox_AttachQuotation.Checked = false;
            }
        }

        private void CheckBox_AttachQuotation_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox_AttachQuotation.Checked)
            {
                CheckBox_AttachInvoice.Checked = false;
                CheckBox_AttachCommercialInvoice.Checked = false;
            }
        }

        /// <summary>
        /// Lets the user pick a different card for macro expansion. The current card's ID is passed
        /// in with -1 as the fallback, so the picker can start on it. On OK, the chosen row is
        /// copied and load_fields rebuilds the fields from the selected template, which replaces
        /// text typed since. When no template is selected, load_fields only clears the fields.
        /// </summary>
        private void Button_SelectCard_Click(object sender, EventArgs e)
        {
            DataRow[] selected;
            selected = null;

            if (data.databaseDataSet.Cards.Rows.Count == 0)
            {
                MessageBox.Show("No cards exist in the database.", "Select Card Error");
            }
            else
            {
                if (card != null)
                {
                    //If no card is selected, the dialog will start at the first one.
                    selectCardDialog.selected_id = Ddb.GetIntValue(card, "ID", -1);
                }

                if (selectCardDialog.ShowDialog() == DialogResult.OK)
                {
                    selected = data.databaseDataSet.Cards.Select("ID = " + selectCardDialog.selected_id);

                    if (selected.Length > 0)
                    {
                        // The copy is what later macro translation reads, in place of the row in
                        // the Cards table.
                        card = (databaseDataSet.CardsRow)Ddb.CopyDatarow(selected[0], data.databaseDataSet.Cards);
                        load_fields();
                    }
                    else
                    {
                        MessageBox.Show("The selected card data could not be loaded.", "Database Error");
                    }
                }
            }
        }
    }
}
