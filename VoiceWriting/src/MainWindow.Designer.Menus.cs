/*
 * Builds the main window's menus, panels and status bar, wires their event handlers, then hands
 * the remaining setup to four follow-on methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CommonControl;
using CommonSource;

namespace VoiceWriting
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		#region デザイナで作成
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.FileMenuStrip = new System.Windows.Forms.MenuStrip();
			this.FileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FiledDelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ChgFileNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.CleateFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ResetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.CutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.AllSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ChangeSelectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RecSetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteNoiseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.CharSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KeySettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SpeakerSearchSetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.WaveSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.PlayAreaSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DetailDisplaySettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TempAreaSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DisplayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.WriteWndDispMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.WaveEditWndDispMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileConvWndDispMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.MiniPlayerChangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PlayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RecMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.PlayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PauseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NextFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PrevFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.CounterCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CounterSetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ManualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.VoiceSpiritsHPMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.VersionInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileSelectpanel = new System.Windows.Forms.Panel();
			this.SelectAreapanel = new System.Windows.Forms.Panel();
			this.FileAreaDownpictureBox = new System.Windows.Forms.PictureBox();
			this.axVSTimeSliderEx1 = new AxVSTimeSliderExLib.AxVSTimeSliderEx();
			this.Selectlabel = new System.Windows.Forms.Label();
			this.TopPanel = new System.Windows.Forms.Panel();
			this.tblPanelCounterInfo = new System.Windows.Forms.TableLayoutPanel();
			this.FileNameLabel = new System.Windows.Forms.Label();
			this.TimeLabel = new System.Windows.Forms.Label();
			this.FileAreaUppictureBox = new System.Windows.Forms.PictureBox();
			this.Tornlabel = new System.Windows.Forms.Label();
			this.RepSpeedlabel = new System.Windows.Forms.Label();
			this.DeleteNoiselabel = new System.Windows.Forms.Label();
			this.Volumelabel = new System.Windows.Forms.Label();
			this.Reclabel = new System.Windows.Forms.Label();
			this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
			this.tssLogoImage = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssSpace0 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssFreeSpaceImage = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssFreeSpaceText = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssSpace1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssFileCountImage = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssFileCountText = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssSpace2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssTotalTimeImage = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssTotalTimeText = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssSpace3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssTotalSizeImage = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssTotalSizeText = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssSpace4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.Tabbasepanel = new System.Windows.Forms.Panel();
			this.Kakiokosipanel = new System.Windows.Forms.Panel();
			this.KakiokosiMemoContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MemoResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.MemoCutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MemoCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MemoPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MemoClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.MemoSelectAllLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.MemoCounterPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KakiokoshiTextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.TextResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.TextCutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TextCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TextPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TextClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.TextSelectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.TextCharSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TextKeySettingKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Toolpanel = new System.Windows.Forms.Panel();
			this.KeySettingLabe = new System.Windows.Forms.Label();
			this.UserProFileLabel = new System.Windows.Forms.Label();
			this.VoiceLabel = new System.Windows.Forms.Label();
			this.CharSetLabel = new System.Windows.Forms.Label();
			this.PasteLabel = new System.Windows.Forms.Label();
			this.CopyLabel = new System.Windows.Forms.Label();
			this.CutLabel = new System.Windows.Forms.Label();
			this.SaveLabel = new System.Windows.Forms.Label();
			this.OpenLabel = new System.Windows.Forms.Label();
			this.NewCreateLabel = new System.Windows.Forms.Label();
			this.UserProFileComboBox = new System.Windows.Forms.ComboBox();
			this.Timepanel = new System.Windows.Forms.Panel();
			this.SerchSpeekerDellabel = new System.Windows.Forms.Label();
			this.axVSTimeSliderEx2 = new AxVSTimeSliderExLib.AxVSTimeSliderEx();
			this.Indexlabel = new System.Windows.Forms.Label();
			this.SerchSpeekerlabel = new System.Windows.Forms.Label();
			this.SershSpeeker = new System.Windows.Forms.Label();
			this.FileHenkanPanel = new System.Windows.Forms.Panel();
			this.DriveNameLabel = new System.Windows.Forms.Label();
			this.WaveEditPanel = new System.Windows.Forms.Panel();
			this.WaveMemoriPanel1 = new System.Windows.Forms.Panel();
			this.WavePaintPanel = new System.Windows.Forms.Panel();
			this.WaveEditMemoriPanel = new System.Windows.Forms.Panel();
			this.WaveEditSetPanel = new System.Windows.Forms.Panel();
			this.WaveSpeakerLabel = new System.Windows.Forms.Label();
			this.WaveEditSetLabel = new System.Windows.Forms.Label();
			this.WaveInitLabel = new System.Windows.Forms.Label();
			this.WaveReturnLabel = new System.Windows.Forms.Label();
			this.WaveDelnoiseLabel = new System.Windows.Forms.Label();
			this.WaveRegnoiseLabel = new System.Windows.Forms.Label();
			this.WaveLevelLabel = new System.Windows.Forms.Label();
			this.WaveNonnoiseLabel = new System.Windows.Forms.Label();
			this.WaveDelLabel = new System.Windows.Forms.Label();
			this.WavePastLabel = new System.Windows.Forms.Label();
			this.WaveCopyLabel = new System.Windows.Forms.Label();
			this.WaveCutLabel = new System.Windows.Forms.Label();
			this.WaveSavLabel = new System.Windows.Forms.Label();
			this.WaveOpenLabel = new System.Windows.Forms.Label();
			this.FolderTreeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.FolderCutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FolderCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FolderPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.FolderDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FolderRenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.FolderCleateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.FileCutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FilePasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.FileDelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileRenameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.KakiokosiScribeView = new CommonControl.ScribeView();
			this.KeySettingImageButton = new CommonControl.ImageButton();
			this.VoiceImageButton = new CommonControl.ImageButton();
			this.TogreImageButton = new CommonControl.ImageButton();
			this.CharSetImageButton = new CommonControl.ImageButton();
			this.PasteImageButton = new CommonControl.ImageButton();
			this.CopyImageButton = new CommonControl.ImageButton();
			this.CutImageButton = new CommonControl.ImageButton();
			this.SaveIimageButton = new CommonControl.ImageButton();
			this.OpenIimageButton = new CommonControl.ImageButton();
			this.NewCleateIimageButton = new CommonControl.ImageButton();
			this.disabledScribeSlider = new CommonControl.DisabledScribeSlider();
			this.SerchSpeelerDelimageButton = new CommonControl.ImageButton();
			this.IndeximageButtonSkip = new CommonControl.ImageButton();
			this.IndexDelimageButton = new CommonControl.ImageButton();
			this.IndeximageButton = new CommonControl.ImageButton();
			this.SerchSpeekerSetimageButton = new CommonControl.ImageButton();
			this.SerchSpeelerimageButton = new CommonControl.ImageButton();
			this.speakerButtonE = new CommonControl.SpeakerButton();
			this.speakerButtonD = new CommonControl.SpeakerButton();
			this.speakerButtonC = new CommonControl.SpeakerButton();
			this.speakerButtonB = new CommonControl.SpeakerButton();
			this.speakerButtonA = new CommonControl.SpeakerButton();
			this.WaveEditSetImageButton = new CommonControl.ImageButton();
			this.WaveInitImageButton = new CommonControl.ImageButton();
			this.WaveReturnImageButton = new CommonControl.ImageButton();
			this.WaveDelnoiseImageButton = new CommonControl.ImageButton();
			this.WaveRegnoiseImageButton = new CommonControl.ImageButton();
			this.WaveLevelupImageButton = new CommonControl.ImageButton();
			this.WaveLeveldownImageButton = new CommonControl.ImageButton();
			this.WaveiNonsoundImageButton = new CommonControl.ImageButton();
			this.WaveDeleImageButton = new CommonControl.ImageButton();
			this.WavePasteImageButton = new CommonControl.ImageButton();
			this.WaveCopyImageButton = new CommonControl.ImageButton();
			this.WaveCutImageButton = new CommonControl.ImageButton();
			this.WaveSaveImageButton = new CommonControl.ImageButton();
			this.WaveOpenImageButton = new CommonControl.ImageButton();
			this.FileHenkanSplitView = new CommonControl.SplitView();
			this.FileHenkanTreePnel = new System.Windows.Forms.Panel();
			this.FileHenkanFolderLabel = new System.Windows.Forms.Label();
			this.FileHenkanTreeView = new System.Windows.Forms.TreeView();
			this.FileHenkanListView = new CommonControl.UserListView();
			this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFileSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderUpdateTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderBitRate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSamplingRate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderBit = new System.Windows.Forms.ColumnHeader();
			this.ClosePanelImageButton = new CommonControl.ImageButton();
			this.OpenPanelImageButton = new CommonControl.ImageButton();
			this.FileHenkanImageButton = new CommonControl.ImagePushButton();
			this.WaveImageButton = new CommonControl.ImagePushButton();
			this.KakiokosiimageButton = new CommonControl.ImagePushButton();
			this.FileSplitView = new CommonControl.SplitView();
			this.FolderTreeHeader = new System.Windows.Forms.ListView();
			this.columnHeaderFolder = new System.Windows.Forms.ColumnHeader();
			this.FolderTreeView = new System.Windows.Forms.TreeView();
			this.FileListView = new CommonControl.UserListView();
			this.levelIndicator1 = new CommonControl.LevelIndicator();
			this.TornImageButton = new CommonControl.ImagePushButton();
			this.NoiseRemimageButton = new CommonControl.ImagePushButton();
			this.PlayImageButton = new CommonControl.ImagePushButton();
			this.noiseUpDown = new CommonControl.NoiseUpDown();
			this.playSpeedSlider = new CommonControl.PlaySpeedSlider();
			this.volumeSlider = new CommonControl.VolumeSlider();
			this.soundView = new CommonControl.SoundView();
			this.NextImageButton = new CommonControl.ImageButton();
			this.BackImageButton = new CommonControl.ImageButton();
			this.RecImageButton = new CommonControl.ImageButton();
			this.disabledMiddleSlider = new CommonControl.DisabledMiddleSlider();
			this.TotteimageButton = new CommonControl.ImageButton();
			this.AllSelectimageButton = new CommonControl.ImageButton();
			this.ReductionimageButton = new CommonControl.ImageButton();
			this.ExpansimageButton = new CommonControl.ImageButton();
			this.fileConvertPanel = new VoiceWriting.FileConvertPanel();
			this.FileMenuStrip.SuspendLayout();
			this.FileSelectpanel.SuspendLayout();
			this.SelectAreapanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FileAreaDownpictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axVSTimeSliderEx1)).BeginInit();
			this.TopPanel.SuspendLayout();
			this.tblPanelCounterInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FileAreaUppictureBox)).BeginInit();
			this.MainStatusStrip.SuspendLayout();
			this.Tabbasepanel.SuspendLayout();
			this.Kakiokosipanel.SuspendLayout();
			this.KakiokosiMemoContextMenuStrip.SuspendLayout();
			this.KakiokoshiTextMenuStrip.SuspendLayout();
			this.Toolpanel.SuspendLayout();
			this.Timepanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axVSTimeSliderEx2)).BeginInit();
			this.FileHenkanPanel.SuspendLayout();
			this.WaveEditPanel.SuspendLayout();
			this.WaveEditSetPanel.SuspendLayout();
			this.FolderTreeContextMenuStrip.SuspendLayout();
			this.FileListContextMenuStrip.SuspendLayout();
			this.FileHenkanSplitView.Panel1.SuspendLayout();
			this.FileHenkanSplitView.Panel2.SuspendLayout();
			this.FileHenkanSplitView.SuspendLayout();
			this.FileHenkanTreePnel.SuspendLayout();
			this.FileSplitView.Panel1.SuspendLayout();
			this.FileSplitView.Panel2.SuspendLayout();
			this.FileSplitView.SuspendLayout();
			this.SuspendLayout();
			// 
			// FileMenuStrip
			// 
			this.FileMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.FileMenuStrip.ImageScalingSize = new System.Drawing.Size(0, 0);
			this.FileMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuItem,
            this.EditMenuItem,
            this.SettingMenuItem,
            this.DisplayMenuItem,
            this.PlayerMenuItem,
            this.HelpMenuItem});
			this.FileMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.FileMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.FileMenuStrip.Name = "FileMenuStrip";
			this.FileMenuStrip.Padding = new System.Windows.Forms.Padding(0);
			this.FileMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.FileMenuStrip.Size = new System.Drawing.Size(892, 24);
			this.FileMenuStrip.TabIndex = 0;
			this.FileMenuStrip.Text = "MainMenuStrip";
			// 
			// FileMenuItem
			// 
			this.FileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FiledDelMenuItem,
            this.ChgFileNameMenuItem,
            this.toolStripSeparator1,
            this.CleateFolderMenuItem,
            this.toolStripSeparator13,
            this.ExitMenuItem});
			this.FileMenuItem.Name = "FileMenuItem";
			this.FileMenuItem.Size = new System.Drawing.Size(66, 24);
			this.FileMenuItem.Text = "ファイル(&F)";
			this.FileMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			// 
			// FiledDelMenuItem
			// 
			this.FiledDelMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.FiledDelMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.FiledDelMenuItem.Name = "FiledDelMenuItem";
			this.FiledDelMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.FiledDelMenuItem.Size = new System.Drawing.Size(163, 22);
			this.FiledDelMenuItem.Text = "削除(&D)";
			this.FiledDelMenuItem.Click += new System.EventHandler(this.FiledDelMenuItem_Click);
			// 
			// ChgFileNameMenuItem
			// 
			this.ChgFileNameMenuItem.Name = "ChgFileNameMenuItem";
			this.ChgFileNameMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.ChgFileNameMenuItem.Size = new System.Drawing.Size(163, 22);
			this.ChgFileNameMenuItem.Text = "名前の変更(&M)";
			this.ChgFileNameMenuItem.Click += new System.EventHandler(this.ChgFileNameMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
			// 
			// CleateFolderMenuItem
			// 
			this.CleateFolderMenuItem.Name = "CleateFolderMenuItem";
			this.CleateFolderMenuItem.Size = new System.Drawing.Size(163, 22);
			this.CleateFolderMenuItem.Text = "フォルダの作成(&F)";
			this.CleateFolderMenuItem.Click += new System.EventHandler(this.CleateFolderMenuItem_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(160, 6);
			// 
			// ExitMenuItem
			// 
			this.ExitMenuItem.Name = "ExitMenuItem";
			this.ExitMenuItem.Size = new System.Drawing.Size(163, 22);
			this.ExitMenuItem.Text = "終了(&X)";
			this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
			// 
			// EditMenuItem
			// 
			this.EditMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResetMenuItem,
            this.toolStripSeparator2,
            this.CutMenuItem,
            this.CopyMenuItem,
            this.PutMenuItem,
            this.toolStripSeparator3,
            this.AllSelectMenuItem,
            this.ChangeSelectMenuItem});
			this.EditMenuItem.Name = "EditMenuItem";
			this.EditMenuItem.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
			this.EditMenuItem.Size = new System.Drawing.Size(56, 24);
			this.EditMenuItem.Text = "編集(&E)";
			// 
			// ResetMenuItem
			// 
			this.ResetMenuItem.Name = "ResetMenuItem";
			this.ResetMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control;
			this.ResetMenuItem.Size = new System.Drawing.Size(177, 22);
			this.ResetMenuItem.Text = "元に戻す(&U)";
			this.ResetMenuItem.Click += new System.EventHandler(this.ResetMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(174, 6);
			// 
			// CutMenuItem
			// 
			this.CutMenuItem.Name = "CutMenuItem";
			this.CutMenuItem.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
			this.CutMenuItem.Size = new System.Drawing.Size(177, 22);
			this.CutMenuItem.Text = "切り取り(&T)";
			this.CutMenuItem.Click += new System.EventHandler(this.CutMenuItem_Click);
			// 
			// CopyMenuItem
			// 
			this.CopyMenuItem.Name = "CopyMenuItem";
			this.CopyMenuItem.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
			this.CopyMenuItem.Size = new System.Drawing.Size(177, 22);
			this.CopyMenuItem.Text = "コピー(&C)";
			this.CopyMenuItem.Click += new System.EventHandler(this.CopyMenuItem_Click);
			// 
			// PutMenuItem
			// 
			this.PutMenuItem.Name = "PutMenuItem";
			this.PutMenuItem.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
			this.PutMenuItem.Size = new System.Drawing.Size(177, 22);
			this.PutMenuItem.Text = "貼り付け(&P)";
			this.PutMenuItem.Click += new System.EventHandler(this.PutMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(174, 6);
			// 
			// AllSelectMenuItem
			// 
			this.AllSelectMenuItem.Name = "AllSelectMenuItem";
			this.AllSelectMenuItem.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
			this.AllSelectMenuItem.Size = new System.Drawing.Size(177, 22);
			this.AllSelectMenuItem.Text = "すべて選択(&A)";
			this.AllSelectMenuItem.Click += new System.EventHandler(this.AllSelectMenuItem_Click);
			// 
			// ChangeSelectMenuItem
			// 
			this.ChangeSelectMenuItem.Name = "ChangeSelectMenuItem";
			this.ChangeSelectMenuItem.Size = new System.Drawing.Size(177, 22);
			this.ChangeSelectMenuItem.Text = "選択の切り替え(&I)";
			this.ChangeSelectMenuItem.Click += new System.EventHandler(this.ChangeSelectMenuItem_Click);
			// 
			// SettingMenuItem
			// 
			this.SettingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RecSetMenuItem,
            this.DeleteNoiseMenuItem,
            this.toolStripSeparator4,
            this.CharSettingMenuItem,
            this.KeySettingMenuItem,
            this.SpeakerSearchSetMenuItem,
            this.toolStripSeparator5,
            this.WaveSettingMenuItem,
            this.toolStripSeparator6,
            this.PlayAreaSettingMenuItem,
            this.DetailDisplaySettingMenuItem,
            this.TempAreaSettingMenuItem});
			this.SettingMenuItem.Name = "SettingMenuItem";
			this.SettingMenuItem.Size = new System.Drawing.Size(56, 24);
			this.SettingMenuItem.Text = "設定(&S)";
			// 
			// RecSetMenuItem
			// 
			this.RecSetMenuItem.Name = "RecSetMenuItem";
			this.RecSetMenuItem.Size = new System.Drawing.Size(177, 22);
			this.RecSetMenuItem.Text = "録音の設定(&R)...";
			this.RecSetMenuItem.Click += new System.EventHandler(this.RecSetMenuItem_Click);
			// 
			// DeleteNoiseMenuItem
			// 
			this.DeleteNoiseMenuItem.Name = "DeleteNoiseMenuItem";
			this.DeleteNoiseMenuItem.Size = new System.Drawing.Size(177, 22);
			this.DeleteNoiseMenuItem.Text = "ノイズ除去の設定(&N)...";
			this.DeleteNoiseMenuItem.Click += new System.EventHandler(this.DeleteNoiseMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(174, 6);
			// 
			// CharSettingMenuItem
			// 
			this.CharSettingMenuItem.Name = "CharSettingMenuItem";
			this.CharSettingMenuItem.Size = new System.Drawing.Size(177, 22);
			this.CharSettingMenuItem.Text = "強調文字の設定(&M)...";
			this.CharSettingMenuItem.Click += new System.EventHandler(this.CharSettingMenuItem_Click);
			// 
			// KeySettingMenuItem
			// 
			this.KeySettingMenuItem.Name = "KeySettingMenuItem";
			this.KeySettingMenuItem.Size = new System.Drawing.Size(177, 22);
			this.KeySettingMenuItem.Text = "キーの設定(&K)...";
			this.KeySettingMenuItem.Click += new System.EventHandler(this.KeySettingMenuItem_Click);
			// 
			// SpeakerSearchSetMenuItem
			// 
			this.SpeakerSearchSetMenuItem.Name = "SpeakerSearchSetMenuItem";
			this.SpeakerSearchSetMenuItem.Size = new System.Drawing.Size(177, 22);
			this.SpeakerSearchSetMenuItem.Text = "話者検索の設定(&A)...";
			this.SpeakerSearchSetMenuItem.Click += new System.EventHandler(this.SpeakerSearchSetMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(174, 6);
			// 
			// WaveSettingMenuItem
			// 
			this.WaveSettingMenuItem.Name = "WaveSettingMenuItem";
			this.WaveSettingMenuItem.Size = new System.Drawing.Size(177, 22);
			this.WaveSettingMenuItem.Text = "波形編集の設定(&W)...";
			this.WaveSettingMenuItem.Click += new System.EventHandler(this.WaveSettingMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(174, 6);
			// 
			// PlayAreaSettingMenuItem
			// 
			this.PlayAreaSettingMenuItem.Name = "PlayAreaSettingMenuItem";
			this.PlayAreaSettingMenuItem.Size = new System.Drawing.Size(177, 22);
			this.PlayAreaSettingMenuItem.Text = "再生範囲の設定(&H)...";
			this.PlayAreaSettingMenuItem.Click += new System.EventHandler(this.PlayAreaSettingMenuItem_Click);
			// 
			// DetailDisplaySettingMenuItem
			// 
			this.DetailDisplaySettingMenuItem.Name = "DetailDisplaySettingMenuItem";
			this.DetailDisplaySettingMenuItem.Size = new System.Drawing.Size(177, 22);
			this.DetailDisplaySettingMenuItem.Text = "詳細表示の設定(&C)...";
			this.DetailDisplaySettingMenuItem.Click += new System.EventHandler(this.DetailDisplaySettingMenuItem_Click);
			// 
			// TempAreaSettingMenuItem
			// 
			this.TempAreaSettingMenuItem.Name = "TempAreaSettingMenuItem";
			this.TempAreaSettingMenuItem.Size = new System.Drawing.Size(177, 22);
			this.TempAreaSettingMenuItem.Text = "一時領域の設定(&T)...";
			this.TempAreaSettingMenuItem.Click += new System.EventHandler(this.TempAreaSettingMenuItem_Click);
			// 
			// DisplayMenuItem
			// 
			this.DisplayMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpdateMenuItem,
            this.toolStripSeparator9,
            this.WriteWndDispMenuItem,
            this.WaveEditWndDispMenuItem,
            this.FileConvWndDispMenuItem,
            this.toolStripSeparator10,
            this.MiniPlayerChangeMenuItem});
			this.DisplayMenuItem.Name = "DisplayMenuItem";
			this.DisplayMenuItem.Size = new System.Drawing.Size(57, 24);
			this.DisplayMenuItem.Text = "表示(&V)";
			// 
			// UpdateMenuItem
			// 
			this.UpdateMenuItem.Name = "UpdateMenuItem";
			this.UpdateMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.UpdateMenuItem.Size = new System.Drawing.Size(220, 22);
			this.UpdateMenuItem.Text = "最新の情報に更新(&R)";
			this.UpdateMenuItem.Click += new System.EventHandler(this.UpdateMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(217, 6);
			// 
			// WriteWndDispMenuItem
			// 
			this.WriteWndDispMenuItem.Name = "WriteWndDispMenuItem";
			this.WriteWndDispMenuItem.Size = new System.Drawing.Size(220, 22);
			this.WriteWndDispMenuItem.Text = "書き起こしウインドウの表示(&K)";
			this.WriteWndDispMenuItem.Click += new System.EventHandler(this.WriteWndDispMenuItem_Click);
			// 
			// WaveEditWndDispMenuItem
			// 
			this.WaveEditWndDispMenuItem.Name = "WaveEditWndDispMenuItem";
			this.WaveEditWndDispMenuItem.Size = new System.Drawing.Size(220, 22);
			this.WaveEditWndDispMenuItem.Text = "波形編集ウィンドウの表示(&W)";
			this.WaveEditWndDispMenuItem.Click += new System.EventHandler(this.WaveEditWndDispMenuItem_Click);
			// 
			// FileConvWndDispMenuItem
			// 
			this.FileConvWndDispMenuItem.Name = "FileConvWndDispMenuItem";
			this.FileConvWndDispMenuItem.Size = new System.Drawing.Size(220, 22);
			this.FileConvWndDispMenuItem.Text = "ファイル変換ウィンドウの表示(&F)";
			this.FileConvWndDispMenuItem.Click += new System.EventHandler(this.FileConvWndDispMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(217, 6);
			// 
			// MiniPlayerChangeMenuItem
			// 
			this.MiniPlayerChangeMenuItem.Name = "MiniPlayerChangeMenuItem";
			this.MiniPlayerChangeMenuItem.Size = new System.Drawing.Size(220, 22);
			this.MiniPlayerChangeMenuItem.Text = "ミニプレーヤーに切り替え(&M)";
			this.MiniPlayerChangeMenuItem.Click += new System.EventHandler(this.MiniPlayerChangeMenuItem_Click);
			// 
			// PlayerMenuItem
			// 
			this.PlayerMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RecMenuItem,
            this.toolStripSeparator7,
            this.PlayMenuItem,
            this.PauseMenuItem,
            this.NextFileMenuItem,
            this.PrevFileMenuItem,
            this.toolStripSeparator11,
            this.CounterCopyMenuItem,
            this.CounterSetMenuItem});
			this.PlayerMenuItem.Name = "PlayerMenuItem";
			this.PlayerMenuItem.Size = new System.Drawing.Size(80, 24);
			this.PlayerMenuItem.Text = "プレーヤー(&P)";
			// 
			// RecMenuItem
			// 
			this.RecMenuItem.Name = "RecMenuItem";
			this.RecMenuItem.Size = new System.Drawing.Size(160, 22);
			this.RecMenuItem.Text = "録音(&R)";
			this.RecMenuItem.Click += new System.EventHandler(this.RecMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(157, 6);
			// 
			// PlayMenuItem
			// 
			this.PlayMenuItem.Name = "PlayMenuItem";
			this.PlayMenuItem.Size = new System.Drawing.Size(160, 22);
			this.PlayMenuItem.Text = "再生(&P)";
			this.PlayMenuItem.Click += new System.EventHandler(this.PlayMenuItem_Click);
			// 
			// PauseMenuItem
			// 
			this.PauseMenuItem.Name = "PauseMenuItem";
			this.PauseMenuItem.Size = new System.Drawing.Size(160, 22);
			this.PauseMenuItem.Text = "一時停止(&U)";
			this.PauseMenuItem.Click += new System.EventHandler(this.PauseMenuItem_Click);
			// 
			// NextFileMenuItem
			// 
			this.NextFileMenuItem.Name = "NextFileMenuItem";
			this.NextFileMenuItem.Size = new System.Drawing.Size(160, 22);
			this.NextFileMenuItem.Text = "次のファイルへ(&N)";
			this.NextFileMenuItem.Click += new System.EventHandler(this.NextImageButton_Click);
			// 
			// PrevFileMenuItem
			// 
			this.PrevFileMenuItem.Name = "PrevFileMenuItem";
			this.PrevFileMenuItem.Size = new System.Drawing.Size(160, 22);
			this.PrevFileMenuItem.Text = "前のファイルへ(&V)";
			this.PrevFileMenuItem.Click += new System.EventHandler(this.BackImageButton_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(157, 6);
			// 
			// CounterCopyMenuItem
			// 
			this.CounterCopyMenuItem.Name = "CounterCopyMenuItem";
			this.CounterCopyMenuItem.Size = new System.Drawing.Size(160, 22);
			this.CounterCopyMenuItem.Text = "カウンターコピー(&Y)";
			this.CounterCopyMenuItem.Click += new System.EventHandler(this.CounterCopyMenuItem_Click);
			// 
			// CounterSetMenuItem
			// 
			this.CounterSetMenuItem.Name = "CounterSetMenuItem";
			this.CounterSetMenuItem.Size = new System.Drawing.Size(160, 22);
			this.CounterSetMenuItem.Text = "カウンター指定(&T)...";
			this.CounterSetMenuItem.Click += new System.EventHandler(this.CounterSetMenuItem_Click);
			// 
			// HelpMenuItem
			// 
			this.HelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ManualMenuItem,
            this.VoiceSpiritsHPMenuItem,
            this.toolStripSeparator12,
            this.VersionInfoMenuItem});
			this.HelpMenuItem.Name = "HelpMenuItem";
			this.HelpMenuItem.Size = new System.Drawing.Size(62, 24);
			this.HelpMenuItem.Text = "ヘルプ(&H)";
			// 
			// ManualMenuItem
			// 
			this.ManualMenuItem.Name = "ManualMenuItem";
			this.ManualMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.ManualMenuItem.Size = new System.Drawing.Size(237, 22);
			this.ManualMenuItem.Text = "取扱説明書の閲覧(&T)";
			this.ManualMenuItem.Click += new System.EventHandler(this.ManualMenuItem_Click);
			// 
			// NordaVoHPMenuItem
			// 
			this.VoiceSpiritsHPMenuItem.Name = "NordaVoHPMenuItem";
			this.VoiceSpiritsHPMenuItem.Size = new System.Drawing.Size(237, 22);
			this.VoiceSpiritsHPMenuItem.Text = "サンプル社のホームページ(&H)";
			this.VoiceSpiritsHPMenuItem.Click += new System.EventHandler(this.VoiceSpiritsHPMenuItem_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(234, 6);
			// 
			// VersionInfoMenuItem
			// 
			this.VersionInfoMenuItem.Name = "VersionInfoMenuItem";
			this.VersionInfoMenuItem.Size = new System.Drawing.Size(237, 22);
			this.VersionInfoMenuItem.Text = "バージョン情報(&A)";
			this.VersionInfoMenuItem.Click += new System.EventHandler(this.VersionInfoMenuItem_Click);
			// 
			// FileSelectpanel
			// 
			this.FileSelectpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.FileSelectpanel.Controls.Add(this.FileSplitView);
			this.FileSelectpanel.Location = new System.Drawing.Point(0, 98);
			this.FileSelectpanel.Name = "FileSelectpanel";
			this.FileSelectpanel.Size = new System.Drawing.Size(892, 116);
			this.FileSelectpanel.TabIndex = 4;
			// 
			// SelectAreapanel
			// 
			this.SelectAreapanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.SelectAreapanel.BackColor = System.Drawing.Color.Transparent;
			this.SelectAreapanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.SelectAreapanel.Controls.Add(this.disabledMiddleSlider);
			this.SelectAreapanel.Controls.Add(this.FileAreaDownpictureBox);
			this.SelectAreapanel.Controls.Add(this.axVSTimeSliderEx1);
			this.SelectAreapanel.Controls.Add(this.TotteimageButton);
			this.SelectAreapanel.Controls.Add(this.Selectlabel);
			this.SelectAreapanel.Controls.Add(this.AllSelectimageButton);
			this.SelectAreapanel.Controls.Add(this.ReductionimageButton);
			this.SelectAreapanel.Controls.Add(this.ExpansimageButton);
			this.SelectAreapanel.Location = new System.Drawing.Point(0, 214);
			this.SelectAreapanel.Margin = new System.Windows.Forms.Padding(0);
			this.SelectAreapanel.Name = "SelectAreapanel";
			this.SelectAreapanel.Size = new System.Drawing.Size(892, 70);
			this.SelectAreapanel.TabIndex = 5;
			this.SelectAreapanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWindow_MouseMove);
			// 
			// FileAreaDownpictureBox
			// 
			this.FileAreaDownpictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.FileAreaDownpictureBox.Location = new System.Drawing.Point(0, 0);
			this.FileAreaDownpictureBox.Name = "FileAreaDownpictureBox";
			this.FileAreaDownpictureBox.Size = new System.Drawing.Size(892, 2);
			this.FileAreaDownpictureBox.TabIndex = 11;
			this.FileAreaDownpictureBox.TabStop = false;
			// 
			// axVSTimeSliderEx1
			// 
			this.axVSTimeSliderEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.axVSTimeSliderEx1.Enabled = true;
			this.axVSTimeSliderEx1.Location = new System.Drawing.Point(144, 13);
			this.axVSTimeSliderEx1.Name = "axVSTimeSliderEx1";
			this.axVSTimeSliderEx1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVSTimeSliderEx1.OcxState")));
			this.axVSTimeSliderEx1.Size = new System.Drawing.Size(742, 50);
			this.axVSTimeSliderEx1.TabIndex = 16;
			this.axVSTimeSliderEx1.TabStop = false;
			this.axVSTimeSliderEx1.DragStart += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragStartEventHandler(this.axVSTimeSliderEx1_DragStart);
			this.axVSTimeSliderEx1.PosChanged += new System.EventHandler(this.axVSTimeSliderEx1_PosChanged);
			this.axVSTimeSliderEx1.ZoomWindowChanged += new System.EventHandler(this.axVSTimeSliderEx1_ZoomWindowChanged);
			this.axVSTimeSliderEx1.DragEnd += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragEndEventHandler(this.axVSTimeSliderEx1_DragEnd);
			this.axVSTimeSliderEx1.ThumbFocused += new AxVSTimeSliderExLib._DVSTimeSliderExEvents_ThumbFocusedEventHandler(this.axVSTimeSliderEx1_ThumbFocused);
			// 
			// Selectlabel
			// 
			this.Selectlabel.Location = new System.Drawing.Point(51, 54);
			this.Selectlabel.Name = "Selectlabel";
			this.Selectlabel.Size = new System.Drawing.Size(43, 11);
			this.Selectlabel.TabIndex = 3;
			// 
			// TopPanel
			// 
			this.TopPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TopPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.TopPanel.Controls.Add(this.levelIndicator1);
			this.TopPanel.Controls.Add(this.tblPanelCounterInfo);
			this.TopPanel.Controls.Add(this.FileAreaUppictureBox);
			this.TopPanel.Controls.Add(this.TornImageButton);
			this.TopPanel.Controls.Add(this.NoiseRemimageButton);
			this.TopPanel.Controls.Add(this.PlayImageButton);
			this.TopPanel.Controls.Add(this.noiseUpDown);
			this.TopPanel.Controls.Add(this.playSpeedSlider);
			this.TopPanel.Controls.Add(this.volumeSlider);
			this.TopPanel.Controls.Add(this.soundView);
			this.TopPanel.Controls.Add(this.Tornlabel);
			this.TopPanel.Controls.Add(this.RepSpeedlabel);
			this.TopPanel.Controls.Add(this.DeleteNoiselabel);
			this.TopPanel.Controls.Add(this.Volumelabel);
			this.TopPanel.Controls.Add(this.Reclabel);
			this.TopPanel.Controls.Add(this.NextImageButton);
			this.TopPanel.Controls.Add(this.BackImageButton);
			this.TopPanel.Controls.Add(this.RecImageButton);
			this.TopPanel.Location = new System.Drawing.Point(0, 24);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(892, 74);
			this.TopPanel.TabIndex = 2;
			this.TopPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWindow_MouseMove);
			// 
			// tblPanelCounterInfo
			// 
			this.tblPanelCounterInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tblPanelCounterInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
			this.tblPanelCounterInfo.ColumnCount = 2;
			this.tblPanelCounterInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblPanelCounterInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tblPanelCounterInfo.Controls.Add(this.FileNameLabel, 0, 0);
			this.tblPanelCounterInfo.Controls.Add(this.TimeLabel, 1, 0);
			this.tblPanelCounterInfo.Location = new System.Drawing.Point(320, 26);
			this.tblPanelCounterInfo.Margin = new System.Windows.Forms.Padding(0);
			this.tblPanelCounterInfo.Name = "tblPanelCounterInfo";
			this.tblPanelCounterInfo.RowCount = 1;
			this.tblPanelCounterInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblPanelCounterInfo.Size = new System.Drawing.Size(295, 16);
			this.tblPanelCounterInfo.TabIndex = 26;
			// 
			// FileNameLabel
			// 
			this.FileNameLabel.AutoEllipsis = true;
			this.FileNameLabel.AutoSize = true;
			this.FileNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(40)))), ((int)(((byte)(29)))));
			this.FileNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FileNameLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FileNameLabel.ForeColor = System.Drawing.Color.White;
			this.FileNameLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.FileNameLabel.Location = new System.Drawing.Point(3, 0);
			this.FileNameLabel.Name = "FileNameLabel";
			this.FileNameLabel.Size = new System.Drawing.Size(139, 16);
			this.FileNameLabel.TabIndex = 0;
			// 
			// TimeLabel
			// 
			this.TimeLabel.AutoSize = true;
			this.TimeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(40)))), ((int)(((byte)(29)))));
			this.TimeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TimeLabel.Font = new System.Drawing.Font("MS UI Gothic", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.TimeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(228)))), ((int)(((byte)(69)))));
			this.TimeLabel.Location = new System.Drawing.Point(148, 0);
			this.TimeLabel.Name = "TimeLabel";
			this.TimeLabel.Size = new System.Drawing.Size(144, 16);
			this.TimeLabel.TabIndex = 0;
			this.TimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// FileAreaUppictureBox
			// 
			this.FileAreaUppictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.FileAreaUppictureBox.Location = new System.Drawing.Point(0, 72);
			this.FileAreaUppictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.FileAreaUppictureBox.Name = "FileAreaUppictureBox";
			this.FileAreaUppictureBox.Size = new System.Drawing.Size(892, 2);
			this.FileAreaUppictureBox.TabIndex = 25;
			this.FileAreaUppictureBox.TabStop = false;
			// 
			// Tornlabel
			// 
			this.Tornlabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.Tornlabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tornlabel.Location = new System.Drawing.Point(856, 56);
			this.Tornlabel.Name = "Tornlabel";
			this.Tornlabel.Size = new System.Drawing.Size(28, 10);
			this.Tornlabel.TabIndex = 0;
			// 
			// RepSpeedlabel
			// 
			this.RepSpeedlabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.RepSpeedlabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.RepSpeedlabel.Location = new System.Drawing.Point(774, 55);
			this.RepSpeedlabel.Name = "RepSpeedlabel";
			this.RepSpeedlabel.Size = new System.Drawing.Size(44, 11);
			this.RepSpeedlabel.TabIndex = 0;
			// 
			// DeleteNoiselabel
			// 
			this.DeleteNoiselabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DeleteNoiselabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.DeleteNoiselabel.Location = new System.Drawing.Point(660, 55);
			this.DeleteNoiselabel.Name = "DeleteNoiselabel";
			this.DeleteNoiselabel.Size = new System.Drawing.Size(51, 11);
			this.DeleteNoiselabel.TabIndex = 0;
			// 
			// Volumelabel
			// 
			this.Volumelabel.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Volumelabel.Location = new System.Drawing.Point(225, 56);
			this.Volumelabel.Name = "Volumelabel";
			this.Volumelabel.Size = new System.Drawing.Size(22, 11);
			this.Volumelabel.TabIndex = 10;
			// 
			// Reclabel
			// 
			this.Reclabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Reclabel.Location = new System.Drawing.Point(21, 55);
			this.Reclabel.Name = "Reclabel";
			this.Reclabel.Size = new System.Drawing.Size(22, 11);
			this.Reclabel.TabIndex = 0;
			// 
			// MainStatusStrip
			// 
			this.MainStatusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLogoImage,
            this.tssSpace0,
            this.tssFreeSpaceImage,
            this.tssFreeSpaceText,
            this.tssSpace1,
            this.tssFileCountImage,
            this.tssFileCountText,
            this.tssSpace2,
            this.tssTotalTimeImage,
            this.tssTotalTimeText,
            this.tssSpace3,
            this.tssTotalSizeImage,
            this.tssTotalSizeText,
            this.tssSpace4});
			this.MainStatusStrip.Location = new System.Drawing.Point(0, 672);
			this.MainStatusStrip.Name = "MainStatusStrip";
			this.MainStatusStrip.Size = new System.Drawing.Size(892, 22);
			this.MainStatusStrip.TabIndex = 7;
			this.MainStatusStrip.Text = "statusStrip1";
			// 
			// tssLogoImage
			// 
			this.tssLogoImage.AutoSize = false;
			this.tssLogoImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tssLogoImage.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tssLogoImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tssLogoImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tssLogoImage.Margin = new System.Windows.Forms.Padding(15, 3, 0, 2);
			this.tssLogoImage.Name = "tssLogoImage";
			this.tssLogoImage.Size = new System.Drawing.Size(47, 17);
			this.tssLogoImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tssSpace0
			// 
			this.tssSpace0.Name = "tssSpace0";
			this.tssSpace0.Size = new System.Drawing.Size(85, 17);
			this.tssSpace0.Spring = true;
			// 
			// tssFreeSpaceImage
			// 
			this.tssFreeSpaceImage.AutoSize = false;
			this.tssFreeSpaceImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tssFreeSpaceImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tssFreeSpaceImage.Margin = new System.Windows.Forms.Padding(0, 5, 0, 6);
			this.tssFreeSpaceImage.Name = "tssFreeSpaceImage";
			this.tssFreeSpaceImage.Size = new System.Drawing.Size(45, 11);
			this.tssFreeSpaceImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tssFreeSpaceText
			// 
			this.tssFreeSpaceText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tssFreeSpaceText.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
			this.tssFreeSpaceText.Name = "tssFreeSpaceText";
			this.tssFreeSpaceText.Size = new System.Drawing.Size(59, 17);
			this.tssFreeSpaceText.Text = "FreeSpace";
			this.tssFreeSpaceText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tssSpace1
			// 
			this.tssSpace1.Name = "tssSpace1";
			this.tssSpace1.Size = new System.Drawing.Size(85, 17);
			this.tssSpace1.Spring = true;
			// 
			// tssFileCountImage
			// 
			this.tssFileCountImage.AutoSize = false;
			this.tssFileCountImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tssFileCountImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tssFileCountImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tssFileCountImage.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.tssFileCountImage.Name = "tssFileCountImage";
			this.tssFileCountImage.Size = new System.Drawing.Size(61, 10);
			// 
			// tssFileCountText
			// 
			this.tssFileCountText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tssFileCountText.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
			this.tssFileCountText.Name = "tssFileCountText";
			this.tssFileCountText.Size = new System.Drawing.Size(54, 17);
			this.tssFileCountText.Text = "FileCount";
			// 
			// tssSpace2
			// 
			this.tssSpace2.Name = "tssSpace2";
			this.tssSpace2.Size = new System.Drawing.Size(85, 17);
			this.tssSpace2.Spring = true;
			// 
			// tssTotalTimeImage
			// 
			this.tssTotalTimeImage.AutoSize = false;
			this.tssTotalTimeImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tssTotalTimeImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tssTotalTimeImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tssTotalTimeImage.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.tssTotalTimeImage.Name = "tssTotalTimeImage";
			this.tssTotalTimeImage.Size = new System.Drawing.Size(29, 10);
			// 
			// tssTotalTimeText
			// 
			this.tssTotalTimeText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tssTotalTimeText.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
			this.tssTotalTimeText.Name = "tssTotalTimeText";
			this.tssTotalTimeText.Size = new System.Drawing.Size(56, 17);
			this.tssTotalTimeText.Text = "TotalTime";
			this.tssTotalTimeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tssSpace3
			// 
			this.tssSpace3.Name = "tssSpace3";
			this.tssSpace3.Size = new System.Drawing.Size(85, 17);
			this.tssSpace3.Spring = true;
			// 
			// tssTotalSizeImage
			// 
			this.tssTotalSizeImage.AutoSize = false;
			this.tssTotalSizeImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tssTotalSizeImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tssTotalSizeImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tssTotalSizeImage.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
			this.tssTotalSizeImage.Name = "tssTotalSizeImage";
			this.tssTotalSizeImage.Size = new System.Drawing.Size(29, 10);
			// 
			// tssTotalSizeText
			// 
			this.tssTotalSizeText.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
			this.tssTotalSizeText.Name = "tssTotalSizeText";
			this.tssTotalSizeText.Size = new System.Drawing.Size(52, 17);
			this.tssTotalSizeText.Text = "TotalSize";
			this.tssTotalSizeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tssSpace4
			// 
			this.tssSpace4.Name = "tssSpace4";
			this.tssSpace4.Size = new System.Drawing.Size(85, 17);
			this.tssSpace4.Spring = true;
			// 
			// Tabbasepanel
			// 
			this.Tabbasepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Tabbasepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.Tabbasepanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Tabbasepanel.Controls.Add(this.ClosePanelImageButton);
			this.Tabbasepanel.Controls.Add(this.OpenPanelImageButton);
			this.Tabbasepanel.Controls.Add(this.FileHenkanImageButton);
			this.Tabbasepanel.Controls.Add(this.WaveImageButton);
			this.Tabbasepanel.Controls.Add(this.KakiokosiimageButton);
			this.Tabbasepanel.Location = new System.Drawing.Point(0, 284);
			this.Tabbasepanel.Margin = new System.Windows.Forms.Padding(0);
			this.Tabbasepanel.Name = "Tabbasepanel";
			this.Tabbasepanel.Size = new System.Drawing.Size(892, 41);
			this.Tabbasepanel.TabIndex = 8;
			this.Tabbasepanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWindow_MouseMove);
			// 
			// Kakiokosipanel
			// 
			this.Kakiokosipanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Kakiokosipanel.Controls.Add(this.KakiokosiScribeView);
			this.Kakiokosipanel.Controls.Add(this.Toolpanel);
			this.Kakiokosipanel.Controls.Add(this.Timepanel);
			this.Kakiokosipanel.Location = new System.Drawing.Point(0, 325);
			this.Kakiokosipanel.Margin = new System.Windows.Forms.Padding(0);
			this.Kakiokosipanel.Name = "Kakiokosipanel";
			InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
		#endregion
    }
}
