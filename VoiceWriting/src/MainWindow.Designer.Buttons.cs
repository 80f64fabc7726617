using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Management;
using System.DirectoryServices;
using Microsoft.Win32;
using AxVSTimeSliderExLib;
using CommonControl;
using CommonSource;

/// <summary>
/// 音声文字起こし支援アプリケーションの機能を実装する名前空間
/// </summary>
namespace VoiceWriting {
    /// <summary>
    /// アプリの全般機能を実装する画面クラス
    /// </summary>
    public partial class MainWindow : Form {
        /// <summary>
        /// ツールバー、インデックス、話者、波形編集ボタンの初期化処理
        /// </summary>
        private void InitializeComponentPart3() {
            this.CharSetImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CharSetImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CharSetImageButton.ImageBackGround_Disable = null;
            this.CharSetImageButton.ImageBackGround_Focus = null;
            this.CharSetImageButton.ImageBackGround_Normal = null;
            this.CharSetImageButton.ImageBackGround_Push = null;
            this.CharSetImageButton.Location = new System.Drawing.Point(304, 9);
            this.CharSetImageButton.Name = "CharSetImageButton";
            this.CharSetImageButton.Size = new System.Drawing.Size(36, 26);
            this.CharSetImageButton.TabIndex = 22;
            this.CharSetImageButton.TabStop = false;
            this.CharSetImageButton.UseVisualStyleBackColor = true;
            this.CharSetImageButton.Click += new System.EventHandler(this.CharSetImageButton_Click);
            // 
            // PasteImageButton
            // 
            this.PasteImageButton.BackColor = System.Drawing.Color.Transparent;
            this.PasteImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PasteImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.PasteImageButton.FlatAppearance.BorderSize = 0;
            this.PasteImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PasteImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PasteImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PasteImageButton.ImageBackGround_Disable = null;
            this.PasteImageButton.ImageBackGround_Focus = null;
            this.PasteImageButton.ImageBackGround_Normal = null;
            this.PasteImageButton.ImageBackGround_Push = null;
            this.PasteImageButton.Location = new System.Drawing.Point(243, 9);
            this.PasteImageButton.Name = "PasteImageButton";
            this.PasteImageButton.Size = new System.Drawing.Size(36, 26);
            this.PasteImageButton.TabIndex = 21;
            this.PasteImageButton.TabStop = false;
            this.PasteImageButton.UseVisualStyleBackColor = true;
            this.PasteImageButton.Click += new System.EventHandler(this.PasteImageButton_Click);
            // 
            // CopyImageButton
            // 
            this.CopyImageButton.BackColor = System.Drawing.Color.Transparent;
            this.CopyImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CopyImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.CopyImageButton.FlatAppearance.BorderSize = 0;
            this.CopyImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CopyImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CopyImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CopyImageButton.ImageBackGround_Disable = null;
            this.CopyImageButton.ImageBackGround_Focus = null;
            this.CopyImageButton.ImageBackGround_Normal = null;
            this.CopyImageButton.ImageBackGround_Push = null;
            this.CopyImageButton.Location = new System.Drawing.Point(201, 9);
            this.CopyImageButton.Name = "CopyImageButton";
            this.CopyImageButton.Size = new System.Drawing.Size(36, 26);
            this.CopyImageButton.TabIndex = 20;
            this.CopyImageButton.TabStop = false;
            this.CopyImageButton.UseVisualStyleBackColor = true;
            this.CopyImageButton.Click += new System.EventHandler(this.CopyImageButton_Click);
            // 
            // CutImageButton
            // 
            this.CutImageButton.BackColor = System.Drawing.Color.Transparent;
            this.CutImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CutImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.CutImageButton.FlatAppearance.BorderSize = 0;
            this.CutImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CutImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CutImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CutImageButton.ImageBackGround_Disable = null;
            this.CutImageButton.ImageBackGround_Focus = null;
            this.CutImageButton.ImageBackGround_Normal = null;
            this.CutImageButton.ImageBackGround_Push = null;
            this.CutImageButton.Location = new System.Drawing.Point(159, 9);
            this.CutImageButton.Name = "CutImageButton";
            this.CutImageButton.Size = new System.Drawing.Size(36, 26);
            this.CutImageButton.TabIndex = 19;
            this.CutImageButton.TabStop = false;
            this.CutImageButton.UseVisualStyleBackColor = true;
            this.CutImageButton.Click += new System.EventHandler(this.CutImageButton_Click);
            // 
            // SaveIimageButton
            // 
            this.SaveIimageButton.BackColor = System.Drawing.Color.Transparent;
            this.SaveIimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SaveIimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.SaveIimageButton.FlatAppearance.BorderSize = 0;
            this.SaveIimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SaveIimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SaveIimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveIimageButton.ImageBackGround_Disable = null;
            this.SaveIimageButton.ImageBackGround_Focus = null;
            this.SaveIimageButton.ImageBackGround_Normal = null;
            this.SaveIimageButton.ImageBackGround_Push = null;
            this.SaveIimageButton.Location = new System.Drawing.Point(96, 9);
            this.SaveIimageButton.Name = "SaveIimageButton";
            this.SaveIimageButton.Size = new System.Drawing.Size(36, 26);
            this.SaveIimageButton.TabIndex = 18;
            this.SaveIimageButton.TabStop = false;
            this.SaveIimageButton.UseVisualStyleBackColor = false;
            this.SaveIimageButton.Click += new System.EventHandler(this.SaveIimageButton_Click);
            // 
            // OpenIimageButton
            // 
            this.OpenIimageButton.BackColor = System.Drawing.Color.Transparent;
            this.OpenIimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OpenIimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.OpenIimageButton.FlatAppearance.BorderSize = 0;
            this.OpenIimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.OpenIimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.OpenIimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenIimageButton.ImageBackGround_Disable = null;
            this.OpenIimageButton.ImageBackGround_Focus = null;
            this.OpenIimageButton.ImageBackGround_Normal = null;
            this.OpenIimageButton.ImageBackGround_Push = null;
            this.OpenIimageButton.Location = new System.Drawing.Point(54, 9);
            this.OpenIimageButton.Name = "OpenIimageButton";
            this.OpenIimageButton.Size = new System.Drawing.Size(36, 26);
            this.OpenIimageButton.TabIndex = 17;
            this.OpenIimageButton.TabStop = false;
            this.OpenIimageButton.UseVisualStyleBackColor = true;
            this.OpenIimageButton.Click += new System.EventHandler(this.OpenIimageButton_Click);
            // 
            // NewCleateIimageButton
            // 
            this.NewCleateIimageButton.BackColor = System.Drawing.Color.Transparent;
            this.NewCleateIimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewCleateIimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.NewCleateIimageButton.FlatAppearance.BorderSize = 0;
            this.NewCleateIimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.NewCleateIimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.NewCleateIimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NewCleateIimageButton.ImageBackGround_Disable = null;
            this.NewCleateIimageButton.ImageBackGround_Focus = null;
            this.NewCleateIimageButton.ImageBackGround_Normal = null;
            this.NewCleateIimageButton.ImageBackGround_Push = null;
            this.NewCleateIimageButton.Location = new System.Drawing.Point(12, 9);
            this.NewCleateIimageButton.Name = "NewCleateIimageButton";
            this.NewCleateIimageButton.Size = new System.Drawing.Size(36, 26);
            this.NewCleateIimageButton.TabIndex = 16;
            this.NewCleateIimageButton.TabStop = false;
            this.NewCleateIimageButton.UseVisualStyleBackColor = true;
            this.NewCleateIimageButton.Click += new System.EventHandler(this.NewCleateIimageButton_Click);
            // 
            // disabledScribeSlider
            // 
            this.disabledScribeSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.disabledScribeSlider.BackColor = System.Drawing.Color.FromArgb(240, ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.disabledScribeSlider.Location = new System.Drawing.Point(139, 17);
            this.disabledScribeSlider.MaximumSize = new System.Drawing.Size(0, 26);
            this.disabledScribeSlider.MinimumSize = new System.Drawing.Size(610, 26);
            this.disabledScribeSlider.Name = "disabledScribeSlider";
            this.disabledScribeSlider.Size = new System.Drawing.Size(610, 26);
            this.disabledScribeSlider.TabIndex = 18;

            // 
            // SerchSpeelerDelimageButton
            // 
            this.SerchSpeelerDelimageButton.BackColor = System.Drawing.Color.Transparent;
            this.SerchSpeelerDelimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SerchSpeelerDelimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.SerchSpeelerDelimageButton.FlatAppearance.BorderSize = 0;
            this.SerchSpeelerDelimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SerchSpeelerDelimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SerchSpeelerDelimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SerchSpeelerDelimageButton.ImageBackGround_Disable = null;
            this.SerchSpeelerDelimageButton.ImageBackGround_Focus = null;
            this.SerchSpeelerDelimageButton.ImageBackGround_Normal = null;
            this.SerchSpeelerDelimageButton.ImageBackGround_Push = null;
            this.SerchSpeelerDelimageButton.Location = new System.Drawing.Point(94, 18);
            this.SerchSpeelerDelimageButton.Name = "SerchSpeelerDelimageButton";
            this.SerchSpeelerDelimageButton.Size = new System.Drawing.Size(39, 25);
            this.SerchSpeelerDelimageButton.TabIndex = 11;
            this.SerchSpeelerDelimageButton.TabStop = false;
            this.SerchSpeelerDelimageButton.UseVisualStyleBackColor = true;
            // 
            // IndeximageButtonSkip
            // 
            this.IndeximageButtonSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IndeximageButtonSkip.BackColor = System.Drawing.Color.Transparent;
            this.IndeximageButtonSkip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.IndeximageButtonSkip.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.IndeximageButtonSkip.FlatAppearance.BorderSize = 0;
            this.IndeximageButtonSkip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.IndeximageButtonSkip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.IndeximageButtonSkip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IndeximageButtonSkip.ImageBackGround_Disable = null;
            this.IndeximageButtonSkip.ImageBackGround_Focus = null;
            this.IndeximageButtonSkip.ImageBackGround_Normal = null;
            this.IndeximageButtonSkip.ImageBackGround_Push = null;
            this.IndeximageButtonSkip.Location = new System.Drawing.Point(849, 18);
            this.IndeximageButtonSkip.Name = "IndeximageButtonSkip";
            this.IndeximageButtonSkip.Size = new System.Drawing.Size(39, 25);
            this.IndeximageButtonSkip.TabIndex = 15;
            this.IndeximageButtonSkip.TabStop = false;
            this.IndeximageButtonSkip.UseVisualStyleBackColor = true;
            this.IndeximageButtonSkip.Click += new System.EventHandler(this.IndeximageButtonSkip_Click);
            // 
            // IndexDelimageButton
            // 
            this.IndexDelimageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IndexDelimageButton.BackColor = System.Drawing.Color.Transparent;
            this.IndexDelimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.IndexDelimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.IndexDelimageButton.FlatAppearance.BorderSize = 0;
            this.IndexDelimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.IndexDelimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.IndexDelimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IndexDelimageButton.ImageBackGround_Disable = null;
            this.IndexDelimageButton.ImageBackGround_Focus = null;
            this.IndexDelimageButton.ImageBackGround_Normal = null;
            this.IndexDelimageButton.ImageBackGround_Push = null;
            this.IndexDelimageButton.Location = new System.Drawing.Point(806, 18);
            this.IndexDelimageButton.Name = "IndexDelimageButton";
            this.IndexDelimageButton.Size = new System.Drawing.Size(39, 25);
            this.IndexDelimageButton.TabIndex = 14;
            this.IndexDelimageButton.TabStop = false;
            this.IndexDelimageButton.UseVisualStyleBackColor = true;
            this.IndexDelimageButton.Click += new System.EventHandler(this.IndexDelimageButton_Click);
            // 
            // IndeximageButton
            // 
            this.IndeximageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IndeximageButton.BackColor = System.Drawing.Color.Transparent;
            this.IndeximageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.IndeximageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.IndeximageButton.FlatAppearance.BorderSize = 0;
            this.IndeximageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.IndeximageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.IndeximageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IndeximageButton.ImageBackGround_Disable = null;
            this.IndeximageButton.ImageBackGround_Focus = null;
            this.IndeximageButton.ImageBackGround_Normal = null;
            this.IndeximageButton.ImageBackGround_Push = null;
            this.IndeximageButton.Location = new System.Drawing.Point(763, 18);
            this.IndeximageButton.Name = "IndeximageButton";
            this.IndeximageButton.Size = new System.Drawing.Size(39, 25);
            this.IndeximageButton.TabIndex = 13;
            this.IndeximageButton.TabStop = false;
            this.IndeximageButton.UseVisualStyleBackColor = true;
            this.IndeximageButton.Click += new System.EventHandler(this.IndeximageButton_Click);
            // 
            // SerchSpeekerSetimageButton
            // 
            this.SerchSpeekerSetimageButton.BackColor = System.Drawing.Color.Transparent;
            this.SerchSpeekerSetimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SerchSpeekerSetimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.SerchSpeekerSetimageButton.FlatAppearance.BorderSize = 0;
            this.SerchSpeekerSetimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SerchSpeekerSetimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SerchSpeekerSetimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SerchSpeekerSetimageButton.ImageBackGround_Disable = null;
            this.SerchSpeekerSetimageButton.ImageBackGround_Focus = null;
            this.SerchSpeekerSetimageButton.ImageBackGround_Normal = null;
            this.SerchSpeekerSetimageButton.ImageBackGround_Push = null;
            this.SerchSpeekerSetimageButton.Location = new System.Drawing.Point(52, 18);
            this.SerchSpeekerSetimageButton.Name = "SerchSpeekerSetimageButton";
            this.SerchSpeekerSetimageButton.Size = new System.Drawing.Size(39, 25);
            this.SerchSpeekerSetimageButton.TabIndex = 12;
            this.SerchSpeekerSetimageButton.TabStop = false;
            this.SerchSpeekerSetimageButton.UseVisualStyleBackColor = true;
            // 
            // SerchSpeelerimageButton
            // 
            this.SerchSpeelerimageButton.BackColor = System.Drawing.Color.Transparent;
            this.SerchSpeelerimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SerchSpeelerimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.SerchSpeelerimageButton.FlatAppearance.BorderSize = 0;
            this.SerchSpeelerimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SerchSpeelerimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SerchSpeelerimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SerchSpeelerimageButton.ImageBackGround_Disable = null;
            this.SerchSpeelerimageButton.ImageBackGround_Focus = null;
            this.SerchSpeelerimageButton.ImageBackGround_Normal = null;
            this.SerchSpeelerimageButton.ImageBackGround_Push = null;
            this.SerchSpeelerimageButton.Location = new System.Drawing.Point(10, 18);
            this.SerchSpeelerimageButton.Name = "SerchSpeelerimageButton";
            this.SerchSpeelerimageButton.Size = new System.Drawing.Size(39, 25);
            this.SerchSpeelerimageButton.TabIndex = 11;
            this.SerchSpeelerimageButton.TabStop = false;
            this.SerchSpeelerimageButton.UseVisualStyleBackColor = true;
            // 
            // speakerButtonE
            // 
            this.speakerButtonE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.speakerButtonE.BackColor = System.Drawing.Color.Transparent;
            this.speakerButtonE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.speakerButtonE.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.speakerButtonE.FlatAppearance.BorderSize = 0;
            this.speakerButtonE.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.speakerButtonE.ImageBackGround_Disable = null;
            this.speakerButtonE.ImageBackGround_Focus = null;
            this.speakerButtonE.ImageBackGround_Normal = null;
            this.speakerButtonE.ImageBackGround_Push = null;
            this.speakerButtonE.Location = new System.Drawing.Point(854, 10);
            this.speakerButtonE.Margin = new Padding(0);
            this.speakerButtonE.MaximumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonE.MinimumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonE.Name = "speakerButtonE";
            this.speakerButtonE.Size = new System.Drawing.Size(32, 33);
            this.speakerButtonE.TabIndex = 31;
            this.speakerButtonE.UseVisualStyleBackColor = true;
            this.speakerButtonE.Value = ((uint)(0u));
            // 
            // speakerButtonD
            // 
            this.speakerButtonD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.speakerButtonD.BackColor = System.Drawing.Color.Transparent;
            this.speakerButtonD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.speakerButtonD.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.speakerButtonD.FlatAppearance.BorderSize = 0;
            this.speakerButtonD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.speakerButtonD.ImageBackGround_Disable = null;
            this.speakerButtonD.ImageBackGround_Focus = null;
            this.speakerButtonD.ImageBackGround_Normal = null;
            this.speakerButtonD.ImageBackGround_Push = null;
            this.speakerButtonD.Location = new System.Drawing.Point(815, 10);
            this.speakerButtonD.Margin = new Padding(0);
            this.speakerButtonD.MaximumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonD.MinimumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonD.Name = "speakerButtonD";
            this.speakerButtonD.Size = new System.Drawing.Size(32, 33);
            this.speakerButtonD.TabIndex = 30;
            this.speakerButtonD.UseVisualStyleBackColor = true;
            this.speakerButtonD.Value = ((uint)(0u));
            // 
            // speakerButtonC
            // 
            this.speakerButtonC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.speakerButtonC.BackColor = System.Drawing.Color.Transparent;
            this.speakerButtonC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.speakerButtonC.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.speakerButtonC.FlatAppearance.BorderSize = 0;
            this.speakerButtonC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.speakerButtonC.ImageBackGround_Disable = null;
            this.speakerButtonC.ImageBackGround_Focus = null;
            this.speakerButtonC.ImageBackGround_Normal = null;
            this.speakerButtonC.ImageBackGround_Push = null;
            this.speakerButtonC.Location = new System.Drawing.Point(776, 10);
            this.speakerButtonC.Margin = new Padding(0);
            this.speakerButtonC.MaximumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonC.MinimumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonC.Name = "speakerButtonC";
            this.speakerButtonC.Size = new System.Drawing.Size(32, 33);
            this.speakerButtonC.TabIndex = 29;
            this.speakerButtonC.UseVisualStyleBackColor = true;
            this.speakerButtonC.Value = ((uint)(0u));
            // 
            // speakerButtonB
            // 
            this.speakerButtonB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.speakerButtonB.BackColor = System.Drawing.Color.Transparent;
            this.speakerButtonB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.speakerButtonB.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.speakerButtonB.FlatAppearance.BorderSize = 0;
            this.speakerButtonB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.speakerButtonB.ImageBackGround_Disable = null;
            this.speakerButtonB.ImageBackGround_Focus = null;
            this.speakerButtonB.ImageBackGround_Normal = null;
            this.speakerButtonB.ImageBackGround_Push = null;
            this.speakerButtonB.Location = new System.Drawing.Point(737, 10);
            this.speakerButtonB.Margin = new Padding(0);
            this.speakerButtonB.MaximumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonB.MinimumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonB.Name = "speakerButtonB";
            this.speakerButtonB.Size = new System.Drawing.Size(32, 33);
            this.speakerButtonB.TabIndex = 28;
            this.speakerButtonB.UseVisualStyleBackColor = true;
            this.speakerButtonB.Value = ((uint)(0u));
            // 
            // speakerButtonA
            // 
            this.speakerButtonA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.speakerButtonA.BackColor = System.Drawing.Color.Transparent;
            this.speakerButtonA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.speakerButtonA.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.speakerButtonA.FlatAppearance.BorderSize = 0;
            this.speakerButtonA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.speakerButtonA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.speakerButtonA.ImageBackGround_Disable = null;
            this.speakerButtonA.ImageBackGround_Focus = null;
            this.speakerButtonA.ImageBackGround_Normal = null;
            this.speakerButtonA.ImageBackGround_Push = null;
            this.speakerButtonA.Location = new System.Drawing.Point(698, 10);
            this.speakerButtonA.Margin = new Padding(0);
            this.speakerButtonA.MaximumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonA.MinimumSize = new System.Drawing.Size(32, 33);
            this.speakerButtonA.Name = "speakerButtonA";
            this.speakerButtonA.Size = new System.Drawing.Size(32, 33);
            this.speakerButtonA.TabIndex = 27;
            this.speakerButtonA.UseVisualStyleBackColor = true;
            this.speakerButtonA.Value = ((uint)(0u));
            // 
            // WaveEditSetImageButton
            // 
            this.WaveEditSetImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveEditSetImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WaveEditSetImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveEditSetImageButton.FlatAppearance.BorderSize = 0;
            this.WaveEditSetImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveEditSetImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveEditSetImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveEditSetImageButton.ImageBackGround_Disable = null;
            this.WaveEditSetImageButton.ImageBackGround_Focus = null;
            this.WaveEditSetImageButton.ImageBackGround_Normal = null;
            this.WaveEditSetImageButton.ImageBackGround_Push = null;
            this.WaveEditSetImageButton.Location = new System.Drawing.Point(633, 15);
            this.WaveEditSetImageButton.Name = "WaveEditSetImageButton";
            this.WaveEditSetImageButton.Size = new System.Drawing.Size(39, 25);
            this.WaveEditSetImageButton.TabIndex = 26;
            this.WaveEditSetImageButton.UseVisualStyleBackColor = true;
            // 
            // WaveInitImageButton
            // 
            this.WaveInitImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveInitImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WaveInitImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveInitImageButton.FlatAppearance.BorderSize = 0;
            this.WaveInitImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveInitImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveInitImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveInitImageButton.ImageBackGround_Disable = null;
            this.WaveInitImageButton.ImageBackGround_Focus = null;
            this.WaveInitImageButton.ImageBackGround_Normal = null;
            this.WaveInitImageButton.ImageBackGround_Push = null;
            this.WaveInitImageButton.Location = new System.Drawing.Point(576, 15);
            this.WaveInitImageButton.Name = "WaveInitImageButton";
            this.WaveInitImageButton.Size = new System.Drawing.Size(38, 25);
            this.WaveInitImageButton.TabIndex = 25;
            this.WaveInitImageButton.UseVisualStyleBackColor = true;
            // 
            // WaveReturnImageButton
            // 
            this.WaveReturnImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveReturnImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WaveReturnImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveReturnImageButton.FlatAppearance.BorderSize = 0;
            this.WaveReturnImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveReturnImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveReturnImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveReturnImageButton.ImageBackGround_Disable = null;
            this.WaveReturnImageButton.ImageBackGround_Focus = null;
            this.WaveReturnImageButton.ImageBackGround_Normal = null;
            this.WaveReturnImageButton.ImageBackGround_Push = null;
            this.WaveReturnImageButton.Location = new System.Drawing.Point(538, 15);
            this.WaveReturnImageButton.Name = "WaveReturnImageButton";
            this.WaveReturnImageButton.Size = new System.Drawing.Size(38, 25);
            this.WaveReturnImageButton.TabIndex = 24;
            this.WaveReturnImageButton.UseVisualStyleBackColor = true;
            // 
            // WaveDelnoiseImageButton
            // 
            this.WaveDelnoiseImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveDelnoiseImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WaveDelnoiseImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveDelnoiseImageButton.FlatAppearance.BorderSize = 0;
            this.WaveDelnoiseImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveDelnoiseImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveDelnoiseImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveDelnoiseImageButton.ImageBackGround_Disable = null;
            this.WaveDelnoiseImageButton.ImageBackGround_Focus = null;
            this.WaveDelnoiseImageButton.ImageBackGround_Normal = null;
            this.WaveDelnoiseImageButton.ImageBackGround_Push = null;
            this.WaveDelnoiseImageButton.Location = new System.Drawing.Point(481, 15);
            this.WaveDelnoiseImageButton.Name = "WaveDelnoiseImageButton";
            this.WaveDelnoiseImageButton.Size = new System.Drawing.Size(38, 25);
            this.WaveDelnoiseImageButton.TabIndex = 23;
            this.WaveDelnoiseImageButton.UseVisualStyleBackColor = true;
            // 
            // WaveRegnoiseImageButton
            // 
            this.WaveRegnoiseImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveRegnoiseImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WaveRegnoiseImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveRegnoiseImageButton.FlatAppearance.BorderSize = 0;
            this.WaveRegnoiseImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveRegnoiseImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveRegnoiseImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveRegnoiseImageButton.ImageBackGround_Disable = null;
            this.WaveRegnoiseImageButton.ImageBackGround_Focus = null;
            this.WaveRegnoiseImageButton.ImageBackGround_Normal = null;
            this.WaveRegnoiseImageButton.ImageBackGround_Push = null;
            this.WaveRegnoiseImageButton.Location = new System.Drawing.Point(443, 15);
            this.WaveRegnoiseImageButton.Name = "WaveRegnoiseImageButton";
            this.WaveRegnoiseImageButton.Size = new System.Drawing.Size(38, 25);
            this.WaveRegnoiseImageButton.TabIndex = 22;
            this.WaveRegnoiseImageButton.UseVisualStyleBackColor = true;
            // 
            // WaveLevelupImageButton
            // 
            this.WaveLevelupImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveLevelupImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WaveLevelupImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveLevelupImageButton.FlatAppearance.BorderSize = 0;
            this.WaveLevelupImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveLevelupImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveLevelupImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveLevelupImageButton.ImageBackGround_Disable = null;
            this.WaveLevelupImageButton.ImageBackGround_Focus = null;
            this.WaveLevelupImageButton.ImageBackGround_Normal = null;
            this.WaveLevelupImageButton.ImageBackGround_Push = null;
            this.WaveLevelupImageButton.Location = new System.Drawing.Point(384, 15);
            this.WaveLevelupImageButton.Name = "WaveLevelupImageButton";
            this.WaveLevelupImageButton.Size = new System.Drawing.Size(38, 25);
            this.WaveLevelupImageButton.TabIndex = 21;
            this.WaveLevelupImageButton.UseVisualStyleBackColor = true;
            // 
            // WaveLeveldownImageButton
            // 
            this.WaveLeveldownImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveLeveldownImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WaveLeveldownImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveLeveldownImageButton.FlatAppearance.BorderSize = 0;
            this.WaveLeveldownImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveLeveldownImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveLeveldownImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveLeveldownImageButton.ImageBackGround_Disable = null;
            this.WaveLeveldownImageButton.ImageBackGround_Focus = null;
            this.WaveLeveldownImageButton.ImageBackGround_Normal = null;
            this.WaveLeveldownImageButton.ImageBackGround_Push = null;
            this.WaveLeveldownImageButton.Location = new System.Drawing.Point(346, 15);
            this.WaveLeveldownImageButton.Name = "WaveLeveldownImageButton";
            this.WaveLeveldownImageButton.Size = new System.Drawing.Size(38, 25);
            this.WaveLeveldownImageButton.TabIndex = 20;
            this.WaveLeveldownImageButton.UseVisualStyleBackColor = true;
            // 
            // WaveiNonsoundImageButton
            // 
            this.WaveiNonsoundImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveiNonsoundImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WaveiNonsoundImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveiNonsoundImageButton.FlatAppearance.BorderSize = 0;
            this.WaveiNonsoundImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveiNonsoundImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveiNonsoundImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveiNonsoundImageButton.ImageBackGround_Disable = null;
            this.WaveiNonsoundImageButton.ImageBackGround_Focus = null;
            this.WaveiNonsoundImageButton.ImageBackGround_Normal = null;
            this.WaveiNonsoundImageButton.ImageBackGround_Push = null;
            this.WaveiNonsoundImageButton.Location = new System.Drawing.Point(304, 15);
            this.WaveiNonsoundImageButton.Name = "WaveiNonsoundImageButton";
            this.WaveiNonsoundImageButton.Size = new System.Drawing.Size(39, 25);
            this.WaveiNonsoundImageButton.TabIndex = 19;
            this.WaveiNonsoundImageButton.UseVisualStyleBackColor = true;
            // 
            // WaveDeleImageButton
            // 
            this.WaveDeleImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveDeleImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WaveDeleImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveDeleImageButton.FlatAppearance.BorderSize = 0;
            this.WaveDeleImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveDeleImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveDeleImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WaveDeleImageButton.ImageBackGround_Disable = null;
            this.WaveDeleImageButton.ImageBackGround_Focus = null;
            this.WaveDeleImageButton.ImageBackGround_Normal = null;
            this.WaveDeleImageButton.ImageBackGround_Push = null;
            this.WaveDeleImageButton.Location = new System.Drawing.Point(239, 15);
            this.WaveDeleImageButton.Name = "WaveDeleImageButton";
            this.WaveDeleImageButton.Size = new System.Drawing.Size(39, 25);
            this.WaveDeleImageButton.TabIndex = 18;
            this.WaveDeleImageButton.UseVisualStyleBackColor = true;
            // 
            // WavePasteImageButton
            // 
            this.WavePasteImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WavePasteImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.WavePasteImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WavePasteImageButton.FlatAppearance.BorderSize = 0;
            this.WavePasteImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WavePasteImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WavePasteImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WavePasteImageButton.ImageBackGround_Disable = null;
            this.WavePasteImageButton.ImageBackGround_Focus = null;
        }
    }
}
