using System;
using CALDEREN.Enums;

namespace CALDEREN
{
    /// <summary>
    /// Combines the control selectors and names with the element data (Value to sve and value in Workpiece)
    /// </summary>
    public class WorkPieceAdminViewItem
    {
        public string captionPrefixText;        // Prefixed in caption for Columcaption
        public string captionLanguageText;      // Text obtained from language file
        public string inWpControlName;          // Name of control in Columen Value in workpiece
        public string toSaveControlName;        // Name of control Columen Value to save
        public string valueViewFormat;          // Format string to shon value in value fields
        /// <summary>
        /// Both values are untyped; itemType tells how they are read.
        /// </summary>
        public object valueToSave;
        public object valueInWp;                            // saved Value
        public E_WP_ITEM_TYPES itemType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="name"></param>
        /// <param name="format"></param>
        /// <param name="valInWp"></param>
        /// <param name="valToSave"></param>
        /// <param name="e_type"></param>
        public WorkPieceAdminViewItem(string caption, string name, string format, Object valInWp, Object valToSave,  E_WP_ITEM_TYPES e_type)
        {
            captionLanguageText = caption;
            // The control names are built from the name, so it must be unique within one view.
            // "Force" gives "value_inWP_Force" and "value_ToSave_Force".
            inWpControlName = "value_inWP_" + name;
            toSaveControlName = "value_ToSave_" + name;
            valueViewFormat = format;
            valueToSave = valToSave;
            valueInWp = valInWp;
            itemType = e_type;

            // Empty until SetPrefixText is called, so the caption starts with the language text
            // alone.
            captionPrefixText = string.Empty;
        }

        /// <summary>
        /// Constructor with the item's type in front, as the pump and ejector interfaces call it
        /// </summary>
        public WorkPieceAdminViewItem(Type type, string caption, string name, string format, Object valInWp, Object valToSave, E_WP_ITEM_TYPES e_type)
            : this(caption, name, format, valInWp, valToSave, e_type)
        {
        }

        /// <summary>
        /// Sets the Caption Prefix Textcontent
        /// </summary>
        /// <param name="prefixText"></param>
        public void SetPrefixText(string prefixText)
        {
            captionPrefixText = prefixText;
        }
    }
}
