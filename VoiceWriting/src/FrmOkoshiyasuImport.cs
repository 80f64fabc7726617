/*
 * A dialog that asks which of two setting-key sources to import from and reports the choice back
 * to its caller. The caller sets Okoshi1Dir and Okoshi2Dir before showing the form, and the Load
 * handler enables a radio button only for each source whose directory string is non-empty. OK
 * writes the choice into Version and closes; Cancel closes without writing it. Because the buttons
 * carry DialogResult OK and Cancel, ShowDialog tells the caller which one ended the dialog.
 */
#pragma warning disable 1591

namespace VoiceWriting
{
    public class FrmOkoshiyasuImport : System.Windows.Forms.Form
    {
        #region メンバー変数
        #region 列挙型定義
        /// <summary>
        /// VER_1 is 0, the default for an enum field, so Version reads VER_1 until OK assigns it.
        /// </summary>
        public enum OkoshiyasuVersion
        {
            VER_2 = 1,
            VER_1 = 0,
        }
        #endregion
        #region 定数定義
        /// <summary>
        /// Load tests these only for null or empty; their contents are not read in this form.
        /// </summary>
        private string m_Okoshi1Dir;
        private string m_Okoshi2Dir;

        /// <summary>
        /// Written only in btnOK_Click.
        /// </summary>
        private OkoshiyasuVersion m_Version;
        #endregion

        #region 自動変数定義
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.Label lblCaution1;
        private System.Windows.Forms.Label lblCaution2;
        private System.Windows.Forms.Label lblCaution3;
        private System.Windows.Forms.GroupBox grpAppType;
        private System.Windows.Forms.RadioButton radOkoshiyasu2;
        private System.Windows.Forms.RadioButton radOkoshiyasu1;
        private CommonControl.ImageButton btnCancel;
        private CommonControl.ImageButton btnOK;
        #endregion
        #region プロパティ
        /// <summary>
        /// Write-only, and Load reads it once, so it must be set before the form is shown.
        /// </summary>
        public string Okoshi1Dir
        {
            set { m_Okoshi1Dir = value; }
        }

        public string Okoshi2Dir
        {
            set { m_Okoshi2Dir = value; }
        }

        /// <summary>
        /// Meaningful only after the dialog closed through OK; after Cancel a fresh form still
        /// reports VER_1.
        /// </summary>
        public OkoshiyasuVersion Version
        {
            get { return m_Version; }
        }
        #endregion
        #endregion

        /// <summary>
        /// InitializeComponent sets every button image to null, so this must run after it or the
        /// buttons keep no images.
        /// </summary>
        private void setResources()
        {
            CommonSource.AppResources res = CommonSource.AppResources.GetInstance();
            this.btnOK.ImageBackGround_Normal = res.GetResouceImage("btn_m16");
            this.btnOK.ImageBackGround_Focus = res.GetResouceImage("btn_m16_r");
            this.btnOK.ImageBackGround_Push = res.GetResouceImage("btn_m16_d");
            this.btnOK.ImageBackGround_Disable = res.GetResouceImage("btn_m16_g");

            this.btnCancel.ImageBackGround_Normal = res.GetResouceImage("btn_m03");
            this.btnCancel.ImageBackGround_Focus = res.GetResouceImage("btn_m03_r");
            this.btnCancel.ImageBackGround_Push = res.GetResouceImage("btn_m03_d");
            this.btnCancel.ImageBackGround_Disable = res.GetResouceImage("btn_m03_g");

        }
        #region コンストラクタ
        public FrmOkoshiyasuImport()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            setResources();
        }
        #endregion

        #region 外部公開メソッド
        /// <summary>
        /// フォント名設定
        /// </summary>
        public void SetFontName(string fontName)
        {
            // Each control gets its own 9pt font; the buttons and the form caption keep their
            // designer fonts.
            lblInformation.Font = new System.Drawing.Font(fontName, 9f);
            lblCaution1.Font = new System.Drawing.Font(fontName, 9f);
            lblCaution2.Font = new System.Drawing.Font(fontName, 9f);
            lblCaution3.Font = new System.Drawing.Font(fontName, 9f);
            grpAppType.Font = new System.Drawing.Font(fontName, 9f);
            radOkoshiyasu1.Font = new System.Drawing.Font(fontName, 9f);
            radOkoshiyasu2.Font = new System.Drawing.Font(fontName, 9f);
        }
        #endregion

        #region 外部非公開メソッド
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コントロール初期化
        /// <summary>
        /// 自動生成メソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOkoshiyasuImport));
            this.lblInformation = new System.Windows.Forms.Label();
            this.lblCaution1 = new System.Windows.Forms.Label();
            this.btnCancel = new CommonControl.ImageButton();
            this.btnOK = new CommonControl.ImageButton();
            this.lblCaution2 = new System.Windows.Forms.Label();
            this.lblCaution3 = new System.Windows.Forms.Label();
            this.grpAppType = new System.Windows.Forms.GroupBox();
            this.radOkoshiyasu2 = new System.Windows.Forms.RadioButton();
            this.radOkoshiyasu1 = new System.Windows.Forms.RadioButton();
            this.grpAppType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.Location = new System.Drawing.Point(18, 26);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(360, 12);
            this.lblInformation.TabIndex = 0;
            this.lblInformation.Text = "\"おこしやす\"または\"Okoshiyasu2\"に設定されているキーをインポートします。";
            // 
            // lblCaution1
            // 
            this.lblCaution1.AutoSize = true;
            this.lblCaution1.ForeColor = System.Drawing.Color.Red;
            this.lblCaution1.Location = new System.Drawing.Point(18, 55);
            this.lblCaution1.Name = "lblCaution1";
            this.lblCaution1.Size = new System.Drawing.Size(371, 24);
            this.lblCaution1.TabIndex = 1;
            this.lblCaution1.Text = "注①：既に設定されているキー情報を全てクリアしてから、インポートしますので、\r\n" +
                "　　　 引継げないキー情報は全て解除されます。";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ImageBackGround_Disable = null;
            this.btnCancel.ImageBackGround_Focus = null;
            this.btnCancel.ImageBackGround_Normal = null;
            this.btnCancel.ImageBackGround_Push = null;
            this.btnCancel.Location = new System.Drawing.Point(378, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ImageBackGround_Disable = null;
            this.btnOK.ImageBackGround_Focus = null;
            this.btnOK.ImageBackGround_Normal = null;
            this.btnOK.ImageBackGround_Push = null;
            this.btnOK.Location = new System.Drawing.Point(293, 270);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblCaution2
            // 
            this.lblCaution2.AutoSize = true;
            this.lblCaution2.ForeColor = System.Drawing.Color.Red;
            this.lblCaution2.Location = new System.Drawing.Point(18, 91);
            this.lblCaution2.Name = "lblCaution2";
            this.lblCaution2.Size = new System.Drawing.Size(361, 12);
            this.lblCaution2.TabIndex = 7;
            this.lblCaution2.Text = "注②：バージョンまたは機能によってはインポートされないキー情報があります。";
            // 
            // lblCaution3
            // 
            this.lblCaution3.AutoSize = true;
            this.lblCaution3.ForeColor = System.Drawing.Color.Red;
            this.lblCaution3.Location = new System.Drawing.Point(18, 117);
            this.lblCaution3.Name = "lblCaution3";
            this.lblCaution3.Size = new System.Drawing.Size(372, 24);
            this.lblCaution3.TabIndex = 8;
            this.lblCaution3.Text = "注③：設定されている機能は、Voice Writingの機能と同一の動作でない場合\r\n       " +
                "があります。設定キーのインポート後、登録されたキーを確認してください。";
            // 
            // grpAppType
            // 
            this.grpAppType.Controls.Add(this.radOkoshiyasu2);
            this.grpAppType.Controls.Add(this.radOkoshiyasu1);
            this.grpAppType.Location = new System.Drawing.Point(20, 164);
            this.grpAppType.Name = "grpAppType";
            this.grpAppType.Size = new System.Drawing.Size(433, 86);
            this.grpAppType.TabIndex = 9;
            this.grpAppType.TabStop = false;
            this.grpAppType.Text = "インポートする設定キー";
            // 
            // radOkoshiyasu2
            // 
            this.radOkoshiyasu2.AutoSize = true;
            this.radOkoshiyasu2.Checked = true;
            this.radOkoshiyasu2.Location = new System.Drawing.Point(18, 51);
            this.radOkoshiyasu2.Name = "radOkoshiyasu2";
            this.radOkoshiyasu2.Size = new System.Drawing.Size(274, 16);
            this.radOkoshiyasu2.TabIndex = 1;
            this.radOkoshiyasu2.TabStop = true;
            this.radOkoshiyasu2.Text = "\"Okoshiyasu2\"に設定されているキーをインポートする";
            this.radOkoshiyasu2.UseVisualStyleBackColor = true;
            // 
            // radOkoshiyasu1
            // 
            this.radOkoshiyasu1.AutoSize = true;
            this.radOkoshiyasu1.Location = new System.Drawing.Point(18, 25);
            this.radOkoshiyasu1.Name = "radOkoshiyasu1";
            this.radOkoshiyasu1.Size = new System.Drawing.Size(256, 16);
            this.radOkoshiyasu1.TabIndex = 0;
            this.radOkoshiyasu1.TabStop = true;
            this.radOkoshiyasu1.Text = "\"おこしやす\"に設定されているキーをインポートする";
            this.radOkoshiyasu1.UseVisualStyleBackColor = true;
            // 
            // FrmOkoshiyasuImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 312);
            this.Controls.Add(this.grpAppType);
            this.Controls.Add(this.lblCaution3);
            this.Controls.Add(this.lblCaution2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCaution1);
            this.Controls.Add(this.lblInformation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOkoshiyasuImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "おこしやすの設定キーのインポート";
            this.Load += new System.EventHandler(this.FrmOkoshiyasuImport_Load);
            this.grpAppType.ResumeLayout(false);
            this.grpAppType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region イベント
        private void FrmOkoshiyasuImport_Load(object sender, System.EventArgs e)
        {
            // Both sources give both choices with Okoshiyasu2 preselected; a single source enables
            // and selects only that one.
            if (!string.IsNullOrEmpty(m_Okoshi1Dir) &&
                !string.IsNullOrEmpty(m_Okoshi2Dir))
            {
                radOkoshiyasu1.Enabled = true;
                radOkoshiyasu2.Enabled = true;
                radOkoshiyasu2.Checked = true;
            }
            else if (!string.IsNullOrEmpty(m_Okoshi1Dir) &&
                     string.IsNullOrEmpty(m_Okoshi2Dir))
            {
                radOkoshiyasu1.Enabled = true;
                radOkoshiyasu2.Enabled = false;
                radOkoshiyasu1.Checked = true;
            }
            else if (string.IsNullOrEmpty(m_Okoshi1Dir) &&
                    !string.IsNullOrEmpty(m_Okoshi2Dir))
            {
                radOkoshiyasu1.Enabled = false;
                radOkoshiyasu2.Enabled = true;
                radOkoshiyasu2.Checked = true;
            }
            else
            {
                // With no source, OK is disabled as well, so Cancel is the only way out and
                // Version is never set.
                radOkoshiyasu1.Enabled = false;
                radOkoshiyasu2.Enabled = false;
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// The default branch maps any state where radOkoshiyasu1 is not checked to VER_2.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // どちらのキーをインポートするか
            if (radOkoshiyasu1.Checked)
                m_Version = OkoshiyasuVersion.VER_1;
            else
                m_Version = OkoshiyasuVersion.VER_2;

            // Version is assigned before Close, so the caller can read it as soon as ShowDialog
            // returns OK.
            this.Close();
        }

        /// <summary>
        /// m_Version is left untouched, and the button's DialogResult.Cancel tells the caller to
        /// ignore Version.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // キャンセルなので値を設定しない
            this.Close();
        }
        #endregion
    }
}
#pragma warning restore 1591
