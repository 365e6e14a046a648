/*
 * Shared look-and-feel values for the UI: integer container and row heights, float font sizes for
 * each control family with _xs, _sm, _md and _lg variants, three fractional size factors, and a
 * palette of opaque colors. The class is partial, so these members merge with other parts of
 * LayoutConstants under one name. Sizes are const and fixed at compile time. The colors are public
 * static fields, because Color cannot be const, so an assignment anywhere changes the value for
 * every reader.
 */
using System.Drawing;

namespace CALDEREN.Constants
{
    public static partial class LayoutConstants
    {
        #region sizes

        public const int normalWizardContainerHeight = 584;
        public const int normalMainContainerHeight = 773;
        public const int normalWizardPageHeight = 519;
        /// <summary>
        /// Exactly half of normalWizardContainerHeight: 584 / 2 = 292. If one of the two changes,
        /// the other is not updated with it.
        /// </summary>
        public const int normalHalfWizardContainerHeight = 292;
        public const int normalSmalContainerHeight = 260;
        public const int normalTableRowHeight = 40;
        public const int normalWorkpieceContainerHeight = 460;
        public const int normalDiagnosisHeight = 150;

        #endregion

        #region Font size

        /// <summary>
        /// Sizes are floats so they can be passed straight to a Font constructor. The unsuffixed
        /// name is not the same point in every family: ButtonWithLableFontSize is 16 with _lg at
        /// 20, while LabelWithFrameFontSize is 20 with _lg at 36.
        /// </summary>
        public const float ButtonFontSize = 20.0f;
        public const float ButtonWithLableFontSize = 16.0f;
        public const float ButtonWithLableFontSize_md = 14.0f;
        public const float ButtonWithLableFontSize_sm = 12.0f;
        public const float ButtonWithLableFontSize_lg = 20.0f;

        public const float StatusButtonFontSize = 12.0f;

        public const float LabelFontSize_sm = 12.0f;
        public const float LabelFontSize = 16.0f;
        public const float LabelFontSize_lg = 20.0f;

        public const float LabelWithFrameFontSize_sm = 12.0f;
        public const float LabelWithFrameFontSize_md = 16.0f;
        public const float LabelWithFrameFontSize = 20.0f;
        public const float LabelWithFrameFontSize_lg = 36.0f;

        public const float ChartAnotationFontSize = 12.0f;

        /// <summary>
        /// TextBoxFontSize (20) and TextBoxExFontSize (16) are separate families, not a base and a
        /// variant.
        /// </summary>
        public const float TextBoxFontSize = 20.0f;
        public const float TextBoxExFontSize_sm = 12.0f;
        public const float TextBoxExFontSize = 16.0f;

        public const float ComboBoxFontSize = 20.0f;
        public const float ComboBoxFontSize_md = 16.0f;
        public const float ComboBoxFontSize_sm = 14.0f;

        public const float ListViewItemFontSize = 12.0f;

        public const float ImageListViewItemFontSize = 16.0f;
        public const float ImageListViewItemFontSize_lg = 18.0f;

        public const float TrackBarWithLabelFontSize = 14.0f;
        public const float TrackBarWithLabelFontSize_sm = 12.0f;
        public const float TrackBarWithLabelFontSize_lg = 20.0f;

        public const float TrackBarWithHeaderAndDisplayFontSize = 18.0f;
        public const float TrackBarWithHeaderAndDisplayFontSize_sm = 14.0f;
        public const float TrackBarWithHeaderAndDisplayFontSize_lg = 22.0f;

        /// <summary>
        /// multiSwitch is the only family with an _xs step, at 9.
        /// </summary>
        public const float multiSwitchFontSize = 20.0f;
        public const float multiSwitchFontSize_sm = 12.0f;
        public const float multiSwitchFontSize_xs = 9.0f;

        public const float TogglerFontSize = 20.0f;

        public const float RichTextBoxFontSize = 20.0f;
        public const float RichTextBoxFontSize_md = 16.0f;
        public const float RichTextBoxFontSize_sm = 14.0f;

        public const float ProgressBarTextFontSize = 12.0f;
        #endregion

        /// <summary>
        /// Ratios below one, unlike the integer heights above, so each must be multiplied by some
        /// dimension before use.
        /// </summary>
        public const float fBoarderOffset = 0.007f;
        public const float fButtonHeight = 0.13f;
        public const float fButtonWidth = 0.085f;

        /// <summary>
        /// Every color has alpha 255, so all are opaque. Several pairs hold equal values but are
        /// separate fields: clrWrong and clrRed, clrOn and clrOK, clrWarning and clrOrange.
        /// Reassigning one does not change its twin.
        /// </summary>
        public static Color clrWrong = Color.FromArgb(255, 223, 49, 49);
        public static Color clrStandart = Color.FromArgb(255, 140, 140, 140);
        public static Color clrOn = Color.FromArgb(255, 111, 192, 86);
        public static Color clrOK = Color.FromArgb(255, 111, 192, 86);
        public static Color clrWarning = Color.FromArgb(255, 223, 147, 49);
        public static Color clrOff = Color.FromArgb(255, 141, 141, 143);
        public static Color clrZBtnColor = Color.FromArgb(255, 0, 134, 205);
        public static Color clrDarkBtnColor = Color.FromArgb(255, 32, 32, 32);
        public static Color clrGreen = Color.FromArgb(255, 1, 255, 19);
        public static Color clrOrange = Color.FromArgb(255, 223, 147, 49);
        public static Color clrRed = Color.FromArgb(255, 223, 49, 49);
        public static Color clrBlue = Color.FromArgb(255, 0, 49, 223);
        public static Color clrYellow = Color.FromArgb(255, 249, 249, 0);
        public static Color clrWhite = Color.FromArgb(255, 255, 255, 255);
        public static Color clrLila = Color.FromArgb(255, 220, 208, 255);
        public static Color clrPaytonGreen = Color.FromArgb(255, 129, 190, 131);
        public static Color clrTurquoise = Color.FromArgb(255, 0, 111, 114);
        public static Color clrHazelnut = Color.FromArgb(255, 184, 95, 47);
        public static Color clrMineralBlue = Color.FromArgb(255, 24, 113, 148);
    }
}
