namespace VoiceWriting
{
    using CommonSource;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// バージョン情報ウィンドウクラス
    /// </summary>
    public partial class FrmVersion : Form
    {
        // Fields
        private RegistryManager m_RegMgr;
        /// <summary>
        /// Image buttons whose normal, focus, push and disabled images start as null in
        /// InitializeComponent and are filled by setResources.
        /// </summary>
        private CommonControl.ImageButton btnHpVoiceSplits;
        /// <summary>
        /// Holds the title, separator and link controls of the six credit rows; setResources
        /// reduces its height when the last row is hidden.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDevPartner;
        private CommonControl.ImageButton btnInquiry;
        private CommonControl.ImageButton btnCopyright;
        private CommonControl.ImageButton btnOK;
        private System.Windows.Forms.Label lblTitleScribingGuidecompany;
        private System.Windows.Forms.Label lblTitleRecorderLibrary;
        private System.Windows.Forms.Label lblTitleManual;
        private System.Windows.Forms.Label lblTitleInspecter;
        private System.Windows.Forms.Label lblTitleDevelopment;
        private System.Windows.Forms.Label lblTitleDesigne;
        private System.Windows.Forms.LinkLabel lblLinkScribingGuidecompany;
        private System.Windows.Forms.Label lblSeparator3;
        private System.Windows.Forms.Label lblSeparator2;
        private System.Windows.Forms.Label lblSeparator5;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label lblRegisteredOrganaization;
        private System.Windows.Forms.Label lblLicenceDescription;
        private System.Windows.Forms.LinkLabel lblLinkRecorderLibrary;
        private System.Windows.Forms.LinkLabel lblLinkInspecter;
        private System.Windows.Forms.LinkLabel lblLinkDevelopment;
        private System.Windows.Forms.LinkLabel lblLinkDesigne;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblEdition;
        private System.Windows.Forms.Label lblRegisteredOwner;
        private System.Windows.Forms.LinkLabel lblLinkManual;
        private System.Windows.Forms.Label lblSeparator6;
        private System.Windows.Forms.Label lblSeparator4;
        private System.Windows.Forms.Label lblSeparator1;
        /// <summary>
        /// Released by DisposeComponents only when it is not null.
        /// </summary>
        private Container components;

        // Methods
        /// <summary>
        /// 初期化
        /// </summary>
        public FrmVersion()
        {
            // Becomes true only after every setup step returns; if any step throws, the finally
            // block disposes the partly built form before the exception leaves the constructor.
            bool succeeded = false;
            try
            {
                this.InitializeComponent();
                // Assigned before setUserData and setCurrentSetting run, because both dereference
                // it; setResources runs after InitializeComponent because it writes to controls
                // created there.
                this.m_RegMgr = RegistryManager.GetInstance();
                this.setResources();
                this.setUserData();
                this.setCurrentSetting();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// フォント名更新
        /// </summary>
        /// <param name="strFontName">フォント名</param>
        public void SetFontName(string strFontName)
        {
            // Each control gets its own new 9-point Font in the given family, so the bold
            // 10.5-point font that the designer set on the edition and version labels is replaced.
            lblEdition.Font =  new Font(strFontName, 9f);
            lblVersion.Font =  new Font(strFontName, 9f);

            // The group box font is set along with each label inside it, so the caption and the
            // credit rows end up in the same family.
            grpDevPartner.Font =  new Font(strFontName, 9f);
            lblTitleScribingGuidecompany.Font =  new Font(strFontName, 9f);
            lblLinkScribingGuidecompany.Font =  new Font(strFontName, 9f);
            lblTitleDesigne.Font =  new Font(strFontName, 9f);
            lblLinkDesigne.Font =  new Font(strFontName, 9f);
            lblTitleDevelopment.Font =  new Font(strFontName, 9f);
            lblLinkDevelopment.Font =  new Font(strFontName, 9f);
            lblTitleInspecter.Font =  new Font(strFontName, 9f);
            lblLinkInspecter.Font =  new Font(strFontName, 9f);
            lblTitleManual.Font =  new Font(strFontName, 9f);
            lblLinkManual.Font =  new Font(strFontName, 9f);
            lblTitleRecorderLibrary.Font =  new Font(strFontName, 9f);
            lblLinkRecorderLibrary.Font =  new Font(strFontName, 9f);
            // The colon separators are restyled too, so they keep the same height as the title and
            // link text on each row.
            lblSeparator1.Font =  new Font(strFontName, 9f);
            lblSeparator2.Font =  new Font(strFontName, 9f);
            lblSeparator3.Font =  new Font(strFontName, 9f);
            lblSeparator4.Font =  new Font(strFontName, 9f);
            lblSeparator5.Font =  new Font(strFontName, 9f);
            lblSeparator6.Font =  new Font(strFontName, 9f);

            // Restyles the license footer: the heading, the cleared period label, and the
            // organization and owner values read from the registry.
            lblLicenceDescription.Font =  new Font(strFontName, 9f);
            lblPeriod.Font =  new Font(strFontName, 9f);
            lblRegisteredOrganaization.Font =  new Font(strFontName, 9f);
            lblRegisteredOwner.Font =  new Font(strFontName, 9f);
        }

        /// <summary>
        /// Called from Dispose(true) before the base form releases its controls.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// リソース設定
        /// </summary>
        private void setResources()
        {
            // リソース
            AppResources appResources = AppResources.GetInstance();
            // 背景画像
            this.BackgroundImage = appResources.GetResouceImage("window_info");
            // ボタン背景(voiceｽﾌﾟﾘｯﾂ)
            this.btnHpVoiceSplits.ImageBackGround_Normal = appResources.GetResouceImage("btn_m14");
            // The suffixes _r, _d and _g on the same base name give the focus, push and disabled
            // images.
            this.btnHpVoiceSplits.ImageBackGround_Focus = appResources.GetResouceImage("btn_m14_r");
            this.btnHpVoiceSplits.ImageBackGround_Push = appResources.GetResouceImage("btn_m14_d");
            this.btnHpVoiceSplits.ImageBackGround_Disable = appResources.GetResouceImage("btn_m14_g");
            // ボタン背景(お問い合わせ)
            this.btnInquiry.ImageBackGround_Normal = appResources.GetResouceImage("btn_m07");
            this.btnInquiry.ImageBackGround_Focus = appResources.GetResouceImage("btn_m07_r");
            this.btnInquiry.ImageBackGround_Push = appResources.GetResouceImage("btn_m07_d");
            this.btnInquiry.ImageBackGround_Disable = appResources.GetResouceImage("btn_m07_g");
            // ボタン背景(著作権情報)
            this.btnCopyright.ImageBackGround_Normal = appResources.GetResouceImage("btn_m08");
            this.btnCopyright.ImageBackGround_Focus = appResources.GetResouceImage("btn_m08_r");
            this.btnCopyright.ImageBackGround_Push = appResources.GetResouceImage("btn_m08_d");
            this.btnCopyright.ImageBackGround_Disable = appResources.GetResouceImage("btn_m08_g");
            // ボタン背景(OK)
            this.btnOK.ImageBackGround_Normal = appResources.GetResouceImage("btn_m16");
            this.btnOK.ImageBackGround_Focus = appResources.GetResouceImage("btn_m16_r");
            this.btnOK.ImageBackGround_Push = appResources.GetResouceImage("btn_m16_d");
            this.btnOK.ImageBackGround_Disable = appResources.GetResouceImage("btn_m16_g");
            // お問い合わせボタン非表示
            btnInquiry.Visible = false;
            
            // 録音ライブラリー行非表示
            lblTitleRecorderLibrary.Visible = false;
            // Hides the separator and link of the same row, so the whole recorder-library row
            // disappears and not just its title.
            lblSeparator6.Visible = false;
            lblLinkRecorderLibrary.Visible = false;
            // Shrinks the group box by one row so no blank gap remains: with the designer's
            // 160-pixel box and 19-pixel title label, the height becomes 141.
            grpDevPartner.Height = grpDevPartner.Height  - lblTitleRecorderLibrary.Height;
        }

        /// <summary>
        /// ユーザデータ設定
        /// </summary>
        private void setUserData()
        {
            // 有効期間削除
            this.lblPeriod.Text = string.Empty;
            // 登録企業名
            this.lblRegisteredOrganaization.Text = this.m_RegMgr.RegisteredOrganization;
            // 登録者
            this.lblRegisteredOwner.Text = this.m_RegMgr.RegisteredOwner;
        }

        /// <summary>
        /// エディション・バージョン設定
        /// </summary>
        private void setCurrentSetting()
        {
            // エディション
            this.lblEdition.Text = this.m_RegMgr.AppEdition.ToString() + " Edition";
            // バージョン
            this.lblVersion.Text = "Ver." + this.m_RegMgr.AppVersion;
        }

        /// <summary>
        /// Designer で変更するとコード生成位置が並べ替えられるデザイナ サポートに必要です。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmVersion));
            this.lblLinkManual = new System.Windows.Forms.LinkLabel();
            this.lblSeparator1 = new System.Windows.Forms.Label();
            this.grpDevPartner = new System.Windows.Forms.GroupBox();
            this.lblLinkRecorderLibrary = new System.Windows.Forms.LinkLabel();
            this.lblLinkInspecter = new System.Windows.Forms.LinkLabel();
            this.lblLinkDevelopment = new System.Windows.Forms.LinkLabel();
            this.lblLinkDesigne = new System.Windows.Forms.LinkLabel();
            this.lblSeparator6 = new System.Windows.Forms.Label();
            this.lblSeparator5 = new System.Windows.Forms.Label();
            this.lblSeparator4 = new System.Windows.Forms.Label();
            this.lblSeparator3 = new System.Windows.Forms.Label();
            this.lblSeparator2 = new System.Windows.Forms.Label();
            this.lblLinkScribingGuidecompany = new System.Windows.Forms.LinkLabel();
            this.lblTitleRecorderLibrary = new System.Windows.Forms.Label();
            this.lblTitleManual = new System.Windows.Forms.Label();
            this.lblTitleInspecter = new System.Windows.Forms.Label();
            this.lblTitleDevelopment = new System.Windows.Forms.Label();
            this.lblTitleDesigne = new System.Windows.Forms.Label();
            this.lblTitleScribingGuidecompany = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lblRegisteredOrganaization = new System.Windows.Forms.Label();
            this.lblLicenceDescription = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblEdition = new System.Windows.Forms.Label();
            this.lblRegisteredOwner = new System.Windows.Forms.Label();
            this.btnOK = new CommonControl.ImageButton();
            this.btnCopyright = new CommonControl.ImageButton();
            this.btnInquiry = new CommonControl.ImageButton();
            this.btnHpVoiceSplits = new CommonControl.ImageButton();
            this.grpDevPartner.SuspendLayout();
            this.SuspendLayout();
            // lblLinkManual
            // 
            this.lblLinkManual.Location = new System.Drawing.Point(150, 113);
            this.lblLinkManual.Name = "lblLinkManual";
            this.lblLinkManual.Size = new System.Drawing.Size(333, 19);
            this.lblLinkManual.TabIndex = 5;
            this.lblLinkManual.TabStop = true;
            this.lblLinkManual.Text = "サンプルサービス株式会社 様";
            this.lblLinkManual.LinkClicked +=new LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.AutoSize = true;
            this.lblSeparator1.Location = new System.Drawing.Point(133, 19);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(11, 12);
            this.lblSeparator1.TabIndex = 27;
            this.lblSeparator1.Text = "：";
            // 
            // grpDevPartner
            // 
            this.grpDevPartner.BackColor =  Color.Transparent;
            this.grpDevPartner.Controls.Add(this.lblLinkRecorderLibrary);
            this.grpDevPartner.Controls.Add(this.lblLinkManual);
            this.grpDevPartner.Controls.Add(this.lblLinkInspecter);
            this.grpDevPartner.Controls.Add(this.lblLinkDevelopment);
            this.grpDevPartner.Controls.Add(this.lblLinkDesigne);
            this.grpDevPartner.Controls.Add(this.lblSeparator6);
            this.grpDevPartner.Controls.Add(this.lblSeparator5);
            this.grpDevPartner.Controls.Add(this.lblSeparator4);
            this.grpDevPartner.Controls.Add(this.lblSeparator3);
            this.grpDevPartner.Controls.Add(this.lblSeparator2);
            this.grpDevPartner.Controls.Add(this.lblSeparator1);
            this.grpDevPartner.Controls.Add(this.lblLinkScribingGuidecompany);
            this.grpDevPartner.Controls.Add(this.lblTitleRecorderLibrary);
            this.grpDevPartner.Controls.Add(this.lblTitleManual);
            this.grpDevPartner.Controls.Add(this.lblTitleInspecter);
            this.grpDevPartner.Controls.Add(this.lblTitleDevelopment);
            this.grpDevPartner.Controls.Add(this.lblTitleDesigne);
            this.grpDevPartner.Controls.Add(this.lblTitleScribingGuidecompany);
            this.grpDevPartner.Location = new System.Drawing.Point(6, 346);
            this.grpDevPartner.Name = "grpDevPartner";
            this.grpDevPartner.Size = new System.Drawing.Size(486, 160);
            this.grpDevPartner.TabIndex = 7;
            this.grpDevPartner.TabStop = false;
            this.grpDevPartner.Text = "開発協力";
            // 
            // lblLinkRecorderLibrary
            // 
            this.lblLinkRecorderLibrary.Location = new System.Drawing.Point(150, 137);
            this.lblLinkRecorderLibrary.Name = "lblLinkRecorderLibrary";
            this.lblLinkRecorderLibrary.Size = new System.Drawing.Size(333, 19);
            this.lblLinkRecorderLibrary.TabIndex = 6;
            this.lblLinkRecorderLibrary.TabStop = true;
            this.lblLinkRecorderLibrary.Text = "株式会社サンプル録音 様";
            this.lblLinkRecorderLibrary.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            // 
            // lblLinkInspecter
            // 
            this.lblLinkInspecter.Location = new System.Drawing.Point(150, 89);
            this.lblLinkInspecter.Name = "lblLinkInspecter";
            this.lblLinkInspecter.Size = new System.Drawing.Size(333, 19);
            this.lblLinkInspecter.TabIndex = 4;
            this.lblLinkInspecter.TabStop = true;
            this.lblLinkInspecter.Text = "株式会社 サンプル検証 様";
            this.lblLinkInspecter.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // lblLinkDevelopment
            // 
            this.lblLinkDevelopment.Location = new System.Drawing.Point(150, 65);
            this.lblLinkDevelopment.Name = "lblLinkDevelopment";
            this.lblLinkDevelopment.Size = new System.Drawing.Size(333, 19);
            this.lblLinkDevelopment.TabIndex = 3;
            this.lblLinkDevelopment.TabStop = true;
            this.lblLinkDevelopment.Text = "サンプル開発株式会社 様";
            this.lblLinkDevelopment.LinkClicked +=new LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // lblLinkDesigne
            // 
            this.lblLinkDesigne.Location = new System.Drawing.Point(150, 42);
            this.lblLinkDesigne.Name = "lblLinkDesigne";
            this.lblLinkDesigne.Size = new System.Drawing.Size(333, 19);
            this.lblLinkDesigne.TabIndex = 2;
            this.lblLinkDesigne.TabStop = true;
            this.lblLinkDesigne.Text = "株式会社 サンプルデザイン 様";
            this.lblLinkDesigne.LinkClicked+= new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // lblSeparator6
            // 
            this.lblSeparator6.AutoSize = true;
            this.lblSeparator6.Location = new System.Drawing.Point(133, 137);
            this.lblSeparator6.Name = "lblSeparator6";
            this.lblSeparator6.Size = new System.Drawing.Size(11, 12);
            this.lblSeparator6.TabIndex = 32;
            this.lblSeparator6.Text = "：";
            // 
            // lblSeparator5
            // 
            this.lblSeparator5.AutoSize = true;
            this.lblSeparator5.Location = new System.Drawing.Point(133, 113);
            this.lblSeparator5.Name = "lblSeparator5";
            this.lblSeparator5.Size = new System.Drawing.Size(11, 12);
            this.lblSeparator5.TabIndex = 31;
            this.lblSeparator5.Text = "：";
            // 
            // lblSeparator4
            // 
            this.lblSeparator4.AutoSize = true;
            this.lblSeparator4.Location = new System.Drawing.Point(133, 89);
            this.lblSeparator4.Name = "lblSeparator4";
            this.lblSeparator4.Size = new System.Drawing.Size(11, 12);
            this.lblSeparator4.TabIndex = 30;
            this.lblSeparator4.Text = "：";
            // 
            // lblSeparator3
            // 
            this.lblSeparator3.AutoSize = true;
            this.lblSeparator3.Location = new System.Drawing.Point(133, 65);
            this.lblSeparator3.Name = "lblSeparator3";
            this.lblSeparator3.Size = new System.Drawing.Size(11, 12);
            this.lblSeparator3.TabIndex = 29;
            this.lblSeparator3.Text = "：";
            // 
            // lblSeparator2
            // 
            this.lblSeparator2.AutoSize = true;
            this.lblSeparator2.Location = new System.Drawing.Point(133, 42);
            this.lblSeparator2.Name = "lblSeparator2";
            this.lblSeparator2.Size = new System.Drawing.Size(11, 12);
            this.lblSeparator2.TabIndex = 28;
            this.lblSeparator2.Text = "：";
            // 
            // lblLinkScribingGuidecompany
            // 
            this.lblLinkScribingGuidecompany.Location = new System.Drawing.Point(150, 19);
            this.lblLinkScribingGuidecompany.Name = "lblLinkScribingGuidecompany";
            this.lblLinkScribingGuidecompany.Size = new System.Drawing.Size(333, 19);
            this.lblLinkScribingGuidecompany.TabIndex = 1;
            this.lblLinkScribingGuidecompany.TabStop = true;
            this.lblLinkScribingGuidecompany.Text = "サンプル事務所 様";
            this.lblLinkScribingGuidecompany.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblTitleRecorderLibrary
            // 
            this.lblTitleRecorderLibrary.Location = new System.Drawing.Point(7, 137);
            this.lblTitleRecorderLibrary.Name = "lblTitleRecorderLibrary";
            this.lblTitleRecorderLibrary.Size = new System.Drawing.Size(130, 19);
            this.lblTitleRecorderLibrary.TabIndex = 24;
            this.lblTitleRecorderLibrary.Text = "録音ライブラリー";
            // 
            // lblTitleManual
            // 
            this.lblTitleManual.Location = new System.Drawing.Point(7, 113);
            this.lblTitleManual.Name = "lblTitleManual";
            this.lblTitleManual.Size = new System.Drawing.Size(130, 19);
            this.lblTitleManual.TabIndex = 22;
            this.lblTitleManual.Text = "取扱説明書";
            // 
            // lblTitleInspecter
            // 
            this.lblTitleInspecter.Location = new System.Drawing.Point(7, 89);
            this.lblTitleInspecter.Name = "lblTitleInspecter";
            this.lblTitleInspecter.Size = new System.Drawing.Size(130, 19);
            this.lblTitleInspecter.TabIndex = 20;
            this.lblTitleInspecter.Text = "テスト、検証";
            // 
            // lblTitleDevelopment
            // 
            this.lblTitleDevelopment.Location = new System.Drawing.Point(7, 65);
            this.lblTitleDevelopment.Name = "lblTitleDevelopment";
            this.lblTitleDevelopment.Size = new System.Drawing.Size(130, 19);
            this.lblTitleDevelopment.TabIndex = 18;
            this.lblTitleDevelopment.Text = "プログラミング";
            // 
            // lblTitleDesigne
            // 
            this.lblTitleDesigne.Location = new System.Drawing.Point(7, 42);
            this.lblTitleDesigne.Name = "lblTitleDesigne";
            this.lblTitleDesigne.Size = new System.Drawing.Size(130, 19);
            this.lblTitleDesigne.TabIndex = 16;
            this.lblTitleDesigne.Text = "GUIデザイン";
            // 
            // lblTitleScribingGuidecompany
            // 
            this.lblTitleScribingGuidecompany.Location = new System.Drawing.Point(7, 19);
            this.lblTitleScribingGuidecompany.Name = "lblTitleScribingGuidecompany";
            this.lblTitleScribingGuidecompany.Size = new System.Drawing.Size(130, 19);
            this.lblTitleScribingGuidecompany.TabIndex = 14;
            this.lblTitleScribingGuidecompany.Text = "テープ起こし業者指導";
            // 
            // lblPeriod
            // 
            this.lblPeriod.BackColor = Color.Transparent;
            this.lblPeriod.Location = new System.Drawing.Point(12, 539);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(279, 17);
            this.lblPeriod.TabIndex = 11;
            // 
            // lblRegisteredOrganaization
            // 
            this.lblRegisteredOrganaization.BackColor = Color.Transparent;
            this.lblRegisteredOrganaization.ImageAlign = ContentAlignment.MiddleRight;
            this.lblRegisteredOrganaization.Location = new System.Drawing.Point(298, 539);
            this.lblRegisteredOrganaization.Name = "lblRegisteredOrganaization";
            this.lblRegisteredOrganaization.Size = new System.Drawing.Size(191, 17);
            this.lblRegisteredOrganaization.TabIndex = 10;
            // 
            // lblLicenceDescription
            // 
            this.lblLicenceDescription.BackColor = Color.Transparent;
            this.lblLicenceDescription.Location = new System.Drawing.Point(13, 522);
            this.lblLicenceDescription.Name = "lblLicenceDescription";
            this.lblLicenceDescription.Size = new System.Drawing.Size(279, 17);
            this.lblLicenceDescription.TabIndex = 9;
            this.lblLicenceDescription.Text = "この製品は次の方にライセンスされています";
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = Color.Transparent;
            this.lblVersion.Font = new Font("ＭＳ Ｐゴシック", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblVersion.ForeColor = Color.FromArgb(128, 128, 0xff);
            this.lblVersion.Location = new System.Drawing.Point(197, 227);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(193, 18);
            this.lblVersion.TabIndex = 0;
            // 
            // lblEdition
            // 
            this.lblEdition.BackColor = Color.Transparent;
            this.lblEdition.Font = new Font("ＭＳ Ｐゴシック", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.lblEdition.ForeColor = Color.FromArgb(192, 0, 0xc0);
            this.lblEdition.Location = new System.Drawing.Point(304, 71);
            this.lblEdition.Name = "lblEdition";
            this.lblEdition.Size = new System.Drawing.Size(146, 20);
            this.lblEdition.TabIndex = 13;
            // 
            // lblRegisteredOwner
            // 
            this.lblRegisteredOwner.BackColor =  Color.Transparent;
            this.lblRegisteredOwner.ImageAlign = ContentAlignment.MiddleRight;
            this.lblRegisteredOwner.Location = new System.Drawing.Point(298, 522);
            this.lblRegisteredOwner.Name = "lblRegisteredOwner";
            this.lblRegisteredOwner.Size = new System.Drawing.Size(191, 17);
            this.lblRegisteredOwner.TabIndex = 14;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImageLayout = ImageLayout.Center;
            this.btnOK.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ImageBackGround_Disable = null;
            this.btnOK.ImageBackGround_Focus = null;
            this.btnOK.ImageBackGround_Normal = null;
            this.btnOK.ImageBackGround_Push = null;
            this.btnOK.Location = new System.Drawing.Point(400, 571);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 9;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCopyright
            // 
            this.btnCopyright.BackColor = Color.Transparent;
            this.btnCopyright.BackgroundImageLayout = ImageLayout.Center;
            this.btnCopyright.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnCopyright.FlatAppearance.BorderSize = 0;
            this.btnCopyright.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCopyright.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCopyright.FlatStyle = FlatStyle.Flat;
            this.btnCopyright.ImageBackGround_Disable = null;
            this.btnCopyright.ImageBackGround_Focus = null;
            this.btnCopyright.ImageBackGround_Normal = null;
            this.btnCopyright.ImageBackGround_Push = null;
            this.btnCopyright.Location = new System.Drawing.Point(315, 571);
            this.btnCopyright.Name = "btnCopyright";
            this.btnCopyright.Size = new System.Drawing.Size(75, 25);
            this.btnCopyright.TabIndex = 8;
            this.btnCopyright.UseVisualStyleBackColor = true;
            this.btnCopyright.Click += new EventHandler(this.btnCopyright_Click);
            // 
            // btnInquiry
            // 
            this.btnInquiry.BackColor = Color.Transparent;
            this.btnInquiry.BackgroundImageLayout = ImageLayout.Center;
            this.btnInquiry.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnInquiry.FlatAppearance.BorderSize = 0;
            this.btnInquiry.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnInquiry.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnInquiry.FlatStyle = FlatStyle.Flat;
            this.btnInquiry.ImageBackGround_Disable = null;
            this.btnInquiry.ImageBackGround_Focus = null;
            this.btnInquiry.ImageBackGround_Normal = null;
            this.btnInquiry.ImageBackGround_Push = null;
            this.btnInquiry.Location = new System.Drawing.Point(230, 571);
            this.btnInquiry.Name = "btnInquiry";
            this.btnInquiry.Size = new System.Drawing.Size(75, 25);
            this.btnInquiry.TabIndex = 7;
            this.btnInquiry.UseVisualStyleBackColor = true;
            this.btnInquiry.Click += new EventHandler(this.btnInquiry_Click);
            // 
            // btnHpVoiceSplits
            // 
            this.btnHpVoiceSplits.BackColor = Color.Transparent;
            this.btnHpVoiceSplits.BackgroundImageLayout = ImageLayout.Center;
            this.btnHpVoiceSplits.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnHpVoiceSplits.FlatAppearance.BorderSize = 0;
            this.btnHpVoiceSplits.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnHpVoiceSplits.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnHpVoiceSplits.FlatStyle = FlatStyle.Flat;
            this.btnHpVoiceSplits.ImageBackGround_Disable = null;
            this.btnHpVoiceSplits.ImageBackGround_Focus = null;
            this.btnHpVoiceSplits.ImageBackGround_Normal = null;
            this.btnHpVoiceSplits.ImageBackGround_Push = null;
            this.btnHpVoiceSplits.Location = new System.Drawing.Point(211, 297);
            this.btnHpVoiceSplits.Name = "btnHpVoiceSplits";
            this.btnHpVoiceSplits.Size = new System.Drawing.Size(75, 25);
            this.btnHpVoiceSplits.TabIndex = 0;
            this.btnHpVoiceSplits.UseVisualStyleBackColor = true;
            this.btnHpVoiceSplits.Click += new EventHandler(this.btnHpVoiceSplits_Click);
            // 
            // FrmVersion
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(0x1f1, 0x260);
            this.Controls.Add(this.lblRegisteredOwner);
            this.Controls.Add(this.lblEdition);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblRegisteredOrganaization);
            this.Controls.Add(this.lblLicenceDescription);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCopyright);
            this.Controls.Add(this.btnInquiry);
            this.Controls.Add(this.grpDevPartner);
            this.Controls.Add(this.btnHpVoiceSplits);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVersion";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "VoiceWritingのバージョン情報";
            this.grpDevPartner.ResumeLayout(false);
            this.grpDevPartner.PerformLayout();
            this.ResumeLayout(false);

        }

        private void btnCopyright_Click(object sender, EventArgs e)
        {
            //  著作権情報
            FrmCopyrightData copyright = new FrmCopyrightData();
            copyright.SetFontName( lblPeriod.Font.Name );
            copyright.ShowDialog();
        }

        /// <summary>
        /// OKボタンを押した時のイベント
        /// </summary>
        /// <param name="sender">[I] Object Event Sender</param>
        /// <param name="e">[I] Event Argument</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // ウィンドウを閉じる
            this.Close();
        }

        /// <summary>
        /// ﾎﾞｲｽｽﾌﾟﾘｯﾂボタンを押した時のイベント
        /// </summary>
        /// <param name="sender">[I] Object Event Sender</param>
        /// <param name="e">[I] Event Argument</param>
        private void btnHpVoiceSplits_Click(object sender, EventArgs e)
        {
            // Starts Internet Explorer by executable name with the product page as its argument;
            // Process.Start throws if the process cannot be started, and nothing in this handler
            // catches the exception.
            Process.Start("IExplore.exe", "http://product.example/");
        }

        /// <summary>
        /// お問い合わせボタンを押した時のイベント
        /// </summary>
        /// <param name="sender">[I] Object Event Sender</param>
        /// <param name="e">[I] Event Argument</param>
        private void btnInquiry_Click(object sender, EventArgs e)
        {
            // お問い合わせは製品ホームページのサポート窓口
            Process.Start("IExplore.exe", "http://product.example/");
        }

        /// <summary>
        /// LinkLabel1クリック
        /// </summary>
        /// <param name="sender">[I] Object Event Sender</param>
        /// <param name="e">[I] Event Argument</param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handles lblLinkScribingGuidecompany. It marks the clicked link as visited so the
            // label draws it in the visited colour, then opens the partner page.
            e.Link.Visited =  true;
            Process.Start("IExplore.exe", "http://www.partner-office.example/");
        }

        /// <summary>
        /// LinkLabel2クリック
        /// </summary>
        /// <param name="sender">[I] Object Event Sender</param>
        /// <param name="e">[I] Event Argument</param>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handles lblLinkDesigne, the GUI design row, in the same way: the link is marked
            // visited before the browser is started.
            e.Link.Visited =  true;
            Process.Start("IExplore.exe", "http://www.partner-design.example/");
        }

        /// <summary>
        /// LinkLabel3クリック
        /// </summary>
        /// <param name="sender">[I] Object Event Sender</param>
        /// <param name="e">[I] Event Argument</param>
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handles lblLinkDevelopment, the programming row; the visited flag stays set for as
            // long as this form instance lives.
            e.Link.Visited =  true;
            Process.Start("IExplore.exe", "http://www.partner-development.example/");
        }

        /// <summary>
        /// LinkLabel4クリック
        /// </summary>
        /// <param name="sender">[I] Object Event Sender</param>
        /// <param name="e">[I] Event Argument</param>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handles lblLinkInspecter, the testing row, with the same visited-then-launch order.
            e.Link.Visited =  true;
            Process.Start("IExplore.exe", "http://www.partner-test.example/");
        }

        /// <summary>
        /// LinkLabel5クリック
        /// </summary>
        /// <param name="sender">[I] Object Event Sender</param>
        /// <param name="e">[I] Event Argument</param>
        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handles lblLinkManual, the manual row, which is wired to this fifth handler even
            // though it is the fifth row from the top.
            e.Link.Visited =  true;
            Process.Start("IExplore.exe", "http://www.partner-service.example/");
        }

        /// <summary>
        /// LinkLabel6クリック
        /// </summary>
        /// <param name="sender">[I] Object Event Sender</param>
        /// <param name="e">[I] Event Argument</param>
        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handles lblLinkRecorderLibrary, the row that setResources hides when the form loads.
            e.Link.Visited =  true;
            Process.Start("IExplore.exe", "http://www.partner-recording.example/");
        }

        /// <summary>
        /// With disp true, the components container is released first, and the finally block makes
        /// the base form dispose even if that step throws. With false, only the base class runs.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disp)
        {
            if (disp)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }


    }
}
