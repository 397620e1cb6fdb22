/*
 * Shows either a web page or an HTML string in an embedded browser, with an optional grid of
 * attachment rows that can be opened. Callers set the public fields before the form loads. Load
 * builds the attachment grid and restores saved window bounds from options. Shown then fills the
 * browser, and FormClosing writes the bounds back into options. Opening an attachment either
 * writes its stored bytes to a temp folder and launches that copy, or launches the file named in
 * the row if it exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Utilities;

namespace AuctionManager
{
    public class PreviewDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loaded into the browser only when url is empty.
        /// </summary>
        public string content;
        public string url;
        public string title;
        /// <summary>
        /// Must be set before the form loads, because Load and FormClosing use it without a null
        /// check.
        /// </summary>
        public Options options;
        /// <summary>
        /// Each row is read for "FileName", "ID" and "FileData"; a null or empty array leaves the
        /// grid and label hidden.
        /// </summary>
        public DataRow[] attachments;
        private System.ComponentModel.Container components = null;
        private Panel Panel_Attachments;
        private DataGridView AttachmentsTable;
        private Panel Panel_Bottom;
        private Panel panel2;
        private Button Button_OK;
        private Label Label_Attachments;
        public WebBrowser webBrowser;
		public PreviewDialog()
		{
			try 
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// The fields start empty rather than null, so Shown's url.Length check works when
				// a caller sets only content.
				url = "";
                content = "";
				title = "";
			}
			catch 
			{
				// If building the controls fails, the half-built form is disposed before the
				// exception is rethrown.
				Dispose();
				throw;
			}
		}
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit dispose, and the finally still runs
			// the base dispose if that throws.
			if( disposing )
			{
				try {
					if(components != null)
						components.Dispose();
				}
				finally {  base.Dispose( disposing ); }
			}
			else
				base.Dispose( disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.Panel_Attachments = new System.Windows.Forms.Panel();
            this.AttachmentsTable = new System.Windows.Forms.DataGridView();
            this.Label_Attachments = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Panel_Bottom.SuspendLayout();
            this.Panel_Attachments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AttachmentsTable)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(634, 528);
            this.webBrowser.TabIndex = 1;
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.Panel_Attachments);
            this.Panel_Bottom.Controls.Add(this.panel2);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 528);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(634, 34);
            this.Panel_Bottom.TabIndex = 20;
            // 
            // Panel_Attachments
            // 
            this.Panel_Attachments.Controls.Add(this.AttachmentsTable);
            this.Panel_Attachments.Controls.Add(this.Label_Attachments);
            this.Panel_Attachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Attachments.Location = new System.Drawing.Point(0, 0);
            this.Panel_Attachments.Name = "Panel_Attachments";
            this.Panel_Attachments.Size = new System.Drawing.Size(514, 34);
            this.Panel_Attachments.TabIndex = 24;
            // 
            // AttachmentsTable
            // 
            this.AttachmentsTable.AllowUserToAddRows = false;
            this.AttachmentsTable.AllowUserToDeleteRows = false;
            this.AttachmentsTable.AllowUserToResizeRows = false;
            this.AttachmentsTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.AttachmentsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.AttachmentsTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AttachmentsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.AttachmentsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AttachmentsTable.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AttachmentsTable.DefaultCellStyle = dataGridViewCellStyle2;
            this.AttachmentsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AttachmentsTable.Location = new System.Drawing.Point(0, 13);
            this.AttachmentsTable.MultiSelect = false;
            this.AttachmentsTable.Name = "AttachmentsTable";
            this.AttachmentsTable.ReadOnly = true;
            this.AttachmentsTable.RowHeadersVisible = false;
            this.AttachmentsTable.RowTemplate.Height = 28;
            this.AttachmentsTable.Size = new System.Drawing.Size(514, 21);
            this.AttachmentsTable.TabIndex = 32;
            this.AttachmentsTable.Visible = false;
            this.AttachmentsTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AttachmentsTable_CellDoubleClick);
            this.AttachmentsTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AttachmentsTable_CellContentClick);
            // 
            // Label_Attachments
            // 
            this.Label_Attachments.AutoSize = true;
            this.Label_Attachments.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label_Attachments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_Attachments.Location = new System.Drawing.Point(0, 0);
            this.Label_Attachments.Name = "Label_Attachments";
            this.Label_Attachments.Size = new System.Drawing.Size(69, 13);
            this.Label_Attachments.TabIndex = 23;
            this.Label_Attachments.Text = "Attachments:";
            this.Label_Attachments.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Button_OK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(514, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 34);
            this.panel2.TabIndex = 21;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(14, 4);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.Text = "Close";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // PreviewDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_OK;
            this.ClientSize = new System.Drawing.Size(634, 562);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.Panel_Bottom);
            this.Name = "PreviewDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Preview";
            this.Load += new System.EventHandler(this.PreviewDialog_Load);
            this.Shown += new System.EventHandler(this.PreviewDialog_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreviewDialog_FormClosing);
            this.Resize += new System.EventHandler(this.PreviewDialog_Resize);
            this.Panel_Bottom.ResumeLayout(false);
            this.Panel_Attachments.ResumeLayout(false);
            this.Panel_Attachments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AttachmentsTable)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void PreviewDialog_Load(object sender, EventArgs e)
        {   
			Text = title;
            webBrowser.ScriptErrorsSuppressed = true;
            if (attachments != null)
            {
                if (attachments.Length > 0)
                {
                    AttachmentsTable.Visible = true;
                    Label_Attachments.Visible = true;
                    // The panel starts at 34 pixels, and the extra 10 makes room for the
                    // "Attachments:" label above the grid.
                    Panel_Bottom.Height += 10;
                  
                    AttachmentsTable.Columns.Clear();
                    DataGridViewTextBoxColumn Column_Filename = new DataGridViewTextBoxColumn();
                    Column_Filename.DataPropertyName = "Filename";
                    Column_Filename.HeaderText = "Filename";
                    Column_Filename.Name = "Filename";
                    // This leaves 100 pixels for the 70-pixel View column and a margin; Resize
                    // reapplies the same rule.
                    Column_Filename.Width = AttachmentsTable.Width - 100;
                    Column_Filename.MinimumWidth = 80;
                    AttachmentsTable.Columns.Add(Column_Filename);
                    DataGridViewButtonColumn Column_View = new DataGridViewButtonColumn();
                    Column_View.DataPropertyName = "ViewButton";
                    Column_View.HeaderText = "View";
                    Column_View.Name = "ViewButton";
                    Column_View.Width = 70;
                    Column_View.MinimumWidth = 70;
                    AttachmentsTable.Columns.Add(Column_View);
                    // This hidden column keeps each row's key, which the double-click handler
                    // matches back to its source row.
                    DataGridViewTextBoxColumn Column_ID = new DataGridViewTextBoxColumn();
                    Column_ID.DataPropertyName = "ID";
                    Column_ID.HeaderText = "ID";
                    Column_ID.Name = "ID";
                    Column_ID.Visible = false;
                    AttachmentsTable.Columns.Add(Column_ID);
					
					// Cell values follow the column order: filename, button caption, ID.
					for (int i=0; i<attachments.Length; i++)
                        AttachmentsTable.Rows.Add("" + attachments[i]["FileName"], "View", Ddb.GetIntValue(attachments[i],"ID"));
					
					// With more than one attachment the panel grows by another 20 pixels, to 64,
					// and the Close button moves down by the same amount.
					if (attachments.Length > 1)
                    {
                        Panel_Bottom.Height += 20;
                        Button_OK.Top += 20;
                    }
                    
                }
            }

            // A width of -1 means no bounds were saved, so the designer size and centred start
            // position stay; only the width is tested.
            if (options.email.preview_window_width != -1)
            {
                this.Width = options.email.preview_window_width;
                this.Height = options.email.preview_window_height;
                this.Top = options.email.preview_window_top;
                this.Left = options.email.preview_window_left;
            }
        }

        private void PreviewDialog_Shown(object sender, EventArgs e)
        {
            // A non-empty url takes precedence over content.
            if (url.Length > 0)
                webBrowser.Navigate(url);
            else
                webBrowser.DocumentText = content;
            Button_OK.Focus();
        }

        private void PreviewDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Storing the bounds on close lets the next Load restore them.
            options.email.preview_window_width = this.Width;
            options.email.preview_window_height = this.Height;
            options.email.preview_window_top = this.Top;
            options.email.preview_window_left = this.Left;
        }

        private void PreviewDialog_Resize(object sender, EventArgs e)
        {
            // Resize can fire when the Filename column was never added; the lookup then returns
            // null and the exception is swallowed.
            try
            {
                AttachmentsTable.Columns["Filename"].Width = AttachmentsTable.Width - 100;
            }
            catch (Exception) { }
        }
        
        private void AttachmentsTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the button column open a file. The null arguments are harmless
            // because the handler reads CurrentRow instead.
            if(AttachmentsTable.Columns[e.ColumnIndex].Name != "ViewButton") return;
            AttachmentsTable_CellDoubleClick(null,null);
        }

        private void AttachmentsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (AttachmentsTable.CurrentRow == null) return;

            // The attachments array is scanned linearly for this ID.
            int id = (int)AttachmentsTable.Rows[AttachmentsTable.CurrentRow.Index].Cells["ID"].Value;
            for (int i = 0; i < attachments.Length; i++)
            {
                if (Ddb.GetIntValue(attachments[i], "ID") == id)
                {
                    try
                    {
                        string filename = Ddb.GetStrValue(attachments[i], "FileName");
                        if (attachments[i]["FileData"] != DBNull.Value)
                        {
                            // Stored bytes go to user_path\temp under the bare file name; rows
                            // without bytes treat FileName as a path on disk.
                            filename = options.files.user_path + @"\temp" + @"\" + System.IO.Path.GetFileName(filename);
                            Misc.SaveFileData(filename, (byte[])attachments[i]["FileData"]);
                            Process.Start(filename);
                        }
                        else if (System.IO.File.Exists(filename)) Process.Start(filename);
						else System.Windows.Forms.MessageBox.Show("The file '" + filename + "' could not be found. Please ensure the file has not been moved or deleted.", "Data Error");
                    }
                    catch (Exception ex) { System.Windows.Forms.MessageBox.Show("An error occured while retrieving the attachment '" + Ddb.GetStrValue(attachments[i], "FileName") + "'.\r\nError: " + ex.ToString(), "Data Error"); }
                    // The scan stops at the first match, so only one row opens even if IDs repeat.
                    break;
                }
            }
        }
    }
}
