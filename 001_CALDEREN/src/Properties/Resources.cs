/*
 * Hands out every named image as a new, empty 64 by 64 bitmap from one helper, whatever the name.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace CALDEREN.Properties
{
    /// <summary>
    /// The images the screens name. The pictures themselves do not ship: each one is a blank,
    /// transparent placeholder, made anew on every access as a resource lookup would.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Builds the one bitmap that all getters return: 64 by 64 pixels in 32-bit ARGB, so it has
        /// an alpha channel and draws as nothing over any background. Its size ignores the name it
        /// is asked under.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(64, 64, PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// Every getter calls Blank on each read, so two reads of the same property give two
        /// distinct objects that compare unequal by reference. Code that caches one image and later
        /// compares it with a fresh read will not match.
        /// </summary>
        internal static Bitmap ablegen { get { return Blank(); } }
        internal static Bitmap ansaugen { get { return Blank(); } }
        internal static Bitmap BackArrow { get { return Blank(); } }
        internal static Bitmap Clock { get { return Blank(); } }
        internal static Bitmap Configuration { get { return Blank(); } }
        internal static Bitmap connect { get { return Blank(); } }
        internal static Bitmap ContrlClock { get { return Blank(); } }
        internal static Bitmap DistanceToWP { get { return Blank(); } }
        internal static Bitmap DistanceToWP_innen { get { return Blank(); } }
        internal static Bitmap DMS_ADC { get { return Blank(); } }
        internal static Bitmap DMS_Filter { get { return Blank(); } }
        internal static Bitmap DMS_LUT1 { get { return Blank(); } }
        internal static Bitmap DMS_OPVerstaerker { get { return Blank(); } }
        internal static Bitmap Einstellungen { get { return Blank(); } }
        internal static Bitmap Exit { get { return Blank(); } }
        internal static Bitmap FlexShim { get { return Blank(); } }
        internal static Bitmap germany_flag_xs { get { return Blank(); } }
        internal static Bitmap GraspingPower { get { return Blank(); } }
        internal static Bitmap GraspingPower_innen { get { return Blank(); } }
        internal static Bitmap GraspingSpeed { get { return Blank(); } }
        internal static Bitmap GraspingSpeed_innen { get { return Blank(); } }
        internal static Bitmap GRE000xxx { get { return Blank(); } }
        internal static Bitmap Grip_inside { get { return Blank(); } }
        internal static Bitmap Grip_outside { get { return Blank(); } }
        internal static Bitmap hase { get { return Blank(); } }
        /// <summary>
        /// A control given one of these sizes it by its own mode: a PictureBox in Zoom scales the
        /// 64 by 64 square to fit, and in Normal it shows it at full size from the top left.
        /// </summary>
        internal static Bitmap IO_Link_Logo_wt_254x254 { get { return Blank(); } }
        internal static Bitmap Ixbeza_Job { get { return Blank(); } }
        internal static Bitmap ModBusRTU_Logo_rgb_254x254 { get { return Blank(); } }
        internal static Bitmap Ok_Symbol { get { return Blank(); } }
        internal static Bitmap onePort_config { get { return Blank(); } }
        internal static Bitmap Pelvetix_Group { get { return Blank(); } }
        /// <summary>
        /// Each read allocates a GDI+ bitmap that the caller then owns. A screen that reads a
        /// property on every repaint or refresh creates a new one each time unless it disposes the
        /// old image.
        /// </summary>
        internal static Bitmap Position_Symbol { get { return Blank(); } }
        internal static Bitmap REH2000 { get { return Blank(); } }
        internal static Bitmap Rotate_Symbol { get { return Blank(); } }
        internal static Bitmap schildkroete { get { return Blank(); } }
        internal static Bitmap search { get { return Blank(); } }
        internal static Bitmap search_red { get { return Blank(); } }
        internal static Bitmap Settings { get { return Blank(); } }
        internal static Bitmap smart_communication_module { get { return Blank(); } }
        internal static Bitmap twoPorts_config { get { return Blank(); } }
        internal static Bitmap united_kingdom_flag_xs { get { return Blank(); } }
        internal static Bitmap Update { get { return Blank(); } }
        internal static Bitmap URRobots_Job { get { return Blank(); } }
        internal static Bitmap WorkpicePosition { get { return Blank(); } }
        internal static Bitmap WorkpicePosition_innen { get { return Blank(); } }
        internal static Bitmap WP_Tolerance { get { return Blank(); } }
        internal static Bitmap Z_Logo_Progress { get { return Blank(); } }
        /// <summary>
        /// The list ends here. A name added above takes the same one-line form and the same blank
        /// image, and nothing else in this class has to change.
        /// </summary>
        internal static Bitmap zg_logo_edge { get { return Blank(); } }
    }
}
