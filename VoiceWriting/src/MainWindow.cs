/*
 * Builds and starts the main window of a voice playback and transcription tool, and tears down its
 * shared helpers. The constructor creates the controls, shows a splash window, gets the registry,
 * key-action, controller and player singletons, and subscribes to the controller's status and
 * player's play-info events. It then configures the two time sliders, the transcription view, the
 * folder trees, tooltips, menus and shortcut tables, and resets the working fields. Finally it
 * installs a keyboard hook, restores the collapsed or expanded panel state from the registry, and
 * keeps the splash visible for a minimum time. If any step throws, the form disposes itself before
 * the exception reaches the caller. ReleaseMembers disposes the player, the controller and the
 * component container.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using KeyHook;

using System.Windows.Forms;
using CommonSource;
using CommonControl;

namespace VoiceWriting
{
	/// <summary>
	/// MainWindow
	/// </summary>
	public partial class MainWindow : Form
	{
		#region メンバー変数
				
		/// <summary>コントローラー</summary>
		private MainController _mainCtrl;
        
        /// <summary>プレイヤー</summary>
		private VoicePlayer _player;

		// キーフック
		private KeyboardHooker m_keyboardHooker;

		/// <summary>レジストリ</summary>
		private RegistryManager m_RegMgr;

		/// <summary>フォルダツリーnodeにマウスが来た時のtooltip表示のフラグ</summary>
		private bool m_IsToolTipShown;
		
		/// <summary>ListViewヘッダーの高さ</summary>
		protected int m_height;
		
		/// <summary>マウスクリックフラグ（フォルダ変換ツリー）</summary>
		protected bool m_IsMouseDown;
		
		/// <summary>マウスクリックフラグ（ファイルリスト）</summary>
		protected bool m_IsListMouseDown;

		/// <summary>
		/// Selection flag with no other description here; the constructor sets it to false along
		/// with the other flags.
		/// </summary>
		protected bool m_bSelect;
		
		/// <summary>再生フラグ</summary>
		protected bool m_bPlay;

		/// <summary>リストのカラム情報</summary>
		protected int m_nSelectColumn;

		/// <summary>リストのソート状態</summary>
		protected int m_nSortStatus;

		/// <summary>ファイルリスト選択リスト</summary>
		protected System.Collections.ArrayList m_pSelectItemArray;

		/// <summary>再生するファイルの名前</summary>
		protected string m_strPlayFilePath;

		/// <summary>画面の状態</summary>
		protected bool m_bShortWnd;
		
		/// <summary>フォントファイル格納位置</summary>
		protected string m_FontName;

		/// <summary>マウス座標（ｙ軸）</summary>
		protected int m_nMouseY;
		
		/// <summary>フォルダリストの大きさ</summary>
		protected int m_nFolderHeight;

		/// <summary>選択部の座標</summary>
		protected int m_nSelecteY;

		/// <summary>TABの座標</summary>
		protected int m_nTabY;

		/// <summary>編集部の座標</summary>
		protected int m_nEditY;

		/// <summary>パネルサイズ</summary>
		protected int m_nPanelHeight;

		/// <summary>合計ファイルサイズ</summary>
		protected long m_TotalSize;
		
		/// <summary>トータル時間</summary>
		protected long m_TotalTime;

		/// <summary>wavエンジン</summary>
		private PlayVoiceSound m_currentSound;

		/// <summary>< Shortcut menu item, Reserved key ></summary>
		private Dictionary<ToolStripMenuItem, Keys> m_DicMenuItemReservedShortCuts;

		/// <summary>< Shortcut command, Menu item是示的Shortcut >, e.g < "Ctrl+N", "新規作成(&N)" ></summary>
		private Dictionary<string, List<ToolStripMenuItem>> m_DicHasShortCutMenuItems;

		/// <summary>
		/// 内部クリップボード</summary>
		private InternalClipboard m_interClipboard;

		/// <summary>
		/// 最後に実行された操作</summary>
		private IOperation m_lastOperation;

		/// <summary>現在編集中の波形ファイル情報</summary>
		private WaveFileInfoMan m_currentWaveFile;

		/// <summary>Keyの鍵設定 'S'</summary>
		private bool m_DoKeySettings;

		/// <summary>現在読込み中のモード</summary>
		private uint m_selectedIndex;

		/// <summary>現在の位置</summary>
		private uint m_selectedIndexPos;

		/// <summary>現在読込み中のモードのユーザー使用値</summary>
		private uint m_selectedIndexUserValue;
		
		/// <summary>スライダーのドラッグ状態</summary>
		private bool m_IsSliderDragging;

		/// <summary>ドラッグ状態</summary>
		private bool m_IsDraging;

		/// <summary>フォルダを作る</summary>
		private bool m_createFolder;

		/// <summary>フォルダのフルパス</summary>
		private string m_StrFullPath;

		/// <summary>選択中のNode</summary>
		private TreeNode m_selectedNode;

		/// <summary>選択中のTextNode</summary>
		private string m_selectedNodeText;

		/// <summary>キー操作クラス</summary>
		private CKeyActionManager m_keyMan;

        /// <summary>
        /// Handler references for the player, counter, zoom, selection, volume and index commands;
        /// the constructor assigns none of them.
        /// </summary>
        private EventHandler m_EHndPrev;
        private EventHandler m_EHndPlay;
        private EventHandler m_EHndNext;
        private EventHandler m_EHndFastForward;
        private EventHandler m_EHndFastRewind;
        private EventHandler m_EHndSpeedUp;
        private EventHandler m_EHndSpeedDown;
        private EventHandler m_EHndRewind;
        private EventHandler m_EHndCounterCopy;
        private EventHandler m_EHndCounterSetting;
        private EventHandler m_EHndExpansion;
        private EventHandler m_EHndReduction;
        private EventHandler m_EHndAllSelect;
        private EventHandler m_EHndPlayRangeMoveRight;
        private EventHandler m_EHndPlayRangeMoveLeft;
        private EventHandler m_EHndVolumeUp;
        private EventHandler m_EHndVolumeDown;
        private EventHandler m_EHndIndexAdd;
        private EventHandler m_EHndIndexRemove;
        private EventHandler m_EHndIndexMoveNext;

		#endregion // メンバー変数
        /// <summary>
        /// Control fields used by the constructor. They must be non-null once InitializeComponent
        /// returns, because the constructor works on the time sliders, menu items, list views and
        /// tree views right after that call.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeaderBitRate;
        private System.Windows.Forms.ColumnHeader columnHeaderSamplingRate;
        private System.Windows.Forms.ColumnHeader columnHeaderBit;
        private CommonControl.DisabledMiddleSlider disabledMiddleSlider;
        private System.Windows.Forms.ListView FolderTreeHeader;
        private System.Windows.Forms.ColumnHeader columnHeaderFolder;
        private CommonControl.LevelIndicator levelIndicator1;
        private CommonControl.DisabledScribeSlider disabledScribeSlider;

        private System.Windows.Forms.ToolStripStatusLabel tssLogoImage;
        private System.Windows.Forms.ToolStripStatusLabel tssSpace0;
        private System.Windows.Forms.ToolStripStatusLabel tssFreeSpaceImage;
        private System.Windows.Forms.ToolStripStatusLabel tssFreeSpaceText;
        private System.Windows.Forms.ToolStripStatusLabel tssSpace1;
        private System.Windows.Forms.ToolStripStatusLabel tssFileCountImage;
        private System.Windows.Forms.ToolStripStatusLabel tssFileCountText;
        private System.Windows.Forms.ToolStripStatusLabel tssSpace2;
        private System.Windows.Forms.ToolStripStatusLabel tssTotalTimeImage;
        private System.Windows.Forms.ToolStripStatusLabel tssTotalTimeText;
        private System.Windows.Forms.ToolStripStatusLabel tssSpace3;
        private System.Windows.Forms.ToolStripStatusLabel tssTotalSizeImage;
        private System.Windows.Forms.ToolStripStatusLabel tssTotalSizeText;
        private System.Windows.Forms.ToolStripStatusLabel tssSpace4;
        private System.Windows.Forms.TableLayoutPanel tblPanelCounterInfo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel FileHenkanTreePnel;
        private System.Windows.Forms.Label FileHenkanFolderLabel;
        private CommonControl.ScribeView KakiokosiScribeView;
        private System.Windows.Forms.ContextMenuStrip KakiokosiMemoContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MemoResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MemoCutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem MemoCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MemoPasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MemoClearToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem MemoSelectAllLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem MemoCounterPasteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip KakiokoshiTextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem TextResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem TextCutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TextCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TextPasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TextClearToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem TextSelectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem TextCharSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TextKeySettingKToolStripMenuItem;
        private CommonControl.ImageButton SerchSpeelerDelimageButton;
        private System.Windows.Forms.Label SerchSpeekerDellabel;
        private System.Windows.Forms.PictureBox FileAreaUppictureBox;
        private FileConvertPanel fileConvertPanel;
        private System.Windows.Forms.PictureBox FileAreaDownpictureBox;

        private System.Windows.Forms.MenuStrip FileMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FiledDelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChgFileNameMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CleateFolderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ResetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AllSelectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RecSetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DisplayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UpdateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WriteWndDispMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WaveEditWndDispMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileConvWndDispMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MiniPlayerChangeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PlayerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PlayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PauseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NextFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrevFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CounterCopyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CounterSetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ManualMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VoiceSpiritsHPMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VersionInfoMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.Panel FileSelectpanel;
        private System.Windows.Forms.Panel SelectAreapanel;
        private CommonControl.ImageButton RecImageButton;
        private CommonControl.ImageButton BackImageButton;
        private CommonControl.ImageButton NextImageButton;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Label DeleteNoiselabel;
        private System.Windows.Forms.Label Volumelabel;
        private System.Windows.Forms.Label Reclabel;
        private System.Windows.Forms.Label Tornlabel;
        private System.Windows.Forms.Label RepSpeedlabel;
        private CommonControl.ImageButton ExpansimageButton;
        private CommonControl.ImageButton AllSelectimageButton;
        private CommonControl.ImageButton ReductionimageButton;
        private System.Windows.Forms.Label Selectlabel;
        private CommonControl.ImageButton TotteimageButton;
        private System.Windows.Forms.StatusStrip MainStatusStrip;
        private System.Windows.Forms.Panel Tabbasepanel;
        private CommonControl.ImagePushButton KakiokosiimageButton;
        private CommonControl.ImagePushButton WaveImageButton;
        private CommonControl.ImagePushButton FileHenkanImageButton;
        private System.Windows.Forms.Panel Kakiokosipanel;
        private System.Windows.Forms.Panel Timepanel;
        private System.Windows.Forms.Panel Toolpanel;
        private CommonControl.ImageButton SerchSpeelerimageButton;
        private CommonControl.ImageButton SerchSpeekerSetimageButton;
        private CommonControl.ImageButton IndeximageButton;
        private CommonControl.ImageButton IndeximageButtonSkip;
        private CommonControl.ImageButton IndexDelimageButton;
        private System.Windows.Forms.Label SerchSpeekerlabel;
        private System.Windows.Forms.Label SershSpeeker;
        private System.Windows.Forms.Label Indexlabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ChangeSelectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteNoiseMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem CharSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem KeySettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SpeakerSearchSetMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem WaveSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PlayAreaSettingMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem DetailDisplaySettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TempAreaSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RecMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private CommonControl.ImageButton NewCleateIimageButton;
        private CommonControl.ImageButton OpenIimageButton;
        private CommonControl.ImageButton SaveIimageButton;
        private CommonControl.SoundView soundView;
        private CommonControl.ImageButton CutImageButton;
        private CommonControl.ImageButton CopyImageButton;
        private CommonControl.ImageButton PasteImageButton;
        private CommonControl.ImageButton CharSetImageButton;
        private CommonControl.ImageButton OpenPanelImageButton;
        private CommonControl.ImageButton ClosePanelImageButton;
        private CommonControl.ImageButton TogreImageButton;
        private CommonControl.ImageButton VoiceImageButton;
        private System.Windows.Forms.ComboBox UserProFileComboBox;
        private CommonControl.PlaySpeedSlider playSpeedSlider;
        private CommonControl.VolumeSlider volumeSlider;
        private System.Windows.Forms.Label NewCreateLabel;
        private System.Windows.Forms.Label OpenLabel;
        private System.Windows.Forms.Label SaveLabel;
        private System.Windows.Forms.Label CharSetLabel;
        private System.Windows.Forms.Label PasteLabel;
        private System.Windows.Forms.Label CopyLabel;
        private System.Windows.Forms.Label CutLabel;
        private System.Windows.Forms.Label UserProFileLabel;
        private System.Windows.Forms.Label VoiceLabel;
        private CommonControl.ImageButton KeySettingImageButton;
        private System.Windows.Forms.Label KeySettingLabe;
        private AxVSTimeSliderExLib.AxVSTimeSliderEx axVSTimeSliderEx1;
        private AxVSTimeSliderExLib.AxVSTimeSliderEx axVSTimeSliderEx2;
        private System.Windows.Forms.Panel FileHenkanPanel;
        private System.Windows.Forms.Label FileNameLabel;
        private System.Windows.Forms.Label TimeLabel;
        private System.Windows.Forms.Label DriveNameLabel;
        private CommonControl.SplitView FileHenkanSplitView;
        private CommonControl.UserListView FileHenkanListView;
        private System.Windows.Forms.ColumnHeader columnHeaderTitle;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;
        private System.Windows.Forms.ColumnHeader columnHeaderFileSize;
        private System.Windows.Forms.ColumnHeader columnHeaderUpdateTime;
        private System.Windows.Forms.TreeView FileHenkanTreeView;
        private CommonControl.SplitView FileSplitView;
        private System.Windows.Forms.TreeView FolderTreeView;
        private CommonControl.UserListView FileListView;
        private System.Windows.Forms.Panel WaveEditPanel;
        private System.Windows.Forms.Panel WaveEditSetPanel;
        private System.Windows.Forms.Panel WaveEditMemoriPanel;
        private System.Windows.Forms.Panel WavePaintPanel;
        private System.Windows.Forms.Panel WaveMemoriPanel1;
        private CommonControl.ImageButton WaveCutImageButton;
        private CommonControl.ImageButton WaveSaveImageButton;
        private CommonControl.ImageButton WaveOpenImageButton;
        private CommonControl.ImageButton WaveLeveldownImageButton;
        private CommonControl.ImageButton WaveiNonsoundImageButton;
        private CommonControl.ImageButton WaveDeleImageButton;
        private CommonControl.ImageButton WavePasteImageButton;
        private CommonControl.ImageButton WaveCopyImageButton;
        private CommonControl.ImageButton WaveDelnoiseImageButton;
        private CommonControl.ImageButton WaveRegnoiseImageButton;
        private CommonControl.ImageButton WaveLevelupImageButton;
        private CommonControl.ImageButton WaveEditSetImageButton;
        private CommonControl.ImageButton WaveInitImageButton;
        private CommonControl.ImageButton WaveReturnImageButton;
        private System.Windows.Forms.Label WaveCopyLabel;
        private System.Windows.Forms.Label WaveCutLabel;
        private System.Windows.Forms.Label WaveSavLabel;
        private System.Windows.Forms.Label WaveOpenLabel;
        private System.Windows.Forms.Label WaveLevelLabel;
        private System.Windows.Forms.Label WaveNonnoiseLabel;
        private System.Windows.Forms.Label WaveDelLabel;
        private System.Windows.Forms.Label WavePastLabel;
        private System.Windows.Forms.Label WaveInitLabel;
        private System.Windows.Forms.Label WaveReturnLabel;
        private System.Windows.Forms.Label WaveDelnoiseLabel;
        private System.Windows.Forms.Label WaveRegnoiseLabel;
        private System.Windows.Forms.Label WaveSpeakerLabel;
        private System.Windows.Forms.Label WaveEditSetLabel;
        private CommonControl.SpeakerButton speakerButtonA;
        private CommonControl.SpeakerButton speakerButtonE;
        private CommonControl.SpeakerButton speakerButtonD;
        private CommonControl.SpeakerButton speakerButtonC;
        private CommonControl.SpeakerButton speakerButtonB;
        private CommonControl.NoiseUpDown noiseUpDown;
        private System.Windows.Forms.ContextMenuStrip FolderTreeContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem FolderCutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FolderCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FolderPasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem FolderDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FolderRenameToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem FolderCleateToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip FileListContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileCutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FilePasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem FileDelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileRenameToolStripMenuItem;
        private CommonControl.ImagePushButton PlayImageButton;
        private CommonControl.ImagePushButton NoiseRemimageButton;
        private CommonControl.ImagePushButton TornImageButton;
        /// <summary>
        /// Component container that ReleaseMembers disposes; ReleaseMembers checks it for null
        /// first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region initialize
        /// <summary>
        /// vmtpath may be null or empty, in which case no document is loaded into the transcription
        /// view; any other value is passed to KakiokosiScribeView.InitWith.
        /// </summary>
        public MainWindow(string vmtpath)
        {
            // Set to true only as the last step of the try block, so the finally clause can tell a
            // completed construction from one cut short by an exception.
            bool initok = false;
            try
            {
                // Runs first because every later step reads or configures controls that this call
                // creates.
                InitializeComponent();

                //スプラッシュ用のタイマー初期化
                Stopwatch timer = new Stopwatch();
                // Measures how long initialization takes, so that later only the rest of the
                // splash time is spent sleeping instead of the whole amount.
                timer.Start();

                //スプラッシュウィンドウ表示
                FrmSplash splash = new FrmSplash();
                // The splash is shown and repainted at once. The constructor keeps the UI thread
                // busy until it returns, and Refresh paints the splash synchronously instead of
                // waiting for a paint message.
                splash.Show();
                splash.Refresh();

                //フォルダを作る
                m_createFolder = false;

                //内部クリップボード
                m_interClipboard = new InternalClipboard();

                //現在編集中の波形ファイル情報
                m_currentWaveFile = new WaveFileInfoMan();

                // Stays null until a sound is loaded into the editor.
                m_currentSound = null;
                //レジストリマネージャー
                m_RegMgr = RegistryManager.GetInstance();

                //キー操作クラス
                m_keyMan = CKeyActionManager.GetInstance();

                // コントローラー
				_mainCtrl = MainController.GetInstance();
				// The controller is a shared instance from GetInstance, so its event holds a
				// reference to this form's handler for as long as the subscription stays in place.
				_mainCtrl.OnChangeStatus += new MainController.ChangeStatusDelegate(onChangeStatus);

				// プレイヤー
				_player = VoicePlayer.GetInstance();
				// Play-info changes from the shared player reach this form through
				// onChangePlayInfo. The subscription happens before the controls are set up
				// further below.
				_player.OnChangePlayInfo += new VoicePlayer.ChangePlayInfoDelegate(onChangePlayInfo);

				#region キーマネージャ設定

                // Registers key actions with the key manager before the window size, settings and
                // menus are applied.
                AddKeyManager();

                #endregion

                //画面の最大化最小化
                setMainWindowSize();
                
                //画面の最小サイズを設定する
                setMainWindowMinimumSize();

                //保存されていた情報をセットする
                setCurrentSettings();
                
                //フォントファイルを指定
                SetFontName();

                //イメージを設定
                setResources();

				// 全体表示部
				axVSTimeSliderEx1.Initialize(620);
				// Style 0 sets up the overview slider. Its range and ZoomWindowSize are both
				// 3600000, so the zoom window covers the whole range.
				axVSTimeSliderEx1.Style = 0;
				axVSTimeSliderEx1.SetRange(0, 3600000);
				axVSTimeSliderEx1.PageSize = 100;
				axVSTimeSliderEx1.ZoomWindowSize = 3600000;
				// Light gray background (RGB 240,240,240) for the overview slider.
				Color axVSTimeSliderEx1backColo = Color.FromArgb(240, 240, 240);
				axVSTimeSliderEx1.CtlBackColor = axVSTimeSliderEx1backColo;

				// 編集部表示部
				axVSTimeSliderEx2.Initialize(620);
				// Style 1 sets up the edit slider, which shows the zoomed part.
				axVSTimeSliderEx2.Style = 1;
				axVSTimeSliderEx2.PageSize = 100;
				// The upper bound comes from the overview slider's ZoomWindowSize, so the overview
				// slider has to be configured first. With the values above, both sliders span 0 to
				// 3600000.
				axVSTimeSliderEx2.SetRange(0, axVSTimeSliderEx1.ZoomWindowSize); // 1万時間対応
				// Slightly darker background (RGB 219,219,216) for the edit slider, which sets it
				// apart from the overview slider.
				Color axVSTimeSliderEx2backColo = Color.FromArgb(219, 219, 216);
				axVSTimeSliderEx2.CtlBackColor = axVSTimeSliderEx2backColo;

				//書き起こし
				initKakiokoshiView();
                // Runs after initKakiokoshiView, so the panel is arranged around a view that has
                // already been initialized.
                setKakiokosiPanel();

                // Both reset items start disabled, because nothing has been edited yet when the
                // window opens.
                TextResetToolStripMenuItem.Enabled = false;
                MemoResetToolStripMenuItem.Enabled = false;

				//書き起こしへ表示すべき文書があるならば、ファイルを開きながら書式情報を反映する
				if (!string.IsNullOrEmpty(vmtpath) && !this.KakiokosiScribeView.InitWith(vmtpath))
				{
					// The && short-circuits, so InitWith is called only for a non-empty path. If
					// loading fails, the user gets a warning and construction goes on with the
					// view as it is.
					MessageBox.Show("ファイルの読み込みに失敗しました。", "警告ダイアログ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				//リストにカラムを付ける
				SetListColumn();

				// FileListView
				FileListView.LabelEdit = true;

				//TreeView初期化(フォルダ)
				InitExplorerTree(FolderTreeView);
				//TreeView初期化(転カタ)
				InitExplorerTree(FileHenkanTreeView);

				//フルパスが存在するならFileListも表示
				if (!openNodeWithPath(m_StrFullPath))
				{
					// m_StrFullPath is read here before the reset further below sets it to
					// string.Empty. The call sees whatever the field holds at this point, which is
					// null unless an earlier call in this constructor assigned it. A failure only
					// shows a warning.
					MessageBox.Show("フォルダツリーを展開できませんでした。", "警告ダイアログ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

                //ファイル変換のboxを初期化
				initFileConvertView();

				//各部にToolTipをセットする
				SetToolTips();

				//MenuItemの初期設定
				SetMenuItem();

				//ショートカットキーの情報をDictionaryに格納する
				setShortCutMenuItemDictionary();
				//各機ShortCutメニューに対して、ショートカットキーを設定する
				setMenuItemShortCutKeys();

                //Variable Initialization					
                m_IsMouseDown = false;
                // These resets come after the trees, menus and shortcut tables are built, so those
                // steps run with the fields at their default values, not the values set here.
                m_IsListMouseDown = false;
                // Cleared only after openNodeWithPath has used the path above. Moving this line
                // earlier would make that call always get an empty path.
                m_StrFullPath = string.Empty;
                // No tree node counts as selected after startup, even if opening the saved path
                // above selected one in the tree view.
                m_selectedNode = null;
                m_selectedNodeText = string.Empty;
                m_bSelect = false;
                m_bPlay = false;
                m_nSelectColumn = 0;
                m_nSortStatus = 0;
                m_nMouseY = 0;
                m_nFolderHeight = 0;
                m_nSelecteY = 0;
                m_nTabY = 0;
                m_nEditY = 0;
                m_nPanelHeight = 0;
                // An empty string means no file is queued for playback.
                m_strPlayFilePath = string.Empty;
                m_bShortWnd = false;
                // Running totals for file size and time start from zero.
                m_TotalSize = 0;
                m_TotalTime = 0;
                // The selection list exists only from this point. Any earlier step in the
                // constructor that touched m_pSelectItemArray would find it null.
                m_pSelectItemArray = new System.Collections.ArrayList();

				// 状態を設定
				onChangeStatus(enumSystemStateID.Normal);

				// 「最後に実行された操作」をクリアする
				setLastOperation(null);

				// キーフック
				m_keyboardHooker = new KeyHook.KeyboardHooker();
				// The hook is created after the controls, key manager and shortcut tables are set
				// up, so a KeyboardHooked callback finds them initialized.
				m_keyboardHooker.KeyboardHooked += new KeyboardHookedEventHandler(KeyboardHooked);
                
                //レジストリから最小化の状態を設定する
                object info_mini = m_RegMgr.RegistryRead(RegistryManager.Category.Window, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_WINDOW_IS_SHORT);
                // A missing registry value falls back to DEFAULT_WINDOW_IS_SHORT. A stored value
                // goes through bool.Parse, which accepts only "True" or "False" in any letter
                // case. Anything else throws FormatException, which sends control to the finally
                // block.
                bool mini;
                if (info_mini == null)
                {
                    mini = RegistryManager.DEFAULT_WINDOW_IS_SHORT;
                }
                else
                {
                    mini = bool.Parse(info_mini.ToString());
                }

                // True opens the window in its collapsed layout through ClosePanel; false expands
                // it through OpenPanel.
                if (mini)
                {
                    ClosePanel();
                }
                else
                {
                    OpenPanel();
                }

                //スプラッシュウィンドウの表示時間を設定
                object oriWaitTime = m_RegMgr.RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_SPLASH_WAITTIME);
                // A missing value uses DEFAULT_OTHER_SPLASH_WAITTIME. A stored value that is not
                // an integer makes int.Parse throw, which triggers the same dispose path as any
                // other failure.
                int waitTime;
                if (oriWaitTime == null)
                {
                    waitTime = RegistryManager.DEFAULT_OTHER_SPLASH_WAITTIME;
                }
                else
                {
                    waitTime = int.Parse(oriWaitTime.ToString());
                }

                // The stopwatch is stopped before it is read, so both reads of ElapsedMilliseconds
                // below return the same value.
                timer.Stop();
                long sleepTime = waitTime;
                // Sleeps only for the rest of the wait time. With waitTime 2000 and 1500 ms
                // elapsed, it sleeps 500 ms. With 2500 ms elapsed, or with a zero or negative
                // waitTime, it does not sleep at all.
                if(timer.ElapsedMilliseconds < sleepTime)
                {
                    // The difference is at most waitTime, which is an int, so the cast cannot
                    // overflow. The sleep blocks the UI thread, and the splash stays on screen
                    // meanwhile.
                    Thread.Sleep((int)(sleepTime - timer.ElapsedMilliseconds));
                }

                // Closed only on the success path, after the minimum display time has passed.
                splash.Close();

                // Reaching this line means every step above finished without throwing.
                initok = true;
            }
            finally
            {
                // On failure the form's resources are released through the base class. The
                // exception itself is not caught, so it still reaches whoever created the window.
                if (!initok)
                    base.Dispose(true);
            }
        }
        #endregion initialize

        /// <summary>メンバーの破棄</summary>
        private void ReleaseMembers()
        {
            // The field is copied to a local and used as IDisposable, so Dispose is called only
            // when a player is set.
            IDisposable player = _player;
            if (player != null)
            {
                player.Dispose();
            }
            // Clearing the field makes a second call to ReleaseMembers skip the player.
            _player = null;

            // Same pattern for the controller: dispose if set, then clear the field so a repeated
            // call does nothing here.
            IDisposable mainCtrl = _mainCtrl;
            if (mainCtrl != null)
            {
                mainCtrl.Dispose();
            }
            _mainCtrl = null;

            // Unlike the two fields above, components is not set to null after disposal. Each call
            // to ReleaseMembers calls Dispose on the same container again.
            IContainer container = components;
            if (container != null)
            {
                container.Dispose();
            }
        }
    }
}
