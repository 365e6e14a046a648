/*
 * Lets an expert edit pump parameters as a stack of slider rows, each bound by a callback to a
 * setter of the shared Pump_Interface. FillControls rebuilds all rows from the pump's current
 * values; until it runs, ControlValueChangedExtern finds nothing to refresh. Rows whose data is
 * absent (no profile, or an empty EPC or profile list) are left out, so there are five to nine
 * rows. Each row's Name is its localisation key, which both ChangeFormLanguage and
 * ControlValueChangedExtern use to find it. ResizeControls runs after filling and on every Resize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Languages;
using CALDEREN.Utility;
using CALDEREN.Interfaces;

namespace CALDEREN.Expert
{
    /// <summary>
    /// PDU panel of the vacuum pump: one TrackBarWithHeaderAndDisplay row per pump parameter of
    /// the Pump_Interface (set points, hysteresis, times, leakage, speed, EPC selection, profile).
    /// The rows share the height equally and span the full width, as in Expert_Gripper_PDU.
    /// </summary>
    public class Expert_Pump_PDU : System.Windows.Forms.UserControl, CALDEREN.Interfaces.ILanguageChangable
    {
        private Pump_Interface _pumpInterface = Pump_Interface.GetInstance();
        private languages _lang = languages.GetInstance();
        private System.ComponentModel.IContainer components = null;

        public Expert_Pump_PDU()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        public void ChangeFormLanguage()
        {
            // Each caption is looked up again by the row's Name, which AddRow sets to the
            // localisation key.
            foreach (Control cl in this.Controls)
            {
                if (cl is TrackBarWithHeaderAndDisplay)
                {
                    (cl as TrackBarWithHeaderAndDisplay).Caption = _lang.GetLanguageText(cl.Name);
                    cl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Builds the rows from the values the pump holds now; called by Pump_Expert each time the
        /// PDU view is shown.
        /// </summary>
        public void FillControls()
        {
            // Clearing first keeps repeated calls from stacking a second set of rows below the
            // first.
            this.Controls.Clear();

            // Each lambda ignores the row parameter p and forwards the slider value to one pump
            // setter.
            AddRow("localisetiontext_Setpoint_for_Energysaving_H1", "mbar", 0, 1000, _pumpInterface.GetPointH1Value(), (v, p) => _pumpInterface.SetVacuumDemand(v, 1));
            AddRow("localisetiontext_Setpoint_for_Partpresent_H2", "mbar", 0, 1000, _pumpInterface.GetPointH2Value(), (v, p) => _pumpInterface.SetH2Demand(v, 1));
            AddRow("localisetiontext_Profile_HystereseH2", "mbar", 0, 1000, _pumpInterface.GetHysteresisValue(), (v, p) => _pumpInterface.SetHysteresisH2((ushort)v));

            // Evacuation time and leakage rate are read through the pump's profile.
            dynamic profile = _pumpInterface.GetPreProfile();
            if (profile != null)
            {
                AddRow("localisetiontext_Profile_Permissible_evacuation_time", "ms", 0, 10000, (float)profile.PermissibleEvacTime, (v, p) => _pumpInterface.SetEvacuationTime((ushort)v));
                AddRow("localisetiontext_Profile_Permissible_leakage_rate", "mbar/s", 0, 1000, (float)profile.PermissibleLeakageRate, (v, p) => _pumpInterface.SetPermissibleLeakageRate((ushort)v));
            }

            AddRow("localisetiontext_Profile_Speed_SPE_in_Proc", "%", 0, 100, _pumpInterface.GetVaccuumSpeed(), (v, p) => _pumpInterface.SetVacuumSpeed((byte)v));
            AddRow("localisetiontext_Profile_Duration_automatic_drop_off", "ms", 0, 10000, _pumpInterface.GetDurationAutomaticDropOff(), (v, p) => _pumpInterface.SetDurationAutomaticDropOff((ushort)v));

            // EPC selection and profile are offered within the values the IODD lists for them.
            List<uint> epc = _pumpInterface.GetEpcSelect();
            // The slider range runs from the lowest to the highest listed value. The row is
            // skipped for an empty list because Min and Max throw on an empty sequence.
            if (epc.Count > 0)
                AddRow("localisetiontext_EPC_select", null, epc.Min(), epc.Max(), _pumpInterface.EPC_Value_Selection, (v, p) => _pumpInterface.SetEpcSelection((int)v));
            List<uint> profiles = _pumpInterface.GetProfileSet();
            if (profiles.Count > 0)
                AddRow("localisetiontext_Profile_set", null, profiles.Min(), profiles.Max(), profiles.Min(), (v, p) => _pumpInterface.SetProfil((int)v));

            // Lays out the new rows at once instead of waiting for the next Resize.
            ResizeControls();
        }

        /// <summary>
        /// A null or empty unit shows no unit text; otherwise "mbar" becomes " in [mbar]". The
        /// starting value is clamped into [min, max], so 1200 with a maximum of 1000 shows 1000,
        /// and -5 with a minimum of 0 shows 0. FontSizeRecalc is switched off because
        /// ResizeControls sets a shared caption font for all rows.
        /// </summary>
        private void AddRow(string name, string unit, float min, float max, float value, TrackBarWithHeaderAndDisplay.SetValueCallback callback)
        {
            TrackBarWithHeaderAndDisplay tb = new TrackBarWithHeaderAndDisplay(callback);
            tb.Name = name;
            tb.Caption = _lang.GetLanguageText(name);
            tb.Unit = string.IsNullOrEmpty(unit) ? null : " in [" + unit + "]";
            tb.FontSizeRecalc = false;
            tb.ValueTextAlignment = HorizontalAlignment.Right;
            tb.ValueFormat = "{0:0}";
            tb.SetValueAndLimits(min, Math.Min(Math.Max(value, min), max), max);
            this.Controls.Add(tb);
        }

        /// <summary>
        /// Shows the pump's values again, e.g. after a work piece or device mode changed them;
        /// Aquired == false marks them as not acquired.
        /// </summary>
        public void ControlValueChangedExtern(bool Aquired)
        {
            // Only the five rows with a matching getter are refreshed; the evacuation, leakage,
            // EPC and profile rows keep their values.
            foreach (Control cl in this.Controls)
            {
                TrackBarWithHeaderAndDisplay tb = cl as TrackBarWithHeaderAndDisplay;
                if (tb == null) continue;

                float value;
                if (tb.Name == "localisetiontext_Setpoint_for_Energysaving_H1") value = _pumpInterface.GetPointH1Value();
                else if (tb.Name == "localisetiontext_Setpoint_for_Partpresent_H2") value = _pumpInterface.GetPointH2Value();
                else if (tb.Name == "localisetiontext_Profile_HystereseH2") value = _pumpInterface.GetHysteresisValue();
                else if (tb.Name == "localisetiontext_Profile_Speed_SPE_in_Proc") value = _pumpInterface.GetVaccuumSpeed();
                else if (tb.Name == "localisetiontext_Profile_Duration_automatic_drop_off") value = _pumpInterface.GetDurationAutomaticDropOff();
                else continue;

                // When the values are not acquired, SetValueNotAquired is used instead of Value.
                if (Aquired) tb.Value = value; else tb.SetValueNotAquired(value);
                tb.Invalidate();
            }
        }

        private void ResizeControls()
        {
            // Returning on zero rows also avoids dividing by zero below.
            if (this.ClientSize == new Size(0, 0) || this.Controls.Count == 0) return;

            // Integer division, so with 200 px and 9 rows each row is 22 px high and the 2 px left
            // over stay empty at the bottom.
            int oneControlHeigth = this.ClientSize.Height / this.Controls.Count;
            // A quarter of the row height is passed as the size argument: 200 * 0.25 / 9 is about
            // 5.6 for 9 rows in 200 px.
            Font captionFont = ControlsUtilityFunktions.CreateNewFont(this.ClientSize.Height * 0.25f / this.Controls.Count, 2.0f, FontStyle.Regular);
            int itemNummer = 0;
            foreach (Control c in this.Controls)
            {
                c.Location = new Point(0, itemNummer * oneControlHeigth);
                c.Size = new Size(this.ClientSize.Width, oneControlHeigth);
                (c as TrackBarWithHeaderAndDisplay).CaptionFont = captionFont;
                itemNummer++;
            }
        }

        private void Expert_Pump_PDU_Resize(object sender, EventArgs e)
        {
            ResizeControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // Expert_Pump_PDU
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Name = "Expert_Pump_PDU";
            this.Size = new System.Drawing.Size(382, 200);
            this.Resize += new System.EventHandler(this.Expert_Pump_PDU_Resize);
            this.ResumeLayout(false);
        }
    }
}
