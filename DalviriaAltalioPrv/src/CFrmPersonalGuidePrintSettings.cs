/*
 * A small dialog that edits one setting, the font family used for the rounds of a personal guide,
 * in a print parameter object it holds by reference. The combo box is filled with the installed
 * families when the dialog is built; Load copies the stored name into it; only OK writes the
 * chosen name back. Cancel closes the dialog through its DialogResult and writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalviria.Altalio.Prv
{
    /// <summary>
    /// パーソナルガイド印刷詳細設定のフォームクラス
    /// </summary>
    internal class CFrmPersonalGuidePrintSettings : Form
    {
        /// <summary> 印刷設定への参照 /// </summary>
        private CPersonalGuide.CPrintParam m_printParam;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="printParam">パーソナルガイドの印刷設定</param>
        public CFrmPersonalGuidePrintSettings(CPersonalGuide.CPrintParam printParam)
        {
            InitializeComponent();
            m_printParam = printParam;

            // Filled in the constructor so that the list is complete before Load tries to select
            // the stored name.
            foreach (FontFamily ff in FontFamily.Families)
            {
                cmbRoundFontFamilyName.Items.Add(ff.Name);
            }
        }

        /// <summary>
        /// An empty string when nothing is selected; a name not in the list clears the selection.
        /// </summary>
        public String RoundFontFamilyName
        {
            get { return (cmbRoundFontFamilyName.SelectedItem ?? String.Empty).ToString(); }
            // FindStringExact ignores case, so "arial" selects "Arial", and the getter then
            // returns the list's own spelling.
            set { cmbRoundFontFamilyName.SelectedIndex = cmbRoundFontFamilyName.FindStringExact(value); }
        }

        private void CFrmPersonalGuidePrintSettings_Load(object sender, EventArgs e)
        {
            // A stored name that is not installed leaves nothing selected.
            RoundFontFamilyName = m_printParam.RoundFontFamilyName;
        }

        /// <summary>
        /// OKボタンが押された: the setting changes only here, so Cancel keeps it.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // With nothing selected an empty string is stored.
            m_printParam.RoundFontFamilyName = RoundFontFamilyName;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        #region Windows フォーム デザイナで生成されたコード

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbRoundFontFamilyName;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRoundFontFamilyName = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ラウンドのフォント";
            // 
            // cmbRoundFontFamilyName
            // 
            this.cmbRoundFontFamilyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoundFontFamilyName.Location = new System.Drawing.Point(128, 16);
            this.cmbRoundFontFamilyName.Name = "cmbRoundFontFamilyName";
            this.cmbRoundFontFamilyName.Size = new System.Drawing.Size(160, 20);
            this.cmbRoundFontFamilyName.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(64, 56);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(168, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            // 
            // CFrmPersonalGuidePrintSettings
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(308, 96);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbRoundFontFamilyName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmPersonalGuidePrintSettings";
            this.Text = "パーソナルガイド印刷詳細設定";
            this.Load += new System.EventHandler(this.CFrmPersonalGuidePrintSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
