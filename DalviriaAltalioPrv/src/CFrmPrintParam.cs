/*
 * Runs a modal dialog that edits the page and private-score print settings held in one
 * CAppData.CPrint object. The constructor fills the score-font list, and the Load handler then
 * copies the stored settings into the controls through the wrapper properties. The OK handler
 * rejects an odd column count while personal guides are enabled, and it closes the dialog only
 * when that check passes. Changed values reach the settings object only when the caller invokes
 * FormToAppData after the dialog returns OK. The title font has no control of its own: it lives in
 * a field that is edited through a font dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dalviria.Altalio.Prv
{
    /// <summary>
    /// 印刷ページ詳細設定のフォームクラス
    /// </summary>
    internal class CFrmPrintParam : Form
    {
        /// <summary> アプリケーションデータへの参照 /// </summary>
        private CAppData.CPrint m_appDataPrint;
        /// <summary> 表題フォント /// </summary>
        private Font m_prvFontTitle;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appDataPrint">CPrintクラスへの参照</param>
        public CFrmPrintParam(CAppData.CPrint appDataPrint)
        {
            //デザイナにより生成されたコード
            InitializeComponent();
            // Every load, every save and the personal-guide sub-dialog go through this one object,
            // so the form never keeps a second set of settings.
            m_appDataPrint = appDataPrint;

            //印刷に適したフォントリストの取得
            // Only fixed-pitch families are offered for scores. The list must be filled before
            // Load runs AppDataToForm, or the saved name cannot be selected.
            foreach (FontFamily ff in CCheckFont.FixedPitchFamilies)
            {
                // Only the family name string is stored as the item. PrvScoreFontFamilyName
                // matches against these strings and returns them as they are.
                cmbPrvScoreFontFamilyName.Items.Add(ff.Name);
            }

        }

        /// <summary>
        /// This only hides the box. Its checked state is still loaded and written back by
        /// FormToAppData.
        /// </summary>
        public Boolean EnableNormalizedPointVisible
        {
            set { chkPrvEnableNormalizedPoint.Visible = value; }
        }

        /// <summary>
        /// Like EnableNormalizedPointVisible, this only hides the box. The pair-datum value is
        /// still loaded and written back.
        /// </summary>
        public Boolean EnablePairDatumVisible
        {
            set { chkPrvEnablePairDatum.Visible = value; }
        }
      
        /// <summary>
        /// NX is the count in the column headed 横 and NY the count headed 縦. The getter truncates
        /// the decimal, which is always whole here because the control shows no decimal places.
        /// </summary>
        public int NX
        {
            get { return (int)nudNX.Value; }
            // NumericUpDown throws if the value is outside Minimum..Maximum, which is 1..10 for
            // both NX and NY.
            set { nudNX.Value = value; }
        }

        /// <summary>
        /// NY shares the 1..10 range with NX, but btnOk_Click places no parity rule on it.
        /// </summary>
        public int NY
        {
            get { return (int)nudNY.Value; }
            set { nudNY.Value = value; }
        }

        /// <summary>
        /// The getter reads only rbPerPerson. Neither button starts checked in the designer, so
        /// before AppDataToForm runs, an unset state reads as false, the same as per-pair.
        /// </summary>
        public Boolean PerPerson
        {
            get { return rbPerPerson.Checked; }
            set
            {
                // Both radio buttons are in one group, so checking either one unchecks the other.
                if (value)
                    rbPerPerson.Checked = true;
                else
                    rbPerPair.Checked = true;
            }
        }

        /// <summary>
        /// This is backed by a plain field rather than a control. It stays null until AppDataToForm
        /// or a caller assigns it.
        /// </summary>
        public Font PrvTitleFont
        {
            get { return m_prvFontTitle; }
            set { m_prvFontTitle = value; }
        }

        /// <summary>
        /// The combo is a DropDownList, so SelectedItem is either one of the names added in the
        /// constructor or null.
        /// </summary>
        public String PrvScoreFontFamilyName
        {
            get { return (cmbPrvScoreFontFamilyName.SelectedItem ?? String.Empty).ToString(); }
            // If the name is not in the list, FindStringExact returns -1 and the selection is
            // cleared. The getter then returns an empty string.
            set { cmbPrvScoreFontFamilyName.SelectedIndex = cmbPrvScoreFontFamilyName.FindStringExact(value); }
        }

        public Boolean PrvEnableBorder
        {
            get { return chkEnableBorder.Checked; }
            set { chkEnableBorder.Checked = value; }
        }

        public int PrvBorderMarginRatio
        {
            get { return (int)nudPrvBorderMarginRatio.Value; }
            // The allowed range is 1..50. Stored values outside it throw when loaded.
            set { nudPrvBorderMarginRatio.Value = value; }
        }

        public int PrvLineMarginRatio
        {
            get { return (int)nudPrvLineMarginRatio.Value; }
            // The allowed range is -20..200 percent of the font height.
            set { nudPrvLineMarginRatio.Value = value; }
        }

        public Boolean PrvEnablePairDatum
        {
            get { return chkPrvEnablePairDatum.Checked; }
            set { chkPrvEnablePairDatum.Checked = value; }
        }

        public Boolean PrvEnableNormalizedPoint
        {
            get { return chkPrvEnableNormalizedPoint.Checked; }
            set { chkPrvEnableNormalizedPoint.Checked = value; }
        }

        public Boolean PrvEnableMasterPoint
        {
            get { return chkPrvEnableMasterPoint.Checked; }
            set { chkPrvEnableMasterPoint.Checked = value; }
        }

        /// <summary>
        /// プロパティ：
        /// 次セッションの最初の位置を印刷する？
        /// </summary>
        public Boolean EnableFirstPositionOfNextSession
        {
            get { return chkEnableFirstPositionOfNextSession.Checked; }
            set { chkEnableFirstPositionOfNextSession.Checked = value; }
        }

        /// <summary>
        /// プロパティ：
        /// 次セッションのパーソナルガイドを印刷する？
        /// </summary>
        public Boolean EnablePersonalGuide
        {
            get { return chkEnablePersonalGuide.Checked; }
            set { chkEnablePersonalGuide.Checked = value; }
        }

        /// <summary>
        /// アプリケーションデータの読み込み
        /// </summary>
        public void AppDataToForm()
        {
            // The title font comes first, because btnPrvTitleFont_Click clones m_prvFontTitle and
            // needs it set.
            this.PrvTitleFont = m_appDataPrint.TitleFont;
            // A saved family that is no longer offered, such as one that is not installed, loads
            // as no selection. FormToAppData would then store an empty string.
            this.PrvScoreFontFamilyName = m_appDataPrint.ScoreFontFamilyName;
            this.EnableFirstPositionOfNextSession = m_appDataPrint.EnableFirstPositionOfNextSession;
            this.EnablePersonalGuide = m_appDataPrint.EnablePersonalGuide;
            // A saved odd NX is loaded without complaint even when guides are enabled. The check
            // happens only when OK is pressed, so the user must change NX or untick the guide
            // before the dialog will close.
            this.NX = m_appDataPrint.NX;
            this.NY = m_appDataPrint.NY;
            this.PrvEnableBorder = m_appDataPrint.EnableBorder;
            this.PrvBorderMarginRatio = m_appDataPrint.BorderMarginRatio;
            this.PrvLineMarginRatio = m_appDataPrint.LineMarginRatio;
            // This always checks exactly one radio button, which fixes the unset state left by the
            // designer.
            this.PerPerson = m_appDataPrint.PerPerson;

            // NYP対応とADMob対応
            this.PrvEnablePairDatum = m_appDataPrint.EnablePairDatum;
            this.PrvEnableNormalizedPoint = m_appDataPrint.EnableNormalizedPoint;
            this.PrvEnableMasterPoint = m_appDataPrint.EnableMasterPoint;
        }

        /// <summary>
        /// アプリケーションデータの書き込み
        /// </summary>
        public void FormToAppData()
        {
            // Nothing in this form calls this. The OK handler only sets DialogResult, so edits
            // reach m_appDataPrint only when the caller invokes this method.
            m_appDataPrint.TitleFont = this.PrvTitleFont;
            // An empty string is written when no family is selected.
            m_appDataPrint.ScoreFontFamilyName = this.PrvScoreFontFamilyName;
            m_appDataPrint.EnableFirstPositionOfNextSession = this.EnableFirstPositionOfNextSession;
            m_appDataPrint.EnablePersonalGuide = this.EnablePersonalGuide;
            // If the caller invokes this only after OK, NX is even whenever EnablePersonalGuide is
            // true. The form does not enforce that order.
            m_appDataPrint.NX = this.NX;
            m_appDataPrint.NY = this.NY;
            m_appDataPrint.EnableBorder = this.PrvEnableBorder;
            m_appDataPrint.BorderMarginRatio = this.PrvBorderMarginRatio;
            m_appDataPrint.LineMarginRatio = this.PrvLineMarginRatio;
            // False here means per-pair copies.
            m_appDataPrint.PerPerson = this.PerPerson;


            // NYP対応とADMob対応
            m_appDataPrint.EnablePairDatum = this.PrvEnablePairDatum;
            m_appDataPrint.EnableNormalizedPoint = this.PrvEnableNormalizedPoint;
            m_appDataPrint.EnableMasterPoint = this.PrvEnableMasterPoint;
        }

        /// <summary>
        /// OKボタンが押された
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントを処理するデリケードの引数</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The error text is rebuilt from scratch on every click, so stale messages never
            // survive a successful check.
            string strError = "";
            bool isOk = true;

            // Guides are laid out side by side, so the column count must be even when they are
            // enabled. For example, NX 3 with guides is rejected and NX 4 passes; with guides off
            // any NX from 1 to 10 passes.
            if (this.EnablePersonalGuide && this.NX % 2 != 0)
            {
                // The message is attached to nudNX so the error icon points at the control the
                // user must change.
                strError = "パーソナルガイド印刷時は２の倍数を設定してください";
                isOk = false;
            }
            else
            {
                // Clearing the text also clears any icon set by an earlier failed click.
                strError = "";
            }

            // An empty string clears the error icon left by an earlier failed attempt.
            errorProvider.SetError(this.nudNX, strError);

            // The error icon is already updated before this check, whether the check passed or
            // failed.
            if (!isOk)
            {
                // DialogResult stays unset, so the modal dialog stays open for the user to correct
                // NX.
                return;     // ダイアログを閉じない
            }

            // The OK button has no DialogResult of its own, so the dialog closes only here, after
            // validation passes.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// フォームがロードされた
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントを処理するデリケードの引数</param>
        private void CFrmPrintParam_Load(object sender, EventArgs e)
        {
            // The controls are reloaded from application data every time the dialog is shown, so
            // values set through the properties before showing are overwritten.
            AppDataToForm();
        }

        /// <summary>
        /// 表題フォント設定ボタンが押された
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントを処理するデリケードの引数</param>
        private void btnPrvTitleFont_Click(object sender, EventArgs e)
        {
            // The dialog works on a copy, so Cancel leaves the title font untouched. The font must
            // be non-null before this button is used; AppDataToForm loads it.
            fontDialog.Font = (Font)m_prvFontTitle.Clone();
            // The fontDialog component is reused across clicks, so its Font is reset from the
            // current title font before each showing.
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // The font is replaced only when the user confirms.
                m_prvFontTitle = fontDialog.Font;
            }
        }

        // パーソナルガイド印刷詳細設定ボタンが押された
        private void btnPersonalGuidePrintDetail_Click(object sender, EventArgs e)
        {
            // The sub-dialog receives the same PersonalGuidePrintParam object held by
            // m_appDataPrint.
            using (CFrmPersonalGuidePrintSettings form
                = new CFrmPersonalGuidePrintSettings(this.m_appDataPrint.PersonalGuidePrintParam))
            {
                // The result is ignored. Cancelling this form afterwards does nothing to undo what
                // the sub-dialog may have done to the shared object.
                form.ShowDialog();
            }
        }

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// This holds components created with the container, here the error provider, so that
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// It is bound to this form as its container and shows the NX parity error beside nudNX.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox gbNxNy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// ReadOnly blocks typing, but the spin arrows still change the value within 1..10. The
        /// designer default is 2, which passes the even-column check.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudNX;
        private System.Windows.Forms.NumericUpDown nudNY;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkEnablePersonalGuide;
        private System.Windows.Forms.GroupBox gbCopies;
        private System.Windows.Forms.RadioButton rbPerPerson;
        private System.Windows.Forms.RadioButton rbPerPair;
        private System.Windows.Forms.NumericUpDown nudPrvBorderMarginRatio;
        private System.Windows.Forms.NumericUpDown nudPrvLineMarginRatio;
        private System.Windows.Forms.GroupBox gbPrv;
        private System.Windows.Forms.GroupBox gbPersonalGuide;
        private System.Windows.Forms.Button btnPrvTitleFont;
        /// <summary>
        /// DropDownList blocks free text, so only the fixed-pitch names added in the constructor
        /// can be chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPrvScoreFontFamilyName;
        private System.Windows.Forms.CheckBox chkEnableBorder;
        private System.Windows.Forms.Button btnPersonalGuidePrintDetail;
        private System.Windows.Forms.CheckBox chkPrvEnableNormalizedPoint;
        private System.Windows.Forms.CheckBox chkPrvEnablePairDatum;
        private System.Windows.Forms.CheckBox chkPrvEnableMasterPoint;
        private System.Windows.Forms.CheckBox chkEnableFirstPositionOfNextSession;

        /// <summary> 
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Components is null only if InitializeComponent never ran. The check keeps Dispose
            // from throwing in that case.
            if (disposing && (components != null))
            {
                // The error provider belongs to components and is disposed with it.
                components.Dispose();
            }
            // The base call disposes the child controls, and it runs even when disposing is false.
            base.Dispose( disposing );
        }
        
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.nudPrvBorderMarginRatio = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudPrvLineMarginRatio = new System.Windows.Forms.NumericUpDown();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbNxNy = new System.Windows.Forms.GroupBox();
            this.nudNY = new System.Windows.Forms.NumericUpDown();
            this.nudNX = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnPrvTitleFont = new System.Windows.Forms.Button();
            this.cmbPrvScoreFontFamilyName = new System.Windows.Forms.ComboBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.chkEnablePersonalGuide = new System.Windows.Forms.CheckBox();
            this.gbCopies = new System.Windows.Forms.GroupBox();
            this.rbPerPair = new System.Windows.Forms.RadioButton();
            this.rbPerPerson = new System.Windows.Forms.RadioButton();
            this.gbPrv = new System.Windows.Forms.GroupBox();
            this.chkPrvEnableMasterPoint = new System.Windows.Forms.CheckBox();
            this.chkPrvEnablePairDatum = new System.Windows.Forms.CheckBox();
            this.chkPrvEnableNormalizedPoint = new System.Windows.Forms.CheckBox();
            this.chkEnableBorder = new System.Windows.Forms.CheckBox();
            this.gbPersonalGuide = new System.Windows.Forms.GroupBox();
            this.chkEnableFirstPositionOfNextSession = new System.Windows.Forms.CheckBox();
            this.btnPersonalGuidePrintDetail = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrvBorderMarginRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrvLineMarginRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.gbNxNy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNX)).BeginInit();
            this.gbCopies.SuspendLayout();
            this.gbPrv.SuspendLayout();
            this.gbPersonalGuide.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(349, 318);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(479, 318);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(24, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "罫線マージン[%]";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPrvBorderMarginRatio
            // 
            this.nudPrvBorderMarginRatio.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudPrvBorderMarginRatio.Location = new System.Drawing.Point(152, 106);
            this.nudPrvBorderMarginRatio.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudPrvBorderMarginRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPrvBorderMarginRatio.Name = "nudPrvBorderMarginRatio";
            this.nudPrvBorderMarginRatio.ReadOnly = true;
            this.nudPrvBorderMarginRatio.Size = new System.Drawing.Size(56, 23);
            this.nudPrvBorderMarginRatio.TabIndex = 5;
            this.nudPrvBorderMarginRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPrvBorderMarginRatio.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(24, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "縦マージン[%]（フォントの高さ基準)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPrvLineMarginRatio
            // 
            this.nudPrvLineMarginRatio.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudPrvLineMarginRatio.Location = new System.Drawing.Point(208, 136);
            this.nudPrvLineMarginRatio.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudPrvLineMarginRatio.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.nudPrvLineMarginRatio.Name = "nudPrvLineMarginRatio";
            this.nudPrvLineMarginRatio.ReadOnly = true;
            this.nudPrvLineMarginRatio.Size = new System.Drawing.Size(56, 23);
            this.nudPrvLineMarginRatio.TabIndex = 7;
            this.nudPrvLineMarginRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPrvLineMarginRatio.Value = new decimal(new int[] {
            101,
            0,
            0,
            0});
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // gbNxNy
            // 
            this.gbNxNy.Controls.Add(this.nudNY);
            this.gbNxNy.Controls.Add(this.nudNX);
            this.gbNxNy.Controls.Add(this.label4);
            this.gbNxNy.Controls.Add(this.label5);
            this.gbNxNy.Controls.Add(this.label7);
            this.gbNxNy.Location = new System.Drawing.Point(248, 16);
            this.gbNxNy.Name = "gbNxNy";
            this.gbNxNy.Size = new System.Drawing.Size(176, 96);
            this.gbNxNy.TabIndex = 1;
            this.gbNxNy.TabStop = false;
            this.gbNxNy.Text = "1ページに印刷する数";
            // 
            // nudNY
            // 
            this.nudNY.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudNY.Location = new System.Drawing.Point(112, 56);
            this.nudNY.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudNY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNY.Name = "nudNY";
            this.nudNY.ReadOnly = true;
            this.nudNY.Size = new System.Drawing.Size(48, 23);
            this.nudNY.TabIndex = 4;
            this.nudNY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudNX
            // 
            this.nudNX.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudNX.Location = new System.Drawing.Point(16, 56);
            this.nudNX.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudNX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNX.Name = "nudNX";
            this.nudNX.ReadOnly = true;
            this.nudNX.Size = new System.Drawing.Size(48, 23);
            this.nudNX.TabIndex = 2;
            this.nudNX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(79, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "×";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(120, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "縦";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(24, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "横";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPrvTitleFont
            // 
            this.btnPrvTitleFont.Image = global::Dalviria.Altalio.Prv.Properties.Resources.FontDialogHS;
            this.btnPrvTitleFont.Location = new System.Drawing.Point(24, 24);
            this.btnPrvTitleFont.Name = "btnPrvTitleFont";
            this.btnPrvTitleFont.Size = new System.Drawing.Size(143, 23);
            this.btnPrvTitleFont.TabIndex = 0;
            this.btnPrvTitleFont.Text = "表題フォント(&T)...";
            this.btnPrvTitleFont.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrvTitleFont.Click += new System.EventHandler(this.btnPrvTitleFont_Click);
            // 
            // cmbPrvScoreFontFamilyName
            // 
            this.cmbPrvScoreFontFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrvScoreFontFamilyName.Location = new System.Drawing.Point(116, 55);
            this.cmbPrvScoreFontFamilyName.Name = "cmbPrvScoreFontFamilyName";
            this.cmbPrvScoreFontFamilyName.Size = new System.Drawing.Size(148, 20);
            this.cmbPrvScoreFontFamilyName.TabIndex = 2;
            // 
            // fontDialog
            // 
            this.fontDialog.Color = System.Drawing.SystemColors.ControlText;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(24, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "スコアのフォント";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnablePersonalGuide
            // 
            this.chkEnablePersonalGuide.AutoSize = true;
            this.chkEnablePersonalGuide.Location = new System.Drawing.Point(16, 62);
            this.chkEnablePersonalGuide.Name = "chkEnablePersonalGuide";
            this.chkEnablePersonalGuide.Size = new System.Drawing.Size(200, 16);
            this.chkEnablePersonalGuide.TabIndex = 0;
            this.chkEnablePersonalGuide.Text = "パーソナルガイドを並べて印刷する(&G)";
            // 
            // gbCopies
            // 
            this.gbCopies.Controls.Add(this.rbPerPair);
            this.gbCopies.Controls.Add(this.rbPerPerson);
            this.gbCopies.Location = new System.Drawing.Point(24, 16);
            this.gbCopies.Name = "gbCopies";
            this.gbCopies.Size = new System.Drawing.Size(176, 96);
            this.gbCopies.TabIndex = 0;
            this.gbCopies.TabStop = false;
            this.gbCopies.Text = "部数";
            // 
            // rbPerPair
            // 
            this.rbPerPair.AutoSize = true;
            this.rbPerPair.Location = new System.Drawing.Point(16, 56);
            this.rbPerPair.Name = "rbPerPair";
            this.rbPerPair.Size = new System.Drawing.Size(87, 16);
            this.rbPerPair.TabIndex = 1;
            this.rbPerPair.Text = "ペアで１部(&P)";
            // 
            // rbPerPerson
            // 
            this.rbPerPerson.AutoSize = true;
            this.rbPerPerson.Location = new System.Drawing.Point(16, 24);
            this.rbPerPerson.Name = "rbPerPerson";
            this.rbPerPerson.Size = new System.Drawing.Size(74, 16);
            this.rbPerPerson.TabIndex = 0;
            this.rbPerPerson.Text = "１人１部(&I)";
            // 
            // gbPrv
            // 
            this.gbPrv.Controls.Add(this.chkPrvEnableMasterPoint);
            this.gbPrv.Controls.Add(this.chkPrvEnablePairDatum);
            this.gbPrv.Controls.Add(this.chkPrvEnableNormalizedPoint);
            this.gbPrv.Controls.Add(this.chkEnableBorder);
            this.gbPrv.Controls.Add(this.label2);
            this.gbPrv.Controls.Add(this.label1);
            this.gbPrv.Controls.Add(this.nudPrvLineMarginRatio);
            this.gbPrv.Controls.Add(this.label6);
            this.gbPrv.Controls.Add(this.btnPrvTitleFont);
            this.gbPrv.Controls.Add(this.nudPrvBorderMarginRatio);
            this.gbPrv.Controls.Add(this.cmbPrvScoreFontFamilyName);
            this.gbPrv.Location = new System.Drawing.Point(12, 118);
            this.gbPrv.Name = "gbPrv";
            this.gbPrv.Size = new System.Drawing.Size(288, 234);
            this.gbPrv.TabIndex = 2;
            this.gbPrv.TabStop = false;
            this.gbPrv.Text = "プライベート・スコア";
            // 
            // chkPrvEnableMasterPoint
            // 
            this.chkPrvEnableMasterPoint.AutoSize = true;
            this.chkPrvEnableMasterPoint.Location = new System.Drawing.Point(24, 208);
            this.chkPrvEnableMasterPoint.Name = "chkPrvEnableMasterPoint";
            this.chkPrvEnableMasterPoint.Size = new System.Drawing.Size(165, 16);
            this.chkPrvEnableMasterPoint.TabIndex = 10;
            this.chkPrvEnableMasterPoint.Text = "マスターポイントを印刷する(&M)";
            // 
            // chkPrvEnablePairDatum
            // 
            this.chkPrvEnablePairDatum.AutoSize = true;
            this.chkPrvEnablePairDatum.Location = new System.Drawing.Point(24, 166);
            this.chkPrvEnablePairDatum.Name = "chkPrvEnablePairDatum";
            this.chkPrvEnablePairDatum.Size = new System.Drawing.Size(159, 16);
            this.chkPrvEnablePairDatum.TabIndex = 8;
            this.chkPrvEnablePairDatum.Text = "ペアのデータムを印刷する(&D)";
            // 
            // chkPrvEnableNormalizedPoint
            // 
            this.chkPrvEnableNormalizedPoint.AutoSize = true;
            this.chkPrvEnableNormalizedPoint.Location = new System.Drawing.Point(24, 186);
            this.chkPrvEnableNormalizedPoint.Name = "chkPrvEnableNormalizedPoint";
            this.chkPrvEnableNormalizedPoint.Size = new System.Drawing.Size(205, 16);
            this.chkPrvEnableNormalizedPoint.TabIndex = 9;
            this.chkPrvEnableNormalizedPoint.Text = "テーブル当たりのポイントを印刷する(&N)";
            // 
            // chkEnableBorder
            // 
            this.chkEnableBorder.AutoSize = true;
            this.chkEnableBorder.Location = new System.Drawing.Point(24, 86);
            this.chkEnableBorder.Name = "chkEnableBorder";
            this.chkEnableBorder.Size = new System.Drawing.Size(116, 16);
            this.chkEnableBorder.TabIndex = 3;
            this.chkEnableBorder.Text = "罫線を印刷する(&B)";
            // 
            // gbPersonalGuide
            // 
            this.gbPersonalGuide.Controls.Add(this.chkEnableFirstPositionOfNextSession);
            this.gbPersonalGuide.Controls.Add(this.btnPersonalGuidePrintDetail);
            this.gbPersonalGuide.Controls.Add(this.chkEnablePersonalGuide);
            this.gbPersonalGuide.Location = new System.Drawing.Point(320, 136);
            this.gbPersonalGuide.Name = "gbPersonalGuide";
            this.gbPersonalGuide.Size = new System.Drawing.Size(280, 136);
            this.gbPersonalGuide.TabIndex = 3;
            this.gbPersonalGuide.TabStop = false;
            this.gbPersonalGuide.Text = "次セッションのパーソナルガイド";
            // 
            // chkEnableFirstPositionOfNextSession
            // 
            this.chkEnableFirstPositionOfNextSession.AutoSize = true;
            this.chkEnableFirstPositionOfNextSession.Location = new System.Drawing.Point(16, 27);
            this.chkEnableFirstPositionOfNextSession.Name = "chkEnableFirstPositionOfNextSession";
            this.chkEnableFirstPositionOfNextSession.Size = new System.Drawing.Size(214, 16);
            this.chkEnableFirstPositionOfNextSession.TabIndex = 2;
            this.chkEnableFirstPositionOfNextSession.Text = "次セッションの最初の位置を印刷する(&R)";
            // 
            // btnPersonalGuidePrintDetail
            // 
            this.btnPersonalGuidePrintDetail.Location = new System.Drawing.Point(16, 97);
            this.btnPersonalGuidePrintDetail.Name = "btnPersonalGuidePrintDetail";
            this.btnPersonalGuidePrintDetail.Size = new System.Drawing.Size(227, 23);
            this.btnPersonalGuidePrintDetail.TabIndex = 1;
            this.btnPersonalGuidePrintDetail.Text = "パーソナルガイド印刷詳細設定(&S)...";
            this.btnPersonalGuidePrintDetail.UseVisualStyleBackColor = true;
            this.btnPersonalGuidePrintDetail.Click += new System.EventHandler(this.btnPersonalGuidePrintDetail_Click);
            // 
            // CFrmPrintParam
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(618, 364);
            this.ControlBox = false;
            this.Controls.Add(this.gbPersonalGuide);
            this.Controls.Add(this.gbPrv);
            this.Controls.Add(this.gbCopies);
            this.Controls.Add(this.gbNxNy);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Dalviria.Altalio.Prv.Properties.Settings.Default, "CFrmPrintParam_Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = global::Dalviria.Altalio.Prv.Properties.Settings.Default.CFrmPrintParam_Location;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmPrintParam";
            this.Text = "印刷詳細設定";
            this.Load += new System.EventHandler(this.CFrmPrintParam_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPrvBorderMarginRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrvLineMarginRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.gbNxNy.ResumeLayout(false);
            this.gbNxNy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNX)).EndInit();
            this.gbCopies.ResumeLayout(false);
            this.gbCopies.PerformLayout();
            this.gbPrv.ResumeLayout(false);
            this.gbPrv.PerformLayout();
            this.gbPersonalGuide.ResumeLayout(false);
            this.gbPersonalGuide.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion   
    }
}
