/*
 * Serves every toolbar and function-bar image from one cache keyed by name. The first read of a
 * name creates an empty 32x32 Bitmap and stores it. Every later read of that name returns the same
 * instance, so all callers share one Image per name.
 */
using System.Collections.Generic;
using System.Drawing;

namespace PrineVo.Properties
{
    /// <summary>
    /// Hình của thanh công cụ và thanh chức năng. Hình gốc không có trong mã nguồn: mỗi hình là một
    /// ảnh trong suốt 32x32 tạo trong bộ nhớ.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// A Dictionary does not allow concurrent writes, so Blank takes a lock around each lookup
        /// and insert.
        /// </summary>
        static readonly Dictionary<string, Image> Images = new Dictionary<string, Image>();

        static Image Blank( string name )
        {
            // The lock covers both the lookup and the insert. Two threads that ask for a new name
            // at the same moment still end up with a single Bitmap.
            lock ( Images )
            {
                Image img;
                if ( !Images.TryGetValue( name, out img ) )
                {
                    img = new Bitmap( 32, 32 );
                    Images[name] = img;
                }
                return img;
            }
        }

        /// <summary>
        /// Each property passes its own name as the key, so repeated reads return the same object.
        /// Disposing it would also affect every other holder of that image.
        /// </summary>
        public static Image blue_bar_hart { get { return Blank( "blue_bar_hart" ); } }
        public static Image blue_cart { get { return Blank( "blue_cart" ); } }
        public static Image blue_factory { get { return Blank( "blue_factory" ); } }
        public static Image blue_money { get { return Blank( "blue_money" ); } }
        public static Image btnF7_NoFocus { get { return Blank( "btnF7_NoFocus" ); } }
        public static Image metro_aperture { get { return Blank( "metro_aperture" ); } }
        public static Image metro_bank { get { return Blank( "metro_bank" ); } }
        public static Image metro_bar_chart { get { return Blank( "metro_bar_chart" ); } }
        public static Image metro_british_pound { get { return Blank( "metro_british_pound" ); } }
        public static Image metro_cart_back { get { return Blank( "metro_cart_back" ); } }
        public static Image metro_cart_right { get { return Blank( "metro_cart_right" ); } }
        public static Image metro_free_badge { get { return Blank( "metro_free_badge" ); } }
        public static Image metro_settings { get { return Blank( "metro_settings" ); } }
        public static Image metro_text_file { get { return Blank( "metro_text_file" ); } }
    }
}
