/*
 * Shows one work-piece value as a row: the caption in column 0, the value in the work piece in
 * column 1, and a third-column field built in Load. That field is an editable TexBoxEx when
 * onValueChanged is set before Load, otherwise a read-only LabelWithFrame. It is named after
 * _item.toSaveControlName, and every later step finds it by that name in the table's Controls
 * collection. Edits reach the owner as TexBoxEx.onValueChangedEvent, then OnValueChange, then
 * onValueChanged(name, text). Fonts are scaled from the client height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Layouts;
using CALDEREN.Utility;
using CALDEREN.Languages;
using CALDEREN.Themes;
using CALDEREN.Interfaces;

namespace CALDEREN.WorkPieceAdmin
{
    public partial class WorkPieceTabeleItem : UserControl, ILanguageChangable
    {
        /// <summary>
        /// Read in Load to show or hide the value label, so it must be set before the control
        /// loads; the constructor sets it to true only when an item is given.
        /// </summary>
        public bool bInWpVieseble { get; set; }


        public delegate void EventItemValueChanged(string name, string valToSave);
        /// <summary>
        /// Must be assigned before Load; when it is null at Load, the third column becomes a
        /// read-only label and later assignment adds no edit box.
        /// </summary>
        public EventItemValueChanged onValueChanged;


        private WorkPieceAdminViewItem _item = null;
        private int _maxLength = 0;
        /// <summary>
        /// Client height divided by 40, so a 60-pixel row gives 1.5 and a 16 * 1.5 = 24 font size.
        /// </summary>
        private float _heightScaleFactor;

        private languages _lang = languages.GetInstance();

        public WorkPieceTabeleItem(WorkPieceAdminViewItem item = null, int maxLength = 30)
        {
            InitializeComponent();

            // Without an item the control keeps its designer texts, and Load, ChangeFormLanguage
            // and VisibleChanged do nothing with it.
            if (item != null)
            {
                _item = item;
                _maxLength = maxLength;
                bInWpVieseble = true;
            }

            // Fields created in Load use this 1.0 factor until RefreshFonts recomputes it from the
            // real height.
            _heightScaleFactor = 1.0f;
        }

        private void WorkPieceTabeleItem_Load(object sender, EventArgs e)
        {
            int brdWidth = 1;

            if (_item != null)
            {
                // Set Captions
                if (!string.IsNullOrEmpty(_item.captionPrefixText))
                {
                    lblCaption.Text = _item.captionPrefixText + _lang.GetLanguageText(_item.captionLanguageText);
                }
                else
                {
                    lblCaption.Text = _lang.GetLanguageText(_item.captionLanguageText);
                }

                lblInWpValue.Visible = bInWpVieseble;
                if (bInWpVieseble)
                {
                    lblInWpValue.Text = _item.valueInWp.ToString();
                }


                if (onValueChanged != null)
                {
                    // The new edit box is looked up again by name rather than kept in a variable,
                    // so toSaveControlName must be unique in this table.
                    tl_wpTableItem.Controls.Add(CreateNewEditFild(_item.toSaveControlName, StringAlignment.Center, brdWidth, _maxLength), 2, 0);

                    (tl_wpTableItem.Controls[_item.toSaveControlName] as TexBoxEx).onValueChangedEvent += OnValueChange;

                    // Puts input focus on the edit box when the row becomes active.
                    this.ActiveControl = tl_wpTableItem.Controls[_item.toSaveControlName];
                }
                else
                {
                    tl_wpTableItem.Controls.Add(CreateNewFild(_item.toSaveControlName, StringAlignment.Center, brdWidth), 2, 0);
                }

                string value = string.Empty;
                if (_item.valueToSave != null)
                {
                    // The value is formatted with the item's own format, for example a format of
                    // "{0:F2}" turns 3.14159 into "3.14"; a null value leaves the field empty.
                    value = string.Format(_item.valueViewFormat, _item.valueToSave);
                }

                // Replaces the "0.0" placeholder set by the create methods.
                SetValueinControl(value);

                // Runs after the field is added so the new field also gets the height-scaled font.
                RefreshFonts();
            }
        }

        private void RefreshFonts()
        {
            _heightScaleFactor = this.ClientSize.Height / 40f;
            float captionFontSize = 16 * _heightScaleFactor;
            Font captionFont = ControlsUtilityFunktions.CreateNewFont(captionFontSize, 1.0f, FontStyle.Regular);

            float textFontSize = 16 * _heightScaleFactor;
            Font textFont = ControlsUtilityFunktions.CreateNewFont(textFontSize, 1.0f, FontStyle.Regular);


            // Every LabelWithFrame, including the value label and a read-only third field, gets
            // the caption font; edit boxes get their font through FontOverride and are repainted.
            foreach (Control ctrl in tl_wpTableItem.Controls)
            {
                if (ctrl is LabelWithFrame)
                {
                    (ctrl as LabelWithFrame).Font = captionFont;
                }
                else if (ctrl is TexBoxEx)
                {
                    (ctrl as TexBoxEx).FontOverride = textFont;
                    (ctrl as TexBoxEx).Invalidate();
                }
            }
        }

        private void WorkPieceTabeleItem_Resize(object sender, EventArgs e)
        {
            // Returns only when both dimensions are zero, which would otherwise give a zero factor
            // and a zero font size.
            if (this.ClientSize == new Size(0, 0)) return;
            RefreshFonts();
        }

        private void WorkPieceTabeleItem_VisibleChanged(object sender, EventArgs e)
        {
            // Acts only while the control is disposing, unhooking the edit handler and removing
            // the field.
            if (this.Disposing)
            {
                if (_item != null && !string.IsNullOrEmpty(_item.toSaveControlName))
                {
                    if (tl_wpTableItem.Controls[_item.toSaveControlName] != null)
                    {
                        // The check is on the exact type, so only a TexBoxEx, not a subclass, is
                        // unhooked here.
                        if (tl_wpTableItem.Controls[_item.toSaveControlName].GetType() == typeof(TexBoxEx))
                            (tl_wpTableItem.Controls[_item.toSaveControlName] as TexBoxEx).onValueChangedEvent -= OnValueChange;

                        tl_wpTableItem.Controls.Remove(tl_wpTableItem.Controls[_item.toSaveControlName]);
                    }
                }
            }
        }

        #region Interface ILanguageChangable Implementierung

        /// <summary>
        /// Rebuilds only the caption text; the value fields keep their text.
        /// </summary>
        public void ChangeFormLanguage()
        {
            if (_item != null)
            {
                // Set Captions
                if (!string.IsNullOrEmpty(_item.captionPrefixText))
                {
                    lblCaption.Text = _item.captionPrefixText + _lang.GetLanguageText(_item.captionLanguageText);
                }
                else
                {
                    lblCaption.Text = _lang.GetLanguageText(_item.captionLanguageText);
                }
            }
        }

        #endregion

        private Control CreateNewEditFild(string name, StringAlignment stringAlignment, int brdWidth, int maxLength)
        {
            TexBoxEx ctrl = new TexBoxEx();

            ctrl.Text = "0.0";
            ctrl.Name = name;
            ctrl.Dock = DockStyle.Fill;

            ctrl.HorizontalAligment = HorizontalAlignment.Center;
            ctrl.ForeColor = Theme.pelvetix_text_primary_independed;

            ctrl.BorderWidth = brdWidth;
            ctrl.Padding = new Padding(3);

            ctrl.MaxLength = maxLength;

            ctrl.Enabled = true;
            ctrl.ReadOnly = false;

            float fontSize = 16 * _heightScaleFactor;
            Font font = ControlsUtilityFunktions.CreateNewFont(fontSize, 1.0f, FontStyle.Regular);

            ctrl.Font = font;

            return ctrl;
        }

        private void OnValueChange()
        {
            // The sender's Name equals toSaveControlName, so the owner receives that key together
            // with the current text.
            if(onValueChanged != null) onValueChanged((tl_wpTableItem.Controls[_item.toSaveControlName] as TexBoxEx).Name, (tl_wpTableItem.Controls[_item.toSaveControlName] as TexBoxEx).Text);


        }

        private LabelWithFrame CreateNewFild(string name, StringAlignment horisontal, int brdWidth)
        {
            LabelWithFrame ctrl = new LabelWithFrame();

            ctrl.Text = "0.0";
            ctrl.Name = name;
            ctrl.Dock = DockStyle.Fill;

            ctrl.TextAligmentHorisontal = horisontal;
            ctrl.TextAligmentVertical = StringAlignment.Center;

            ctrl.BorderWidth = brdWidth;

            float fontSize = 16 * _heightScaleFactor;
            Font font = ControlsUtilityFunktions.CreateNewFont(fontSize, 1.0f, FontStyle.Regular);

            ctrl.Font = font;

            return ctrl;
        }

        private void SetValueinControl(string value)
        {
            // Does nothing when no field with that name was added; as in VisibleChanged, only the
            // exact types are matched.
            if (tl_wpTableItem.Controls[_item.toSaveControlName] != null)
            {
                if (tl_wpTableItem.Controls[_item.toSaveControlName].GetType() == typeof(LabelWithFrame))
                    (tl_wpTableItem.Controls[_item.toSaveControlName] as LabelWithFrame).Text = value;

                else if (tl_wpTableItem.Controls[_item.toSaveControlName].GetType() == typeof(TexBoxEx))
                    (tl_wpTableItem.Controls[_item.toSaveControlName] as TexBoxEx).Text = value;
            }
        }
    }
}
