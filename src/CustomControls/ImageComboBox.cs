/*
 * Owner-draws a read-only combo box so that each ImageComboBoxItem shows a picture from the
 * ImageList in Images, then its text. Other item types and image indexes out of range are drawn as
 * text alone.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A drop-down list whose items show the picture Images.Images[ImageIndex] before their text.
    /// </summary>
    public class ImageComboBox : ComboBox
    {
        public class ImageComboBoxItem
        {
            public string Text;
            public int ImageIndex;

            public ImageComboBoxItem(string text, int image_index)
            {
                Text = text;
                ImageIndex = image_index;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        public ImageList Images { get; set; }

        /// <summary>
        /// With fixed-height owner drawing, Windows calls OnDrawItem for every row, and
        /// DropDownList draws the closed box the same way.
        /// </summary>
        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 for the closed box with no selection, so only the background and focus
            // rectangle are painted.
            if (e.Index >= 0)
            {
                ImageComboBoxItem item = Items[e.Index] as ImageComboBoxItem;
                int x = e.Bounds.Left + 1;
                // The picture is centred vertically, and the text moves right by its width plus 3:
                // a 16-pixel image at Left 0 puts the text at x = 20.
                if (item != null && Images != null && item.ImageIndex >= 0 && item.ImageIndex < Images.Images.Count)
                {
                    Images.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - Images.ImageSize.Height) / 2, item.ImageIndex);
                    x += Images.ImageSize.Width + 3;
                }
                using (Brush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brush, x, e.Bounds.Top + 1);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
