using System.Drawing;

namespace AuctionManagerResources
{
    /// <summary>
    /// The program's colours: row and status backgrounds (black text), table selection and
    /// alternating rows, and the quick-info menu backgrounds (white text).
    /// </summary>
    public class Colour
    {
        public static readonly Color AlternatingBack = Color.FromArgb(230, 230, 235);
        public static readonly Color Blue = Color.FromArgb(140, 170, 220);
        public static readonly Color Brown = Color.FromArgb(210, 190, 160);
        public static readonly Color DarkBlue = Color.FromArgb(40, 70, 140);
        public static readonly Color Green = Color.FromArgb(130, 190, 130);
        public static readonly Color Purple = Color.FromArgb(200, 170, 230);
        public static readonly Color Red = Color.FromArgb(240, 150, 150);
        public static readonly Color Yellow = Color.FromArgb(250, 235, 140);
    }
}
