using System.Drawing;
using System.Drawing.Imaging;

namespace CALDEREN.Themes
{
    /// <summary>
    /// Colours, images, title and data folders shared by all screens. The images are blank
    /// placeholders made here; logo is 32 bpp so that a badge can be drawn into it.
    /// The folder strings begin and end with a backslash: the callers append them to
    /// CommonApplicationData (or ProgramFilesX86) and append file names to them.
    /// </summary>
    public static class Theme
    {
        public enum E_Tacker_Style
        {
            e_square,
            e_round
        }

        public const string ProgrammTitle = "MELDENEX IO-LINK HMI";

        public const string dataFolderPath = @"\Pelvetix_Group\ZG_IO_LINK_HMI\";
        public const string languagesLocalPath = @"\Pelvetix_Group\ZG_IO_LINK_HMI\Languages\";
        public const string iolToolKitFolderPath = @"\Pelvetix_Group\IOL_ToolKit\";

        #region images
        public static Icon icon = SystemIcons.Application;
        public static Bitmap logo = new Bitmap(120, 120, PixelFormat.Format32bppArgb);
        public static Image progress_image = new Bitmap(64, 64, PixelFormat.Format32bppArgb);
        public static Image scm_image = new Bitmap(254, 254, PixelFormat.Format32bppArgb);
        #endregion

        #region colors
        public static Color primary = Color.FromArgb(0, 134, 205);
        public static Color secondary = Color.FromArgb(140, 149, 173);
        public static Color text_primary = Color.FromArgb(230, 228, 245);
        public static Color background = Color.FromArgb(56, 56, 56);
        public static Color boarder = Color.FromArgb(140, 140, 140);
        public static Color progressbar = Color.FromArgb(0, 134, 205);

        public static Color pelvetix_primary_independed = Color.FromArgb(0, 134, 205);
        public static Color pelvetix_text_primary_independed = Color.FromArgb(255, 255, 255);
        public static Color pelvetix_boarder_independed = Color.FromArgb(140, 140, 140);
        public static Color background_independed = Color.FromArgb(32, 32, 32);

        public static Color datagrideview_background_dark = Color.FromArgb(45, 45, 48);
        public static Color datagrideview_background_light = Color.FromArgb(62, 62, 66);

        public static Color galdelia_button_background = Color.FromArgb(56, 56, 56);
        public static Color galdelia_button_text = Color.FromArgb(230, 228, 245);
        public static Color galdelia_button_boarder = Color.FromArgb(140, 140, 140);
        public static Color galdelia_lable_text = Color.FromArgb(230, 228, 245);
        #endregion
    }
}
