/*
 * Plots a live torque trace for the axle in a line chart that the control builds in code. A 10 ms
 * UI timer samples the axle singleton's process data and appends one point per tick, keeping at
 * most 100. Status-change events from the same singleton start the timer on motion or busy without
 * error, and stop it on done, on error, or while the control is hidden or disposing. After each
 * point the Y limits are rounded to the data unless the Y view is zoomed, and then a 1/2/5×10ⁿ
 * tick interval is chosen. Every helper finds the chart again by its name "chartPlot" in Controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;
using CALDEREN.Themes;
using CALDEREN.Interfaces;
using CALDEREN.Description;
using CALDEREN.Languages;
using Axis = System.Windows.Forms.DataVisualization.Charting.Axis;

namespace CALDEREN.Expert
{
    public partial class Expert_Axle_Scope : UserControl, ILanguageChangable
    {
        /// <summary>
        /// A singleton; once the Load handler subscribes, the event holds a reference to this
        /// control until the handler is removed again.
        /// </summary>
        private Axle_Interface _axle_interface = Axle_Interface.GetInstance();
        private languages _lang = languages.GetInstance();

        /// <summary>
        /// Caps the series length and also sets the fixed X-axis maximum, so a full buffer spans
        /// the whole axis.
        /// </summary>
        const int MaxPoints = 100;
        Queue<double> dataBuffer = new Queue<double>();
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can change the chart directly.
        /// </summary>
        Timer scopeTimer = new Timer();
        // Previous InMotion state
        private bool lastInMotion = false;

        public Expert_Axle_Scope()
        {
            InitializeComponent();

            // Double buffering reduces flicker from a redraw that can come every 10 ms.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Must run before any tick or helper, because they all look up the chart built here.
            SetupChart();
            // Mono raises no VisibleChanged while a control is disposed: its handler goes with it.
            Disposed += (s, e) => _axle_interface.onAxlePdiChangeEvent -= new Axle_Interface.EventSomethigChangedWithParam(onDeviceStateChanged);
        }

        /// <summary>
        /// Only direct children that implement ILanguageChangable are updated; nested controls are
        /// not searched.
        /// </summary>
        public void ChangeFormLanguage()
        {
            foreach(Control control in this.Controls)
            {
                if(control is ILanguageChangable)
                {
                    (control as ILanguageChangable).ChangeFormLanguage();
                    control.Invalidate();
                }
            }
        }

        private void Expert_Axle_Scope_Load(object sender, EventArgs e)
        {
            // Subscribed here and removed again once the control is disposed.
            _axle_interface.onAxlePdiChangeEvent += new Axle_Interface.EventSomethigChangedWithParam(onDeviceStateChanged);

            // The X-axis title "[ x 10 ms ]" assumes one point per tick at this interval.
            scopeTimer.Interval = 10; // 10 ms
            scopeTimer.Tick += ScopeTimer_Tick;
            // Stays off until onDeviceStateChanged or StartScope turns it on.
            scopeTimer.Enabled = false;
        }

        
        private void SetupChart()
        {
            // 1️⃣ Chart erstellen
            Chart chartPlot = new Chart();
            chartPlot.Name = "chartPlot";
            chartPlot.Series.Clear();
            chartPlot.ChartAreas.Clear();
            chartPlot.Titles.Clear();
            chartPlot.Dock = DockStyle.Fill;

            // 2️⃣ ChartArea
            ChartArea area = new ChartArea("MainArea");
            area.AxisX.Minimum = 0;
            area.AxisX.Maximum = MaxPoints;
            area.AxisX.Title = "[ x 10 ms ]";
            area.AxisX.MajorGrid.Enabled = true;
            area.AxisX.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
            area.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            area.AxisX.LabelStyle.ForeColor = Theme.text_primary;
            area.AxisX.TitleForeColor = System.Drawing.Color.White;
            area.AxisY.Minimum = 0;
            area.AxisY.Maximum = 100;
            area.AxisY.LabelStyle.Format = "0";
            area.AxisY.Title = "actual torque in mNm";
            area.AxisY.MajorGrid.Enabled = true;
            area.AxisY.MajorGrid.LineColor = System.Drawing.Color.DarkGray;
            area.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            area.AxisY.LabelStyle.ForeColor = Theme.text_primary;
            area.AxisY.TitleForeColor = System.Drawing.Color.White;

            // 🔹 WICHTIG: Cursor + Selection aktivieren
            area.CursorX.IsUserEnabled = true;
            // Lets the user drag a range on X to zoom in; a double-click on the chart undoes the
            // zoom.
            area.CursorX.IsUserSelectionEnabled = true;
            area.CursorX.LineColor = System.Drawing.Color.Transparent;

            area.CursorY.IsUserEnabled = true;
            area.CursorY.IsUserSelectionEnabled = true;
            area.CursorY.LineColor = System.Drawing.Color.Transparent;

            // 🔹 ScaleView Zoomable
            area.AxisX.ScaleView.Zoomable = true;
            area.AxisY.ScaleView.Zoomable = true;

            // 🔹 Optional: Scrollbar nach Zoom
            area.AxisX.ScrollBar.Enabled = true;
            area.AxisY.ScrollBar.Enabled = true;
            area.CursorY.IsUserEnabled = false;
            area.CursorY.IsUserSelectionEnabled = false;
            area.AxisY.ScaleView.Zoomable = false;
            area.BackColor = Theme.secondary;
            chartPlot.ChartAreas.Add(area);

            // 3️⃣ Series
            Series series = new Series("Torque");
            series.ChartType = SeriesChartType.Line;
            series.BorderWidth = 2;
            series.Color = Theme.pelvetix_primary_independed;
            series.ChartArea = "MainArea";
            // A placeholder point that StartScope clears, or that scrolls out once the buffer
            // fills.
            series.Points.AddXY(0, 0);
            chartPlot.Series.Add(series);

            // 4️⃣ Title
            Title title = new Title();
            title.Text = "Live Datalogger (letzte 100 Werte)";
            title.ForeColor = Theme.text_primary;
            title.Font = new System.Drawing.Font("Arial", 14, FontStyle.Bold);
            chartPlot.Titles.Add(title);

            chartPlot.BackColor = Theme.background;

            // Chart's plain DoubleClick event, with EventArgs, is routed to the zoom reset.
            chartPlot.DoubleClick += chartPlot_MouseDoubleClick;
            // 5️⃣ Hinzufügen
            this.Controls.Add(chartPlot);
        }


        private void chartPlot_MouseDoubleClick(object sender, EventArgs e) => ResetZoom();

        private void ScopeTimer_Tick(object sender, EventArgs e)
        {
            // The Int16 cast makes the sample a signed 16-bit value before it is widened to double
            // for AddData.
            Int16 ActTorque = (Int16)(_axle_interface.last_axle.pdi.reserve_1);

            // --- Datenpunkt hinzufügen ---
            AddData(ActTorque);
        }

        private void onDeviceStateChanged(int iChanges)
        {
            // Any event that arrives while the control is hidden or disposing turns sampling off.
            if (Visible && !Disposing)
            {
                // Start scope when motor is in motion or busy without error
                if (((_axle_interface.last_axle.pdi.statusWord & Z_IOL_Device.E_STATUS_WORD_BITS.inMotion) == Z_IOL_Device.E_STATUS_WORD_BITS.inMotion ||
                    (_axle_interface.last_axle.pdi.statusWord & Z_IOL_Device.E_STATUS_WORD_BITS.busy) == Z_IOL_Device.E_STATUS_WORD_BITS.busy) &&
                    !((_axle_interface.last_axle.pdi.statusWord & Z_IOL_Device.E_STATUS_WORD_BITS.error) == Z_IOL_Device.E_STATUS_WORD_BITS.error) &&
                    (iChanges | 64) > 0)
                {
                    // Only starts the timer; the points already plotted are kept, unlike
                    // StartScope.
                    scopeTimer.Enabled = true;
                }

                lastInMotion = ((_axle_interface.last_axle.pdi.statusWord & Z_IOL_Device.E_STATUS_WORD_BITS.inMotion) == Z_IOL_Device.E_STATUS_WORD_BITS.inMotion);

                // Stop scope immediately when motor reported done or error
                if (((_axle_interface.last_axle.pdi.statusWord & Z_IOL_Device.E_STATUS_WORD_BITS.done) == Z_IOL_Device.E_STATUS_WORD_BITS.done) ||
                    ((_axle_interface.last_axle.pdi.statusWord & Z_IOL_Device.E_STATUS_WORD_BITS.error) == Z_IOL_Device.E_STATUS_WORD_BITS.error))
                {
                    // Checked after the start block, so a status word with busy and done both set
                    // leaves the timer off.
                    scopeTimer.Enabled = false;
                }
            }
            else
            {
                scopeTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the trace, including the placeholder point, and starts sampling whatever the
        /// status word says; the axis limits are not reset.
        /// </summary>
        public void StartScope()
        {
            (this.Controls["chartPlot"] as Chart)?.Series?["Torque"].Points?.Clear();
            scopeTimer.Enabled = true;
        }

        private void Expert_Axle_Scope_Resize(object sender, EventArgs e)
        {
        }

        private void Expert_Axle_Scope_VisibleChanged(object sender, EventArgs e)
        {
            if (Disposing)
            {
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method.
                _axle_interface.onAxlePdiChangeEvent -= new Axle_Interface.EventSomethigChangedWithParam(onDeviceStateChanged);
                scopeTimer.Enabled = false;
            }
        }

        private void AddData(double value)
        {
            // A missing chart or series makes the whole method a no-op.
            var series = (this.Controls["chartPlot"] as Chart)?.Series?["Torque"];
            if (series != null)
            {
                series.Points.AddY(value);

                if (series.Points.Count > MaxPoints)
                {
                    // Dropping the oldest point keeps a scrolling window of at most MaxPoints
                    // values.
                    series.Points.RemoveAt(0);
                }

                // -------------------------------
                // 🔹 Y-Achse nur skalieren, wenn nicht gezoomt
                // -------------------------------
                if (!(this.Controls["chartPlot"] as Chart).ChartAreas["MainArea"].AxisY.ScaleView.IsZoomed)
                {
                    // Skipped while zoomed, so the view the user chose is not overwritten.
                    AutoScaleSmooth();
                }

                // X-Achse bleibt immer 0–100
                UpdateYAxisInterval();
            }
        }

        /// <summary>
        /// Sets the Y limits to multiples of the current tick interval that enclose every plotted
        /// value, e.g. data 12…47 with interval 10 gives 10…50.
        /// </summary>
        private void AutoScaleSmooth()
        {
            Series series = (this.Controls["chartPlot"] as Chart).Series["Torque"];
            // Guards against an empty series, which would leave the min and max at their sentinel
            // values.
            if (series.Points.Count == 0) return;

            Axis yAxis = (this.Controls["chartPlot"] as Chart).ChartAreas["MainArea"].AxisY;

            double dataMin = double.MaxValue;
            double dataMax = double.MinValue;
            foreach (DataPoint point in series.Points)
            {
                dataMin = Math.Min(dataMin, point.YValues[0]);
                dataMax = Math.Max(dataMax, point.YValues[0]);
            }

            // The automatic interval is zero; fall back to the data width, and keep the limits for a flat trace.
            double interval = yAxis.Interval > 0 ? yAxis.Interval : (dataMax - dataMin);
            // With an automatic interval and a single or flat set of values the width is 0, so the
            // limits from before are kept (0…100 at start).
            if (interval <= 0) return;

            // Runden auf saubere Grenzen
            double visibleMin = Math.Floor(dataMin / interval) * interval;
            double visibleMax = Math.Ceiling(dataMax / interval) * interval;
            // A flat trace on a multiple of the interval would give Minimum == Maximum.
            if (visibleMax <= visibleMin) visibleMax = visibleMin + interval;

            (this.Controls["chartPlot"] as Chart).ChartAreas["MainArea"].AxisY.Minimum = visibleMin;
            (this.Controls["chartPlot"] as Chart).ChartAreas["MainArea"].AxisY.Maximum = visibleMax;
        }

        /// <summary>
        /// Aims for about eight ticks across the current limits: for 10…50 the range is 40, raw
        /// interval 5, step 1, normalized 5, so the interval becomes 5.
        /// </summary>
        private void UpdateYAxisInterval()
        {
            Axis yAxis = (this.Controls["chartPlot"] as Chart).ChartAreas["MainArea"].AxisY;

            double min = yAxis.Minimum;
            double max = yAxis.Maximum;
            double range = max - min;

            // Also keeps Log10 below from seeing zero or a negative number.
            if (range <= 0) return;

            // --- Zielwert: ~8 Intervalle ---
            double rawInterval = range / 8.0;

            // --- Exponent bestimmen ---
            double step = Math.Pow(10, Math.Floor(Math.Log10(rawInterval)));

            // --- Normierter Wert ---
            double normalized = rawInterval / step;

            // --- Nice Schritte wählen ---
            double niceInterval;
            // Thresholds map the normalized value to 1, 2, 5 or 10 times the power of ten; e.g. a
            // raw interval of 0.7 gives step 0.1 and normalized 7, so 1.0.
            if (normalized < 1.5) niceInterval = 1 * step;
            else if (normalized < 3) niceInterval = 2 * step;
            else if (normalized < 7) niceInterval = 5 * step;
            else niceInterval = 10 * step;

            // The next AutoScaleSmooth rounds its limits to this value.
            yAxis.Interval = niceInterval;

            // Wissenschaftliche Notation abschalten
            yAxis.LabelStyle.Format = "0";
        }


        /// <summary>
        /// Called on double-click; restores both axes to their unzoomed view.
        /// </summary>
        private void ResetZoom()
        {
            var area = (this.Controls["chartPlot"] as Chart).ChartAreas["MainArea"];
            area.AxisX.ScaleView.ZoomReset();
            area.AxisY.ScaleView.ZoomReset();
        }

    }
}
