/*
 * Builds a settings page: a one-column table with a caption in row 0 and sub-panels below it,
 * picked by the current user permission and the IO-Link master type. Load resets the shared row
 * counter, then CreateView clears rows 1 and up and calls the Add helpers in a fixed order. Each
 * helper looks up its control by Name, and if it is absent creates it at the next free row and
 * advances the counter. The DLL status panel is filled from the master's info list, and the three
 * SCM panels appear only for a UDP master. Language changes and disposal walk the table's
 * children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALDEREN.Languages;
using CALDEREN.Interfaces;
using CALDEREN.Utility;
using CALDEREN.Permission;
using CALDEREN.Enums;
using System.Drawing;

namespace CALDEREN.Service
{
    public class IoLinkMaster_Settings : UserControl , ILanguageChangable
    {
        private TableLayoutPanel tl_MasterSettings;
        private Label lblCaption;

        private IoLinkMasterCommonClass _IolinkMaster = IoLinkMasterCommonClass.GetInstance();
        private PermissionClass UserPermission = PermissionClass.GetInstance();
        private languages _lang = languages.GetInstance(); //singlton

        /// <summary>
        /// Next free table row for a newly created sub-panel. It starts at 1 because row 0 holds
        /// the caption, and only the Load handler resets it.
        /// </summary>
        int ctrlRow = 1;
        private System.ComponentModel.IContainer components = null;

        public IoLinkMaster_Settings()
        {
            InitializeComponent();
        }

        private void IoLinkMaster_Settings_Load(object sender, EventArgs e)
        {
            // Reset before CreateView so the first panel lands in row 1 again, because CreateView
            // itself leaves the counter as it is.
            ctrlRow = 1;
            CreateView();
            ChangeFormLanguage();
        }

        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetText("localisetiontext_service_master_settings");

            foreach (Control ctrl in this.Controls) { if (ctrl is ILanguageChangable) { (ctrl as ILanguageChangable).ChangeFormLanguage(); ctrl.Invalidate(); } }
            foreach (Control ctrl in this.tl_MasterSettings.Controls)
            {
                if (ctrl is ILanguageChangable) { (ctrl as ILanguageChangable).ChangeFormLanguage(); ctrl.Invalidate(); }
                // The DLL panel's caption is a separate property, so it is set here by exact type
                // match; a subclass of StatusDLL would not match GetType().
                if (ctrl.GetType() == typeof(StatusDLL)) (ctrl as StatusDLL).InfoCaption = _lang.GetText("localisetiontext_service_status_dll");
            }

        }

        public void CreateView()
        {
            ControlsUtilityFunktions msgOverload = new ControlsUtilityFunktions();
            // Starting at 1 keeps the caption label in row 0; column 0 of rows 1 to RowCount-1 (1
            // to 5 with the designer's six rows) is cleared.
            for (int i = 1; i < tl_MasterSettings.RowCount; i++) msgOverload.RemoveAndDestroyControlFromTablelayoutPanel(tl_MasterSettings, 0, i);
            lblCaption.Text = _lang.GetText("localisetiontext_service_master_settings");
            // debug, service and production get the same four panels in the same order, and user
            // gets only DLL status and network settings; any other permission adds nothing. Order
            // matters because each Add call takes the next free row.
            switch (UserPermission.GetPermission())
            {
                case E_PERMISSIONS.debug:
                    AddStatusDll();
                    AddScmSettings();
                    AddScmLoadTestProfile();
                    AddScmImportExport();
                    break;
                case E_PERMISSIONS.service:
                    AddStatusDll();
                    AddScmSettings();
                    AddScmLoadTestProfile();
                    AddScmImportExport();
                    break;
                case E_PERMISSIONS.production:
                    AddStatusDll();
                    AddScmSettings();
                    AddScmLoadTestProfile();
                    AddScmImportExport();
                    break;
                case E_PERMISSIONS.user:
                    AddStatusDll();
                    AddScmSettings();
                    break;
            }
        }

        private void AddStatusDll()
        {
            // The lookup by Name through the table's Controls indexer creates the panel only once.
            // ClearInfos runs only at creation, so later calls append further info lines to the
            // existing list.
            if (tl_MasterSettings.Controls["crtl_status_dll"] == null)
            {
                StatusDLL statusDLL = new StatusDLL();
                statusDLL.Name = "crtl_status_dll";
                statusDLL.Dock = System.Windows.Forms.DockStyle.Fill;
                statusDLL.ClearInfos();
                statusDLL.InfoCaption = _lang.GetText("localisetiontext_service_status_dll");

                tl_MasterSettings.Controls.Add(statusDLL, 0, ctrlRow);

                ctrlRow++;

                Console.WriteLine(" ServiceForm -> IoLinkMaster_Settings -> AddStatusDll");
            }

            // A null list and an empty list both end in a single "No DLL infos" line.
            List<string> DLLInfos = _IolinkMaster.GetIOLMasterInfo();

            if (DLLInfos!=null)
            {
                if(DLLInfos.Count>0)
                {
                    foreach (string dll_info in DLLInfos)
                    {
                        (tl_MasterSettings.Controls["crtl_status_dll"] as StatusDLL).AddStringToInfos(dll_info);
                    }
                }
                else
                {
                    (tl_MasterSettings.Controls["crtl_status_dll"] as StatusDLL).AddStringToInfos("No DLL infos");
                }
            }
            else
            {
                (tl_MasterSettings.Controls["crtl_status_dll"] as StatusDLL).AddStringToInfos("No DLL infos");
            }
        }

        private void AddScmSettings()
        {
            // Without a UDP master nothing is added and ctrlRow stays unchanged, so the next panel
            // takes this row.
            if (_IolinkMaster.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                if (tl_MasterSettings.Controls["crtl_scm_settings"] == null)
                {
                    ScmNetworkSettings ctrl_cmSettings = new ScmNetworkSettings();
                    ctrl_cmSettings.Name = "crtl_scm_settings";
                    ctrl_cmSettings.Dock = System.Windows.Forms.DockStyle.Fill;
                    tl_MasterSettings.Controls.Add(ctrl_cmSettings, 0, ctrlRow);

                    ctrlRow++;

                    Console.WriteLine(" ServiceForm -> IoLinkMaster_Settings -> AddScmSettings");

                }
                (tl_MasterSettings.Controls["crtl_scm_settings"] as ScmNetworkSettings).LoadStartupSettings();
            }
        }

        private void AddScmLoadTestProfile()
        {
            if (_IolinkMaster.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                if (tl_MasterSettings.Controls["crtl_scm_testprfile"] == null)
                {
                    ScmTestLoadProfil ctrl_loadTestProfile = new ScmTestLoadProfil();
                    ctrl_loadTestProfile.Name = "crtl_scm_testprfile";
                    ctrl_loadTestProfile.Dock = System.Windows.Forms.DockStyle.Fill;
                    tl_MasterSettings.Controls.Add(ctrl_loadTestProfile, 0, ctrlRow);

                    ctrlRow++;

                    Console.WriteLine(" ServiceForm -> IoLinkMaster_Settings -> AddScmLoadTestProfile");

                }


            }
        }

        private void AddScmImportExport()
        {
            if (_IolinkMaster.MasterType == IoLinkMasterCommonClass.E_MasterTypes.master_udp)
            {
                IoLinkMasterUtility ioUtil = new IoLinkMasterUtility();
                int masterType = ioUtil.GetVirtualFunktionsBlockDeviceID();


                // Import/export is offered only when the virtual function block device ID equals
                // one of these two values; any other ID adds nothing.
                if (masterType == 655362 || masterType == 655363)
                {
                    if (tl_MasterSettings.Controls["crtl_scm_import_export"] == null)
                    {
                        ScmExportImportWP ctrl_loadTestProfile = new ScmExportImportWP();
                        ctrl_loadTestProfile.Name = "crtl_scm_import_export";
                        ctrl_loadTestProfile.Dock = System.Windows.Forms.DockStyle.Fill;
                        tl_MasterSettings.Controls.Add(ctrl_loadTestProfile, 0, ctrlRow);

                        ctrlRow++;

                        Console.WriteLine(" ServiceForm -> IoLinkMaster_Settings -> AddScmImportExport");

                    }
                }
            }
        }

        void UpdateView() { }
        
        private void IoLinkMaster_Settings_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible && !this.Disposing)
            {
                UpdateView();
            }
            // While disposing, each table child, the caption label included, is removed and
            // disposed. ToList copies the collection first so that removing items does not alter
            // the sequence being enumerated.
            if (this.Disposing)
            {
                foreach(Control ctrl in tl_MasterSettings.Controls.Cast<Control>().ToList())
                {
                    tl_MasterSettings.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
                tl_MasterSettings.Controls.Clear();
            }
        }

        private void IoLinkMaster_Settings_Resize(object sender, System.EventArgs e)
        {
            // A zero height would give a scale of 0 and a zero-size font, which Font does not
            // accept, so the handler returns early.
            if (this.ClientSize.Height == 0) return; // minimize

            // The caption font scales with height against a 773-pixel reference. At the designer
            // height of 613 the factor is about 0.79, giving a font of about 9.5 pt bold.
            float scalefactor = (float)this.ClientSize.Height / 773;
            lblCaption.Font = new Font("Microsoft Sans Serif", 12 * scalefactor, FontStyle.Bold);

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
            this.tl_MasterSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tl_MasterSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_MasterSettings
            // 
            this.tl_MasterSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tl_MasterSettings.ColumnCount = 1;
            this.tl_MasterSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_MasterSettings.Controls.Add(this.lblCaption, 0, 0);
            this.tl_MasterSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_MasterSettings.Location = new System.Drawing.Point(0, 0);
            this.tl_MasterSettings.Name = "tl_MasterSettings";
            this.tl_MasterSettings.RowCount = 6;
            this.tl_MasterSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_MasterSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_MasterSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tl_MasterSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_MasterSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tl_MasterSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tl_MasterSettings.Size = new System.Drawing.Size(395, 613);
            this.tl_MasterSettings.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 3);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(395, 24);
            this.lblCaption.TabIndex = 6;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IoLinkMaster_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.Controls.Add(this.tl_MasterSettings);
            this.Name = "IoLinkMaster_Settings";
            this.Size = new System.Drawing.Size(395, 613);
            this.Load += new System.EventHandler(this.IoLinkMaster_Settings_Load);
            this.VisibleChanged += new System.EventHandler(this.IoLinkMaster_Settings_VisibleChanged);
            this.Resize += new System.EventHandler(this.IoLinkMaster_Settings_Resize);
            this.tl_MasterSettings.ResumeLayout(false);
            this.tl_MasterSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
