/*
 * Fills a one-column table layout with IO-Link service tools chosen by the current user
 * permission. On load the row counter is reset, CreateView clears rows 1 and up and adds the tools
 * in order, and ChangeFormLanguage then pushes localized text to the caption and to every child
 * implementing ILanguageChangable. Each Add method skips its tool if a control with its name
 * already exists. The caption font is rescaled whenever the control is resized.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CALDEREN.Service
{
    public partial class IoLinkCommunication : UserControl, Interfaces.ILanguageChangable
    {
        IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();

        Permission.PermissionClass UserPermission = Permission.PermissionClass.GetInstance();
        Languages.languages _lang = Languages.languages.GetInstance();

        /// <summary>
        /// Next free table row for a tool; row 0 holds the caption, so counting starts at 1 and
        /// each successful Add call advances it.
        /// </summary>
        int ctrlRow = 1;

        public IoLinkCommunication()
        {
            InitializeComponent();
        }

        private void IoLinkCommunication_Load(object sender, EventArgs e)
        {
            // Reset before CreateView because the Add methods only ever increment the counter.
            ctrlRow = 1;
            CreateView();
            ChangeFormLanguage();
        }

        public void ChangeFormLanguage()
        {
            // Caption
            lblCaption.Text = _lang.GetText("localisetiontext_service_IoLink_Communication");

            // UserControl
            foreach (Control c in Controls)
            {
                // Only direct children are reached here, so the second loop is needed for tools
                // placed inside the table.
                if (c is Interfaces.ILanguageChangable)
                {
                    (c as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }

            // Controls on Panel
            foreach (Control c in tl_IolCommunication.Controls)
            {
                if (c is Interfaces.ILanguageChangable)
                {
                    (c as Interfaces.ILanguageChangable).ChangeFormLanguage();
                    c.Invalidate();
                }
            }
        }

        public void CreateView()
        {
            CALDEREN.Utility.ControlsUtilityFunktions ulit = new Utility.ControlsUtilityFunktions();

            //remove all rows exept row 0
            for (int row = 1; row < tl_IolCommunication.RowCount; row++)
                ulit.RemoveAndDestroyControlFromTablelayoutPanel(tl_IolCommunication, 0, row);

            // Captiontext
            lblCaption.Text = _lang.GetText("localisetiontext_service_IoLink_Communication");

            // Debug gets three tools in rows 1–3, service gets two in rows 1–2, and any other
            // permission leaves the rows empty.
            switch (UserPermission.GetPermission())
            {
                case Enums.E_PERMISSIONS.debug:
                    AddPDUMonitor();
                    AddIsduRWControl();
                    AddLoadIoddControl();
                    break;

                case Enums.E_PERMISSIONS.service:
                    AddPDUMonitor();
                    AddIsduRWControl();
                    break;
                default:
                    break; //nothing to do
            }

            Console.WriteLine(" ServiceForm -> IoLinkCommunication -> CreateView");
        }

        void AddPDUMonitor()
        {
            // The name lookup keeps the monitor from being added twice; ctrlRow only moves when a
            // control is actually inserted.
            if (tl_IolCommunication.Controls["crtl_PduMonitor"] == null)
            {
                ProcessDateMonitor ctrlPDUMonitor = new ProcessDateMonitor();
                ctrlPDUMonitor.Name = "crtl_PduMonitor";
                ctrlPDUMonitor.Dock = DockStyle.Fill;

                tl_IolCommunication.Controls.Add(ctrlPDUMonitor, 0, ctrlRow);

                ctrlRow++;//goto nex row
                Console.WriteLine(" ServiceForm -> IoLinkCommunication -> AddPDUMonitor");
            }
        }

        void AddIsduRWControl()
        {
            if (tl_IolCommunication.Controls["crtl_IsduRW"] == null)
            {
                ISDU_ReadWrite ctrlIsduRW = new ISDU_ReadWrite();
                ctrlIsduRW.Name = "crtl_IsduRW";
                ctrlIsduRW.Dock = DockStyle.Fill;

                tl_IolCommunication.Controls.Add(ctrlIsduRW, 0, ctrlRow);
                ctrlRow++;
                Console.WriteLine(" ServiceForm -> IoLinkCommunication -> AddIsduRWControl");
            }
        }

        void AddLoadIoddControl()
        {
            if (tl_IolCommunication.Controls["crtl_Iodd"] == null)
            {
                LoadAlternativeIodd ctrlLoadIodd = new LoadAlternativeIodd();
                ctrlLoadIodd.Name = "crtl_Iodd";
                ctrlLoadIodd.Dock = DockStyle.Fill;

                tl_IolCommunication.Controls.Add(ctrlLoadIodd, 0, ctrlRow);
                ctrlRow++;
                Console.WriteLine(" ServiceForm -> IoLinkCommunication -> AddLoadIoddControl");
            }
        }

        private void IoLinkCommunication_VisibleChanged(object sender, EventArgs e)
        {
            // Teardown runs only while the control is being disposed; an ordinary hide or show
            // leaves the tools in place.
            if (Disposing == true)
            {
                // The children are copied to an array first because removing from the live
                // collection while enumerating it would change it mid-loop.
                foreach (Control c in tl_IolCommunication.Controls.OfType<Control>().ToArray())
                {
                    tl_IolCommunication.Controls.Remove(c);
                    c.Dispose();
                }

                if (tl_IolCommunication.Controls["crtl_PduMonitor"] != null)
                {
                    tl_IolCommunication.Controls["crtl_PduMonitor"].Dispose();

                }
                tl_IolCommunication.Controls.Clear();
            }
        }

        private void IoLinkCommunication_Resize(object sender, EventArgs e)
        {
            // A zero or negative height would give a font size of zero or less, which the Font
            // constructor rejects.
            if (ClientSize.Height <= 0) return;

            // Example: height 642 gives zoom ≈ 0.83, so the caption is drawn at about 9.97 pt
            // bold.
            float zoom = (float)ClientSize.Height / 773; //approch

            lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", (12F * zoom), System.Drawing.FontStyle.Bold);
        }
    }
}
