/*
 * Handles the Options dialog's webshop settings, shipping label sheet setup and MYOB connection
 * settings. The webshop handlers map order statuses to sale statuses in the dataset and pick
 * status colours. The shipping label handlers keep a clickable preview grid, a position text box
 * and the reverse-printing checkbox in step through the shared zero-based index
 * current_selected_label, while ComboBox_LabelCount picks the sheet layout. The MYOB handlers test
 * an ODBC connection and show live examples of the format strings. Most handlers return early
 * while editing is set, so that programmatic updates are not treated as user edits, and they set
 * changed to mark unsaved settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data;

using CustomControls;
using Utilities;
using SqlDatabase;
using AuctionManager;
using AuctionManagerResources;

using Strings = Utilities.Strings;

namespace AuctionManager
{
    public partial class OptionsDialog : Form
    {
        #region Enumerators

        /// <summary>
        /// Each member has an explicit value and the declaration order does not follow the numbers,
        /// so code that casts between Tab and int depends on these values, not on position.
        /// </summary>
        public enum Tab {
            Default = 10,
            WebshopCustomers = 9,
            WebshopProducts = 8,
            WebshopOrders = 7,
            Stock = 3,
            Sales = 0,
            TradeMeUnsold = 6,
            TradeMeSold = 5,
            TradeMeCurrent = 4,
            Auctions = 2,
            Cards = 1
        }

        /// <summary>
        /// Values are implicit and run from 0 in declaration order, so inserting a member shifts
        /// every later value; the Description text is the display caption, and AllNodes has an
        /// empty one.
        /// </summary>
        public enum Node {
            [DescriptionAttribute("General")]
            GeneralNode,
            [DescriptionAttribute("Visible Columns")]
            VisibleColumnsNode,
            [DescriptionAttribute("Sounds & Alerts")]
            SoundsAndAlertsNode,
            [DescriptionAttribute("Keyboard")]
            KeyboardeNode,
            [DescriptionAttribute("Downloading")]
            DownloadingNode,
            [DescriptionAttribute("Settings")]
            EmailSettingsNode,
            [DescriptionAttribute("Header/Footer")]
            HeaderFooterNode,
            [DescriptionAttribute("Email")]
            EmailNode,
            [DescriptionAttribute("Sales")]
            SalesNode,
            [DescriptionAttribute("Customer Cards")]
            CustomerCardsNode,
            [DescriptionAttribute("Auctions")]
            AuctionsNode,
            [DescriptionAttribute("Stock")]
            StockNode,
            [DescriptionAttribute("Trade Me")]
            TrademeNode,
            [DescriptionAttribute("Webshop")]
            WebshopNode,
            [DescriptionAttribute("Shipping Methods")]
            ShippingMethodsNode,
            [DescriptionAttribute("Shipping Labels")]
            ShippingLabelsNode,
            [DescriptionAttribute("MYOB Integration")]
            MYOBIntegrationNode,
            [DescriptionAttribute("")]
            AllNodes
        }

#endregion

#region Members


#endregion

#region Webshop
#region Orders
/// <summary>
/// Keeps each sale status index mapped to at most one order status row by first clearing every row
/// that already holds it and then assigning it to the row whose Name matches the combobox text.
/// </summary>
private void ComboBox_WebshopOrderStatus_SelectedIndexChanged(Object sender, EventArgs e)
{
    if (editing) return; // The user didn't change the combobox, it got updated automatically

    // remove any previous matching SaleStatusID
    DataRow[] rows = data.databaseDataSet.WebshopOrderStatus.Select("SaleStatusID = " + ComboBox_WebshopSaleStatus.SelectedIndex);
    // -1 marks a row as unmapped; without this step, two order statuses could end up pointing at
    // the same sale status.
    for (int i = 0; i < rows.Length; i++)
        rows[i]["SaleStatusID"] = -1;

    // set the new matching SaleStatusID
    rows = data.databaseDataSet.WebshopOrderStatus.Select("Name = '" + ComboBox_WebshopOrderStatus.Text.Replace("'", "''") + "'");
    // Apostrophes were doubled in the filter above so names containing them still match; if no row
    // matches, the sale status is left unmapped and only the first matching row is used.
    if (rows.Length > 0)
        rows[0]["SaleStatusID"] = ComboBox_WebshopSaleStatus.SelectedIndex;

    changed=true;
}
#endregion
#region Colours
/// <summary>
/// The dialog is seeded with the swatch's current colour, and the text box BackColor itself holds
/// the chosen value, so a cancelled dialog leaves the old colour in place.
/// </summary>
private void Button_WebshopColourPending_Click(Object sender, EventArgs e)
{
    Color colour;
    Color prev_colour = TextBox_WebshopColourPending.BackColor;

    colorDialog.Color = prev_colour;
    if (colorDialog.ShowDialog() == DialogResult.OK)
    {
        colour = colorDialog.Color;
        TextBox_WebshopColourPending.BackColor = colour;
    }

    changed=true;
}
/// <summary>
/// Resets the swatch to the colour_pending value that a newly constructed Webshop starts with.
/// </summary>
private void Button_WebshopColourPendingDefault_Click(Object sender, EventArgs e)
{
    TextBox_WebshopColourPending.BackColor = new Webshop().colour_pending;

    changed=true;
}
/// <summary>
/// Same pattern as the pending colour, for the processing swatch.
/// </summary>
private void Button_WebshopColourProcessing_Click(Object sender, EventArgs e)
{
    Color colour;
    Color prev_colour = TextBox_WebshopColourProcessing.BackColor;

    colorDialog.Color = prev_colour;
    if (colorDialog.ShowDialog() == DialogResult.OK)
    {
        colour = colorDialog.Color;
        TextBox_WebshopColourProcessing.BackColor = colour;
    }

    changed=true;
}
/// <summary>
/// Resets to a new Webshop's colour_processing value.
/// </summary>
private void Button_WebshopColourProcessingDefault_Click(Object sender, EventArgs e)
{
    TextBox_WebshopColourProcessing.BackColor = new Webshop().colour_processing;

    changed=true;
}
/// <summary>
/// Same pattern as the pending colour, for the delivered swatch.
/// </summary>
private void Button_WebshopColourDelivered_Click(Object sender, EventArgs e)
{
    Color colour;
    Color prev_colour = TextBox_WebshopColourDelivered.BackColor;

    colorDialog.Color = prev_colour;
    if (colorDialog.ShowDialog() == DialogResult.OK)
    {
        colour = colorDialog.Color;
        TextBox_WebshopColourDelivered.BackColor = colour;
    }

    changed=true;
}
/// <summary>
/// Resets to a new Webshop's colour_delivered value.
/// </summary>
private void Button_WebshopColourDeliveredDefault_Click(Object sender, EventArgs e)
{
    TextBox_WebshopColourDelivered.BackColor = new Webshop().colour_delivered;

    changed=true;
}
/// <summary>
/// Only the pick and default buttons follow the checkbox; the swatch keeps its colour, so turning
/// the option back on restores the previous choice.
/// </summary>
private void CheckBox_WebshopColourPending_CheckedChanged(Object sender, EventArgs e)
{
    if (CheckBox_WebshopColourPending.Checked)
    {
        Button_WebshopColourPending.Enabled = true;
        Button_WebshopColourPendingDefault.Enabled = true;
    }
    else
    {
        Button_WebshopColourPending.Enabled = false;
        Button_WebshopColourPendingDefault.Enabled = false;
    }

    changed=true;
}
private void CheckBox_WebshopColourProcessing_CheckedChanged(Object sender, EventArgs e)
{
    if (CheckBox_WebshopColourProcessing.Checked)
    {
        Button_WebshopColourProcessing.Enabled = true;
        Button_WebshopColourProcessingDefault.Enabled = true;
    }
    else
    {
        Button_WebshopColourProcessing.Enabled = false;
        Button_WebshopColourProcessingDefault.Enabled = false;
    }

    changed=true;
}
private void CheckBox_WebshopColourDelivered_CheckedChanged(Object sender, EventArgs e)
{
    if (CheckBox_WebshopColourDelivered.Checked)
    {
        Button_WebshopColourDelivered.Enabled = true;
        Button_WebshopColourDeliveredDefault.Enabled = true;
    }
    else
    {
        Button_WebshopColourDelivered.Enabled = false;
        Button_WebshopColourDeliveredDefault.Enabled = false;
    }

    changed=true;
}
#endregion
#endregion
#region Shipping Labels
/// <summary>
/// Columns per sheet by ComboBox_LabelCount index: 0 gives 1, 1 gives 2, 2 and 3 give 3, and any
/// other index, including -1 with nothing selected, gives 1.
/// </summary>
private int labels_across()
{
    int x_count;

    if (ComboBox_LabelCount.SelectedIndex == 0)
        x_count = 1;
    else if (ComboBox_LabelCount.SelectedIndex == 1)
        x_count = 2;
    else if (ComboBox_LabelCount.SelectedIndex == 2)
        x_count = 3;
    else if (ComboBox_LabelCount.SelectedIndex == 3)
        x_count = 3;
    else
        x_count = 1;

    return x_count;
}
/// <summary>
/// Rows per sheet: 0 gives 1, 1 and 2 give 8, 3 gives 10, anything else gives 1; across times down
/// must equal labels_per_sheet for every index.
/// </summary>
private int labels_down()
{
    int y_count;

    if (ComboBox_LabelCount.SelectedIndex == 0)
        y_count = 1;
    else if (ComboBox_LabelCount.SelectedIndex == 1)
        y_count = 8;
    else if (ComboBox_LabelCount.SelectedIndex == 2)
        y_count = 8;
    else if (ComboBox_LabelCount.SelectedIndex == 3)
        y_count = 10;
    else
        y_count = 1;

    return y_count;
}
/// <summary>
/// Labels per sheet: 1, 16, 24 or 30 for indexes 0 to 3, else 1, which matches labels_across() *
/// labels_down() (1x1, 2x8, 3x8, 3x10).
/// </summary>
private int labels_per_sheet()
{
    int count;

    if (ComboBox_LabelCount.SelectedIndex == 0)
        count = 1;
    else if (ComboBox_LabelCount.SelectedIndex == 1)
        count = 16;
    else if (ComboBox_LabelCount.SelectedIndex == 2)
        count = 24;
    else if (ComboBox_LabelCount.SelectedIndex == 3)
        count = 30;
    else
        count = 1;

    return count;
}
/// <summary>
/// Re-reads the displayed position under the new layout, clamps it into 0..total-1 and writes it
/// back. Example: switching from 30 labels to 16 with 25 shown gives index 24, which is clamped to
/// 15 and shown as 16. With reverse printing, 16 - 25 = -9 is clamped to 0 and also shown as 16.
/// </summary>
private void ComboBox_LabelCount_SelectedIndexChanged(Object sender, EventArgs e)
{
    if (editing) return; // The user didn't change the combobox, it got updated automatically

    // Move the selected label to inside the current label limit
    int new_selected_label;
    // Reverse printing numbers labels from the last cell, so displayed number n maps to index
    // total - n; otherwise n maps to n - 1.
    if (CheckBox_LabelReversePrinting.Checked)
        new_selected_label = labels_across() * labels_down() - Strings.ToInt(TextBox_LabelPos.Text);
    else
        new_selected_label = Strings.ToInt(TextBox_LabelPos.Text) - 1;
    current_selected_label = new_selected_label;
    // The index can exceed the new sheet when moving to a layout with fewer labels.
    if (current_selected_label >= labels_across()*labels_down())
    {
        if (CheckBox_LabelReversePrinting.Checked)
            new_selected_label = (labels_across()*labels_down()) - 1;
        else
            new_selected_label = (labels_across()*labels_down()) - 1;
        current_selected_label = new_selected_label;
    }
    // Catches reverse-printing results from numbers larger than the sheet total and a blank or
    // zero position in normal order.
    if (current_selected_label < 0) {
        current_selected_label = 0;
    }
    // Back to the one-based number the user sees; in reverse order index 0 shows the sheet total.
    if (CheckBox_LabelReversePrinting.Checked)
        new_selected_label = labels_across() * labels_down() - current_selected_label;
    else
        new_selected_label = current_selected_label + 1;

    // Setting the text raises TextBox_LabelPos_TextChanged, which converts the number back to the
    // same index, so the two stay consistent.
    TextBox_LabelPos.Text = "" + new_selected_label;
    PictureBox_Labels.Refresh();

    // Resizes the preview box to the page shape; integer arithmetic multiplies first and truncates
    // once at the end. Example: 16 labels gives 280*297*2/1680 = 99, 24 labels gives 148, 30
    // labels gives 118, and a single label at width 155 gives a height of 219.
    GroupBox_Label.Width = 280;
    if (ComboBox_LabelCount.SelectedIndex == 0) // Single label
    {
        GroupBox_Label.Width = 155;
        GroupBox_Label.Height = GroupBox_Label.Width * 297 / 210;
    }
    else if (ComboBox_LabelCount.SelectedIndex == 1) // 16 labels
    {
        GroupBox_Label.Height = GroupBox_Label.Width * 297 * 2 / 1680;
    }
    else if (ComboBox_LabelCount.SelectedIndex == 2) // 24 labels
    {
        GroupBox_Label.Height = GroupBox_Label.Width * 297 * 3 / 1680;
    }
    else if (ComboBox_LabelCount.SelectedIndex == 3) // 30 labels
    {
        GroupBox_Label.Height = GroupBox_Label.Width * 297 * 3 / 2100;
    }
    PictureBox_Label.Refresh();

    changed=true;
}
/// <summary>
/// Draws one grid cell. row = pos / x_count and column = pos mod x_count, so cells run left to
/// right, then down. Cell origins use the same scaled formula as paint_lines so fills line up with
/// the borders. highlight 1 is the hover colour, 2 the selected colour and anything else white.
/// </summary>
private void paint_label(Graphics g, int pos, int x_count, int y_count, int highlight)
{
    int y;
    int x;
    int label_height;
    int label_width;

    Font font = null;
    StringFormat drawFormat = null;
    Brush textBrush = null;
    GraphicsPath arrowPath = null;

    g.SmoothingMode = SmoothingMode.AntiAlias;

    int lMargin = 1;
    int rMargin = PictureBox_Labels.Width - lMargin;
    int tMargin = 1;
    int bMargin = PictureBox_Labels.Height - tMargin;
    int xSize = rMargin - lMargin;
    int ySize = bMargin - tMargin;

    int row = pos / x_count;
    int column = pos - row * x_count;

    y = tMargin + ySize * row / y_count;
    x = lMargin + xSize * column / x_count;
    label_height = ySize / y_count;
    label_width = xSize / x_count;

    if (highlight == 1) // hovered
    {
        // The extra pixel of height covers the rounding gap between rows whose origins are
        // computed with integer division.
        g.FillRectangle(new SolidBrush(Colour.Green), x, y, xSize / x_count, (ySize / y_count) + 1);
    }
    else if (highlight == 2) // current label
    {
        g.FillRectangle(new SolidBrush(Colour.Blue), x, y, xSize / x_count, (ySize / y_count) + 1);
    }
    else
    {
        Color col = Color.White;
        g.FillRectangle(new SolidBrush(col), x, y, xSize / x_count, (ySize / y_count) + 1);
    }

    font = new Font("Arial", 9, FontStyle.Regular);
    drawFormat = new StringFormat();
    drawFormat.Alignment = StringAlignment.Center;

    textBrush = new SolidBrush(Color.Black);
    // The measured height is used only to centre the number vertically; the width of the measured
    // text is not used.
    SizeF word_size = g.MeasureString("" + (pos + 1), font);
    int word_height = (int)word_size.Height;

    int idx;
    // The printed number follows print order. Example: on a 3x8 sheet with reverse printing, pos 0
    // shows 24 and pos 23 shows 1.
    if (CheckBox_LabelReversePrinting.Checked)
        idx = x_count * y_count - pos;
    else
        idx = pos + 1;
    g.DrawString("" + idx, font, textBrush, x + label_width / 2, y + (label_height - word_height) / 2, drawFormat);

    // The selected cell gets a small filled triangle at its right edge pointing right, or at its
    // left edge pointing left when reverse printing is on.
    if (highlight == 2) // start point
    {
        arrowPath = new GraphicsPath();
        if (CheckBox_LabelReversePrinting.Checked)
        {
            arrowPath.AddLine(x + 5, y + label_height / 2, x + 9, y + label_height / 2 + 4);
            arrowPath.AddLine(x + 9, y + label_height / 2 + 3, x + 9, y + label_height / 2 - 4);
            arrowPath.AddLine(x + 9, y + label_height / 2 - 3, x + 5, y + label_height / 2);
        }
        else
        {
            arrowPath.AddLine(x + label_width - 5, y + label_height / 2, x + label_width - 9, y + label_height / 2 + 4);
            arrowPath.AddLine(x + label_width - 9, y + label_height / 2 + 4, x + label_width - 9, y + label_height / 2 - 4);
            arrowPath.AddLine(x + label_width - 9, y + label_height / 2 - 4, x + label_width - 5, y + label_height / 2);
        }
        Color col = Color.DimGray;
        g.FillPath(new SolidBrush(col), arrowPath);
    }
}
/// <summary>
/// Draws y_count+1 horizontal and x_count+1 vertical lines at the same scaled positions as the cell
/// origins; callers draw it after the cells so the fills do not cover the borders.
/// </summary>
private void paint_lines(Graphics g, int x_count, int y_count)
{
    int x;
    int y;
    int lMargin = 1;
    int rMargin = PictureBox_Labels.Width - lMargin;
    int tMargin = 1;
    int bMargin = PictureBox_Labels.Height - tMargin;
    int xSize = rMargin - lMargin;
    int ySize = bMargin - tMargin;
    Pen pen = null;

    pen = new Pen(Color.DimGray);
    for (y = 0; y < y_count + 1; y++)
    {
        int yPos = tMargin + ySize * y / y_count;
        g.DrawLine(pen, 1, yPos, xSize + 1, yPos);
    }
    for (x = 0; x < x_count + 1; x++)
    {
        int xPos = lMargin + xSize * x / x_count;
        g.DrawLine(pen, xPos, 1, xPos, ySize + 1);
    }
}
/// <summary>
/// A full repaint draws every cell with only current_selected_label highlighted, then the grid
/// lines; the hover highlight is not redrawn here.
/// </summary>
private void PictureBox_Labels_Paint(Object sender, PaintEventArgs e)
{
    Graphics g = null;
    int idx;
    int x_count;
    int y_count;

    int lMargin;
    int rMargin;
    int tMargin;
    int bMargin;
    int xSize;
    int ySize;

    Brush textBrush = null;
    Font font = null;
    StringFormat drawFormat = null;
    int highlight;

    g = e.Graphics;
    g.SmoothingMode = SmoothingMode.AntiAlias;

    lMargin = 1;
    rMargin = PictureBox_Labels.Width - lMargin;
    tMargin = 1;
    bMargin = PictureBox_Labels.Height - tMargin;
    xSize = rMargin - lMargin;
    ySize = bMargin - tMargin;

    textBrush = new SolidBrush(Color.Black);
    font = new Font("Arial", 8.25f, FontStyle.Regular);
    drawFormat = new StringFormat();
    drawFormat.Alignment = StringAlignment.Center;

    x_count = labels_across();
    y_count = labels_down();

    // An index outside 0..total-1 matches no cell, so no cell is shown as selected.
    for (idx=0; idx<x_count*y_count; idx+=1)
    {
        if (idx == current_selected_label)
            highlight = 2;
        else
            highlight = 0;
        paint_label(g, idx, x_count, y_count, highlight);
    }

    paint_lines(g, x_count, y_count);
}
/// <summary>
/// Acts only when the database option is the checked one. ShippingLabelsPosition is a zero-based
/// index like current_selected_label, and both are converted to displayed numbers for the prompt.
/// </summary>
private void RadioButton_LabelPositionLocal_CheckedChanged(Object sender, EventArgs e)
{
    if (editing) return; // The user didn't change the radio button, it got updated automatically

    if (RadioButton_LabelPositionDatabase.Checked)
    {
        if (data.Configuration.ShippingLabelsPosition != current_selected_label)
        {
            // ask for changing print position to database settings
            int local;
            if (CheckBox_LabelReversePrinting.Checked)
                local = (labels_across() * labels_down()) - current_selected_label;
            else
                local = current_selected_label + 1;
            int shared;
            if (CheckBox_LabelReversePrinting.Checked)
                shared = (labels_across() * labels_down()) - data.Configuration.ShippingLabelsPosition;
            else
                shared = data.Configuration.ShippingLabelsPosition + 1;
            if (MessageBox.Show("The label position in the database (" + shared + ") is different from the local value (" + local + "). Do you want to change to the database value?", "Label Position Change", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // update the current label
                current_selected_label = data.Configuration.ShippingLabelsPosition;
                PictureBox_Labels.Refresh();
            }
        }
    }
}
/// <summary>
/// Keeps the displayed number and re-derives the index, so the same number selects a different
/// cell. Example: on a 16-label sheet showing 3, the index is 2 in normal order and 16 - 3 = 13
/// with reverse printing.
/// </summary>
private void CheckBox_LabelReversePrinting_CheckedChanged(Object sender, EventArgs e)
{
    if (editing) return; // The user didn't change the checkbox, it got updated automatically

    int new_selected_label;
    if (CheckBox_LabelReversePrinting.Checked)
        new_selected_label = labels_across() * labels_down() - Strings.ToInt(TextBox_LabelPos.Text);
    else
        new_selected_label = Strings.ToInt(TextBox_LabelPos.Text) - 1;
    current_selected_label = new_selected_label;

    PictureBox_Labels.Refresh();

    changed=true;
}
/// <summary>
/// Shared handler for the margin inputs; it only marks the settings as changed.
/// </summary>
private void LabelMarginChanged(Object sender, EventArgs e)
{
    changed=true;
}
/// <summary>
/// Hit-tests the pointer against the grid, then repaints just the old and new hovered cells through
/// CreateGraphics instead of refreshing the whole control.
/// </summary>
private void PictureBox_Labels_MouseMove(Object sender, MouseEventArgs e)
{
    int pos;
    int x;
    int y;
    int x_count;
    int y_count;

    Graphics g = null;
    int highlight;

    int lMargin;
    int rMargin;
    int tMargin;
    int bMargin;
    int xSize;
    int ySize;

    lMargin = 1;
    rMargin = PictureBox_Labels.Width - lMargin;
    tMargin = 1;
    bMargin = PictureBox_Labels.Height - tMargin;
    xSize = rMargin - lMargin;
    ySize = bMargin - tMargin;

    x_count = labels_across();
    y_count = labels_down();

    pos = -1;
    // The outer loop stops once a cell is found; the bounds are inclusive on both sides, so a
    // pixel on a shared border matches the lower-numbered cell, and pos stays -1 outside the grid.
    for (x=0; x<x_count && pos<0; x+=1) {
        int xPos = lMargin + xSize * x / x_count;
        if (e.X >= xPos && e.X <= xPos + xSize / x_count)
        {
            for (y=0; y<y_count; y+=1) {
                int yPos = tMargin + ySize * y / y_count;
                if (e.Y >= yPos && e.Y <= yPos + ySize / y_count)
                {
                    pos = (y * x_count) + x;
                    break;
                }
            }
        }
    }

    // Restores the previously hovered cell to its selected or plain look before the new hover is
    // painted, and redraws the lines the fill covered.
    if (pos != last_hovered_label && last_hovered_label >= 0)
    {
        // clear the previous hover
        g = PictureBox_Labels.CreateGraphics();
        if (last_hovered_label == current_selected_label)
            highlight = 2;
        else
            highlight = 0;
        paint_label(g, last_hovered_label, x_count, y_count, highlight);
        paint_lines(g, x_count, y_count);

        last_hovered_label = -1;
        PictureBox_Labels.Cursor = System.Windows.Forms.Cursors.Default;
    }

    // Runs only when the pointer enters a different cell, so moving within one cell does not
    // repaint.
    if (pos >= 0 && pos != last_hovered_label)
    {
        // paint the new hover
        g = PictureBox_Labels.CreateGraphics();
        // paint the label
        if (pos == current_selected_label)
            highlight = 2;
        else
            highlight = 1;
        paint_label(g, pos, x_count, y_count, highlight);
        paint_lines(g, x_count, y_count);
        last_hovered_label = pos;
        PictureBox_Labels.Cursor = System.Windows.Forms.Cursors.Hand;
    }
}
/// <summary>
/// Restores a hovered, non-selected cell to white when the pointer leaves the grid.
/// </summary>
private void PictureBox_Labels_MouseLeave(Object sender, EventArgs e)
{
    Graphics g = null;
    int x_count;
    int y_count;

    if (last_hovered_label >= 0 && last_hovered_label != current_selected_label)
    {
        x_count = labels_across();
        y_count = labels_down();

        g = PictureBox_Labels.CreateGraphics();
        paint_label(g, last_hovered_label, x_count, y_count, 0);
        paint_lines(g, x_count, y_count);

        last_hovered_label = -1;
        PictureBox_Labels.Cursor = System.Windows.Forms.Cursors.Default;
    }
}
/// <summary>
/// Uses the same hit test as the mouse move handler; a click on a cell selects it and writes its
/// displayed number, and a click outside the grid changes nothing but still repaints.
/// </summary>
private void PictureBox_Labels_MouseClick(Object sender, MouseEventArgs e)
{
    int pos;
    int idx;
    int x;
    int y;
    int x_count;
    int y_count;

    int lMargin;
    int rMargin;
    int tMargin;
    int bMargin;
    int xSize;
    int ySize;

    lMargin = 1;
    rMargin = PictureBox_Labels.Width - lMargin;
    tMargin = 1;
    bMargin = PictureBox_Labels.Height - tMargin;
    xSize = rMargin - lMargin;
    ySize = bMargin - tMargin;

    x_count = labels_across();
    y_count = labels_down();

    pos = -1;
    for (x=0; x<x_count && pos<0; x+=1) {
        int xPos = lMargin + xSize * x / x_count;
        if (e.X >= xPos && e.X <= xPos + xSize / x_count)
        {
            for (y=0; y<y_count; y+=1) {
                int yPos = tMargin + ySize * y / y_count;
                if (e.Y >= yPos && e.Y <= yPos + ySize / y_count)
                {
                    pos = (y * x_count) + x;
                    break;
                }
            }
        }
    }

    if (pos >= 0)
    {
        current_selected_label = pos;

        if (CheckBox_LabelReversePrinting.Checked)
            idx = x_count * y_count - pos;
        else
            idx = pos + 1;
        // This text change raises TextBox_LabelPos_TextChanged, which maps the number back to the
        // same index and sets changed.
        TextBox_LabelPos.Text = "" + idx;
    }
    PictureBox_Labels.Refresh();
}
/// <summary>
/// Converts the typed number to an index without clamping; out-of-range values leave no cell
/// highlighted until ComboBox_LabelCount_SelectedIndexChanged clamps them.
/// </summary>
private void TextBox_LabelPos_TextChanged(Object sender, EventArgs e)
{
    if (editing) return; // The user didn't change the text, it got updated automatically

    int new_selected_label;
    if (CheckBox_LabelReversePrinting.Checked)
        new_selected_label = labels_across() * labels_down() - Strings.ToInt(TextBox_LabelPos.Text);
    else
        new_selected_label = Strings.ToInt(TextBox_LabelPos.Text) - 1;
    current_selected_label = new_selected_label;

    PictureBox_Labels.Refresh();

    changed=true;
}
/// <summary>
/// Draws a sample address in the chosen font, style and alignment and updates the font description
/// label.
/// </summary>
private void PictureBox_Label_Paint(Object sender, PaintEventArgs e)
{
    Graphics g = null;
    FontFamily family = null;
    StringFormat drawFormat = null;
    Font font = null;
    Rectangle rectangle;
    string s = null;
    FontStyle fontstyle;
    float point_size;

    g = e.Graphics;
    g.SmoothingMode = SmoothingMode.AntiAlias;

    family = new FontFamily(label_font_name);
    fontstyle = (FontStyle)label_font_style;
    rectangle = new Rectangle();
    rectangle.Location = new Point(0, 0);
    rectangle.Width = PictureBox_Label.Width;
    rectangle.Height = PictureBox_Label.Height;

    drawFormat = new StringFormat();
    drawFormat.FormatFlags = StringFormatFlags.NoWrap;
    drawFormat.Alignment = (StringAlignment)label_alignment;
    // Scales the font size by the preview width and the column count and draws it in pixels. 25.4
    // and 72 are the millimetres and points per inch. Example: size 10, width 100 and 3 across
    // give 10*100*3*25.4/(210*72), about 5.04 pixels.
    point_size = (float)((double)label_font_size*(double)PictureBox_Label.Width*labels_across()*25.4/(210.0*72.0));
    // The name line is always bold on top of the chosen style.
    font = new Font(family, point_size, fontstyle|FontStyle.Bold, GraphicsUnit.Pixel);
    g.DrawString("First Name - Last Name", font, Brushes.Black, rectangle, drawFormat);
    font = new Font(family, point_size, fontstyle, GraphicsUnit.Pixel);

    // The leading newline starts the address below the name line, since both strings are drawn in
    // the same rectangle.
    s = "\nAddress - Line 1";
    s += "\nAddress - Line 2";
    s += "\nAddress - Line 3";
    // Index 0 shows three address lines, 1 shows four, and 2 or more show five.
    if (ComboBox_LabelLines.SelectedIndex >= 1) // 4 line address
        s += "\nAddress - Line 4";
    if (ComboBox_LabelLines.SelectedIndex >= 2) // 5 line address
        s += "\nAddress - Line 5";
    g.DrawString(s, font, Brushes.Black, rectangle, drawFormat);

    Label_LabelFont.Text = "" + label_font_name + ", " + label_font_size + ", ";
    // Only the four plain Bold/Italic combinations are named; any other style value, such as one
    // with underline, is shown as Regular.
    if (label_font_style == (int)FontStyle.Bold)
        Label_LabelFont.Text += "Bold";
    else if (label_font_style == (int)FontStyle.Italic)
        Label_LabelFont.Text += "Italic";
    else if (label_font_style == (int)FontStyle.Regular)
        Label_LabelFont.Text += "Regular";
    else if (label_font_style == (int)(FontStyle.Italic|FontStyle.Bold))
        Label_LabelFont.Text += "Bold Italic";
    else
        Label_LabelFont.Text += "Regular";
}
/// <summary>
/// Seeds the font dialog with the current label font, limits sizes to 60 and keeps the result only
/// on OK; the style is stored as its int flags value.
/// </summary>
private void Button_LabelFont_Click(Object sender, EventArgs e)
{
    FontDialog fdlg = null;
    FontFamily family = null;

    fdlg = new FontDialog();
    family = new FontFamily(label_font_name);
    FontStyle fontstyle = (FontStyle)label_font_style;
    fdlg.Font = new Font(family, label_font_size, fontstyle);
    fdlg.MaxSize = 60;
    fdlg.FontMustExist = true;
    if (fdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
    {
        label_font_name = fdlg.Font.FontFamily.Name;
        label_font_style = (int)fdlg.Font.Style;
        label_font_size = fdlg.Font.Size;
        PictureBox_Label.Refresh();
    }

    changed = true;
}
private void ComboBox_LabelLines_SelectedIndexChanged(Object sender, EventArgs e)
{
    PictureBox_Label.Refresh();

    changed=true;
}
/// <summary>
/// Shared by the three alignment buttons, with sender picking which one applies. All backgrounds
/// are cleared first, so only the chosen button shows its pressed colour.
/// </summary>
private void Button_LabelAlign_Clicked(Object sender, EventArgs e)
{
    Button_LabelAlignLeft.BackColor = Color.Transparent;
    Button_LabelAlignCenter.BackColor = Color.Transparent;
    Button_LabelAlignRight.BackColor = Color.Transparent;
    if (sender == Button_LabelAlignLeft)
    {
        Button_LabelAlignLeft.BackColor = Button_LabelAlignLeft.FlatAppearance.MouseDownBackColor;
        // label_alignment holds a StringAlignment value as an int, which PictureBox_Label_Paint
        // casts back.
        label_alignment = (int)StringAlignment.Near;
    }
    else if (sender == Button_LabelAlignCenter)
    {
        Button_LabelAlignCenter.BackColor = Button_LabelAlignCenter.FlatAppearance.MouseDownBackColor;
        label_alignment = (int)StringAlignment.Center;
    }
    else if (sender == Button_LabelAlignRight)
    {
        Button_LabelAlignRight.BackColor = Button_LabelAlignRight.FlatAppearance.MouseDownBackColor;
        label_alignment = (int)StringAlignment.Far;
    }

    PictureBox_Label.Refresh();

    changed=true;
}
#endregion
#region MYOB Integration
/// <summary>
/// Builds an ODBC connection string from the form fields, with the driver chosen by the pre-2007
/// checkbox, read-only access and a 30-second login timeout. It opens and closes the connection and
/// reports the outcome.
/// </summary>
private void Button_MYOBTestConnection_Click(Object sender, EventArgs e)
{
    string sConnect = null;
    OdbcConnection oConnect = null;
    Exception conn_exception;
    OdbcException conn_exception_odbc;

    conn_exception = null;
    conn_exception_odbc = null;

    sConnect = "Driver=";
    if (CheckBox_MYOBPre2007.Checked)
        sConnect += "{MYOB_ODBC}; ";
    else
        sConnect += "{MYONZ0901}; ";
    sConnect += "" +
        "Database=" + TextBox_MYOBFile.Text + ";" +
        "TYPE=MYOB;" +
        "UID=" + TextBox_MYOBUsername.Text + ";" +
        "PWD=" + TextBox_MYOBPassword.Text + ";" +
        "KEY=" + "" + ";" +
        "ACCESS_TYPE=READ;" +
        "SQL_LOGIN_TIMEOUT=30;" +
        "SUPRESS_WARNINGS=TRUE;"
    ;

    try
    {
        oConnect = new OdbcConnection(sConnect);
        oConnect.Open();
        System.Threading.Thread.Sleep(50);
        oConnect.Close();

        MessageBox.Show("Connection Successful");
    }
    catch (OdbcException ex_odbc) {
        conn_exception_odbc = ex_odbc;
        MessageBox.Show("Connection Failed (Odbc).\n" + conn_exception_odbc.Message);
    }
    catch (Exception ex) {
        conn_exception = ex;
        MessageBox.Show("Connection Failed.\n" + conn_exception.Message);
    }
}
/// <summary>
/// Writes the chosen path into TextBox_MYOBFile only on OK; the test connection reads it from
/// there.
/// </summary>
private void Button_SelectMYOBFile_Click(Object sender, EventArgs e)
{
    OpenFileDialog dlg = null;

    dlg = new OpenFileDialog();
    dlg.FileName   = "*.myo";
    dlg.Filter     = "MYOB Data Files (*" + ".myo)|*" + ".myo|All Files (*.*)|*.*";
    dlg.Title      = "Select MYOB Data File";
    if (dlg.ShowDialog() == DialogResult.OK)
    {
        TextBox_MYOBFile.Text = dlg.FileName;
    }
}
/// <summary>
/// Regenerates the example on every keystroke, using the current time and the fixed sample
/// arguments 1475 and 3.
/// </summary>
private void TextBox_MYOBInvoiceFormat_TextChanged(Object sender, EventArgs e)
{
    DateTime date_time = DateTime.Now;
    Label_MYOBInvoiceFormatExample.Text = "Example: " + data.generateInvoiceNumber(TextBox_MYOBInvoiceFormat.Text, date_time, 1475, 3);

    changed=true;
}
/// <summary>
/// Previews the comment format with the form's data and options, passing null for the other two
/// arguments.
/// </summary>
private void TextBox_MYOBCommentFormat_TextChanged(Object sender, EventArgs e)
{
    Label_MYOBCommentFormatExample.Text = "Example: " + Module1.TranslateComment(TextBox_MYOBCommentFormat.Text, null, null, data, options);

    changed=true;
}
/// <summary>
/// Previews the card ID format using the fixed sample value 32.
/// </summary>
private void TextBox_MYOBCardIDFormat_TextChanged(Object sender, EventArgs e)
{
    Label_MYOBCardIDFormatExample.Text = "Example: " + Module1.format_card_number(TextBox_MYOBCardIDFormat.Text, 32);

    changed=true;
}
#endregion
}
}
