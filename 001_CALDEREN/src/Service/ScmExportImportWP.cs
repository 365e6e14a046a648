/*
 * Exports or imports work-piece settings through a WorkPieceExportImport object and reports the
 * outcome in a modal message box. Each button click builds a fresh WorkPieceExportImport. It sends
 * that object's progress reports to the wizard's HMI busy indicator and its result into the
 * resultTitle/resultText fields, then shows those fields once the export or import call returns.
 * Texts are loaded from the language singleton on Load and whenever ChangeFormLanguage is called
 * again, and fonts scale with the control's height on every Resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;
using CALDEREN.WorkPieceAdmin;
using CALDEREN.Wizard;

namespace CALDEREN.Service
{
    public partial class ScmExportImportWP : UserControl, ILanguageChangable
    {
        private languages _lang = languages.GetInstance();
        private SmartComModulInterface _scm = SmartComModulInterface.GetInstance();
        private WizardInterface _wInterface = WizardInterface.GetInstance();
        /// <summary>
        /// Reference height for font scaling. The constructor replaces the 100 with the designer's
        /// height once InitializeComponent has sized the control.
        /// </summary>
        protected int normalControlHeight = 100;
        /// <summary>
        /// OnExportResult fills these during an export or import call, and the click handler reads
        /// them right after. They are cleared before each call so an earlier outcome never appears
        /// in the next dialog.
        /// </summary>
        private string resultText = string.Empty;
        private string resultTitle = string.Empty;

        public ScmExportImportWP()
        {
            InitializeComponent();
            normalControlHeight = this.Size.Height;
        }

        public void ChangeFormLanguage()
        {
            lblCaption.Text = "SCM WP import/export ";
            btnExport.Text = _lang.GetText("localisetiontext_Export_work_piece");
            btnImport.Text = _lang.GetText("localisetiontext_Import_work_piece");

            // The buttons sit inside tl_ExportImport rather than directly in this control, so both
            // collections are walked to reach every ILanguageChangable child.
            foreach (Control control in this.Controls)
            {
                ILanguageChangable changable = control as ILanguageChangable;
                if (changable != null)
                {
                    changable.ChangeFormLanguage();
                    control.Invalidate();
                }
            }

            foreach (Control control in tl_ExportImport.Controls)
            {
                ILanguageChangable changable = control as ILanguageChangable;
                if (changable != null)
                {
                    changable.ChangeFormLanguage();
                    control.Invalidate();
                }
            }
        }

        private void ScmExportImportWP_Load(object sender, EventArgs e)
        {
            ChangeFormLanguage();
        }

        private void ScmExportImportWP_Resize(object sender, EventArgs e)
        {
            // A zero client size, as when a parent is minimized, returns early and keeps the
            // current fonts.
            if (this.ClientSize == new Size(0, 0))
            {
                return;
            }

            // With the designer height of 109 as reference, a client height of 218 gives scale 2
            // and 32-point fonts for both the caption and the buttons.
            float scale = (float)this.ClientSize.Height / (float)normalControlHeight;
            float buttonFontSize = 16f * scale;
            Font buttonFont = ControlsUtilityFunktions.CreateNewFont(buttonFontSize, 1f, FontStyle.Regular);
            float captionFontSize = 16f * scale;
            Font captionFont = ControlsUtilityFunktions.CreateNewFont(captionFontSize, 1f, FontStyle.Regular);
            lblCaption.Font = captionFont;
            btnImport.Font = buttonFont;
            btnExport.Font = buttonFont;
        }

        private void ScmExportImportWP_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles both onResultOfExport and onResultOfImport. It only stores the values; the click
        /// handler shows them afterwards.
        /// </summary>
        private void OnExportResult(string title, string Text)
        {
            resultText = Text;
            resultTitle = title;
        }

        /// <summary>
        /// Progress values are forwarded unchanged. The export path clears the busy state itself
        /// afterwards with SetHMIBusy(false, 100).
        /// </summary>
        private void OnExportProgress(int progress)
        {
            _wInterface.SetHMIBusy(true, progress);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            resultText = string.Empty;
            resultTitle = string.Empty;

            WorkPieceExportImport exportImport = new WorkPieceExportImport();
            exportImport.onProgress += new WorkPieceExportImport.EventSomethigChangedWithParam(OnExportProgress);
            exportImport.onResultOfExport += new WorkPieceExportImport.EventSomethigChangedWithTwoParam(OnExportResult);
            // The dialog below shows whatever OnExportResult stored by the time this returns. If
            // no result was reported, both strings stay empty.
            exportImport.ExportAllSettings();
            exportImport.onProgress -= new WorkPieceExportImport.EventSomethigChangedWithParam(OnExportProgress);
            _wInterface.SetHMIBusy(false, 100);

            using (MessageBoxDialog dialog = new MessageBoxDialog())
            {
                dialog.SetMessage(resultTitle, resultText);
                dialog.buttons = MessageBoxButtons.OK;
                dialog.ShowDialog();
            }

            _wInterface.SetCycleTimerControl(true);
            Console.WriteLine("End of btnExportToFile_Click");
        }

        /// <summary>
        /// Unsubscribes itself when the wizard raises the import-complete event. Both parameters
        /// are ignored.
        /// </summary>
        private void onImportWpComplete(int param1, int param2 = 0)
        {
            _wInterface.onWorkPiecesImportCompleteEvent -= new WizardInterface.EventSomethigChanged(onImportWpComplete);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Subscribed before ImportAllSettings so that a completion event raised during the
            // import is caught.
            _wInterface.onWorkPiecesImportCompleteEvent += new WizardInterface.EventSomethigChanged(onImportWpComplete);

            WorkPieceExportImport exportImport = new WorkPieceExportImport();
            exportImport.onProgress += new WorkPieceExportImport.EventSomethigChangedWithParam(OnExportProgress);
            exportImport.onResultOfImport += new WorkPieceExportImport.EventSomethigChangedWithTwoParam(OnExportResult);
            resultText = string.Empty;
            resultTitle = string.Empty;
            exportImport.ImportAllSettings();
            // Only a failed import reports a result.
            if (!string.IsNullOrEmpty(resultText))
            {
                using (MessageBoxDialog dialog = new MessageBoxDialog())
                {
                    dialog.SetMessage(resultTitle, resultText);
                    dialog.buttons = MessageBoxButtons.OK;
                    dialog.ShowDialog();
                }
            }
        }
    }
}
