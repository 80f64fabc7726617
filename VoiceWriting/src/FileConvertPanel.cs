#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using CommonControl; 
using CommonSource;

#endregion

namespace VoiceWriting
{
	/// <summary>
	/// Description of FileConvertPanel.
	/// </summary>
	public partial class FileConvertPanel : UserControl
    {
        #region Enum

        public enum Codec
        {
            WMA = 1,
            WAV = 0,
        };

        #endregion

        #region Field

        public CommonControl.ImageProgress prgFileCount;
        public CommonControl.ImageProgress prgFileConvert;
        private Label lblCodec;
        public CommonControl.ImageButton btnCancel;
        public CommonControl.ImageButton btnAddFiles;
        public ComboBox cmbCodec;
        private Label lblFileConvert;
        private Label lblFileCount;
        private Panel pnlWAV;
        private Label lblBitRate;
        private Label lblSamplePerSec;
        public ComboBox cmbBitRateForWAV;
        public ComboBox cmbSamplePerSec;
        private Panel pnlWMA;
        public TextBox textBox1;
        private Label lblBitRateWMA;
        private Label lblFormat;
        public ComboBox cmbBitRateForWMA;

        [Category("Action")]
        /// <summary>
        /// 変換オブジェクトの設定
        /// </summary>       
        public event System.EventHandler OnSetConvertObject;
        [Category("Action")]
        /// <summary>
        /// ファイル変換終了時のイベントを定義
        /// </summary>        
        public event System.EventHandler OnFinishConvert;
        public delegate void NotifyConvertedDelegate(string file);
        /// <summary>
        /// OnNotifyConvertedイベントを定義
        /// </summary>
        public event NotifyConvertedDelegate OnNotifyConverted;

        public delegate void NotifyStartConvertDelegate(string file);
        /// <summary>
        /// OnNotifyStartConvertイベントを定義
        /// </summary>
        public event NotifyStartConvertDelegate OnNotifyStartConvert;
        
        private delegate void CleanUpPanelDelegate(int TotalFileCount);
        private delegate void ShowMessageDialogDelegate(MessageBoxInfo messageInfo);
        private delegate void ShowCancelDialogDelegate();                
        private FileConvertController m_FileConvertController = null;        
        private delegate void UpdateProgressDelegate(ConvertInfoEventArgs e);
        private bool m_IsShownCancelDialog = false;
        private FileConvertController.CancelBehavior m_CancelBehavior
            = FileConvertController.CancelBehavior.None;

        private RegistryManager m_RegMgr;   // レジストリマネージャー

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        private bool m_IsToolTipShown = false;

        private UpdateProgressDelegate m_UpdateProgressDelegate;

        #endregion

        #region Method

        /// <summary>
        /// メッセージダイアログを表示する
        /// </summary>
        private void showMessageDialog(MessageBoxInfo msgInfo)
        {
            MessageBox.Show(msgInfo.Owner, msgInfo.Text, msgInfo.Caption,
                msgInfo.Button, msgInfo.Icon);
        }

        /// <summary>
        /// 初期化する
        /// </summary>
        private void init()
        {
            this.cmbCodec.Items.AddRange(new object[] { "WAV", "WMA" });
            cmbCodec.SelectedIndex = 0;
            this.cmbSamplePerSec.Items.AddRange(new object[] { "44.1KHz", "22.05KHz",
                "16KHz", "11.025KHz", "8KHz" });
            this.cmbSamplePerSec.SelectedIndex = 0;
            this.cmbBitRateForWAV.Items.AddRange(new object[] { "16bit", "8bit" });
            this.cmbBitRateForWAV.SelectedIndex = 0;
            this.cmbBitRateForWMA.Items.AddRange(new object[] { "128Kbps", "96Kbps", 
                                                                "64Kbps", "48Kbps", 
                                                                "32Kbps"});
            this.cmbBitRateForWMA.SelectedIndex = 0;  

            prgFileConvert.Value = 0;
            lblFileConvert.Text = "0%";
            prgFileCount.Value = 0;
            prgFileCount.Text = string.Empty;

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileConvertPanel));
			btnAddFiles.ImageBackGround_Normal = (Image)resources.GetObject("btnT_tsuika");
			btnAddFiles.ImageBackGround_Push = (Image)resources.GetObject("btnT_tsuika_d");
			btnAddFiles.ImageBackGround_Focus = (Image)resources.GetObject("btnT_tsuika_r");
			btnAddFiles.ImageBackGround_Disable = (Image)resources.GetObject("btnT_tsuika_g");
			btnCancel.ImageBackGround_Normal  = (Image)resources.GetObject("btnT_cansel");
			btnCancel.ImageBackGround_Push = (Image)resources.GetObject("btnT_cansel_d");
			btnCancel.ImageBackGround_Focus = (Image)resources.GetObject("btnT_cansel_r");
			btnCancel.ImageBackGround_Disable = (Image)resources.GetObject("btnT_cansel_g");
			lblCodec.BackgroundImage  = (Image)resources.GetObject("cordec");
			lblFormat.BackgroundImage  = (Image)resources.GetObject("housiki");
			lblBitRateWMA.BackgroundImage = (Image)resources.GetObject("hyoujunbitRate");
			lblSamplePerSec.BackgroundImage = (Image)resources.GetObject("sampling");
			lblBitRate.BackgroundImage = (Image)resources.GetObject("bitSuu");

            pnlWMA.Hide();
            btnCancel.Enabled = false;

            m_UpdateProgressDelegate = new UpdateProgressDelegate(updateProgress);

            m_FileConvertController = FileConvertController.GetInstance();
            m_FileConvertController.OnChangeConvertInfo 
                +=new FileConvertController.ChangeConvertInfoDelegate(changeConvertInfo);            
            m_FileConvertController.OnNotifyFinished 
                += new FileConvertController.NotifyFinishedDelegate(notifyFinished);
        }

        /// <summary>
        /// ツールチップの設定を行う
        /// </summary>
        private void setTootTips()
        {
            toolTip.SetToolTip(this.btnAddFiles, "ファイル追加");
            toolTip.SetToolTip(this.btnCancel, "変換処理をキャンセル");
        }

        /// <summary>
        /// 現在の設定をセットする
        /// </summary>
        private void setCurrentSettings()
        {
            // コーデック
            int codec = RegistryManager.DEFAULT_CONVERT_CODEC;
            object ocodec = this.m_RegMgr.RegistryRead(RegistryManager.Category.Other,
                RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_CODEC);
            if (ocodec != null)
            {
                codec = int.Parse(ocodec.ToString());
                if (this.cmbCodec.Items.Count-1 < codec)
                {
                    codec = RegistryManager.DEFAULT_CONVERT_CODEC;    
                }
            }
            this.cmbCodec.SelectedIndex = codec;

            // サンプリングレート
            int samplingRate = RegistryManager.DEFAULT_CONVERT_SAMPLINGRATE;
            object osamplingRate = this.m_RegMgr.RegistryRead(RegistryManager.Category.Other,
                RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_SAMPLINGRATE);
            if (osamplingRate != null)
            {
                samplingRate = int.Parse(osamplingRate.ToString());
                if (this.cmbSamplePerSec.Items.Count - 1 < samplingRate)
                {
                    samplingRate = RegistryManager.DEFAULT_CONVERT_SAMPLINGRATE;
                }
            }
            this.cmbSamplePerSec.SelectedIndex = samplingRate;

            // bit数
            int bit = RegistryManager.DEFAULT_CONVERT_BIT;
            object obit = this.m_RegMgr.RegistryRead(RegistryManager.Category.Other,
                RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_BIT);
            if (obit != null)
            {
                bit = int.Parse(obit.ToString());
                if (this.cmbBitRateForWAV.Items.Count - 1 < bit)
                {
                    bit = RegistryManager.DEFAULT_CONVERT_BIT;
                }
            }
            this.cmbBitRateForWAV.SelectedIndex = bit;

            // ビットレート
            int wma_bitRate = RegistryManager.DEFAULT_CONVERT_BITRATE;
            object owma_bitRate = this.m_RegMgr.RegistryRead(RegistryManager.Category.Other,
                RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_BITRATE);
            if (owma_bitRate != null)
            {
                wma_bitRate = int.Parse(owma_bitRate.ToString());
                if (this.cmbBitRateForWMA.Items.Count - 1 < wma_bitRate)
                {
                    wma_bitRate = RegistryManager.DEFAULT_CONVERT_BITRATE;
                }
            }
            this.cmbBitRateForWMA.SelectedIndex = wma_bitRate;
        }

        /// <summary>
        /// 現在の設定をレジストリに保存する
        /// </summary>
        private void saveCurrentSettings()
        {
            // コーデック
            int codec = this.cmbCodec.SelectedIndex;
            bool result4 = this.m_RegMgr.RegistryWrite(RegistryManager.Category.Other,
                RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_CODEC, codec.ToString());
            if (result4 != true)
            {
#if DEBUG
                Debug.WriteLine("!!!Error FileConvertPanel::saveCurrentSettings() RegistryWrite Codec failed.");
#endif
            }

            // サンプリングレート
            int samplingRate = this.cmbSamplePerSec.SelectedIndex;

            bool result2 = this.m_RegMgr.RegistryWrite(RegistryManager.Category.Other,
                RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_SAMPLINGRATE, samplingRate.ToString());
            if (result2 != true)
            {
                #if DEBUG
                Debug.WriteLine("!!!Error FileConvertPanel::saveCurrentSettings() RegistryWrite samplingRate failed.");
                #endif
            }

            // bit数
            int bit = this.cmbBitRateForWAV.SelectedIndex;

            bool result1 = this.m_RegMgr.RegistryWrite(RegistryManager.Category.Other,
                RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_BIT, bit.ToString());
            if (result1 != true)
            {
                #if DEBUG
                Debug.WriteLine("!!!Error FileConvertPanel::saveCurrentSettings() RegistryWrite bit failed.");
                #endif
            }
                        
            // ビットレート
            int bitRate = this.cmbBitRateForWMA.SelectedIndex;

            bool result3 = this.m_RegMgr.RegistryWrite(RegistryManager.Category.Other,
                RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_BITRATE, bitRate.ToString());
            if (result3 != true)
            {
                #if DEBUG
                Debug.WriteLine("!!!Error FileConvertPanel::saveCurrentSettings() RegistryWrite bitRate failed.");
                #endif
            }
        }

        /// <summary>
        /// 画面をクリーンアップする
        /// コンバートするファイルの数も限界値に設定する
        /// </summary>
        /// <param name="totalFileCount"></param>
        private void cleanUp(int totalFileCount)
        {
            prgFileConvert.Value = 0;
            lblFileConvert.Text = "0%";
            prgFileCount.Value = 0;
            lblFileCount.Text = "0/" + totalFileCount.ToString();
            if (totalFileCount <= 0)
            {
                btnAddFiles.Enabled = true;
                btnCancel.Enabled = false;
            }
            else
            {
                btnAddFiles.Enabled = false;
                btnCancel.Enabled = true;
            }
        }

        /// <summary>
        /// キャンセルボタンがクリックされた時の処理
        /// </summary>
    	void btnCancel_Click(object sender, EventArgs e)
    	{
            FileConvertController ctrler = this.m_FileConvertController;

            if (ctrler.IsMultiSelect == true)
            {
                ctrler.Suspend();
                showCancelDialog();
            }
            else
            {
                ctrler.Cancel(FileConvertController.CancelBehavior.Working);
            }
    	}

        /// <summary>
        /// キャンセルダイアログを表示する
        /// </summary>
        private void showCancelDialog()
        {
            btnCancel.Enabled = false;
            if (this.m_IsShownCancelDialog == true)
            {
                FrmFileConvertCancelDialog dialog = new FrmFileConvertCancelDialog();
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.Cancel)
                {
#if DEBUG
                    Debug.WriteLine("FrmFileConvertCancelDialog is canceled.");
#endif
                    btnCancel.Enabled = true;
                    this.m_FileConvertController.Continue();
                }
                else
                {
                    this.m_IsShownCancelDialog = dialog.IsShownCancelDialog;
                    this.m_CancelBehavior = dialog.SelectedCancelBehavior;
                    this.m_FileConvertController.Cancel(this.m_CancelBehavior);
                }
            }
            else
            {
                this.m_FileConvertController.Cancel(this.m_CancelBehavior);
            }
        }

        /// <summary>
        /// ProgressBarの値を更新する
        /// </summary>
        /// <param name="e"></param>
        private void updateProgress(ConvertInfoEventArgs e)
        {
            prgFileConvert.Value = (long)e.ProgressConvert;
            lblFileConvert.Text = String.Format("{0:0}%", e.ProgressConvert);
            prgFileCount.Value = (long)e.ProgressFileCount;
            int totalCount = e.TotalCount;
            int setteledCount = e.SetteledCount;
            lblFileCount.Text = setteledCount.ToString() + "/" + totalCount.ToString();
        }

        /// <summary>
        /// 全て変換された時の処理
        /// </summary>
        private void notifyFinished()
        {
            this.m_FileConvertController.CleanUp();
            this.Invoke(new CleanUpPanelDelegate(cleanUp), 0);
            if (this.OnFinishConvert != null)
            {
                this.OnFinishConvert(this, null);
            }
        }

		private void dispose ()
		{
			if(components != null)
			{
				components.Dispose();
			}
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                dispose();
            }
            base.Dispose(disposing);
        }

        public void Execute(string dstPath, List<string> srcPaths)
        {
            cleanUp(srcPaths.Count);
            this.m_IsShownCancelDialog = true;

            try
            {
                this.m_FileConvertController.Init();
                ConvertInfo convInfo = new ConvertInfo();
                convInfo.Codec = (VWFileConvertWrapper.Codec)this.cmbCodec.SelectedIndex;
                convInfo.BitRate = (VWFileConvertWrapper.WMA_BitRate)this.cmbBitRateForWMA.SelectedIndex;
                convInfo.BitPerSample = (VWFileConvertWrapper.WAV_BitPerSample)this.cmbSamplePerSec.SelectedIndex;
                convInfo.Bit = (VWFileConvertWrapper.WAV_Bit)this.cmbBitRateForWAV.SelectedIndex;
                convInfo.DestinationPath = dstPath;

                IntPtr thisHandle = this.Handle;

                this.m_FileConvertController.Execute(thisHandle, srcPaths, convInfo);

                // 設定の保存
                saveCurrentSettings();
            }
            catch (Exception e)
            {
                btnAddFiles.Enabled = true;
                System.Diagnostics.Debug.WriteLine("!!!Error FileConvertPanel::Execute e->Message=" + e.Message);
                throw e;
            }
        }

        #region コンストラクタ

		public FileConvertPanel()
		{
            InitializeComponent();

			this.m_RegMgr = CommonSource.RegistryManager.GetInstance();
            this.init();
            this.setTootTips();
            this.setCurrentSettings();
        }
        #endregion

        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileConvertPanel));
            this.lblCodec = new System.Windows.Forms.Label();
            this.cmbCodec = new System.Windows.Forms.ComboBox();
            this.lblFileConvert = new System.Windows.Forms.Label();
            this.lblFileCount = new System.Windows.Forms.Label();
            this.pnlWAV = new System.Windows.Forms.Panel();
            this.lblBitRate = new System.Windows.Forms.Label();
            this.lblSamplePerSec = new System.Windows.Forms.Label();
            this.cmbBitRateForWAV = new System.Windows.Forms.ComboBox();
            this.cmbSamplePerSec = new System.Windows.Forms.ComboBox();
            this.pnlWMA = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblBitRateWMA = new System.Windows.Forms.Label();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cmbBitRateForWMA = new System.Windows.Forms.ComboBox();
            this.prgFileCount = new CommonControl.ImageProgress();
            this.prgFileConvert = new CommonControl.ImageProgress();
            this.btnCancel = new CommonControl.ImageButton();
            this.btnAddFiles = new CommonControl.ImageButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlWAV.SuspendLayout();
            this.pnlWMA.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCodec
            // 
            this.lblCodec.BackColor = System.Drawing.Color.Transparent;
            this.lblCodec.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCodec.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCodec.Location = new System.Drawing.Point(17, 26);
            this.lblCodec.Name = "lblCodec";
            this.lblCodec.Size = new System.Drawing.Size(50, 11);
            this.lblCodec.TabIndex = 20;
            // 
            // cmbCodec
            // 
            this.cmbCodec.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbCodec.FormattingEnabled = true;
            this.cmbCodec.Location = new System.Drawing.Point(79, 23);
            this.cmbCodec.Name = "cmbCodec";
            this.cmbCodec.Size = new System.Drawing.Size(90, 20);
            this.cmbCodec.TabIndex = 17;
            this.cmbCodec.SelectedIndexChanged += new System.EventHandler(this.cmbCodec_SelectedIndexChanged);
            this.cmbCodec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbbox_KeyPress);
            // 
            // lblFileConvert
            // 
            this.lblFileConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileConvert.AutoSize = true;
            this.lblFileConvert.BackColor = System.Drawing.Color.Transparent;
            this.lblFileConvert.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileConvert.Location = new System.Drawing.Point(716, 19);
            this.lblFileConvert.Name = "lblFileConvert";
            this.lblFileConvert.Size = new System.Drawing.Size(25, 11);
            this.lblFileConvert.TabIndex = 27;
            this.lblFileConvert.Text = "0.0%";
            this.lblFileConvert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileCount
            // 
            this.lblFileCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileCount.AutoSize = true;
            this.lblFileCount.BackColor = System.Drawing.Color.Transparent;
            this.lblFileCount.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileCount.Location = new System.Drawing.Point(716, 36);
            this.lblFileCount.Name = "lblFileCount";
            this.lblFileCount.Size = new System.Drawing.Size(23, 11);
            this.lblFileCount.TabIndex = 28;
            this.lblFileCount.Text = "0/0";
            this.lblFileCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlWAV
            // 
            this.pnlWAV.Controls.Add(this.lblBitRate);
            this.pnlWAV.Controls.Add(this.lblSamplePerSec);
            this.pnlWAV.Controls.Add(this.cmbBitRateForWAV);
            this.pnlWAV.Controls.Add(this.cmbSamplePerSec);
            this.pnlWAV.Location = new System.Drawing.Point(172, 0);
            this.pnlWAV.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWAV.Name = "pnlWAV";
            this.pnlWAV.Size = new System.Drawing.Size(399, 63);
            this.pnlWAV.TabIndex = 29;
            // 
            // lblBitRate
            // 
            this.lblBitRate.BackColor = System.Drawing.Color.Transparent;
            this.lblBitRate.Location = new System.Drawing.Point(237, 26);
            this.lblBitRate.Name = "lblBitRate";
            this.lblBitRate.Size = new System.Drawing.Size(42, 11);
            this.lblBitRate.TabIndex = 26;
            // 
            // lblSamplePerSec
            // 
            this.lblSamplePerSec.BackColor = System.Drawing.Color.Transparent;
            this.lblSamplePerSec.Location = new System.Drawing.Point(20, 26);
            this.lblSamplePerSec.Name = "lblSamplePerSec";
            this.lblSamplePerSec.Size = new System.Drawing.Size(96, 11);
            this.lblSamplePerSec.TabIndex = 25;
            // 
            // cmbBitRateForWAV
            // 
            this.cmbBitRateForWAV.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBitRateForWAV.FormattingEnabled = true;
            this.cmbBitRateForWAV.Location = new System.Drawing.Point(289, 23);
            this.cmbBitRateForWAV.Name = "cmbBitRateForWAV";
            this.cmbBitRateForWAV.Size = new System.Drawing.Size(90, 20);
            this.cmbBitRateForWAV.TabIndex = 24;
            this.cmbBitRateForWAV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbbox_KeyPress);
            // 
            // cmbSamplePerSec
            // 
            this.cmbSamplePerSec.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSamplePerSec.FormattingEnabled = true;
            this.cmbSamplePerSec.Location = new System.Drawing.Point(126, 23);
            this.cmbSamplePerSec.Name = "cmbSamplePerSec";
            this.cmbSamplePerSec.Size = new System.Drawing.Size(90, 20);
            this.cmbSamplePerSec.TabIndex = 23;
            this.cmbSamplePerSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbbox_KeyPress);
            // 
            // pnlWMA
            // 
            this.pnlWMA.Controls.Add(this.textBox1);
            this.pnlWMA.Controls.Add(this.lblBitRateWMA);
            this.pnlWMA.Controls.Add(this.lblFormat);
            this.pnlWMA.Controls.Add(this.cmbBitRateForWMA);
            this.pnlWMA.Location = new System.Drawing.Point(172, 0);
            this.pnlWMA.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWMA.Name = "pnlWMA";
            this.pnlWMA.Size = new System.Drawing.Size(399, 63);
            this.pnlWMA.TabIndex = 30;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(64, 23);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(90, 19);
            this.textBox1.TabIndex = 27;
            this.textBox1.Text = "CBR";
            // 
            // lblBitRateWMA
            // 
            this.lblBitRateWMA.BackColor = System.Drawing.Color.Transparent;
            this.lblBitRateWMA.Location = new System.Drawing.Point(178, 26);
            this.lblBitRateWMA.Name = "lblBitRateWMA";
            this.lblBitRateWMA.Size = new System.Drawing.Size(88, 11);
            this.lblBitRateWMA.TabIndex = 26;
            // 
            // lblFormat
            // 
            this.lblFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblFormat.Location = new System.Drawing.Point(20, 26);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(22, 10);
            this.lblFormat.TabIndex = 25;
            // 
            // cmbBitRateForWMA
            // 
            this.cmbBitRateForWMA.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBitRateForWMA.FormattingEnabled = true;
            this.cmbBitRateForWMA.Location = new System.Drawing.Point(270, 23);
            this.cmbBitRateForWMA.Name = "cmbBitRateForWMA";
            this.cmbBitRateForWMA.Size = new System.Drawing.Size(109, 20);
            this.cmbBitRateForWMA.TabIndex = 24;
            this.cmbBitRateForWMA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbbox_KeyPress);
            // 
            // prgFileCount
            // 
            this.prgFileCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prgFileCount.BackColor = System.Drawing.SystemColors.Control;
            this.prgFileCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("prgFileCount.BackgroundImage")));
            this.prgFileCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.prgFileCount.Location = new System.Drawing.Point(595, 36);
            this.prgFileCount.Margin = new System.Windows.Forms.Padding(0);
            this.prgFileCount.MaximumSize = new System.Drawing.Size(111, 10);
            this.prgFileCount.MinimumSize = new System.Drawing.Size(111, 10);
            this.prgFileCount.Name = "prgFileCount";
            this.prgFileCount.Size = new System.Drawing.Size(111, 10);
            this.prgFileCount.TabIndex = 26;
            this.prgFileCount.Value = 20;
            // 
            // prgFileConvert
            // 
            this.prgFileConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prgFileConvert.BackColor = System.Drawing.SystemColors.Control;
            this.prgFileConvert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("prgFileConvert.BackgroundImage")));
            this.prgFileConvert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.prgFileConvert.Location = new System.Drawing.Point(595, 18);
            this.prgFileConvert.Margin = new System.Windows.Forms.Padding(0);
            this.prgFileConvert.MaximumSize = new System.Drawing.Size(111, 10);
            this.prgFileConvert.MinimumSize = new System.Drawing.Size(111, 10);
            this.prgFileConvert.Name = "prgFileConvert";
            this.prgFileConvert.Size = new System.Drawing.Size(111, 10);
            this.prgFileConvert.TabIndex = 23;
            this.prgFileConvert.Value = 70;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ImageBackGround_Disable = null;
            this.btnCancel.ImageBackGround_Focus = null;
            this.btnCancel.ImageBackGround_Normal = null;
            this.btnCancel.ImageBackGround_Push = null;
            this.btnCancel.Location = new System.Drawing.Point(813, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFiles.BackColor = System.Drawing.Color.Transparent;
            this.btnAddFiles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddFiles.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnAddFiles.FlatAppearance.BorderSize = 0;
            this.btnAddFiles.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddFiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFiles.ImageBackGround_Disable = null;
            this.btnAddFiles.ImageBackGround_Focus = null;
            this.btnAddFiles.ImageBackGround_Normal = null;
            this.btnAddFiles.ImageBackGround_Push = null;
            this.btnAddFiles.Location = new System.Drawing.Point(770, 18);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(39, 25);
            this.btnAddFiles.TabIndex = 24;
            this.btnAddFiles.UseVisualStyleBackColor = true;
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // FileConvertPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(216)))));
            this.Controls.Add(this.pnlWMA);
            this.Controls.Add(this.lblFileCount);
            this.Controls.Add(this.lblFileConvert);
            this.Controls.Add(this.prgFileCount);
            this.Controls.Add(this.prgFileConvert);
            this.Controls.Add(this.lblCodec);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddFiles);
            this.Controls.Add(this.cmbCodec);
            this.Controls.Add(this.pnlWAV);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(0, 63);
            this.MinimumSize = new System.Drawing.Size(896, 63);
            this.Name = "FileConvertPanel";
            this.Size = new System.Drawing.Size(896, 63);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FileConvertPanel_MouseMove);
            this.pnlWAV.ResumeLayout(false);
            this.pnlWMA.ResumeLayout(false);
            this.pnlWMA.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


        private void cmbCodec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 == this.cmbCodec.SelectedIndex)
            {
                pnlWAV.Show();
                pnlWMA.Hide();
            }
            else
            {               
                pnlWAV.Hide();
                pnlWMA.Show();
            }
        }

        /// <summary>
        /// 追加ボタン押下
        /// </summary>
        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            m_IsShownCancelDialog = true;
            if (this.OnSetConvertObject != null)
            {
                this.OnSetConvertObject(this, null);
            }
        }


        private void FileConvertPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // 子コントロールを取得する
            Control ctrl = ((Control)sender).GetChildAtPoint(e.Location);

            // 子コントロール上に来ているかの確認
            if (ctrl != null)
            {
                if (ctrl.Enabled == false && this.m_IsToolTipShown == false)
                {
                    //ツールチップの文字列を取得
                    string strToolTip = toolTip.GetToolTip(ctrl);

                    Point p = new Point(ctrl.Width / 2, ctrl.Height / 2);

                    //ツールチップを表示させる
                    toolTip.Show(strToolTip, ctrl, p, toolTip.AutoPopDelay);
                    //マウスをドラッグなどしている間に何度も呼ばれないようにフラグをオンにする
                    this.m_IsToolTipShown = true;
                }
            }
            else
            {
                // 非表示
                toolTip.Hide(this);

                // チップ表示フラグをOFFに
                this.m_IsToolTipShown = false;
            }
        }

        /// <summary>
        /// コンボボックスへのキー入力を無効にする
        /// </summary>
        private void cmbbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

    }
}
