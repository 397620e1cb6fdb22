/*
 * Hands out the program's pictures as properties of an Images object. Every getter calls blank,
 * which looks up its own property name in a static cache shared by all instances, and makes a
 * bitmap only when that name is missing. So the first read of, say, image_flag_red fixes that
 * object for the life of the process, and reference comparisons between reads hold across
 * instances. The size arguments count only on that first read.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace AuctionManagerResources
{
    /// <summary>
    /// The program's pictures, each a blank placeholder bitmap. A member is made on its first read
    /// and the same object is returned on every later read, from any instance, because callers
    /// toggle states by comparing image references (PictureBox_Flag.Image == image_flag_red).
    /// </summary>
    public class Images
    {
        /// <summary>
        /// Keyed by the property name that blank receives through CallerMemberName, so each
        /// property owns one entry. Because it is static, a second new Images() returns the objects
        /// the first one made.
        /// </summary>
        static readonly Dictionary<string, Image> made = new Dictionary<string, Image>();

        /// <summary>
        /// Returns the cached bitmap for name, creating a width by height one when none exists yet.
        /// Called from a property with no arguments, name is that property's name and the size is
        /// 16 x 16; image_splash_screen passes 450 x 280. A later call under the same name returns
        /// the old bitmap, whatever size it asks for.
        /// </summary>
        static Image blank(int width = 16, int height = 16, [CallerMemberName] string name = null)
        {
            // The lookup and the insert run under one lock, so two threads that read the same
            // property for the first time still share a single bitmap rather than each storing its
            // own.
            lock (made)
            {
                Image image;
                if (!made.TryGetValue(name, out image))
                {
                    image = new Bitmap(width, height);
                    made[name] = image;
                }
                return image;
            }
        }

        public Image image_account { get { return blank(); } }
        public Image image_account_grey { get { return blank(); } }
        public Image image_blank { get { return blank(); } }
        public Image image_button_add { get { return blank(); } }
        public Image image_button_cancel { get { return blank(); } }
        public Image image_button_card { get { return blank(); } }
        public Image image_button_copy { get { return blank(); } }
        public Image image_button_edit { get { return blank(); } }
        public Image image_button_email { get { return blank(); } }
        public Image image_button_left { get { return blank(); } }
        public Image image_button_ok { get { return blank(); } }
        public Image image_button_remove { get { return blank(); } }
        public Image image_button_reply { get { return blank(); } }
        public Image image_button_report { get { return blank(); } }
        public Image image_button_right { get { return blank(); } }
        public Image image_button_tmhappy { get { return blank(); } }
        public Image image_button_tmneutral { get { return blank(); } }
        public Image image_button_tmsad { get { return blank(); } }
        public Image image_button_up { get { return blank(); } }
        public Image image_flag_grey { get { return blank(); } }
        public Image image_flag_red { get { return blank(); } }
        public Image image_goto_parts { get { return blank(); } }
        public Image image_goto_webpage { get { return blank(); } }
        public Image image_multiplephotos { get { return blank(); } }
        public Image image_nophotos { get { return blank(); } }
        public Image image_page_auctions { get { return blank(); } }
        public Image image_page_cards { get { return blank(); } }
        public Image image_page_sales { get { return blank(); } }
        public Image image_page_stock { get { return blank(); } }
        public Image image_page_trademe { get { return blank(); } }
        public Image image_question { get { return blank(); } }
        public Image image_singlephoto { get { return blank(); } }
        // The background of the 450 x 280 splash screen and about box.
        public Image image_splash_screen { get { return blank(450, 280); } }
        public Image image_table_account { get { return blank(); } }
        public Image image_table_cross { get { return blank(); } }
        public Image image_table_flag { get { return blank(); } }
        public Image image_table_tick { get { return blank(); } }
        public Image image_table_wholesale { get { return blank(); } }
        public Image image_wholesale { get { return blank(); } }
        public Image image_wholesale_grey { get { return blank(); } }
    }
}
