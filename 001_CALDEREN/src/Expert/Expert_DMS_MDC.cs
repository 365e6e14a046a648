/*
 * Edits the four MDC descriptor fields (lower limit, upper limit, scale and unit code) through
 * sliders backed by the shared DMS interface. On Load, captions are localised, current values are
 * read from the device, and only then are the write-back callbacks attached to each slider. Each
 * callback narrows the slider's value and passes it to the matching interface setter. Resizing
 * rescales the fonts in the layout panel to the control height. The help button lists the known
 * units in a selection dialog, and the chosen code is applied to the unit code slider and to the
 * device.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN;
using CALDEREN.Interfaces;
using CALDEREN.Layouts;
using CALDEREN.Utility;

namespace CALDEREN.Expert
{
	public partial class Expert_DMS_MDC : UserControl, ILanguageChangable
	{
		public Expert_DMS_MDC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the four slider captions from language keys, then passes the language change to any
		/// child, either directly on the control or inside the layout panel, that implements the
		/// interface, and invalidates it so it repaints with the new text.
		/// </summary>
		public void ChangeFormLanguage()
		{
			tbLowerLimit.Caption = _lang.GetLanguageText("localisetiontext_lower_limit");
			tbUpperLimit.Caption = _lang.GetLanguageText("localisetiontext_upper_limit");
			tbScale.Caption = _lang.GetLanguageText("localisetiontext_scale");
			tbUnitCode.Caption = _lang.GetLanguageText("localisetiontext_unit_code");

			foreach (Control c in this.Controls)
			{
				if (c is ILanguageChangable)
				{
					(c as ILanguageChangable).ChangeFormLanguage();
					c.Invalidate();
				}
			}

			foreach (Control c in this.tl_MDC.Controls)
			{
				if (c is ILanguageChangable)
				{
					(c as ILanguageChangable).ChangeFormLanguage();
					c.Invalidate();
				}
			}
		}

		/// <summary>
		/// Fields whose descriptor value is null keep their current range and value.
		/// </summary>
		public void UpdateValues()
		{
			_PARAMETERS.ST_ISDU_OBJ sscMdc = dms_interface.GetSSCMdcDescriptor();
			_PARAMETERS.ST_ISDU_OBJ sscMdcLowerLimit = dms_interface.GetSSCMdcDescriptor_LowerLimit();
			_PARAMETERS.ST_ISDU_OBJ sscMdcUpperLimit = dms_interface.GetSSCMdcDescriptor_UpperLimit();
			_PARAMETERS.ST_ISDU_OBJ sscMdcScale = dms_interface.GetSSCMdcDescriptor_Scale();
			_PARAMETERS.ST_ISDU_OBJ sscMdcUnitCode = dms_interface.GetSSCMdcDescriptor_UnitCode();

			if (sscMdcLowerLimit.value != null)
			{
				// Each range is set before Value, so the value is applied against the device
				// limits rather than the designer's 0 to 10 range.
				tbLowerLimit.ValueLowLimit = -2147482879d;
				tbLowerLimit.ValueHighLimit = 2147482879d;
				tbLowerLimit.Value = (double)sscMdcLowerLimit.value;
			}

			if (sscMdcUpperLimit.value != null)
			{
				tbUpperLimit.ValueLowLimit = -2147482879d;
				tbUpperLimit.ValueHighLimit = 2147482879d;
				tbUpperLimit.Value = (double)sscMdcUpperLimit.value;
			}

			if (sscMdcUnitCode.value != null)
			{
				// Unit codes are limited to 1000 through 1999, a range that fits the short used
				// when writing back.
				tbUnitCode.ValueLowLimit = 1000;
				tbUnitCode.ValueHighLimit = 1999;
				tbUnitCode.Value = (double)sscMdcUnitCode.value;
			}

			if (sscMdcScale.value != null)
			{
				// Scale is limited to -127 through 127.
				tbScale.ValueLowLimit = -127;
				tbScale.ValueHighLimit = 127;
				tbScale.Value = (double)sscMdcScale.value;
			}
		}

		private void Expert_DMS_MDC_Load(object sender, EventArgs e)
		{
			ChangeFormLanguage();
			UpdateValues();

			tbLowerLimit.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackLowerLimitFunktion);
			tbUpperLimit.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackUpperLimitFunktion);
			tbUnitCode.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackUnitCodeFunktion);
			tbScale.CallbackFunktion = new TrackBarWithHeaderAndDisplay.SetValueCallback(callbackScaeFunktion);
		}


		/// <summary>
		/// The slider delivers a long, which is cast to int before it is sent to the device.
		/// </summary>
		private void callbackScaeFunktion(long value, int param2 = 0)
		{
			int res = dms_interface.SetSSCMdcDescriptor_Scale((int)value);
		}

		/// <summary>
		/// The unit code is cast to short, so the 1000 to 1999 range passes through unchanged.
		/// </summary>
		private void callbackUnitCodeFunktion(long value, int param2 = 0)
		{
			int res = dms_interface.SetSSCMdcDescriptor_UnitCode((short)value);
		}

		private void callbackUpperLimitFunktion(long value, int param2 = 0)
		{
			int res = dms_interface.SetSSCMdcDescriptor_UpperLimit((int)value);
		}

		private void callbackLowerLimitFunktion(long value, int param2 = 0)
		{
			int res = dms_interface.SetSSCMdcDescriptor_LowerLimit((int)value);
		}

		private void Expert_DMS_MDC_Resize(object sender, EventArgs e)
		{
			// A zero client size returns early, before any fonts are built from a zero height.
			if (this.ClientSize == new Size(0, 0))
				return;

			// recalc font size;
			float factor = this.ClientSize.Height / 292f;

			// Sizes scale linearly with height against a 292 pixel base; for example, a height of
			// 584 gives a factor of 2, so slider fonts become 24 and button fonts 32.
			float f = 20f * factor;
			Font myFontSensetiv = Utility.ControlsUtilityFunktions.CreateNewFont(f, 1f, FontStyle.Regular);
			float f2 = 16f * factor;
			Font myFontButton = Utility.ControlsUtilityFunktions.CreateNewFont(f2, 1f, FontStyle.Regular);

			float f1 = 12f * factor;
			Font font_DisplayCaption = Utility.ControlsUtilityFunktions.CreateNewFont(f1, 1f, FontStyle.Regular);

			float f0 = 12f * factor;
			Font font_NameCaption = Utility.ControlsUtilityFunktions.CreateNewFont(f0, 1f, FontStyle.Regular);

			float f3 = 14f * factor;
			Font combobox_f = Utility.ControlsUtilityFunktions.CreateNewFont(f3, 1f, FontStyle.Regular);
			float f4 = 20f * factor;
			Font labelMdcFont = Utility.ControlsUtilityFunktions.CreateNewFont(f4, 1f, FontStyle.Regular);
			float f5 = 12f * factor;
			Font tbFont = Utility.ControlsUtilityFunktions.CreateNewFont(f5, 1f, FontStyle.Regular);


			// Only direct children of the layout panel are restyled, with one font per control
			// type.
			foreach (Control c in tl_MDC.Controls)
			{
				if (c is ButtonWithLable)
				{
					(c as ButtonWithLable).Font = myFontButton;
				}
				else if (c is LabelWithFrame)
				{
					(c as LabelWithFrame).Font = labelMdcFont;
				}
				else if (c is Label)
				{
					(c as Label).Font = font_NameCaption;
				}
				else if (c is TextBox)
				{
					(c as TextBox).Font = myFontSensetiv;
				}
				else if (c is ComboBox)
				{
					(c as ComboBox).Font = combobox_f;
				}
				else if (c is TrackBarWithHeaderAndDisplay)
				{
					(c as TrackBarWithHeaderAndDisplay).Font = tbFont;
				}
			}
		}

		private void Expert_DMS_MDC_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible == true && this.Disposing == false)
			{
			}

			if (this.Disposing == true)
			{

			}
		}

		/// <summary>
		/// Builds a table with code, abbreviation and name columns, where each name is looked up by
		/// the unit's text id. If the unit collection is null, no dialog is shown.
		/// </summary>
		private void btnUnitHelp_Click(object sender, EventArgs e)
		{
			DataTable tableDataSource = new DataTable();
			tableDataSource.TableName = "table";

			DataColumn column = new DataColumn("code");
			tableDataSource.Columns.Add(column);
			column = new DataColumn("abbr");
			tableDataSource.Columns.Add(column);
			column = new DataColumn("name");
			tableDataSource.Columns.Add(column);

			UnitCollectionTUnit[] ucc = dms_interface.GetUnitCollection();

			if (ucc != null)
			{
				foreach (UnitCollectionTUnit unit in ucc)
				{
					tableDataSource.Rows.Add(unit.code, unit.abbr, dms_interface.GetDeviceCollectionText(unit.textId));
				}

				DialogWithListToSelect formSelectPortConfig = new DialogWithListToSelect();
				// The selection is applied in OnEndOfSelection, not through the dialog result
				// below.
				formSelectPortConfig.onEndOfSelection += new DialogWithListToSelect.EventEndOfSelection(OnEndOfSelection);
				formSelectPortConfig.SetCaption("Unit Selection");
				formSelectPortConfig.SetButtonsText(_lang.GetLanguageText("localisetiontext_button_Ok"), _lang.GetLanguageText("localisetiontext_button_Cancel"));
				formSelectPortConfig.SetDataSource(tableDataSource);

				DialogResult dialogResult = formSelectPortConfig.ShowDialog(this);
				if (dialogResult == DialogResult.OK)
				{
				}
			}
		}

		private void OnEndOfSelection(ListView.SelectedListViewItemCollection lvSelectedColection)
		{
			if (lvSelectedColection != null)
			{
				float newValue = 0;
				// Reads the first column, the unit code, of the first selected row; if parsing
				// fails, newValue stays 0.
				float.TryParse(lvSelectedColection[0].SubItems[0].Text, out newValue);
				tbUnitCode.Value = newValue;
				// The chosen code is written to the device directly, not only shown on the slider.
				callbackUnitCodeFunktion((int)newValue);
			}

			// close open dialog
			foreach (Form openFrm in Application.OpenForms)
			{
				// Every open selection dialog is closed once a choice has been handled.
				if (openFrm.GetType() == typeof(DialogWithListToSelect))
					openFrm.Close();
			}
		}
	}
}
