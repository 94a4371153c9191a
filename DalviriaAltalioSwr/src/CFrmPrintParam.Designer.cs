namespace Dalviria.Altalio.Swr
{
    internal partial class CFrmPrintParam
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkEnableRoundSumVp = new System.Windows.Forms.CheckBox();
            this.chkEnableImp = new System.Windows.Forms.CheckBox();
            this.lblTableFontFamilyName = new System.Windows.Forms.Label();
            this.cmbTableFontFamilyName = new System.Windows.Forms.ComboBox();
            this.chkEnableWvp = new System.Windows.Forms.CheckBox();
            this.chkEnableBackString = new System.Windows.Forms.CheckBox();
            this.lblInnerMarginRatio = new System.Windows.Forms.Label();
            this.nudInnerMarginRatio = new System.Windows.Forms.NumericUpDown();
            this.btnTitleFont = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTableHeaderFont = new System.Windows.Forms.Button();
            this.lblRankFontFamilyName = new System.Windows.Forms.Label();
            this.cmbRankFontFamilyName = new System.Windows.Forms.ComboBox();
            this.lblVpFontFamilyName = new System.Windows.Forms.Label();
            this.cmbVpFontFamilyName = new System.Windows.Forms.ComboBox();
            this.nudNCompetitorsPerPage = new System.Windows.Forms.NumericUpDown();
            this.lblCompetitorFontFamilyName = new System.Windows.Forms.Label();
            this.cmbCompetitorFontFamilyName = new System.Windows.Forms.ComboBox();
            this.lblNCompetitorsPerPage = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudInnerMarginRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNCompetitorsPerPage)).BeginInit();
            this.SuspendLayout();
            // 
            // chkEnableRoundSumVp
            // 
            this.chkEnableRoundSumVp.AutoSize = true;
            this.chkEnableRoundSumVp.Location = new System.Drawing.Point(10, 281);
            this.chkEnableRoundSumVp.Name = "chkEnableRoundSumVp";
            this.chkEnableRoundSumVp.Size = new System.Drawing.Size(197, 16);
            this.chkEnableRoundSumVp.TabIndex = 35;
            this.chkEnableRoundSumVp.Text = "各ラウンドでの合計VPを印刷する(&S)";
            // 
            // chkEnableImp
            // 
            this.chkEnableImp.AutoSize = true;
            this.chkEnableImp.Location = new System.Drawing.Point(10, 325);
            this.chkEnableImp.Name = "chkEnableImp";
            this.chkEnableImp.Size = new System.Drawing.Size(142, 16);
            this.chkEnableImp.TabIndex = 37;
            this.chkEnableImp.Text = "IMP得失点を印刷する(&I)";
            // 
            // lblTableFontFamilyName
            // 
            this.lblTableFontFamilyName.AutoSize = true;
            this.lblTableFontFamilyName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTableFontFamilyName.Location = new System.Drawing.Point(10, 167);
            this.lblTableFontFamilyName.Name = "lblTableFontFamilyName";
            this.lblTableFontFamilyName.Size = new System.Drawing.Size(96, 12);
            this.lblTableFontFamilyName.TabIndex = 28;
            this.lblTableFontFamilyName.Text = "着席位置のフォント";
            this.lblTableFontFamilyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTableFontFamilyName
            // 
            this.cmbTableFontFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTableFontFamilyName.Location = new System.Drawing.Point(115, 164);
            this.cmbTableFontFamilyName.Name = "cmbTableFontFamilyName";
            this.cmbTableFontFamilyName.Size = new System.Drawing.Size(148, 20);
            this.cmbTableFontFamilyName.TabIndex = 29;
            // 
            // chkEnableWvp
            // 
            this.chkEnableWvp.AutoSize = true;
            this.chkEnableWvp.Location = new System.Drawing.Point(10, 303);
            this.chkEnableWvp.Name = "chkEnableWvp";
            this.chkEnableWvp.Size = new System.Drawing.Size(129, 16);
            this.chkEnableWvp.TabIndex = 36;
            this.chkEnableWvp.Text = "勝ちVPを印刷する(&W)";
            // 
            // chkEnableBackString
            // 
            this.chkEnableBackString.AutoSize = true;
            this.chkEnableBackString.Location = new System.Drawing.Point(10, 259);
            this.chkEnableBackString.Name = "chkEnableBackString";
            this.chkEnableBackString.Size = new System.Drawing.Size(140, 16);
            this.chkEnableBackString.TabIndex = 34;
            this.chkEnableBackString.Text = "背景文字を印刷する(&B)";
            // 
            // lblInnerMarginRatio
            // 
            this.lblInnerMarginRatio.AutoSize = true;
            this.lblInnerMarginRatio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInnerMarginRatio.Location = new System.Drawing.Point(10, 198);
            this.lblInnerMarginRatio.Name = "lblInnerMarginRatio";
            this.lblInnerMarginRatio.Size = new System.Drawing.Size(210, 12);
            this.lblInnerMarginRatio.TabIndex = 30;
            this.lblInnerMarginRatio.Text = "セル内上下マージン[%]（フォントの高さ基準)";
            this.lblInnerMarginRatio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudInnerMarginRatio
            // 
            this.nudInnerMarginRatio.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudInnerMarginRatio.Location = new System.Drawing.Point(235, 192);
            this.nudInnerMarginRatio.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudInnerMarginRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInnerMarginRatio.Name = "nudInnerMarginRatio";
            this.nudInnerMarginRatio.ReadOnly = true;
            this.nudInnerMarginRatio.Size = new System.Drawing.Size(56, 23);
            this.nudInnerMarginRatio.TabIndex = 31;
            this.nudInnerMarginRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudInnerMarginRatio.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // btnTitleFont
            // 
            this.btnTitleFont.Image = global::Dalviria.Altalio.Swr.Properties.Resources.FontDialogHS;
            this.btnTitleFont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnTitleFont.Location = new System.Drawing.Point(83, 13);
            this.btnTitleFont.Name = "btnTitleFont";
            this.btnTitleFont.Size = new System.Drawing.Size(162, 23);
            this.btnTitleFont.TabIndex = 19;
            this.btnTitleFont.Text = "競技会名のフォント(&T)...";
            this.btnTitleFont.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTitleFont.Click += new System.EventHandler(this.btnTitleFont_Click);
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(269, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 32);
            this.label1.TabIndex = 23;
            this.label1.Text = "日本語を使っている場合は日本語フォントを選択してください．";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTableHeaderFont
            // 
            this.btnTableHeaderFont.Image = global::Dalviria.Altalio.Swr.Properties.Resources.FontDialogHS;
            this.btnTableHeaderFont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnTableHeaderFont.Location = new System.Drawing.Point(83, 45);
            this.btnTableHeaderFont.Name = "btnTableHeaderFont";
            this.btnTableHeaderFont.Size = new System.Drawing.Size(162, 23);
            this.btnTableHeaderFont.TabIndex = 20;
            this.btnTableHeaderFont.Text = "表ヘッダのフォント(&H)...";
            this.btnTableHeaderFont.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTableHeaderFont.Click += new System.EventHandler(this.btnTableHeaderFont_Click);
            // 
            // lblRankFontFamilyName
            // 
            this.lblRankFontFamilyName.AutoSize = true;
            this.lblRankFontFamilyName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRankFontFamilyName.Location = new System.Drawing.Point(10, 115);
            this.lblRankFontFamilyName.Name = "lblRankFontFamilyName";
            this.lblRankFontFamilyName.Size = new System.Drawing.Size(79, 12);
            this.lblRankFontFamilyName.TabIndex = 24;
            this.lblRankFontFamilyName.Text = "RANKのフォント";
            this.lblRankFontFamilyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbRankFontFamilyName
            // 
            this.cmbRankFontFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRankFontFamilyName.Location = new System.Drawing.Point(115, 112);
            this.cmbRankFontFamilyName.Name = "cmbRankFontFamilyName";
            this.cmbRankFontFamilyName.Size = new System.Drawing.Size(148, 20);
            this.cmbRankFontFamilyName.TabIndex = 25;
            // 
            // lblVpFontFamilyName
            // 
            this.lblVpFontFamilyName.AutoSize = true;
            this.lblVpFontFamilyName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVpFontFamilyName.Location = new System.Drawing.Point(10, 141);
            this.lblVpFontFamilyName.Name = "lblVpFontFamilyName";
            this.lblVpFontFamilyName.Size = new System.Drawing.Size(63, 12);
            this.lblVpFontFamilyName.TabIndex = 26;
            this.lblVpFontFamilyName.Text = "VPのフォント";
            this.lblVpFontFamilyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbVpFontFamilyName
            // 
            this.cmbVpFontFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVpFontFamilyName.Location = new System.Drawing.Point(115, 138);
            this.cmbVpFontFamilyName.Name = "cmbVpFontFamilyName";
            this.cmbVpFontFamilyName.Size = new System.Drawing.Size(148, 20);
            this.cmbVpFontFamilyName.TabIndex = 27;
            // 
            // nudNCompetitorsPerPage
            // 
            this.nudNCompetitorsPerPage.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.nudNCompetitorsPerPage.Location = new System.Drawing.Point(235, 224);
            this.nudNCompetitorsPerPage.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudNCompetitorsPerPage.Name = "nudNCompetitorsPerPage";
            this.nudNCompetitorsPerPage.ReadOnly = true;
            this.nudNCompetitorsPerPage.Size = new System.Drawing.Size(56, 23);
            this.nudNCompetitorsPerPage.TabIndex = 33;
            this.nudNCompetitorsPerPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNCompetitorsPerPage.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // lblCompetitorFontFamilyName
            // 
            this.lblCompetitorFontFamilyName.AutoSize = true;
            this.lblCompetitorFontFamilyName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCompetitorFontFamilyName.Location = new System.Drawing.Point(10, 88);
            this.lblCompetitorFontFamilyName.Name = "lblCompetitorFontFamilyName";
            this.lblCompetitorFontFamilyName.Size = new System.Drawing.Size(84, 12);
            this.lblCompetitorFontFamilyName.TabIndex = 21;
            this.lblCompetitorFontFamilyName.Text = "競技者のフォント";
            this.lblCompetitorFontFamilyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCompetitorFontFamilyName
            // 
            this.cmbCompetitorFontFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompetitorFontFamilyName.Location = new System.Drawing.Point(115, 85);
            this.cmbCompetitorFontFamilyName.Name = "cmbCompetitorFontFamilyName";
            this.cmbCompetitorFontFamilyName.Size = new System.Drawing.Size(148, 20);
            this.cmbCompetitorFontFamilyName.TabIndex = 22;
            // 
            // lblNCompetitorsPerPage
            // 
            this.lblNCompetitorsPerPage.AutoSize = true;
            this.lblNCompetitorsPerPage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNCompetitorsPerPage.Location = new System.Drawing.Point(10, 230);
            this.lblNCompetitorsPerPage.Name = "lblNCompetitorsPerPage";
            this.lblNCompetitorsPerPage.Size = new System.Drawing.Size(169, 12);
            this.lblNCompetitorsPerPage.TabIndex = 32;
            this.lblNCompetitorsPerPage.Text = "最初のページに印刷する競技者数";
            this.lblNCompetitorsPerPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(111, 362);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 38;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 39;
            this.btnCancel.Text = "キャンセル";
            // 
            // CFrmPrintParam
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(440, 398);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkEnableRoundSumVp);
            this.Controls.Add(this.chkEnableImp);
            this.Controls.Add(this.lblTableFontFamilyName);
            this.Controls.Add(this.cmbTableFontFamilyName);
            this.Controls.Add(this.chkEnableWvp);
            this.Controls.Add(this.chkEnableBackString);
            this.Controls.Add(this.lblInnerMarginRatio);
            this.Controls.Add(this.nudInnerMarginRatio);
            this.Controls.Add(this.btnTitleFont);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnTableHeaderFont);
            this.Controls.Add(this.lblRankFontFamilyName);
            this.Controls.Add(this.cmbRankFontFamilyName);
            this.Controls.Add(this.lblVpFontFamilyName);
            this.Controls.Add(this.cmbVpFontFamilyName);
            this.Controls.Add(this.nudNCompetitorsPerPage);
            this.Controls.Add(this.lblCompetitorFontFamilyName);
            this.Controls.Add(this.cmbCompetitorFontFamilyName);
            this.Controls.Add(this.lblNCompetitorsPerPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CFrmPrintParam";
            this.Text = "FrmPrintParam";
            this.Load += new System.EventHandler(this.CFrmPrintParam_Load);
            this.Shown += new System.EventHandler(this.CFrmPrintParam_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudInnerMarginRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNCompetitorsPerPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEnableRoundSumVp;
        private System.Windows.Forms.CheckBox chkEnableImp;
        private System.Windows.Forms.Label lblTableFontFamilyName;
        private System.Windows.Forms.ComboBox cmbTableFontFamilyName;
        private System.Windows.Forms.CheckBox chkEnableWvp;
        private System.Windows.Forms.CheckBox chkEnableBackString;
        private System.Windows.Forms.Label lblInnerMarginRatio;
        private System.Windows.Forms.NumericUpDown nudInnerMarginRatio;
        private System.Windows.Forms.Button btnTitleFont;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnTableHeaderFont;
        private System.Windows.Forms.Label lblRankFontFamilyName;
        private System.Windows.Forms.ComboBox cmbRankFontFamilyName;
        private System.Windows.Forms.Label lblVpFontFamilyName;
        private System.Windows.Forms.ComboBox cmbVpFontFamilyName;
        private System.Windows.Forms.NumericUpDown nudNCompetitorsPerPage;
        private System.Windows.Forms.Label lblCompetitorFontFamilyName;
        private System.Windows.Forms.ComboBox cmbCompetitorFontFamilyName;
        private System.Windows.Forms.Label lblNCompetitorsPerPage;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
