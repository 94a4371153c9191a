/*
 * Edits a print settings object for a standings printout in a modal dialog, binding its twelve
 * values to controls or, for the two whole fonts, to fields. The constructor keeps a reference to
 * the caller's settings object, and on Load the form fills the four font-family lists with the
 * installed families before copying the settings in with AppDataToForm. The user edits the
 * controls and font dialogs, and OK or Cancel closes the form. Changes reach the settings object
 * only when a caller invokes FormToAppData, which writes into the same object passed to the
 * constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalviria.Altalio.Swr
{
    internal partial class CFrmPrintParam : Form
    {
        /// <summary>
        /// Shared with the caller rather than copied, so FormToAppData writes straight into the
        /// caller's settings.
        /// </summary>
        private readonly CAppData.CPrint PrintParam;
        /// <summary>
        /// Chooses the window title only: true gives the pair caption, false the team caption.
        /// </summary>
        private bool m_bPair;
        public CFrmPrintParam(CAppData.CPrint appDataPrint, bool bPair)
        {
            // Must run first, because the property setters used later act on the controls it
            // creates.
            InitializeComponent();

            this.PrintParam = appDataPrint;
            this.m_bPair = bPair;
        }

        /// <summary>
        /// The title and header fonts have no control showing them; they live only in these fields
        /// between the settings object and the font dialogs.
        /// </summary>
        private Font m_TitleFont;
        public Font TitleFont
        {
            get { return this.m_TitleFont; }
            set { this.m_TitleFont = value; }
        }

        private Font m_TableHeaderFont;
        public Font TableHeaderFont
        {
            get { return this.m_TableHeaderFont; }
            set { this.m_TableHeaderFont = value; }
        }

        /// <summary>
        /// Reading gives string.Empty when nothing is selected. Setting selects the exact match, or
        /// clears the selection when FindStringExact returns -1 because the name is not listed.
        /// </summary>
        public string CompetitorFontFamilyName
        {
            get
            {
                return this.cmbCompetitorFontFamilyName.SelectedItem == null ? string.Empty : this.cmbCompetitorFontFamilyName.SelectedItem.ToString();
            }
            set
            {
                this.cmbCompetitorFontFamilyName.SelectedIndex = this.cmbCompetitorFontFamilyName.FindStringExact(value);
            }
        }
        public string RankFontFamilyName
        {
            get
            {
                return (this.cmbRankFontFamilyName.SelectedItem ?? string.Empty).ToString();
            }
            set
            {
                this.cmbRankFontFamilyName.SelectedIndex = this.cmbRankFontFamilyName.FindStringExact(value);
            }
        }
        public string VpFontFamilyName
        {
            get
            {
                return (this.cmbVpFontFamilyName.SelectedItem ?? string.Empty).ToString();
            }
            set
            {
                this.cmbVpFontFamilyName.SelectedIndex = this.cmbVpFontFamilyName.FindStringExact(value);
            }
        }
        public string TableFontFamilyName
        {
            get
            {
                return this.cmbTableFontFamilyName.SelectedItem == null ? string.Empty : this.cmbTableFontFamilyName.SelectedItem.ToString();
            }
            set
            {
                this.cmbTableFontFamilyName.SelectedIndex = this.cmbTableFontFamilyName.FindStringExact(value);
            }
        }

        /// <summary>
        /// The setter throws if the value is outside the designer range of 1 to 50; the getter
        /// truncates the decimal to int.
        /// </summary>
        public int InnerMarginRatio
        {
            get
            {
                return (int)this.nudInnerMarginRatio.Value;
            }
            set
            {
                this.nudInnerMarginRatio.Value = value;
            }
        }

        /// <summary>
        /// The designer sets a minimum of 5 and no maximum, so NumericUpDown's default maximum of
        /// 100 applies and the setter throws outside 5 to 100.
        /// </summary>
        public int NCompetitorsPerPage
        {
            get
            {
                return (int)this.nudNCompetitorsPerPage.Value;
            }
            set
            {
                this.nudNCompetitorsPerPage.Value = value;
            }
        }

        public bool EnableBackString
        {
            get
            {
                return this.chkEnableBackString.Checked;
            }
            set
            {
                this.chkEnableBackString.Checked = value;
            }
        }

        public bool EnableRoundSumVp
        {
            get
            {
                return this.chkEnableRoundSumVp.Checked;
            }
            set
            {
                this.chkEnableRoundSumVp.Checked = value;
            }
        }

        public bool EnableWvp
        {
            get
            {
                return this.chkEnableWvp.Checked;
            }
            set
            {
                this.chkEnableWvp.Checked = value;
            }
        }

        public bool EnableImp
        {
            get
            {
                return this.chkEnableImp.Checked;
            }
            set
            {
                this.chkEnableImp.Checked = value;
            }
        }

        private void CFrmPrintParam_Load(object sender, EventArgs e)
        {
            this.Text = this.m_bPair ? "スイスペア成績表印刷設定" : "スイスチーム成績表印刷設定";
            // The lists must be filled before AppDataToForm, since the font-name setters can only
            // select names already present; run the other way, every list would end up with no
            // selection.
            foreach (FontFamily f in FontFamily.Families)
            {
                this.cmbCompetitorFontFamilyName.Items.Add(f.Name);
                this.cmbRankFontFamilyName.Items.Add(f.Name);
                this.cmbVpFontFamilyName.Items.Add(f.Name);
                this.cmbTableFontFamilyName.Items.Add(f.Name);
            }
            this.AppDataToForm();
        }
        /// <summary>
        /// Copies each value from the settings object into the form through the properties above,
        /// so the range checks and exact-match lookups apply here.
        /// </summary>
        public void AppDataToForm()
        {
            this.TitleFont = this.PrintParam.TitleFont;
            this.TableHeaderFont = this.PrintParam.TableHeaderFont;
            this.CompetitorFontFamilyName = this.PrintParam.CompetitorFontFamilyName;
            this.RankFontFamilyName = this.PrintParam.RankFontFamilyName;
            this.VpFontFamilyName = this.PrintParam.VpFontFamilyName;
            this.TableFontFamilyName = this.PrintParam.TableFontFamilyName;
            this.InnerMarginRatio = this.PrintParam.InnerMarginRatio;
            this.NCompetitorsPerPage = this.PrintParam.NCompetitorsPerPage;
            this.EnableBackString = this.PrintParam.EnableBackString;
            this.EnableRoundSumVp = this.PrintParam.EnableRoundSumVp;
            this.EnableWvp = this.PrintParam.EnableWvp;
            this.EnableImp = this.PrintParam.EnableImp;
        }
        /// <summary>
        /// Mirror of AppDataToForm; a family name missing from a list is written back as
        /// string.Empty.
        /// </summary>
        public void FormToAppData()
        {
            this.PrintParam.TitleFont = this.TitleFont;
            this.PrintParam.TableHeaderFont = this.TableHeaderFont;
            this.PrintParam.CompetitorFontFamilyName = this.CompetitorFontFamilyName;
            this.PrintParam.RankFontFamilyName = this.RankFontFamilyName;
            this.PrintParam.VpFontFamilyName = this.VpFontFamilyName;
            this.PrintParam.TableFontFamilyName = this.TableFontFamilyName;
            this.PrintParam.InnerMarginRatio = this.InnerMarginRatio;
            this.PrintParam.NCompetitorsPerPage = this.NCompetitorsPerPage;
            this.PrintParam.EnableBackString = this.EnableBackString;
            this.PrintParam.EnableRoundSumVp = this.EnableRoundSumVp;
            this.PrintParam.EnableWvp = this.EnableWvp;
            this.PrintParam.EnableImp = this.EnableImp;
        }

        private void CFrmPrintParam_Shown(object sender, EventArgs e)
        {

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK; Cancel needs no handler
            // because its button's DialogResult is set in the designer.
            this.DialogResult = DialogResult.OK;
        }

        private void btnTitleFont_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current title font, and the field changes only when the user
            // confirms, so cancelling keeps the old font.
            using (FontDialog dlg = new FontDialog())
            {
                // Underline and strikeout chosen here come back as part of dlg.Font.
                dlg.ShowEffects = true;
                dlg.Font = this.TitleFont;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.TitleFont = dlg.Font;
                }
            }
        }

        private void btnTableHeaderFont_Click(object sender, EventArgs e)
        {
            // Same flow as the title font: seeded with the current header font and replaced only
            // on OK.
            using (FontDialog dlg = new FontDialog())
            {
                dlg.ShowEffects = true;
                dlg.Font = this.TableHeaderFont;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.TableHeaderFont = dlg.Font;
                }
            }
        }
    }
}
