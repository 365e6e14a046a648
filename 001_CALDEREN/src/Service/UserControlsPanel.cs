/*
 * Builds the user tools page as a one-column table: row 0 holds a localized caption, and on Load
 * the later rows are filled with the service report, transfer time, automatic time and application
 * settings panels, plus an update panel for some permission levels. The counter ctrlRow tracks the
 * next free row, so it must be reset before the Add methods run in order. Language changes are
 * passed down to every child that implements ILanguageChangable. Resizing rescales the caption
 * font from the control height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Enums;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Layouts;
using CALDEREN.Permission;
using CALDEREN.Utility;


namespace CALDEREN.Service
{
    public partial class UserControlsPanel : UserControl, ILanguageChangable
    {
        IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();
        PermissionClass UserPermission = PermissionClass.GetInstance();
        languages _lang = languages.GetInstance();

        /// <summary>
        /// Next table row to fill. Row 0 belongs to the caption, so filling starts at 1, and only
        /// an Add method that actually adds a panel moves it on. With the designer's six rows, rows
        /// 1 to 5 hold the five possible panels.
        /// </summary>
        int ctrlRow = 1;

        public UserControlsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the caption, then walks this control's own children and the table's children. The
        /// sub-panels sit inside the table, so the first loop alone would miss them.
        /// </summary>
        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetText("localisetiontext_user_tools");

            foreach (Control ctrl in Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            foreach (Control ctrl in tl_UserPanel.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

        }

        private void UserControlsPanel_Load(object sender, EventArgs e)
        {
            // Reset before CreateView so panels are placed from row 1 again rather than after rows
            // used by an earlier load.
            ctrlRow = 1;

            ChangeFormLanguage();
            CreateView();
        }

        private void CreateView()
        {
            ControlsUtilityFunktions ctrlUForms = new ControlsUtilityFunktions();

            // Clears rows 1 to RowCount-1 of column 0 and leaves the caption in row 0 untouched.
            for (int i = 1; i < tl_UserPanel.RowCount; i++)
                ctrlUForms.RemoveAndDestroyControlFromTablelayoutPanel(tl_UserPanel, 0, i);

            lblCaption.Text = _lang.GetText("localisetiontext_user_tools");

            AddUserServiceReport();
            AddTransferTime();
            AddAutomaticTime();
            AddApplicationSettingsPanel();

            // The update panel is added last and only for these three permission levels (debug,
            // service and production, the levels that get the full master settings). With none,
            // user, or any other value, the list ends after the application settings.
            E_PERMISSIONS Permission = UserPermission.GetPermission();
            switch (Permission)
            {
                case E_PERMISSIONS.debug:
                case E_PERMISSIONS.service:
                case E_PERMISSIONS.production:
                    AddUpdatePanel();
                    break;
                case E_PERMISSIONS.none:
                default:
                    break;
            }

        }

        private void AddUserServiceReport()
        {
            // The Name lookup skips creation when a panel with this name is already in the table.
            // ctrlRow then stays where it is, so the next panel takes this row instead of leaving
            // a gap.
            if (tl_UserPanel.Controls["crtl_service_report"] == null)
            {
                UserServiceReport ctrlServiceReport = new UserServiceReport();
                ctrlServiceReport.Name = "crtl_service_report";
                ctrlServiceReport.Dock = DockStyle.Fill;
                tl_UserPanel.Controls.Add(ctrlServiceReport, 0, ctrlRow);
                ctrlRow++;
            }
        }

        private void AddTransferTime()
        {
            if (tl_UserPanel.Controls["crtl_service_transfer_time"] == null)
            {
                UserTransferTime ctrlTransferTime = new UserTransferTime();
                ctrlTransferTime.Name = "crtl_service_transfer_time";
                ctrlTransferTime.Dock = DockStyle.Fill;
                tl_UserPanel.Controls.Add(ctrlTransferTime, 0, ctrlRow);
                ctrlRow++;
            }
        }

        private void AddAutomaticTime()
        {
            if (tl_UserPanel.Controls["crtl_service_automatic_time"] == null)
            {
                UserAutomaticTime ctrlAutomaticTime = new UserAutomaticTime();
                ctrlAutomaticTime.Name = "crtl_service_automatic_time";
                ctrlAutomaticTime.Dock = DockStyle.Fill;
                tl_UserPanel.Controls.Add(ctrlAutomaticTime, 0, ctrlRow);
                ctrlRow++;
            }
        }

        private void AddApplicationSettingsPanel()
        {
            if (tl_UserPanel.Controls["crtl_service_application_settings"] == null)
            {
                UserApplicationSettings ctrlServiceApplicationSettings = new UserApplicationSettings();
                ctrlServiceApplicationSettings.Name = "crtl_service_application_settings";
                ctrlServiceApplicationSettings.Dock = DockStyle.Fill;
                tl_UserPanel.Controls.Add(ctrlServiceApplicationSettings, 0, ctrlRow);
                ctrlRow++;
            }
        }

        void AddUpdatePanel()
        {
            if (tl_UserPanel.Controls["crtl_service_update_panel"] == null)
            {
                UserUpdatePanel ctrlUpdatePanel = new UserUpdatePanel();
                ctrlUpdatePanel.Name = "crtl_service_update_panel";
                ctrlUpdatePanel.Dock = DockStyle.Fill;
                tl_UserPanel.Controls.Add(ctrlUpdatePanel, 0, ctrlRow);
                ctrlRow++;
            }
        }

        private void UserControlsPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Acts only while the control is being disposed; an ordinary show or hide leaves the
            // panels in place.
            if (Disposing)
            {
                // ToList copies the children first, because removing from Controls while
                // enumerating it directly would change the collection under the loop.
                foreach (Control ctrl in tl_UserPanel.Controls.Cast<Control>().ToList())
                {
                    tl_UserPanel.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
                tl_UserPanel.Controls.Clear();
            }
        }

        private void UserControlsPanel_Resize(object sender, EventArgs e)
        {
            #region CULTURE
            // A zero client size, as when minimized, is skipped so the font is never scaled to
            // zero.
            if (this.ClientSize == new Size(0, 0)) return;

            // The font is scaled against a reference height of 773. At the designer height of 633
            // the scale is about 0.82, so the bold font is about 16 × 0.82 ≈ 13.1.
            float scale = (((float)this.ClientSize.Height / 773f));

            float smallFont = 16f * scale;
            Font scaledSmallFont = ControlsUtilityFunktions.CreateNewFont(smallFont, 1f, FontStyle.Bold);

            lblCaption.Font = scaledSmallFont;
            #endregion
        }
    }

}
