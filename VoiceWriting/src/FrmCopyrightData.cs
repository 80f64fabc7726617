using System;
using System.Windows.Forms;

namespace VoiceWriting
{
    public partial class FrmCopyrightData : Form
    {
        /// <summary>
        /// 自社の著作権表示（Voice Writing の行）
        /// </summary>
        private static string CR_VSC = "Copyright (C) 2009 NordaVo Co. Ltd.";

        //高さ調整前のパネル高さ
        private int m_PrePanelHeight = 0;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmCopyrightData()
        {
            InitializeComponent();

            m_PrePanelHeight = 0;

            setResources();
            // Must run before setWindowSize, which decides which rows to collapse by checking
            // whether each label's text is empty.
            setCopyrightData();
            setWindowSize();
        }

        /// <summary>
        /// フォントの設定
        /// </summary>
        /// <param name="strFontName">フォント名</param>
        public void SetFontName(string strFontName)
        {
            this.lblVoiceWriting.Font = new System.Drawing.Font(strFontName, 9);
            this.lblSoundArchery.Font = new System.Drawing.Font(strFontName, 9);
            this.lblLibsox.Font = new System.Drawing.Font(strFontName, 9);
            this.lblRyusys.Font = new System.Drawing.Font(strFontName, 9);
        }

        /// <summary>
        /// リソースデータの取得.
        /// </summary>
        private void setResources()
        {
            CommonSource.AppResources appRcs = CommonSource.AppResources.GetInstance();
            // Four state images for the close button: normal, focus, pushed and disabled.
            this.CloseImageButton1.ImageBackGround_Normal = appRcs.GetResouceImage("btn_m05");
            this.CloseImageButton1.ImageBackGround_Focus = appRcs.GetResouceImage("btn_m05_r");
            this.CloseImageButton1.ImageBackGround_Push = appRcs.GetResouceImage("btn_m05_d");
            this.CloseImageButton1.ImageBackGround_Disable = appRcs.GetResouceImage("btn_m05_g");

            //サウンドアーチェリーと超驚録は未表示
            this.lblSoundArchery.Text = string.Empty;
            // Clearing these two labels is what makes setWindowSize collapse their rows.
            this.lblRyusys.Text = string.Empty;
        }

        /// <summary>
        /// 著作権情報の設定
        /// </summary>
        private void setCopyrightData()
        {
            // Voice Writing の行：製品名の下に自社の著作権表示（ライブラリーの行はデザイナ・リソースの表示）
            this.lblVoiceWriting.Text = "Voice Writing Professional Edition Ver.1.00\r\n" + CR_VSC;
        }

        /// <summary>
        /// ウィンドウサイズの設定
        /// </summary>
        private void setWindowSize()
        {
            // Captured before any row is zeroed, so Load can compare it with the panel's height
            // after the layout shrinks.
            this.m_PrePanelHeight = this.pnlCopyright.Height;

            for (int nIndex = 0; nIndex < this.tableLayoutPanel1.RowCount; nIndex++)
            {
                Control ctrl = this.tableLayoutPanel1.GetControlFromPosition(0, nIndex);
                // Rows with no control are skipped, and lblLibsox keeps its row as long as its
                // resource text is not empty.
                if (ctrl != null && string.IsNullOrEmpty(ctrl.Text))
                {
                    // Zeroing an absolute row's height hides it; the auto-sizing panel then
                    // shrinks on the next layout.
                    this.tableLayoutPanel1.RowStyles[nIndex].Height = 0;
                }
            }

            return;
        }

        private void CloseImageButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmCopyrightData_Load(object sender, EventArgs e)
        {
            //パネル高さの変化に合わせてウィンドウと閉じるボタンを調整
            int iDiff;
            // When the heights are equal, iDiff is 0 and nothing moves. For example, if the panel
            // shrank from 279 to 189, iDiff is 90, and the button moves from Y 323 to 233 as the
            // form loses 90.
            if (this.m_PrePanelHeight <= this.pnlCopyright.Height)
            {
                //差分
                iDiff = this.pnlCopyright.Height - this.m_PrePanelHeight;
                this.Height = this.Height + iDiff;
                this.CloseImageButton1.Location = new System.Drawing.Point(this.CloseImageButton1.Location.X, this.CloseImageButton1.Location.Y + iDiff);
            }
            else
            {
                //差分
                iDiff = this.m_PrePanelHeight - this.pnlCopyright.Height;
                this.CloseImageButton1.Location = new System.Drawing.Point(this.CloseImageButton1.Location.X, this.CloseImageButton1.Location.Y - iDiff);
                this.Height = this.Height - iDiff;
            }

            return;
        }
    }
}
