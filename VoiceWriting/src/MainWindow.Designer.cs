namespace VoiceWriting
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            // 
            // Kakiokosipanel
            // 
            this.Kakiokosipanel.Size = new System.Drawing.Size(892, 346);
            this.Kakiokosipanel.TabIndex = 9;
            this.Kakiokosipanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWindow_MouseMove);
            // 
            // KakiokosiMemoContextMenuStrip
            // 
            this.KakiokosiMemoContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MemoResetToolStripMenuItem,
            this.toolStripSeparator16,
            this.MemoCutToolStripMenuItem,
            this.MemoCopyToolStripMenuItem,
            this.MemoPasteToolStripMenuItem,
            this.MemoClearToolStripMenuItem,
            this.toolStripSeparator17,
            this.MemoSelectAllLToolStripMenuItem,
            this.toolStripSeparator18,
            this.MemoCounterPasteToolStripMenuItem});
            this.KakiokosiMemoContextMenuStrip.Name = "KakiokosiMemoContextMenuStrip";
            this.KakiokosiMemoContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.KakiokosiMemoContextMenuStrip.ShowImageMargin = false;
            this.KakiokosiMemoContextMenuStrip.Size = new System.Drawing.Size(207, 176);
            // 
            // MemoResetToolStripMenuItem
            // 
            this.MemoResetToolStripMenuItem.Name = "MemoResetToolStripMenuItem";
            this.MemoResetToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.MemoResetToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.MemoResetToolStripMenuItem.Text = "元に戻す(&U)";
            this.MemoResetToolStripMenuItem.Click += new System.EventHandler(this.MemoResetToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(203, 6);
            // 
            // MemoCutToolStripMenuItem
            // 
            this.MemoCutToolStripMenuItem.Name = "MemoCutToolStripMenuItem";
            this.MemoCutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.MemoCutToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.MemoCutToolStripMenuItem.Text = "切り取り(&T)";
            this.MemoCutToolStripMenuItem.Click += new System.EventHandler(this.CutImageButton_Click);
            // 
            // MemoCopyToolStripMenuItem
            // 
            this.MemoCopyToolStripMenuItem.Name = "MemoCopyToolStripMenuItem";
            this.MemoCopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MemoCopyToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.MemoCopyToolStripMenuItem.Text = "コピー(&C)";
            this.MemoCopyToolStripMenuItem.Click += new System.EventHandler(this.CopyImageButton_Click);
            // 
            // MemoPasteToolStripMenuItem
            // 
            this.MemoPasteToolStripMenuItem.Name = "MemoPasteToolStripMenuItem";
            this.MemoPasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MemoPasteToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.MemoPasteToolStripMenuItem.Text = "貼り付け(&P)";
            this.MemoPasteToolStripMenuItem.Click += new System.EventHandler(this.PasteImageButton_Click);
            // 
            // MemoClearToolStripMenuItem
            // 
            this.MemoClearToolStripMenuItem.Name = "MemoClearToolStripMenuItem";
            this.MemoClearToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.MemoClearToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.MemoClearToolStripMenuItem.Text = "クリア(&A)";
            this.MemoClearToolStripMenuItem.Click += new System.EventHandler(this.MemoClearToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(203, 6);
            // 
            // MemoSelectAllLToolStripMenuItem
            // 
            this.MemoSelectAllLToolStripMenuItem.Name = "MemoSelectAllLToolStripMenuItem";
            this.MemoSelectAllLToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.MemoSelectAllLToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.MemoSelectAllLToolStripMenuItem.Text = "すべて選択(&L)";
            this.MemoSelectAllLToolStripMenuItem.Click += new System.EventHandler(this.MemoSelectAllLToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(203, 6);
            // 
            // MemoCounterPasteToolStripMenuItem
            // 
            this.MemoCounterPasteToolStripMenuItem.Name = "MemoCounterPasteToolStripMenuItem";
            this.MemoCounterPasteToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.MemoCounterPasteToolStripMenuItem.Text = "現在位置のカウンター貼り付け(&N)";
            this.MemoCounterPasteToolStripMenuItem.Click += new System.EventHandler(this.MemoCounterPasteToolStripMenuItem_Click);
            // 
            // KakiokoshiTextMenuStrip
            // 
            this.KakiokoshiTextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TextResetToolStripMenuItem,
            this.toolStripSeparator19,
            this.TextCutToolStripMenuItem,
            this.TextCopyToolStripMenuItem,
            this.TextPasteToolStripMenuItem,
            this.TextClearToolStripMenuItem,
            this.toolStripSeparator20,
            this.TextSelectAllToolStripMenuItem,
            this.toolStripSeparator21,
            this.TextCharSettingToolStripMenuItem,
            this.TextKeySettingKToolStripMenuItem});
            this.KakiokoshiTextMenuStrip.Name = "KakiokoshiTextMenuStrip";
            this.KakiokoshiTextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.KakiokoshiTextMenuStrip.ShowImageMargin = false;
            this.KakiokoshiTextMenuStrip.Size = new System.Drawing.Size(151, 198);
            // 
            // TextResetToolStripMenuItem
            // 
            this.TextResetToolStripMenuItem.Name = "TextResetToolStripMenuItem";
            this.TextResetToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.TextResetToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.TextResetToolStripMenuItem.Text = "元に戻す(&U)";
            this.TextResetToolStripMenuItem.Click += new System.EventHandler(this.TextResetToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(147, 6);
            // 
            // TextCutToolStripMenuItem
            // 
            this.TextCutToolStripMenuItem.Name = "TextCutToolStripMenuItem";
            this.TextCutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.TextCutToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.TextCutToolStripMenuItem.Text = "切り取り(&T)";
            this.TextCutToolStripMenuItem.Click += new System.EventHandler(this.CutImageButton_Click);
            // 
            // TextCopyToolStripMenuItem
            // 
            this.TextCopyToolStripMenuItem.Name = "TextCopyToolStripMenuItem";
            this.TextCopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.TextCopyToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.TextCopyToolStripMenuItem.Text = "コピー(&C)";
            this.TextCopyToolStripMenuItem.Click += new System.EventHandler(this.CopyImageButton_Click);
            // 
            // TextPasteToolStripMenuItem
            // 
            this.TextPasteToolStripMenuItem.Name = "TextPasteToolStripMenuItem";
            this.TextPasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.TextPasteToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.TextPasteToolStripMenuItem.Text = "貼り付け(&P)";
            this.TextPasteToolStripMenuItem.Click += new System.EventHandler(this.PasteImageButton_Click);
            // 
            // TextClearToolStripMenuItem
            // 
            this.TextClearToolStripMenuItem.Name = "TextClearToolStripMenuItem";
            this.TextClearToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.TextClearToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.TextClearToolStripMenuItem.Text = "クリア(&A)";
            this.TextClearToolStripMenuItem.Click += new System.EventHandler(this.TextClearToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(147, 6);
            // 
            // TextSelectAllToolStripMenuItem
            // 
            this.TextSelectAllToolStripMenuItem.Name = "TextSelectAllToolStripMenuItem";
            this.TextSelectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.TextSelectAllToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.TextSelectAllToolStripMenuItem.Text = "すべて選択(&L)";
            this.TextSelectAllToolStripMenuItem.Click += new System.EventHandler(this.TextSelectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(147, 6);
            // 
            // TextCharSettingToolStripMenuItem
            // 
            this.TextCharSettingToolStripMenuItem.Name = "TextCharSettingToolStripMenuItem";
            this.TextCharSettingToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.TextCharSettingToolStripMenuItem.Text = "強調文字の設定(&M)...";
            this.TextCharSettingToolStripMenuItem.Click += new System.EventHandler(this.CharSetImageButton_Click);
            // 
            // TextKeySettingKToolStripMenuItem
            // 
            this.TextKeySettingKToolStripMenuItem.Name = "TextKeySettingKToolStripMenuItem";
            this.TextKeySettingKToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.TextKeySettingKToolStripMenuItem.Text = "キーの設定(&K)...";
            this.TextKeySettingKToolStripMenuItem.Click += new System.EventHandler(this.KeySettingMenuItem_Click);
            // 
            // Toolpanel
            // 
            this.Toolpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Toolpanel.Controls.Add(this.KeySettingLabe);
            this.Toolpanel.Controls.Add(this.KeySettingImageButton);
            this.Toolpanel.Controls.Add(this.UserProFileLabel);
            this.Toolpanel.Controls.Add(this.VoiceLabel);
            this.Toolpanel.Controls.Add(this.CharSetLabel);
            this.Toolpanel.Controls.Add(this.PasteLabel);
            this.Toolpanel.Controls.Add(this.CopyLabel);
            this.Toolpanel.Controls.Add(this.CutLabel);
            this.Toolpanel.Controls.Add(this.SaveLabel);
            this.Toolpanel.Controls.Add(this.OpenLabel);
            this.Toolpanel.Controls.Add(this.NewCreateLabel);
            this.Toolpanel.Controls.Add(this.UserProFileComboBox);
            this.Toolpanel.Controls.Add(this.VoiceImageButton);
            this.Toolpanel.Controls.Add(this.TogreImageButton);
            this.Toolpanel.Controls.Add(this.CharSetImageButton);
            this.Toolpanel.Controls.Add(this.PasteImageButton);
            this.Toolpanel.Controls.Add(this.CopyImageButton);
            this.Toolpanel.Controls.Add(this.CutImageButton);
            this.Toolpanel.Controls.Add(this.SaveIimageButton);
            this.Toolpanel.Controls.Add(this.OpenIimageButton);
            this.Toolpanel.Controls.Add(this.NewCleateIimageButton);
            this.Toolpanel.Location = new System.Drawing.Point(0, 63);
            this.Toolpanel.Margin = new System.Windows.Forms.Padding(0);
            this.Toolpanel.Name = "Toolpanel";
            this.Toolpanel.Size = new System.Drawing.Size(893, 57);
            this.Toolpanel.TabIndex = 1;
            this.Toolpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWindow_MouseMove);
            // 
            // KeySettingLabe
            // 
            this.KeySettingLabe.BackColor = System.Drawing.Color.Transparent;
            this.KeySettingLabe.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeySettingLabe.ForeColor = System.Drawing.Color.White;
            this.KeySettingLabe.Location = new System.Drawing.Point(366, 40);
            this.KeySettingLabe.Name = "KeySettingLabe";
            this.KeySettingLabe.Size = new System.Drawing.Size(33, 9);
            this.KeySettingLabe.TabIndex = 36;
            // 
            // UserProFileLabel
            // 
            this.UserProFileLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UserProFileLabel.BackColor = System.Drawing.Color.Transparent;
            this.UserProFileLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserProFileLabel.ForeColor = global::System.Drawing.Color.White;
            this.UserProFileLabel.Location = new System.Drawing.Point(728, 40);
            this.UserProFileLabel.Name = "UserProFileLabel";
            this.UserProFileLabel.Size = new System.Drawing.Size(90, 9);
            this.UserProFileLabel.TabIndex = 34;
            this.UserProFileLabel.Visible = false;
            // 
            // VoiceLabel
            // 
            this.VoiceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VoiceLabel.BackColor = System.Drawing.Color.Transparent;
            this.VoiceLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.VoiceLabel.ForeColor = global::System.Drawing.Color.White;
            this.VoiceLabel.Location = new System.Drawing.Point(599, 40);
            this.VoiceLabel.Name = "VoiceLabel";
            this.VoiceLabel.Size = new System.Drawing.Size(36, 9);
            this.VoiceLabel.TabIndex = 33;
            this.VoiceLabel.Visible = false;
            // 
            // CharSetLabel
            // 
            this.CharSetLabel.BackColor = System.Drawing.Color.Transparent;
            this.CharSetLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CharSetLabel.ForeColor = global::System.Drawing.Color.White;
            this.CharSetLabel.Location = new System.Drawing.Point(298, 40);
            this.CharSetLabel.Name = "CharSetLabel";
            this.CharSetLabel.Size = new System.Drawing.Size(48, 9);
            this.CharSetLabel.TabIndex = 32;
            // 
            // PasteLabel
            // 
            this.PasteLabel.BackColor = System.Drawing.Color.Transparent;
            this.PasteLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PasteLabel.ForeColor = global::System.Drawing.Color.White;
            this.PasteLabel.Location = new System.Drawing.Point(244, 40);
            this.PasteLabel.Name = "PasteLabel";
            this.PasteLabel.Size = new System.Drawing.Size(36, 9);
            this.PasteLabel.TabIndex = 31;
            // 
            // CopyLabel
            // 
            this.CopyLabel.BackColor = System.Drawing.Color.Transparent;
            this.CopyLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CopyLabel.ForeColor = global::System.Drawing.Color.White;
            this.CopyLabel.Location = new System.Drawing.Point(206, 40);
            this.CopyLabel.Name = "CopyLabel";
            this.CopyLabel.Size = new System.Drawing.Size(26, 9);
            this.CopyLabel.TabIndex = 30;
            // 
            // CutLabel
            // 
            this.CutLabel.BackColor = System.Drawing.Color.Transparent;
            this.CutLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CutLabel.ForeColor = global::System.Drawing.Color.White;
            this.CutLabel.Location = new System.Drawing.Point(164, 40);
            this.CutLabel.Name = "CutLabel";
            this.CutLabel.Size = new System.Drawing.Size(26, 9);
            this.CutLabel.TabIndex = 29;
            // 
            // SaveLabel
            // 
            this.SaveLabel.BackColor = System.Drawing.Color.Transparent;
            this.SaveLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SaveLabel.ForeColor = global::System.Drawing.Color.White;
            this.SaveLabel.Location = new System.Drawing.Point(105, 40);
            this.SaveLabel.Name = "SaveLabel";
            this.SaveLabel.Size = new System.Drawing.Size(19, 9);
            this.SaveLabel.TabIndex = 28;
            // 
            // OpenLabel
            // 
            this.OpenLabel.BackColor = System.Drawing.Color.Transparent;
            this.OpenLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OpenLabel.ForeColor = global::System.Drawing.Color.White;
            this.OpenLabel.Location = new System.Drawing.Point(64, 40);
            this.OpenLabel.Name = "OpenLabel";
            this.OpenLabel.Size = new System.Drawing.Size(16, 9);
            this.OpenLabel.TabIndex = 27;
            // 
            // NewCreateLabel
            // 
            this.NewCreateLabel.BackColor = System.Drawing.Color.Transparent;
            this.NewCreateLabel.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NewCreateLabel.ForeColor = global::System.Drawing.Color.White;
            this.NewCreateLabel.Location = new System.Drawing.Point(13, 40);
            this.NewCreateLabel.Name = "NewCreateLabel";
            this.NewCreateLabel.Size = new System.Drawing.Size(33, 9);
            this.NewCreateLabel.TabIndex = 26;
            // 
            // UserProFileComboBox
            // 
            this.UserProFileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UserProFileComboBox.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserProFileComboBox.FormattingEnabled = true;
            this.UserProFileComboBox.Location = new System.Drawing.Point(657, 9);
            this.UserProFileComboBox.Name = "UserProFileComboBox";
            this.UserProFileComboBox.Size = new System.Drawing.Size(230, 26);
            this.UserProFileComboBox.TabIndex = 25;
            this.UserProFileComboBox.TabStop = false;
            // 
            // Timepanel
            // 
            this.Timepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Timepanel.Controls.Add(this.disabledScribeSlider);
            this.Timepanel.Controls.Add(this.SerchSpeekerDellabel);
            this.Timepanel.Controls.Add(this.SerchSpeelerDelimageButton);
            this.Timepanel.Controls.Add(this.axVSTimeSliderEx2);
            this.Timepanel.Controls.Add(this.Indexlabel);
            this.Timepanel.Controls.Add(this.SerchSpeekerlabel);
            this.Timepanel.Controls.Add(this.SershSpeeker);
            this.Timepanel.Controls.Add(this.IndeximageButtonSkip);
            this.Timepanel.Controls.Add(this.IndexDelimageButton);
            this.Timepanel.Controls.Add(this.IndeximageButton);
            this.Timepanel.Controls.Add(this.SerchSpeekerSetimageButton);
            this.Timepanel.Controls.Add(this.SerchSpeelerimageButton);
            this.Timepanel.Location = new System.Drawing.Point(0, 0);
            this.Timepanel.Name = "Timepanel";
            this.Timepanel.Size = new System.Drawing.Size(892, 63);
            this.Timepanel.TabIndex = 0;
            this.Timepanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWindow_MouseMove);
            // 
            // SerchSpeekerDellabel
            // 
            this.SerchSpeekerDellabel.BackColor = System.Drawing.Color.Transparent;
            this.SerchSpeekerDellabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SerchSpeekerDellabel.Location = new System.Drawing.Point(101, 47);
            this.SerchSpeekerDellabel.Name = "SerchSpeekerDellabel";
            this.SerchSpeekerDellabel.Size = new System.Drawing.Size(22, 11);
            this.SerchSpeekerDellabel.TabIndex = 17;
            // 
            // axVSTimeSliderEx2
            // 
            this.axVSTimeSliderEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.axVSTimeSliderEx2.Enabled = true;
            this.axVSTimeSliderEx2.Location = new System.Drawing.Point(133, 1);
            this.axVSTimeSliderEx2.Name = "axVSTimeSliderEx2";
            this.axVSTimeSliderEx2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSTimeSliderEx2.OcxState")));
            this.axVSTimeSliderEx2.Size = new System.Drawing.Size(622, 59);
            this.axVSTimeSliderEx2.TabIndex = 16;
            this.axVSTimeSliderEx2.TabStop = false;
            this.axVSTimeSliderEx2.DragStart += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragStartEventHandler(this.axVSTimeSliderEx2_DragStart);
            this.axVSTimeSliderEx2.SelectIndexChanged += new System.EventHandler(this.axVSTimeSliderEx2_SelectIndexChanged);
            this.axVSTimeSliderEx2.PosChanged += new System.EventHandler(this.axVSTimeSliderEx2_PosChanged);
            this.axVSTimeSliderEx2.DragEnd += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragEndEventHandler(this.axVSTimeSliderEx2_DragEnd);
            this.axVSTimeSliderEx2.ThumbFocused += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_ThumbFocusedEventHandler(this.axVSTimeSliderEx1_ThumbFocused);
            this.axVSTimeSliderEx2.IndexChanged += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_IndexChangedEventHandler(this.axVSTimeSliderEx2_IndexChanged);
            // 
            // Indexlabel
            // 
            this.Indexlabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Indexlabel.BackColor = System.Drawing.Color.Transparent;
            this.Indexlabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Indexlabel.Location = new System.Drawing.Point(787, 47);
            this.Indexlabel.Name = "Indexlabel";
            this.Indexlabel.Size = new System.Drawing.Size(65, 11);
            this.Indexlabel.TabIndex = 7;
            // 
            // SerchSpeekerlabel
            // 
            this.SerchSpeekerlabel.BackColor = System.Drawing.Color.Transparent;
            this.SerchSpeekerlabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SerchSpeekerlabel.Location = new System.Drawing.Point(60, 47);
            this.SerchSpeekerlabel.Name = "SerchSpeekerlabel";
            this.SerchSpeekerlabel.Size = new System.Drawing.Size(22, 11);
            this.SerchSpeekerlabel.TabIndex = 6;
            // 
            // SershSpeeker
            // 
            this.SershSpeeker.BackColor = System.Drawing.Color.Transparent;
            this.SershSpeeker.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SershSpeeker.Location = new System.Drawing.Point(7, 47);
            this.SershSpeeker.Name = "SershSpeeker";
            this.SershSpeeker.Size = new System.Drawing.Size(40, 11);
            this.SershSpeeker.TabIndex = 5;
            // 
            // FileHenkanPanel
            // 
            this.FileHenkanPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileHenkanPanel.Controls.Add(this.fileConvertPanel);
            this.FileHenkanPanel.Controls.Add(this.FileHenkanSplitView);
            this.FileHenkanPanel.Location = new System.Drawing.Point(0, 325);
            this.FileHenkanPanel.Margin = new System.Windows.Forms.Padding(0);
            this.FileHenkanPanel.Name = "FileHenkanPanel";
            this.FileHenkanPanel.Size = new System.Drawing.Size(892, 346);
            this.FileHenkanPanel.TabIndex = 10;
            // 
            // DriveNameLabel
            // 
            this.DriveNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DriveNameLabel.AutoSize = true;
            this.DriveNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240))))); // 240, 240, 240
            this.DriveNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DriveNameLabel.Location = new System.Drawing.Point(240, 678);
            this.DriveNameLabel.Name = "DriveNameLabel";
            this.DriveNameLabel.Size = new System.Drawing.Size(0, 11);
            this.DriveNameLabel.TabIndex = 12;
            // 
            // WaveEditPanel
            // 
            this.WaveEditPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WaveEditPanel.Controls.Add(this.WaveMemoriPanel1);
            this.WaveEditPanel.Controls.Add(this.WavePaintPanel);
            this.WaveEditPanel.Controls.Add(this.WaveEditMemoriPanel);
            this.WaveEditPanel.Controls.Add(this.WaveEditSetPanel);
            this.WaveEditPanel.Location = new System.Drawing.Point(0, 325);
            this.WaveEditPanel.Margin = new System.Windows.Forms.Padding(0);
            this.WaveEditPanel.Name = "WaveEditPanel";
            this.WaveEditPanel.Size = new System.Drawing.Size(892, 346);
            this.WaveEditPanel.TabIndex = 20;
            // 
            // WaveMemoriPanel1
            // 
            this.WaveMemoriPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WaveMemoriPanel1.BackColor = System.Drawing.Color.White;
            this.WaveMemoriPanel1.Location = new System.Drawing.Point(0, 63);
            this.WaveMemoriPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.WaveMemoriPanel1.Name = "WaveMemoriPanel1";
            this.WaveMemoriPanel1.Size = new System.Drawing.Size(891, 15);
            this.WaveMemoriPanel1.TabIndex = 3;
            // 
            // WavePaintPanel
            // 
            this.WavePaintPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WavePaintPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.WavePaintPanel.Location = new System.Drawing.Point(0, 78);
            this.WavePaintPanel.Margin = new System.Windows.Forms.Padding(0);
            this.WavePaintPanel.Name = "WavePaintPanel";
            this.WavePaintPanel.Size = new System.Drawing.Size(840, 268);
            this.WavePaintPanel.TabIndex = 2;
            // 
            // WaveEditMemoriPanel
            // 
            this.WaveEditMemoriPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WaveEditMemoriPanel.BackColor = System.Drawing.Color.Black;
            this.WaveEditMemoriPanel.Location = new System.Drawing.Point(840, 78);
            this.WaveEditMemoriPanel.Margin = new System.Windows.Forms.Padding(0);
            this.WaveEditMemoriPanel.Name = "WaveEditMemoriPanel";
            this.WaveEditMemoriPanel.Size = new System.Drawing.Size(52, 268);
            this.WaveEditMemoriPanel.TabIndex = 1;
            // 
            // WaveEditSetPanel
            // 
            this.WaveEditSetPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WaveEditSetPanel.Controls.Add(this.speakerButtonE);
            this.WaveEditSetPanel.Controls.Add(this.speakerButtonD);
            this.WaveEditSetPanel.Controls.Add(this.speakerButtonC);
            this.WaveEditSetPanel.Controls.Add(this.speakerButtonB);
            this.WaveEditSetPanel.Controls.Add(this.speakerButtonA);
            this.WaveEditSetPanel.Controls.Add(this.WaveSpeakerLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveEditSetLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveInitLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveReturnLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveDelnoiseLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveRegnoiseLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveLevelLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveNonnoiseLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveDelLabel);
            this.WaveEditSetPanel.Controls.Add(this.WavePastLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveCopyLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveCutLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveSavLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveOpenLabel);
            this.WaveEditSetPanel.Controls.Add(this.WaveEditSetImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveInitImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveReturnImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveDelnoiseImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveRegnoiseImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveLevelupImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveLeveldownImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveiNonsoundImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveDeleImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WavePasteImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveCopyImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveCutImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveSaveImageButton);
            this.WaveEditSetPanel.Controls.Add(this.WaveOpenImageButton);
            this.WaveEditSetPanel.Location = new System.Drawing.Point(0, 0);
            this.WaveEditSetPanel.Margin = new System.Windows.Forms.Padding(0);
            this.WaveEditSetPanel.Name = "WaveEditSetPanel";
            this.WaveEditSetPanel.Size = new System.Drawing.Size(891, 63);
            this.WaveEditSetPanel.TabIndex = 0;
            this.WaveEditSetPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWindow_MouseMove);
            // 
            // WaveSpeakerLabel
            // 
            this.WaveSpeakerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.WaveSpeakerLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveSpeakerLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveSpeakerLabel.Location = new System.Drawing.Point(773, 47);
            this.WaveSpeakerLabel.Name = "WaveSpeakerLabel";
            this.WaveSpeakerLabel.Size = new System.Drawing.Size(36, 9);
            this.WaveSpeakerLabel.TabIndex = 45;
            this.WaveSpeakerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveEditSetLabel
            // 
            this.WaveEditSetLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveEditSetLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveEditSetLabel.Location = new System.Drawing.Point(624, 47);
            this.WaveEditSetLabel.Name = "WaveEditSetLabel";
            this.WaveEditSetLabel.Size = new System.Drawing.Size(54, 9);
            this.WaveEditSetLabel.TabIndex = 44;
            this.WaveEditSetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveInitLabel
            // 
            this.WaveInitLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveInitLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveInitLabel.Location = new System.Drawing.Point(578, 47);
            this.WaveInitLabel.Name = "WaveInitLabel";
            this.WaveInitLabel.Size = new System.Drawing.Size(28, 9);
            this.WaveInitLabel.TabIndex = 43;
            this.WaveInitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveReturnLabel
            // 
            this.WaveReturnLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveReturnLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveReturnLabel.Location = new System.Drawing.Point(548, 47);
            this.WaveReturnLabel.Name = "WaveReturnLabel";
            this.WaveReturnLabel.Size = new System.Drawing.Size(19, 9);
            this.WaveReturnLabel.TabIndex = 42;
            this.WaveReturnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveDelnoiseLabel
            // 
            this.WaveDelnoiseLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveDelnoiseLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveDelnoiseLabel.Location = new System.Drawing.Point(479, 47);
            this.WaveDelnoiseLabel.Name = "WaveDelnoiseLabel";
            this.WaveDelnoiseLabel.Size = new System.Drawing.Size(36, 10);
            this.WaveDelnoiseLabel.TabIndex = 41;
            this.WaveDelnoiseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveRegnoiseLabel
            // 
            this.WaveRegnoiseLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveRegnoiseLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveRegnoiseLabel.Location = new System.Drawing.Point(442, 47);
            this.WaveRegnoiseLabel.Name = "WaveRegnoiseLabel";
            this.WaveRegnoiseLabel.Size = new System.Drawing.Size(36, 10);
            this.WaveRegnoiseLabel.TabIndex = 40;
            this.WaveRegnoiseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveLevelLabel
            // 
            this.WaveLevelLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveLevelLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveLevelLabel.Location = new System.Drawing.Point(362, 47);
            this.WaveLevelLabel.Name = "WaveLevelLabel";
            this.WaveLevelLabel.Size = new System.Drawing.Size(44, 9);
            this.WaveLevelLabel.TabIndex = 39;
            this.WaveLevelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveNonnoiseLabel
            // 
            this.WaveNonnoiseLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveNonnoiseLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveNonnoiseLabel.Location = new System.Drawing.Point(310, 47);
            this.WaveNonnoiseLabel.Name = "WaveNonnoiseLabel";
            this.WaveNonnoiseLabel.Size = new System.Drawing.Size(27, 9);
            this.WaveNonnoiseLabel.TabIndex = 38;
            this.WaveNonnoiseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveDelLabel
            // 
            this.WaveDelLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveDelLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveDelLabel.Location = new System.Drawing.Point(246, 47);
            this.WaveDelLabel.Name = "WaveDelLabel";
            this.WaveDelLabel.Size = new System.Drawing.Size(26, 9);
            this.WaveDelLabel.TabIndex = 37;
            this.WaveDelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WavePastLabel
            // 
            this.WavePastLabel.BackColor = System.Drawing.Color.Transparent;
            this.WavePastLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WavePastLabel.Location = new System.Drawing.Point(198, 47);
            this.WavePastLabel.Name = "WavePastLabel";
            this.WavePastLabel.Size = new System.Drawing.Size(36, 9);
            this.WavePastLabel.TabIndex = 36;
            this.WavePastLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveCopyLabel
            // 
            this.WaveCopyLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveCopyLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveCopyLabel.Location = new System.Drawing.Point(162, 47);
            this.WaveCopyLabel.Name = "WaveCopyLabel";
            this.WaveCopyLabel.Size = new System.Drawing.Size(26, 9);
            this.WaveCopyLabel.TabIndex = 35;
            this.WaveCopyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveCutLabel
            // 
            this.WaveCutLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveCutLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveCutLabel.Location = new System.Drawing.Point(120, 47);
            this.WaveCutLabel.Name = "WaveCutLabel";
            this.WaveCutLabel.Size = new System.Drawing.Size(26, 9);
            this.WaveCutLabel.TabIndex = 34;
            this.WaveCutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveSavLabel
            // 
            this.WaveSavLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveSavLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveSavLabel.Location = new System.Drawing.Point(60, 47);
            this.WaveSavLabel.Name = "WaveSavLabel";
            this.WaveSavLabel.Size = new System.Drawing.Size(19, 9);
            this.WaveSavLabel.TabIndex = 33;
            this.WaveSavLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaveOpenLabel
            // 
            this.WaveOpenLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaveOpenLabel.Font = new System.Drawing.Font("MS UI Gothic", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.WaveOpenLabel.Location = new System.Drawing.Point(19, 47);
            this.WaveOpenLabel.Name = "WaveOpenLabel";
            this.WaveOpenLabel.Size = new System.Drawing.Size(16, 9);
            this.WaveOpenLabel.TabIndex = 32;
            this.WaveOpenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FolderTreeContextMenuStrip
            // 
            this.FolderTreeContextMenuStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.FolderTreeContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FolderCutToolStripMenuItem,
            this.FolderCopyToolStripMenuItem,
            this.FolderPasteToolStripMenuItem,
            this.toolStripSeparator8,
            this.FolderDeleteToolStripMenuItem,
            this.FolderRenameToolStripMenuItem,
            this.toolStripSeparator14,
            this.FolderCleateToolStripMenuItem});
            this.FolderTreeContextMenuStrip.Name = "FolderTreeContextMenuStrip";
            this.FolderTreeContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.FolderTreeContextMenuStrip.ShowImageMargin = false;
            this.FolderTreeContextMenuStrip.Size = new System.Drawing.Size(141, 148);
            // 
            // FolderCutToolStripMenuItem
            // 
            this.FolderCutToolStripMenuItem.Name = "FolderCutToolStripMenuItem";
            this.FolderCutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.FolderCutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FolderCutToolStripMenuItem.Text = "切り取り(&T)";
            this.FolderCutToolStripMenuItem.Click += new System.EventHandler(this.FolderCutToolStripMenuItem_Click);
            // 
            // FolderCopyToolStripMenuItem
            // 
            this.FolderCopyToolStripMenuItem.Name = "FolderCopyToolStripMenuItem";
            this.FolderCopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.FolderCopyToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FolderCopyToolStripMenuItem.Text = "コピー(&C)";
            this.FolderCopyToolStripMenuItem.Click += new System.EventHandler(this.FolderCopyToolStripMenuItem_Click);
            // 
            // FolderPasteToolStripMenuItem
            // 
            this.FolderPasteToolStripMenuItem.Enabled = false;
            this.FolderPasteToolStripMenuItem.Name = "FolderPasteToolStripMenuItem";
            this.FolderPasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.FolderPasteToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FolderPasteToolStripMenuItem.Text = "貼り付け(&P)";
            this.FolderPasteToolStripMenuItem.Click += new System.EventHandler(this.FolderPasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(137, 6);
            // 
            // FolderDeleteToolStripMenuItem
            // 
            this.FolderDeleteToolStripMenuItem.Name = "FolderDeleteToolStripMenuItem";
            this.FolderDeleteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.FolderDeleteToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FolderDeleteToolStripMenuItem.Text = "削除(&D)";
            this.FolderDeleteToolStripMenuItem.Click += new System.EventHandler(this.FolderDeleteToolStripMenuItem_Click);
            // 
            // FolderRenameToolStripMenuItem
            // 
            this.FolderRenameToolStripMenuItem.Name = "FolderRenameToolStripMenuItem";
            this.FolderRenameToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.FolderRenameToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FolderRenameToolStripMenuItem.Text = "名前の変更(&M)";
            this.FolderRenameToolStripMenuItem.Click += new System.EventHandler(this.FolderRenameToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(137, 6);
            // 
            // FolderCleateToolStripMenuItem
            // 
            this.FolderCleateToolStripMenuItem.Name = "FolderCleateToolStripMenuItem";
            this.FolderCleateToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FolderCleateToolStripMenuItem.Text = "フォルダの作成(&F)";
            this.FolderCleateToolStripMenuItem.Click += new System.EventHandler(this.FolderCleateToolStripMenuItem_Click);
            // 
            // FileListContextMenuStrip
            // 
            this.FileListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileCutToolStripMenuItem,
            this.FileCopyToolStripMenuItem,
            this.FilePasteToolStripMenuItem,
            this.toolStripSeparator15,
            this.FileDelToolStripMenuItem,
            this.FileRenameToolStripMenuItem});
            this.FileListContextMenuStrip.Name = "FileListContextMenuStrip";
            this.FileListContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.FileListContextMenuStrip.ShowImageMargin = false;
            this.FileListContextMenuStrip.Size = new System.Drawing.Size(141, 120);
            // 
            // FileCutToolStripMenuItem
            // 
            this.FileCutToolStripMenuItem.Name = "FileCutToolStripMenuItem";
            this.FileCutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.FileCutToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FileCutToolStripMenuItem.Text = "切り取り(&T)";
            this.FileCutToolStripMenuItem.Click += new System.EventHandler(this.FileCutToolStripMenuItem_Click);
            // 
            // FileCopyToolStripMenuItem
            // 
            this.FileCopyToolStripMenuItem.Name = "FileCopyToolStripMenuItem";
            this.FileCopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.FileCopyToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FileCopyToolStripMenuItem.Text = "コピー(&C)";
            this.FileCopyToolStripMenuItem.Click += new System.EventHandler(this.FileCopyToolStripMenuItem_Click);
            // 
            // FilePasteToolStripMenuItem
            // 
            this.FilePasteToolStripMenuItem.Name = "FilePasteToolStripMenuItem";
            this.FilePasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.FilePasteToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FilePasteToolStripMenuItem.Text = "貼り付け(&P)";
            this.FilePasteToolStripMenuItem.Click += new System.EventHandler(this.FilePasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(137, 6);
            // 
            // FileDelToolStripMenuItem
            // 
            this.FileDelToolStripMenuItem.Name = "FileDelToolStripMenuItem";
            this.FileDelToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.FileDelToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FileDelToolStripMenuItem.Text = "削除(&D)";
            this.FileDelToolStripMenuItem.Click += new System.EventHandler(this.FileDelToolStripMenuItem_Click);
            // 
            // FileRenameToolStripMenuItem
            // 
            this.FileRenameToolStripMenuItem.Name = "FileRenameToolStripMenuItem";
            this.FileRenameToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.FileRenameToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.FileRenameToolStripMenuItem.Text = "名前の変更(&M)";
            this.FileRenameToolStripMenuItem.Click += new System.EventHandler(this.FileRenameToolStripMenuItem_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 1500;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // KakiokosiScribeView
            // 
            this.KakiokosiScribeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.KakiokosiScribeView.Location = new System.Drawing.Point(0, 120);
            this.KakiokosiScribeView.Margin = new System.Windows.Forms.Padding(0);
            this.KakiokosiScribeView.MemoAreaContextMenu = this.KakiokosiMemoContextMenuStrip;
            this.KakiokosiScribeView.Name = "KakiokosiScribeView";
            this.KakiokosiScribeView.SaveFileName = null;
            this.KakiokosiScribeView.SaveFolder = null;
            this.KakiokosiScribeView.Size = new System.Drawing.Size(891, 226);
            this.KakiokosiScribeView.TabIndex = 2;
            this.KakiokosiScribeView.TextAreaContextMenu = this.KakiokoshiTextMenuStrip;
            this.KakiokosiScribeView.Enter += new System.EventHandler(this.KakiokosiScribeView_Enter);
            this.KakiokosiScribeView.Leave += new System.EventHandler(this.KakiokosiScribeView_Leave);
            this.KakiokosiScribeView.OnTextChangedAtTextArea += new System.EventHandler(this.KakiokosiScribeView_OnTextChangedAtTextArea);
            this.KakiokosiScribeView.OnTextChangedAtMemoArea += new System.EventHandler(this.KakiokosiScribeView_OnTextChangedAtMemoArea);
            // 
            // KeySettingImageButton
            // 
            this.KeySettingImageButton.BackColor = System.Drawing.Color.Transparent;
            this.KeySettingImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.KeySettingImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.KeySettingImageButton.FlatAppearance.BorderSize = 0;
            this.KeySettingImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.KeySettingImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.KeySettingImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.KeySettingImageButton.ImageBackGround_Disable = null;
            this.KeySettingImageButton.ImageBackGround_Focus = null;
            this.KeySettingImageButton.ImageBackGround_Normal = null;
            this.KeySettingImageButton.ImageBackGround_Push = null;
            this.KeySettingImageButton.Location = new System.Drawing.Point(364, 9);
            this.KeySettingImageButton.Name = "KeySettingImageButton";
            this.KeySettingImageButton.Size = new System.Drawing.Size(36, 26);
            this.KeySettingImageButton.TabIndex = 35;
            this.KeySettingImageButton.TabStop = false;
            this.KeySettingImageButton.UseVisualStyleBackColor = true;
            this.KeySettingImageButton.Click += new System.EventHandler(this.KeySettingMenuItem_Click);
            // 
            // VoiceImageButton
            // 
            this.VoiceImageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VoiceImageButton.BackColor = System.Drawing.Color.Transparent;
            this.VoiceImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VoiceImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.VoiceImageButton.FlatAppearance.BorderSize = 0;
            this.VoiceImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.VoiceImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.VoiceImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VoiceImageButton.ImageBackGround_Disable = null;
            this.VoiceImageButton.ImageBackGround_Focus = null;
            this.VoiceImageButton.ImageBackGround_Normal = null;
            this.VoiceImageButton.ImageBackGround_Push = null;
            this.VoiceImageButton.Location = new System.Drawing.Point(615, 9);
            this.VoiceImageButton.Name = "VoiceImageButton";
            this.VoiceImageButton.Size = new System.Drawing.Size(36, 26);
            this.VoiceImageButton.TabIndex = 24;
            this.VoiceImageButton.TabStop = false;
            this.VoiceImageButton.UseVisualStyleBackColor = true;
            // 
            // TogreImageButton
            // 
            this.TogreImageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TogreImageButton.BackColor = System.Drawing.Color.Transparent;
            this.TogreImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TogreImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.TogreImageButton.FlatAppearance.BorderSize = 0;
            this.TogreImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.TogreImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.TogreImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TogreImageButton.ImageBackGround_Disable = null;
            this.TogreImageButton.ImageBackGround_Focus = null;
            this.TogreImageButton.ImageBackGround_Normal = null;
            this.TogreImageButton.ImageBackGround_Push = null;
            this.TogreImageButton.Location = new System.Drawing.Point(579, 9);
            this.TogreImageButton.Name = "TogreImageButton";
            this.TogreImageButton.Size = new System.Drawing.Size(36, 26);
            this.TogreImageButton.TabIndex = 23;
            this.TogreImageButton.TabStop = false;
            this.TogreImageButton.UseVisualStyleBackColor = true;
            // 
            // CharSetImageButton
            // 
            this.CharSetImageButton.BackColor = System.Drawing.Color.Transparent;
            this.CharSetImageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CharSetImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.CharSetImageButton.FlatAppearance.BorderSize = 0;
            this.CharSetImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        }
    }
}
