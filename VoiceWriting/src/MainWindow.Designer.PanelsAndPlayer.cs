/*
 * Sets the position, size, look and event handlers of the form's file panels, list views and
 * playback controls.
 */
namespace VoiceWriting
{
    using System;
	using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using CommonControl;

    public partial class MainWindow : Form
    {
        
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));

            // WavePasteImageButton
            this.WavePasteImageButton.ImageBackGround_Normal = null;
            this.WavePasteImageButton.ImageBackGround_Push = null;
            this.WavePasteImageButton.Location = new System.Drawing.Point(197, 15);
            this.WavePasteImageButton.Name = "WavePasteImageButton";
            this.WavePasteImageButton.Size = new System.Drawing.Size(39, 25);
            this.WavePasteImageButton.TabIndex = 17;
            this.WavePasteImageButton.UseVisualStyleBackColor = true;

            // WaveCopyImageButton
            this.WaveCopyImageButton.ImageBackGround_Disable = null;
            this.WaveCopyImageButton.ImageBackGround_Focus = null;
            this.WaveCopyImageButton.ImageBackGround_Normal = null;
            this.WaveCopyImageButton.ImageBackGround_Push = null;
            this.WaveCopyImageButton.Location = new System.Drawing.Point(155, 15);
            this.WaveCopyImageButton.Name = "WaveCopyImageButton";
            this.WaveCopyImageButton.Size = new System.Drawing.Size(39, 25);
            this.WaveCopyImageButton.TabIndex = 16;
            this.WaveCopyImageButton.UseVisualStyleBackColor = true;
            this.WaveCopyImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveCopyImageButton.BackgroundImageLayout = ImageLayout.Center;
            this.WaveCopyImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveCopyImageButton.FlatAppearance.BorderSize = 0;
            this.WaveCopyImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveCopyImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveCopyImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            // WaveCutImageButton
            this.WaveCutImageButton.ImageBackGround_Disable = null;
            this.WaveCutImageButton.ImageBackGround_Focus = null;
            this.WaveCutImageButton.ImageBackGround_Normal = null;
            this.WaveCutImageButton.ImageBackGround_Push = null;
            this.WaveCutImageButton.Location = new System.Drawing.Point(113, 15);
            this.WaveCutImageButton.Name = "WaveCutImageButton";
            this.WaveCutImageButton.Size = new System.Drawing.Size(39, 25);
            this.WaveCutImageButton.TabIndex = 15;
            this.WaveCutImageButton.UseVisualStyleBackColor = true;
            this.WaveCutImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveCutImageButton.BackgroundImageLayout = ImageLayout.Center;
            this.WaveCutImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveCutImageButton.FlatAppearance.BorderSize = 0;
            this.WaveCutImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveCutImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveCutImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            // WaveSaveImageButton
            this.WaveSaveImageButton.ImageBackGround_Disable = null;
            this.WaveSaveImageButton.ImageBackGround_Focus = null;
            this.WaveSaveImageButton.ImageBackGround_Normal = null;
            this.WaveSaveImageButton.ImageBackGround_Push = null;
            this.WaveSaveImageButton.Location = new System.Drawing.Point(52, 15);
            this.WaveSaveImageButton.Name = "WaveSaveImageButton";
            this.WaveSaveImageButton.Size = new System.Drawing.Size(39, 25);
            this.WaveSaveImageButton.TabIndex = 14;
            this.WaveSaveImageButton.UseVisualStyleBackColor = true;
            this.WaveSaveImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveSaveImageButton.BackgroundImageLayout = ImageLayout.Center;
            this.WaveSaveImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveSaveImageButton.FlatAppearance.BorderSize = 0;
            this.WaveSaveImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveSaveImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveSaveImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            // WaveOpenImageButton
            this.WaveOpenImageButton.ImageBackGround_Disable = null;
            this.WaveOpenImageButton.ImageBackGround_Focus = null;
            this.WaveOpenImageButton.ImageBackGround_Normal = null;
            this.WaveOpenImageButton.ImageBackGround_Push = null;
            this.WaveOpenImageButton.Location = new System.Drawing.Point(10, 15);
            this.WaveOpenImageButton.Name = "WaveOpenImageButton";
            this.WaveOpenImageButton.Size = new System.Drawing.Size(39, 25);
            this.WaveOpenImageButton.TabIndex = 13;
            this.WaveOpenImageButton.UseVisualStyleBackColor = true;
            this.WaveOpenImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveOpenImageButton.BackgroundImageLayout = ImageLayout.Center;
            this.WaveOpenImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveOpenImageButton.FlatAppearance.BorderSize = 0;
            this.WaveOpenImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveOpenImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveOpenImageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            // FileHenkanSplitView
            this.FileHenkanSplitView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom |
                                              AnchorStyles.Left | AnchorStyles.Right;
            this.FileHenkanSplitView.BackColor = System.Drawing.Color.Transparent;
            this.FileHenkanSplitView.Location = new System.Drawing.Point(0, 63);
            this.FileHenkanSplitView.Margin = new Padding(0);
            this.FileHenkanSplitView.Name = "FileHenkanSplitView";

            // FileHenkanSplitView.Panel1
            this.FileHenkanSplitView.Panel1.Controls.Add(this.FileHenkanTreePnel);
            this.FileHenkanSplitView.Panel1.Controls.Add(this.FileHenkanTreeView);

            // FileHenkanSplitView.Panel2
            this.FileHenkanSplitView.Panel2.Controls.Add(this.FileHenkanListView);

            this.FileHenkanSplitView.Size = new System.Drawing.Size(892, 285);
            this.FileHenkanSplitView.SplitterDistance = 297;
            this.FileHenkanSplitView.SplitterWidth = 1;
            this.FileHenkanSplitView.TabIndex = 1;

            // FileHenkanTreePnel
            this.FileHenkanTreePnel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.FileHenkanTreePnel.Controls.Add(this.FileHenkanFolderLabel);
            this.FileHenkanTreePnel.Location = new System.Drawing.Point(0, 0);
            this.FileHenkanTreePnel.Margin = new Padding(0);
            this.FileHenkanTreePnel.Name = "FileHenkanTreePnel";
            this.FileHenkanTreePnel.Size = new System.Drawing.Size(299, 22);
            this.FileHenkanTreePnel.TabIndex = 1;

            // FileHenkanFolderLabel
            this.FileHenkanFolderLabel.AutoSize = true;
            this.FileHenkanFolderLabel.Location = new System.Drawing.Point(8, 5);
            this.FileHenkanFolderLabel.Name = "FileHenkanFolderLabel";
            this.FileHenkanFolderLabel.Size = new System.Drawing.Size(35, 12);
            this.FileHenkanFolderLabel.TabIndex = 0;
            this.FileHenkanFolderLabel.Text = "ﾌｫﾙﾀﾞ";

            // FileHenkanTreeView
            this.FileHenkanTreeView.AllowDrop = true;
            this.FileHenkanTreeView.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FileHenkanTreeView.BorderStyle = BorderStyle.None;
            this.FileHenkanTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.FileHenkanTreeView.Location = new System.Drawing.Point(0, 22);
            this.FileHenkanTreeView.Margin = new Padding(0);
            this.FileHenkanTreeView.Name = "FileHenkanTreeView";
            this.FileHenkanTreeView.Size = new System.Drawing.Size(297, 264);
            this.FileHenkanTreeView.TabIndex = 0;
            this.FileHenkanTreeView.DrawNode += new DrawTreeNodeEventHandler(FileHenkanTreeView_DrawNode);
            this.FileHenkanTreeView.BeforeExpand += new TreeViewCancelEventHandler(FileHenkanTreeView_BeforeExpand);
            this.FileHenkanTreeView.MouseDown += new MouseEventHandler(FileHenkanTreeView_MouseDown);

            // FileHenkanListView
            this.FileHenkanListView.AllowDrop = true;
            this.FileHenkanListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom |
                                             AnchorStyles.Left | AnchorStyles.Right;
            this.FileHenkanListView.BorderStyle = BorderStyle.None;
            this.FileHenkanListView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderTitle,
            this.columnHeaderFileSize,
            this.columnHeaderTime,
            this.columnHeaderUpdateTime,
            this.columnHeaderBitRate,
            this.columnHeaderSamplingRate,
            this.columnHeaderBit});
            this.FileHenkanListView.Location = new System.Drawing.Point(7, 0);
            this.FileHenkanListView.Name = "FileHenkanListView";
            this.FileHenkanListView.OwnerDraw = true;
            this.FileHenkanListView.Size = new System.Drawing.Size(585, 286);
            this.FileHenkanListView.TabIndex = 1;
            this.FileHenkanListView.UseCompatibleStateImageBehavior = false;
            this.FileHenkanListView.View = System.Windows.Forms.View.Details;
            this.FileHenkanListView.DragEnter += new DragEventHandler(this.FileHenkanListView_DragEnter);
            this.FileHenkanListView.DragDrop += new DragEventHandler(this.FileHenkanListView_DragDrop);
            this.FileHenkanListView.DrawSubItem += new DrawListViewSubItemEventHandler(this.FileHenkanListView_DrawSubItem);
            this.FileHenkanListView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.FileHenkanListView_DrawColumnHeader);
            const string columnWidth1 = "120";
            const string columnWidth2 = "75";
            const string columnWidth3 = "85";
            const string columnWidth4 = "120";
            const string columnWidth5 = "70";
            const string columnWidth6 = "120";
            const string columnWidth7 = "60";
            this.FileHenkanListView.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.FileHenkanListView_ColumnWidthChanging);
            this.columnHeaderTitle.Tag = columnWidth1;
            this.columnHeaderTitle.Text = "ファイル名";
            this.columnHeaderTitle.Width = 200;
            this.columnHeaderFileSize.Tag = columnWidth2;
            this.columnHeaderFileSize.Text = "サイズ";
            this.columnHeaderFileSize.TextAlign = HorizontalAlignment.Right;
            this.columnHeaderFileSize.Width = 100;
            this.columnHeaderTime.Tag = columnWidth3;
            this.columnHeaderTime.Text = "録音時間";
            this.columnHeaderTime.TextAlign = HorizontalAlignment.Right;
            this.columnHeaderTime.Width = 100;
            this.columnHeaderUpdateTime.Tag = columnWidth4;
            this.columnHeaderUpdateTime.Text = "更新日時";
            this.columnHeaderUpdateTime.Width = 130;
            this.columnHeaderBitRate.Tag = columnWidth5;
            this.columnHeaderBitRate.Text = "ﾋﾞｯﾄﾚｰﾄ";
            this.columnHeaderBitRate.TextAlign = HorizontalAlignment.Right;
            this.columnHeaderBitRate.Width = 100;
            this.columnHeaderSamplingRate.Tag = columnWidth6;
            this.columnHeaderSamplingRate.Text = "ｻﾝﾌﾟﾘﾝｸﾞ周波数";
            this.columnHeaderSamplingRate.TextAlign = HorizontalAlignment.Right;
            this.columnHeaderSamplingRate.Width = 100;
            this.columnHeaderBit.Tag = columnWidth7;
            this.columnHeaderBit.Text = "ﾋﾞｯﾄ数";
            this.columnHeaderBit.TextAlign = HorizontalAlignment.Right;
            this.columnHeaderBit.Width = 100;

            // ClosePanelImageButton
            this.ClosePanelImageButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ClosePanelImageButton.BackColor = System.Drawing.Color.Transparent;
            this.ClosePanelImageButton.BackgroundImageLayout = ImageLayout.Center;
            this.ClosePanelImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.ClosePanelImageButton.FlatAppearance.BorderSize = 0;
            this.ClosePanelImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ClosePanelImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ClosePanelImageButton.ImageBackGround_Disable = null;
            this.ClosePanelImageButton.ImageBackGround_Focus = null;
            this.ClosePanelImageButton.ImageBackGround_Normal = null;
            this.ClosePanelImageButton.ImageBackGround_Push = null;
            this.ClosePanelImageButton.FlatStyle = FlatStyle.Flat;
            this.ClosePanelImageButton.Location = new System.Drawing.Point(874, 26);
            this.ClosePanelImageButton.Name = "ClosePanelImageButton";
            this.ClosePanelImageButton.Size = new System.Drawing.Size(13, 13);
            this.ClosePanelImageButton.TabIndex = 13;
            this.ClosePanelImageButton.UseVisualStyleBackColor = true;
            this.ClosePanelImageButton.Click += new EventHandler(this.ClosePanelImageButton_Click);

            // OpenPanelImageButton
            this.OpenPanelImageButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.OpenPanelImageButton.BackColor = System.Drawing.Color.Transparent;
            this.OpenPanelImageButton.BackgroundImageLayout = ImageLayout.Center;
            this.OpenPanelImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.OpenPanelImageButton.FlatAppearance.BorderSize = 0;
            this.OpenPanelImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.OpenPanelImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.OpenPanelImageButton.ImageBackGround_Disable = null;
            this.OpenPanelImageButton.ImageBackGround_Focus = null;
            this.OpenPanelImageButton.ImageBackGround_Normal = null;
            this.OpenPanelImageButton.ImageBackGround_Push = null;
            this.OpenPanelImageButton.FlatStyle = FlatStyle.Flat;
            this.OpenPanelImageButton.Location = new System.Drawing.Point(874, 26);
            this.OpenPanelImageButton.Name = "OpenPanelImageButton";
            this.OpenPanelImageButton.Size = new System.Drawing.Size(13, 13);
            this.OpenPanelImageButton.TabIndex = 3;
            this.OpenPanelImageButton.UseVisualStyleBackColor = true;
            this.OpenPanelImageButton.Visible = false;
            this.OpenPanelImageButton.Click += new EventHandler(this.OpenPanelImageButton_Click);

            // FileHenkanImageButton
            this.FileHenkanImageButton.Appearance = Appearance.Button;
            this.FileHenkanImageButton.BackColor = System.Drawing.Color.Transparent;
            this.FileHenkanImageButton.BackgroundImageLayout = ImageLayout.Center;
            this.FileHenkanImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.FileHenkanImageButton.FlatAppearance.BorderSize = 0;
            this.FileHenkanImageButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.FileHenkanImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FileHenkanImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FileHenkanImageButton.ImageBackGround_Disable = null;
            this.FileHenkanImageButton.ImageBackGround_Focus = null;
            this.FileHenkanImageButton.ImageBackGround_Normal = null;
            this.FileHenkanImageButton.ImageBackGround_Push = null;
            this.FileHenkanImageButton.ImageHeight = 30;
            this.FileHenkanImageButton.ImageWidth = 115;
            this.FileHenkanImageButton.FlatStyle = FlatStyle.Flat;
            this.FileHenkanImageButton.Location = new System.Drawing.Point(246, 12);
            this.FileHenkanImageButton.MaximumSize = new System.Drawing.Size(115, 30);
            this.FileHenkanImageButton.MinimumSize = new System.Drawing.Size(115, 30);
            this.FileHenkanImageButton.Name = "FileHenkanImageButton";
            this.FileHenkanImageButton.Size = new System.Drawing.Size(115, 30);
            this.FileHenkanImageButton.TabIndex = 12;
            this.FileHenkanImageButton.UseVisualStyleBackColor = true;
            this.FileHenkanImageButton.Click += new EventHandler(this.FileHenkanImageButton_Click);

            // WaveImageButton
            this.WaveImageButton.Appearance = Appearance.Button;
            this.WaveImageButton.BackColor = System.Drawing.Color.Transparent;
            this.WaveImageButton.BackgroundImageLayout = ImageLayout.Center;
            this.WaveImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.WaveImageButton.FlatAppearance.BorderSize = 0;
            this.WaveImageButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.WaveImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WaveImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WaveImageButton.ImageBackGround_Disable = null;
            this.WaveImageButton.ImageBackGround_Focus = null;
            this.WaveImageButton.ImageBackGround_Normal = null;
            this.WaveImageButton.ImageBackGround_Push = null;
            this.WaveImageButton.ImageHeight = 30;
            this.WaveImageButton.ImageWidth = 115;
            this.WaveImageButton.FlatStyle = FlatStyle.Flat;
            this.WaveImageButton.Location = new System.Drawing.Point(129, 12);
            this.WaveImageButton.MaximumSize = new System.Drawing.Size(115, 30);
            this.WaveImageButton.MinimumSize = new System.Drawing.Size(115, 30);
            this.WaveImageButton.Name = "WaveImageButton";
            this.WaveImageButton.Size = new System.Drawing.Size(115, 30);
            this.WaveImageButton.TabIndex = 11;
            this.WaveImageButton.UseVisualStyleBackColor = true;
            this.WaveImageButton.Click += new EventHandler(this.WaveImageButton_Click);

            // KakiokosiimageButton
            this.KakiokosiimageButton.Appearance = Appearance.Button;
            this.KakiokosiimageButton.BackColor = System.Drawing.Color.Transparent;
            this.KakiokosiimageButton.BackgroundImageLayout = ImageLayout.Center;
            this.KakiokosiimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.KakiokosiimageButton.FlatAppearance.BorderSize = 0;
            this.KakiokosiimageButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.KakiokosiimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.KakiokosiimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.KakiokosiimageButton.ImageBackGround_Disable = null;
            this.KakiokosiimageButton.ImageBackGround_Focus = null;
            this.KakiokosiimageButton.ImageBackGround_Normal = null;
            this.KakiokosiimageButton.ImageBackGround_Push = null;
            this.KakiokosiimageButton.ImageHeight = 30;
            this.KakiokosiimageButton.ImageWidth = 115;
            this.KakiokosiimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.KakiokosiimageButton.Location = new System.Drawing.Point(12, 12);
            this.KakiokosiimageButton.MaximumSize = new System.Drawing.Size(115, 30);
            this.KakiokosiimageButton.MinimumSize = new System.Drawing.Size(115, 30);
            this.KakiokosiimageButton.Name = "KakiokosiimageButton";
            this.KakiokosiimageButton.Size = new System.Drawing.Size(115, 30);
            this.KakiokosiimageButton.TabIndex = 10;
            this.KakiokosiimageButton.UseVisualStyleBackColor = true;
            this.KakiokosiimageButton.Click += new EventHandler(this.KakiokosiimageButton_Click);

            // FileSplitView
            this.FileSplitView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FileSplitView.BackColor = System.Drawing.Color.Transparent;
            this.FileSplitView.Location = new System.Drawing.Point(0, 0);
            this.FileSplitView.Margin = new Padding(0);
            this.FileSplitView.Name = "FileSplitView";
            // FileSplitView.Panel1
            this.FileSplitView.Panel1.Controls.Add(this.FolderTreeHeader);
            this.FileSplitView.Panel1.Controls.Add(this.FolderTreeView);
            // FileSplitView.Panel2
            this.FileSplitView.Panel2.Controls.Add(this.FileListView);
            this.FileSplitView.Size = new System.Drawing.Size(892, 116);
            this.FileSplitView.SplitterDistance = 231;
            this.FileSplitView.SplitterWidth = 6;
            this.FileSplitView.TabIndex = 0;

            // FolderTreeHeader
            this.FolderTreeHeader.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.FolderTreeHeader.Anchor =
                AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.FolderTreeHeader.BorderStyle = BorderStyle.None;
            this.FolderTreeHeader.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderFolder});
            this.FolderTreeHeader.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FolderTreeHeader.HoverSelection = true;
            this.FolderTreeHeader.Location = new System.Drawing.Point(0, 0);
            this.FolderTreeHeader.Margin = new Padding(0);
            this.FolderTreeHeader.Name = "FolderTreeHeader";
            this.FolderTreeHeader.Scrollable = false;
            this.FolderTreeHeader.Size = new System.Drawing.Size(231, 22);
            this.FolderTreeHeader.TabIndex = 12;
            this.FolderTreeHeader.UseCompatibleStateImageBehavior = false;
            this.FolderTreeHeader.View = System.Windows.Forms.View.Details;
            this.columnHeaderFolder.Text = "ﾌｫﾙﾀﾞ";
            this.columnHeaderFolder.Width = 5000;

            // FolderTreeView
            this.FolderTreeView.AllowDrop = true;
            this.FolderTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FolderTreeView.BorderStyle = BorderStyle.None;
            this.FolderTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.FolderTreeView.HotTracking = true;
            this.FolderTreeView.Location = new System.Drawing.Point(0, 22);
            this.FolderTreeView.Margin = new Padding(0);
            this.FolderTreeView.Name = "FolderTreeView";
            this.FolderTreeView.Size = new System.Drawing.Size(231, 94);
            this.FolderTreeView.TabIndex = 11;
            this.FolderTreeView.TabStop = false;
            this.FolderTreeView.DragDrop += new DragEventHandler(this.FolderTreeView_DragDrop);
            this.FolderTreeView.DrawNode += new DrawTreeNodeEventHandler(this.FolderTreeView_DrawNode);
            this.FolderTreeView.BeforeExpand += new TreeViewCancelEventHandler(this.FolderTreeView_BeforeExpand);
            this.FolderTreeView.DragOver += new DragEventHandler(this.FolderTreeView_DragOver);
            this.FolderTreeView.AfterLabelEdit += new NodeLabelEditEventHandler(this.FolderTreeView_AfterLabelEdit);
            this.FolderTreeView.DragLeave += new EventHandler(this.FolderTreeView_DragLeave);
            this.FolderTreeView.AfterSelect += new TreeViewEventHandler(this.FolderTreeView_AfterSelect);
            this.FolderTreeView.MouseUp += new MouseEventHandler(this.FolderTreeView_MouseUp);
            this.FolderTreeView.DragEnter += new DragEventHandler(this.FolderTreeView_DragEnter);
            this.FolderTreeView.BeforeLabelEdit += new NodeLabelEditEventHandler(this.FolderTreeView_BeforeLabelEdit);
            this.FolderTreeView.MouseDown += new MouseEventHandler(this.FolderTreeView_MouseDown);

            // FileListView
            this.FileListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FileListView.BorderStyle = BorderStyle.None;
            this.FileListView.FullRowSelect = true;
            this.FileListView.Items.AddRange(new ListViewItem[] {
            new ListViewItem("")});
            this.FileListView.LabelWrap = false;
            this.FileListView.Location = new System.Drawing.Point(0, 0);
            this.FileListView.Margin = new Padding(0);
            this.FileListView.Name = "FileListView";
            this.FileListView.OwnerDraw = true;
            this.FileListView.Size = new System.Drawing.Size(652, 116);
            this.FileListView.TabIndex = 12;
            this.FileListView.TabStop = false;
            this.FileListView.UseCompatibleStateImageBehavior = false;
            this.FileListView.View = System.Windows.Forms.View.Details;
            this.FileListView.DoubleClick += new System.EventHandler(this.PlayImageButton_Click);
            this.FileListView.SelectedIndexChanged += new EventHandler(this.FileListView_SelectedIndexChanged);
            this.FileListView.DrawSubItem += new DrawListViewSubItemEventHandler(this.FileListView_DrawSubItem);
            this.FileListView.MouseUp += new MouseEventHandler(FileListView_MouseUp);
            this.FileListView.KeyDown += new KeyEventHandler(this.FileListView_KeyDown);
            this.FileListView.ColumnClick += new ColumnClickEventHandler(this.FileListView_ColumnClick);
            this.FileListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.FileListView_ItemSelectionChanged);
            this.FileListView.KeyPress += new KeyPressEventHandler(this.FileListView_KeyPress);
            this.FileListView.AfterLabelEdit += new LabelEditEventHandler(this.FileListView_AfterLabelEdit);
            this.FileListView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.FileListView_DrawColumnHeader);
            this.FileListView.ItemDrag += new ItemDragEventHandler(this.FileListView_ItemDrag);
            this.FileListView.BeforeLabelEdit += new LabelEditEventHandler(this.FileListView_BeforeLabelEdit);
            this.FileListView.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.FileListView_ColumnWidthChanging);
            this.FileListView.MouseDown += new MouseEventHandler(this.FileListView_MouseDown);

            // levelIndicator1
            this.levelIndicator1.Anchor = AnchorStyles.Bottom;
            this.levelIndicator1.BackColor = System.Drawing.Color.FromArgb(50, 39, 28);
            this.levelIndicator1.BackgroundImage = (System.Drawing.Image)resources.GetObject("levelIndicator1.BackgroundImage");
            this.levelIndicator1.BackgroundImageLayout = ImageLayout.None;
            this.levelIndicator1.Location = new System.Drawing.Point(396, 44);
            this.levelIndicator1.Margin = new Padding(0);
            this.levelIndicator1.MaximumSize = new System.Drawing.Size(139, 4);
            this.levelIndicator1.MinimumSize = new System.Drawing.Size(139, 4);
            this.levelIndicator1.Name = "levelIndicator1";
            this.levelIndicator1.Size = new System.Drawing.Size(139, 4);
            this.levelIndicator1.TabIndex = 27;
            this.levelIndicator1.Value = 0L;

            // TornImageButton
            this.TornImageButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.TornImageButton.Appearance = Appearance.Button;
            this.TornImageButton.AutoSize = true;
            this.TornImageButton.BackgroundImageLayout = ImageLayout.None;
            this.TornImageButton.FlatAppearance.BorderSize = 0;
            this.TornImageButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.TornImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.TornImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.TornImageButton.FlatStyle = FlatStyle.Flat;
            this.TornImageButton.ImageBackGround_Disable = null;
            this.TornImageButton.ImageBackGround_Focus = null;
            this.TornImageButton.ImageBackGround_Normal = null;
            this.TornImageButton.ImageBackGround_Push = null;
            this.TornImageButton.ImageHeight = 20;
            this.TornImageButton.ImageWidth = 20;
            this.TornImageButton.Location = new System.Drawing.Point(858, 25);
            this.TornImageButton.MaximumSize = new System.Drawing.Size(20, 20);
            this.TornImageButton.MinimumSize = new System.Drawing.Size(20, 20);
            this.TornImageButton.Name = "TornImageButton";
            this.TornImageButton.Size = new System.Drawing.Size(20, 20);
            this.TornImageButton.TabIndex = 10;
            this.TornImageButton.TabStop = false;
            this.TornImageButton.UseVisualStyleBackColor = true;
            this.TornImageButton.CheckedChanged += new EventHandler(this.TornImageButton_CheckedChanged);

            // NoiseRemimageButton
            this.NoiseRemimageButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.NoiseRemimageButton.Appearance = Appearance.Button;
            this.NoiseRemimageButton.AutoSize = true;
            this.NoiseRemimageButton.BackgroundImageLayout = ImageLayout.None;
            this.NoiseRemimageButton.FlatAppearance.BorderSize = 0;
            this.NoiseRemimageButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.NoiseRemimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.NoiseRemimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.NoiseRemimageButton.FlatStyle = FlatStyle.Flat;
            this.NoiseRemimageButton.ImageBackGround_Disable = null;
            this.NoiseRemimageButton.ImageBackGround_Focus = null;
            this.NoiseRemimageButton.ImageBackGround_Normal = null;
            this.NoiseRemimageButton.ImageBackGround_Push = null;
            this.NoiseRemimageButton.ImageHeight = 20;
            this.NoiseRemimageButton.ImageWidth = 20;
            this.NoiseRemimageButton.Location = new System.Drawing.Point(649, 26);
            this.NoiseRemimageButton.MaximumSize = new System.Drawing.Size(20, 20);
            this.NoiseRemimageButton.MinimumSize = new System.Drawing.Size(20, 20);
            this.NoiseRemimageButton.Name = "NoiseRemimageButton";
            this.NoiseRemimageButton.Size = new System.Drawing.Size(20, 20);
            this.NoiseRemimageButton.TabIndex = 7;
            this.NoiseRemimageButton.TabStop = false;
            this.NoiseRemimageButton.UseVisualStyleBackColor = true;

            // PlayImageButton
            this.PlayImageButton.Appearance = Appearance.Button;
            this.PlayImageButton.BackgroundImageLayout = ImageLayout.None;
            this.PlayImageButton.FlatAppearance.BorderSize = 0;
            this.PlayImageButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.PlayImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PlayImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PlayImageButton.FlatStyle = FlatStyle.Flat;
            this.PlayImageButton.ImageBackGround_Disable = null;
            this.PlayImageButton.ImageBackGround_Focus = null;
            this.PlayImageButton.ImageBackGround_Normal = null;
            this.PlayImageButton.ImageBackGround_Push = null;
            this.PlayImageButton.ImageHeight = 35;
            this.PlayImageButton.ImageWidth = 35;
            this.PlayImageButton.Location = new System.Drawing.Point(97, 17);
            this.PlayImageButton.MaximumSize = new System.Drawing.Size(35, 35);
            this.PlayImageButton.MinimumSize = new System.Drawing.Size(35, 35);
            this.PlayImageButton.Name = "PlayImageButton";
            this.PlayImageButton.Size = new System.Drawing.Size(35, 35);
            this.PlayImageButton.TabIndex = 2;
            this.PlayImageButton.TabStop = false;
            this.PlayImageButton.UseVisualStyleBackColor = true;
			this.PlayImageButton.Click += new EventHandler(this.PlayImageButton_Click);

            // noiseUpDown
            this.noiseUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.noiseUpDown.BackColor = System.Drawing.Color.Transparent;
            this.noiseUpDown.Font = new System.Drawing.Font("MS UI Gothic", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.noiseUpDown.ForeColor = System.Drawing.Color.FromArgb(204, 202, 201);
            this.noiseUpDown.Location = new System.Drawing.Point(672, 17);
            this.noiseUpDown.Margin = new Padding(0);
            this.noiseUpDown.MaximumSize = new System.Drawing.Size(47, 33);
            this.noiseUpDown.MinimumSize = new System.Drawing.Size(47, 33);
            this.noiseUpDown.Name = "noiseUpDown";
            this.noiseUpDown.Size = new System.Drawing.Size(47, 33);
            this.noiseUpDown.TabIndex = 8;
            this.noiseUpDown.TabStop = false;
            this.noiseUpDown.Value = 1;
            
            // playSpeedSlider
            this.playSpeedSlider.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.playSpeedSlider.BackColor = System.Drawing.Color.Transparent;
            this.playSpeedSlider.BackgroundImage = (System.Drawing.Image)resources.GetObject("playSpeedSlider.BackgroundImage");
            this.playSpeedSlider.BackgroundImageLayout = ImageLayout.Center;
            this.playSpeedSlider.Location = new System.Drawing.Point(734, 13);
            this.playSpeedSlider.Margin = new Padding(0);
            this.playSpeedSlider.Maximum = 20L;
            this.playSpeedSlider.MaximumSize = new System.Drawing.Size(122, 35);
            this.playSpeedSlider.Minimum = 5L;
            this.playSpeedSlider.MinimumSize = new System.Drawing.Size(122, 35);
            this.playSpeedSlider.Name = "playSpeedSlider";
            this.playSpeedSlider.Size = new System.Drawing.Size(122, 35);
            this.playSpeedSlider.TabIndex = 9;
            this.playSpeedSlider.TabStop = false;
            this.playSpeedSlider.UseTick = true;
            this.playSpeedSlider.Value = 1.0D;
            this.playSpeedSlider.ValueChanged += new EventHandler(this.playSpeedSlider_ValueChanged);
            this.playSpeedSlider.ThumbTrackingChanged += new EventHandler(this.playSpeedSlider_ThumbTrackingChanged);

            // volumeSlider
            this.volumeSlider.BackColor = System.Drawing.Color.Transparent;
            this.volumeSlider.BackgroundImageLayout = ImageLayout.None;
            this.volumeSlider.BarWidth = 72;
            this.volumeSlider.Location = new System.Drawing.Point(184, 29);
            this.volumeSlider.Margin = new Padding(0);
            this.volumeSlider.Maximum = 65535L;
            this.volumeSlider.MaximumSize = new System.Drawing.Size(109, 14);
            this.volumeSlider.Minimum = 0L;
            this.volumeSlider.MinimumSize = new System.Drawing.Size(109, 14);
            this.volumeSlider.Name = "volumeSlider";
            this.volumeSlider.Size = new System.Drawing.Size(109, 14);
            this.volumeSlider.TabIndex = 4;
            this.volumeSlider.TabStop = false;
            this.volumeSlider.Value = 25000L;
            this.volumeSlider.ValueChanged += new EventHandler(this.volumeSlider_ValueChanged);
            this.volumeSlider.ThumbTrackingChanged += new EventHandler(this.volumeSlider_ThumbTrackingChanged);

            // soundView
            this.soundView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.soundView.BackColor = System.Drawing.Color.Transparent;
            this.soundView.BackgroundImageLayout = ImageLayout.Stretch;
            this.soundView.Location = new System.Drawing.Point(307, 15);
            this.soundView.MaximumSize = new System.Drawing.Size(0, 41);
            this.soundView.MinimumSize = new System.Drawing.Size(319, 41);
            this.soundView.Name = "soundView";
            this.soundView.Size = new System.Drawing.Size(319, 41);
            this.soundView.TabIndex = 5;
            this.soundView.TabStop = false;

            // NextImageButton
            this.NextImageButton.BackColor = System.Drawing.Color.Transparent;
            this.NextImageButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.NextImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.NextImageButton.FlatAppearance.BorderSize = 0;
            this.NextImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.NextImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.NextImageButton.FlatStyle = FlatStyle.Flat;
            this.NextImageButton.ImageBackGround_Disable = null;
            this.NextImageButton.ImageBackGround_Focus = null;
            this.NextImageButton.ImageBackGround_Normal = null;
            this.NextImageButton.ImageBackGround_Push = null;
            this.NextImageButton.Location = new System.Drawing.Point(136, 21);
            this.NextImageButton.Name = "NextImageButton";
            this.NextImageButton.Size = new System.Drawing.Size(30, 30);
            this.NextImageButton.TabIndex = 3;
            this.NextImageButton.TabStop = false;
            this.NextImageButton.UseVisualStyleBackColor = true;
            this.NextImageButton.Click += new EventHandler(this.NextImageButton_Click);

            // BackImageButton
            this.BackImageButton.BackColor = System.Drawing.Color.Transparent;
            this.BackImageButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.BackImageButton.FlatAppearance.BorderSize = 0;
            this.BackImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BackImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BackImageButton.FlatStyle = FlatStyle.Flat;
            this.BackImageButton.ImageBackGround_Disable = null;
            this.BackImageButton.ImageBackGround_Focus = null;
            this.BackImageButton.ImageBackGround_Normal = null;
            this.BackImageButton.ImageBackGround_Push = null;
            this.BackImageButton.Location = new System.Drawing.Point(63, 21);
            this.BackImageButton.Name = "BackImageButton";
            this.BackImageButton.Size = new System.Drawing.Size(30, 30);
            this.BackImageButton.TabIndex = 1;
            this.BackImageButton.TabStop = false;
            this.BackImageButton.UseVisualStyleBackColor = true;
            this.BackImageButton.Click += new EventHandler(this.BackImageButton_Click);

            // RecImageButton
            this.RecImageButton.BackColor = System.Drawing.Color.Transparent;
            this.RecImageButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.RecImageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.RecImageButton.FlatAppearance.BorderSize = 0;
            this.RecImageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RecImageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RecImageButton.FlatStyle = FlatStyle.Flat;
            this.RecImageButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RecImageButton.ImageBackGround_Disable = null;
            this.RecImageButton.ImageBackGround_Focus = null;
            this.RecImageButton.ImageBackGround_Normal = null;
            this.RecImageButton.ImageBackGround_Push = null;
            this.RecImageButton.Location = new System.Drawing.Point(17, 21);
            this.RecImageButton.Name = "RecImageButton";
            this.RecImageButton.Size = new System.Drawing.Size(30, 30);
            this.RecImageButton.TabIndex = 0;
            this.RecImageButton.TabStop = false;
            this.RecImageButton.UseVisualStyleBackColor = false;
            this.RecImageButton.Click += new EventHandler(this.RecImageButton_Click);
        }
    }
}
