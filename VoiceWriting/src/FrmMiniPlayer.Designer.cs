namespace VoiceWriting
{
    partial class FrmMiniPlayer
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMiniPlayer));
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.axTimeSlider = new AxVSTimeSliderExLib.AxVSTimeSliderEx();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.levelIndicator = new CommonControl.LevelIndicator();
            this.btnPlay = new CommonControl.ImagePushButton();
            this.volumeSlider = new CommonControl.VolumeSlider();
            this.btnClose = new CommonControl.ImageButton();
            this.btnMaximize = new CommonControl.ImageButton();
            this.btnMinimize = new CommonControl.ImageButton();
            this.soundView = new CommonControl.SoundView();
            this.btnNext = new CommonControl.ImageButton();
            this.btnPrev = new CommonControl.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.axTimeSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(40)))), ((int)(((byte)(29)))));
            this.lblFileName.Font = new System.Drawing.Font("MS UI Gothic", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileName.ForeColor = System.Drawing.Color.White;
            this.lblFileName.Location = new System.Drawing.Point(116, 20);
            this.lblFileName.MaximumSize = new System.Drawing.Size(137, 15);
            this.lblFileName.MinimumSize = new System.Drawing.Size(137, 15);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(137, 15);
            this.lblFileName.TabIndex = 10;
            this.lblFileName.Text = "FileName 20090407";
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(40)))), ((int)(((byte)(29)))));
            this.lblTime.Font = new System.Drawing.Font("MS UI Gothic", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(228)))), ((int)(((byte)(69)))));
            this.lblTime.Location = new System.Drawing.Point(269, 20);
            this.lblTime.MaximumSize = new System.Drawing.Size(137, 15);
            this.lblTime.MinimumSize = new System.Drawing.Size(137, 15);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(137, 15);
            this.lblTime.TabIndex = 11;
            this.lblTime.Text = "00:14:13/00:35:10";
            // 
            // axTimeSlider
            // 
            this.axTimeSlider.Enabled = true;
            this.axTimeSlider.Location = new System.Drawing.Point(116, 35);
            this.axTimeSlider.Margin = new System.Windows.Forms.Padding(0);
            this.axTimeSlider.Name = "axTimeSlider";
            this.axTimeSlider.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axTimeSlider.OcxState")));
            this.axTimeSlider.Size = new System.Drawing.Size(442, 11);
            this.axTimeSlider.TabIndex = 12;
            this.axTimeSlider.DragStart += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragStartEventHandler(this.axTimeSlider_DragStart);
            this.axTimeSlider.PosChanged += new System.EventHandler(this.axTimeSlider_PosChanged);
            this.axTimeSlider.ZoomWindowChanged += new System.EventHandler(this.axTimeSlider_ZoomWindowChanged);
            this.axTimeSlider.DragEnd += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragEndEventHandler(this.axTimeSlider_DragEnd);
            this.axTimeSlider.ThumbFocused += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_ThumbFocusedEventHandler(this.axTimeSlider_ThumbFocused);
            // 
            // levelIndicator
            // 
            this.levelIndicator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.levelIndicator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("levelIndicator.BackgroundImage")));
            this.levelIndicator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.levelIndicator.Location = new System.Drawing.Point(421, 27);
            this.levelIndicator.Margin = new System.Windows.Forms.Padding(0);
            this.levelIndicator.MaximumSize = new System.Drawing.Size(139, 4);
            this.levelIndicator.MinimumSize = new System.Drawing.Size(139, 4);
            this.levelIndicator.Name = "levelIndicator";
            this.levelIndicator.Size = new System.Drawing.Size(139, 4);
            this.levelIndicator.TabIndex = 15;
            this.levelIndicator.Value = ((long)(0));
            // 
            // btnPlay
            // 
            this.btnPlay.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.ImageBackGround_Disable = null;
            this.btnPlay.ImageBackGround_Focus = null;
            this.btnPlay.ImageBackGround_Normal = null;
            this.btnPlay.ImageBackGround_Push = null;
            this.btnPlay.ImageHeight = 25;
            this.btnPlay.ImageWidth = 25;
            this.btnPlay.Location = new System.Drawing.Point(37, 10);
            this.btnPlay.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlay.MaximumSize = new System.Drawing.Size(25, 25);
            this.btnPlay.MinimumSize = new System.Drawing.Size(25, 25);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(25, 25);
            this.btnPlay.TabIndex = 14;
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // volumeSlider
            // 
            this.volumeSlider.BackColor = System.Drawing.Color.Transparent;
            this.volumeSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.volumeSlider.BarWidth = 48;
            this.volumeSlider.Location = new System.Drawing.Point(8, 39);
            this.volumeSlider.Margin = new System.Windows.Forms.Padding(0);
            this.volumeSlider.Maximum = ((long)(65535));
            this.volumeSlider.MaximumSize = new System.Drawing.Size(1000, 14);
            this.volumeSlider.Minimum = ((long)(0));
            this.volumeSlider.MinimumSize = new System.Drawing.Size(14, 14);
            this.volumeSlider.Name = "volumeSlider";
            this.volumeSlider.Size = new System.Drawing.Size(84, 14);
            this.volumeSlider.TabIndex = 13;
            this.volumeSlider.Value = ((long)(0));
            this.volumeSlider.ValueChanged += new System.EventHandler(this.volumeSlider_ValueChanged);
            this.volumeSlider.ThumbTrackingChanged += new System.EventHandler(this.volumeSlider_ThumbTrackingChanged);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ImageBackGround_Disable = null;
            this.btnClose.ImageBackGround_Focus = null;
            this.btnClose.ImageBackGround_Normal = null;
            this.btnClose.ImageBackGround_Push = null;
            this.btnClose.Location = new System.Drawing.Point(586, 40);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(10, 9);
            this.btnClose.TabIndex = 9;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMaximize
            // 
            this.btnMaximize.BackColor = System.Drawing.Color.Transparent;
            this.btnMaximize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMaximize.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnMaximize.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnMaximize.FlatAppearance.BorderSize = 0;
            this.btnMaximize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMaximize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMaximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaximize.ImageBackGround_Disable = null;
            this.btnMaximize.ImageBackGround_Focus = null;
            this.btnMaximize.ImageBackGround_Normal = null;
            this.btnMaximize.ImageBackGround_Push = null;
            this.btnMaximize.Location = new System.Drawing.Point(586, 27);
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new System.Drawing.Size(10, 9);
            this.btnMaximize.TabIndex = 8;
            this.btnMaximize.UseVisualStyleBackColor = true;
            this.btnMaximize.Click += new System.EventHandler(this.btnMaximize_Click);
            // 
            // btnMinimize
            // 
            this.btnMinimize.BackColor = System.Drawing.Color.Transparent;
            this.btnMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMinimize.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnMinimize.FlatAppearance.BorderSize = 0;
            this.btnMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimize.ImageBackGround_Disable = null;
            this.btnMinimize.ImageBackGround_Focus = null;
            this.btnMinimize.ImageBackGround_Normal = null;
            this.btnMinimize.ImageBackGround_Push = null;
            this.btnMinimize.Location = new System.Drawing.Point(586, 13);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(10, 9);
            this.btnMinimize.TabIndex = 6;
            this.btnMinimize.UseVisualStyleBackColor = true;
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // soundView
            // 
            this.soundView.BackColor = System.Drawing.Color.Transparent;
            this.soundView.Location = new System.Drawing.Point(97, 11);
            this.soundView.Margin = new System.Windows.Forms.Padding(0);
            this.soundView.MaximumSize = new System.Drawing.Size(0, 41);
            this.soundView.MinimumSize = new System.Drawing.Size(475, 41);
            this.soundView.Name = "soundView";
            this.soundView.Size = new System.Drawing.Size(475, 41);
            this.soundView.TabIndex = 4;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.ImageBackGround_Disable = null;
            this.btnNext.ImageBackGround_Focus = null;
            this.btnNext.ImageBackGround_Normal = null;
            this.btnNext.ImageBackGround_Push = null;
            this.btnNext.Location = new System.Drawing.Point(65, 11);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(25, 25);
            this.btnNext.TabIndex = 3;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrev.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.ImageBackGround_Disable = null;
            this.btnPrev.ImageBackGround_Focus = null;
            this.btnPrev.ImageBackGround_Normal = null;
            this.btnPrev.ImageBackGround_Push = null;
            this.btnPrev.Location = new System.Drawing.Point(10, 11);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(25, 25);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // FrmMiniPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Magenta;
            this.ClientSize = new System.Drawing.Size(600, 60);
            this.ControlBox = false;
            this.Controls.Add(this.levelIndicator);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.volumeSlider);
            this.Controls.Add(this.axTimeSlider);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMaximize);
            this.Controls.Add(this.btnMinimize);
            this.Controls.Add(this.soundView);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.ForeColor = System.Drawing.Color.Cornsilk;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(600, 60);
            this.MinimumSize = new System.Drawing.Size(600, 60);
            this.Name = "FrmMiniPlayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ミニプレーヤー";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMiniPlayer_FormClosing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmMiniPlayer_KeyUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMiniPlayer_MouseMove);
            this.Load += new System.EventHandler(this.FrmMiniPlayer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axTimeSlider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public CommonControl.ImageButton btnPrev;
        public CommonControl.ImagePushButton btnPlay;
        public CommonControl.ImageButton btnNext;
        internal CommonControl.LevelIndicator levelIndicator;
        private CommonControl.SoundView soundView;
        private CommonControl.ImageButton btnMinimize;
        private CommonControl.ImageButton btnMaximize;
        private CommonControl.ImageButton btnClose;
        public System.Windows.Forms.Label lblFileName;
        public System.Windows.Forms.Label lblTime;
        public AxVSTimeSliderExLib.AxVSTimeSliderEx axTimeSlider;
        public CommonControl.VolumeSlider volumeSlider;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
