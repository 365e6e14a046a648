using CALDEREN.Interfaces;
using CALDEREN.Languages;
using CALDEREN.Utility;

namespace CALDEREN
{
    public partial class DiagnosisControl: ILanguageChangable
    {
        languages _lang = languages.GetInstance();

        private bool bDirectText = false;
        private int _DiagnosisValue = -1;
        private string _IsduString = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tl_diagnosis;
        private System.Windows.Forms.Label lblDiagnosis;
        private System.Windows.Forms.Label lblCaption;

        public void ChangeFormLanguage()
        {
            lblCaption.Text = _lang.GetLanguageText("localisetiontext_diagnosis") + ":";
            lblCaption.Invalidate();
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }

            foreach( System.Windows.Forms.Control ctrl in tl_diagnosis.Controls)
            {
                if (ctrl is ILanguageChangable)
                {
                    (ctrl as ILanguageChangable).ChangeFormLanguage();
                    ctrl.Invalidate();
                }
            }
            UpdateView();
        }

        public void SetDiagnosisValue(int diagnose, string ErrorCodeFromISDU = " ")
        {
            bDirectText = false;
            if (diagnose != _DiagnosisValue)
            {
                _DiagnosisValue = diagnose;
                _IsduString = ErrorCodeFromISDU;
                UpdateView();
            }
        }

        public void SetDirectDiagnosisText(int diagnose, string DirectDiagnosisText)
        {
            if ((diagnose != _DiagnosisValue) || (string.Compare(DirectDiagnosisText, lblDiagnosis.Text) != 0))
            {
                _DiagnosisValue = diagnose;
                lblDiagnosis.Text = DirectDiagnosisText;
                lblDiagnosis.Invalidate();

            }
            bDirectText = true;
        }
        private void DiagnosisControl_Load(object sender, System.EventArgs e)
        {
            ChangeFormLanguage();
            UpdateView();
        }

        private void UpdateView()
        {

            string key = "localisetiontext_diagnosis_0x" + _DiagnosisValue.ToString("x4").ToUpper();
            if (!bDirectText)
            { 
                if (_lang.ContainsKey(key))
                {
                    lblDiagnosis.Text = _lang.GetLanguageText(key);
                }
                else
                {
                    lblDiagnosis.Text = _lang.GetLanguageText("localisetiontext_diagnosis_ISDU") + _IsduString;
                }
                lblDiagnosis.Invalidate();
            }
        }

        private void DiagnosisControl_Resize(object sender, System.EventArgs e)
        {
            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;

            if (this.ClientSize == new System.Drawing.Size(0, 0)) return;

            float panelHeight = (float)this.ClientSize.Height / (float)150;
            float _FontSize = 20 * panelHeight;
            // Labelsgröße anpassen
            System.Drawing.Font _Font =  ControlsUtilityFunktions.CreateNewFont(_FontSize, 1.0F, System.Drawing.FontStyle.Regular);

            // Captionlabel
            _FontSize = 20 * panelHeight;
            System.Drawing.Font _Bold_Font = ControlsUtilityFunktions.CreateNewFont(_FontSize, 1.0F, System.Drawing.FontStyle.Bold);
            lblCaption.Font = _Bold_Font;

            // Diagnoselabel
            lblDiagnosis.Font = _Font;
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
            this.tl_diagnosis = new System.Windows.Forms.TableLayoutPanel();
            this.lblDiagnosis = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tl_diagnosis.SuspendLayout();
            this.SuspendLayout();
            // 
            // tl_diagnosis
            // 
            this.tl_diagnosis.ColumnCount = 1;
            this.tl_diagnosis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tl_diagnosis.Controls.Add(this.lblDiagnosis, 0, 1);
            this.tl_diagnosis.Controls.Add(this.lblCaption, 0, 0);
            this.tl_diagnosis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_diagnosis.Location = new System.Drawing.Point(0, 0);
            this.tl_diagnosis.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tl_diagnosis.Name = "tl_diagnosis";
            this.tl_diagnosis.RowCount = 2;
            this.tl_diagnosis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tl_diagnosis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tl_diagnosis.Size = new System.Drawing.Size(423, 144);
            this.tl_diagnosis.TabIndex = 1;
            // 
            // lblDiagnosis
            // 
            this.lblDiagnosis.AutoSize = true;
            this.lblDiagnosis.BackColor = System.Drawing.Color.FromArgb(141, 141, 141);
            this.lblDiagnosis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDiagnosis.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblDiagnosis.Location = new System.Drawing.Point(4, 36);
            this.lblDiagnosis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDiagnosis.Name = "lblDiagnosis";
            this.lblDiagnosis.Size = new System.Drawing.Size(415, 108);
            this.lblDiagnosis.TabIndex = 1;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.lblCaption.Location = new System.Drawing.Point(4, 0);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(415, 36);
            this.lblCaption.TabIndex = 2;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DiagnosisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.Controls.Add(this.tl_diagnosis);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DiagnosisControl";
            this.Size = new System.Drawing.Size(423, 144);
            this.Load += new System.EventHandler(this.DiagnosisControl_Load);
            this.Resize += new System.EventHandler(this.DiagnosisControl_Resize);
            this.tl_diagnosis.ResumeLayout(false);
            this.tl_diagnosis.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
