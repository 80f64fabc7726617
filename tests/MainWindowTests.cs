/*
 * Drives the real MainWindow through reflection, the way a user would, against a temporary folder
 * tree holding three small WAV files. MainWindowFixture seeds the registry, starts one window on
 * an unreadable transcript and is shared by every test in MainWindowTests; its Dispose runs the
 * closing logic without closing the form. Each test instance first resets the shared player, play
 * flag, sort order and folder, so tests do not depend on each other's order. Helpers reach private
 * fields and handlers by name, press buttons through OnClick, and answer the next dialog through
 * TestUi.OnNextDialog, returning its caption so a test can check that a message appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxVSTimeSliderExLib;
using CommonControl;
using CommonSource;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// 一つのメイン画面を、テスト用のフォルダーと WAV ファイルで起動する
	/// </summary>
	public class MainWindowFixture : IDisposable
	{
		/// <summary>
		/// Music holds a.wav, b.wav and c.wav, Empty holds only a text file, and Root holds both
		/// plus the folders and transcripts that later tests create.
		/// </summary>
		public readonly string Root, Music, Empty;
		public readonly MainWindow Window;
		/// <summary>
		/// Caption of the dialog shown while the constructor opens the window; it stays null if no
		/// dialog appears.
		/// </summary>
		public string StartWarning;

		public MainWindowFixture()
		{
			Root = TestWave.NewFolder();
			Music = Path.Combine(Root, "music");
			Empty = Path.Combine(Root, "empty");
			Directory.CreateDirectory(Music);
			Directory.CreateDirectory(Empty);
			// a.wav is 10 seconds long and c.wav 1 second, as the counter assertions later
			// confirm; the seek arithmetic in the player tests depends on a.wav's 10-second
			// length.
			TestWave.Write(Path.Combine(Music, "a.wav"), 8000, 16, 1, 10);
			TestWave.Write(Path.Combine(Music, "b.wav"), 8000, 16, 1, 1, 0);
			TestWave.Write(Path.Combine(Music, "c.wav"), 8000, 16, 1, 1);
			File.WriteAllText(Path.Combine(Empty, "note.txt"), "x");

			// インストーラーが書く設定（start.sh の settings.seed と同じ）と、起動フォルダー
			RegistryManager reg = RegistryManager.GetInstance();
			// The same values go under both Setting and Default, so code that reads either kind
			// finds them.
			foreach (RegistryManager.Kind kind in new[] { RegistryManager.Kind.Setting, RegistryManager.Kind.Default })
			{
				// Reduction 500 and Expansion 2000 make the range buttons halve and double the
				// zoom window, as SeekStepsZoomAndShiftMoveThePlayPosition asserts.
				reg.RegistryWrite(RegistryManager.Category.PlayRangeSettings, kind, "Reduction", "500");
				reg.RegistryWrite(RegistryManager.Category.PlayRangeSettings, kind, "Expansion", "2000");
				reg.RegistryWrite(RegistryManager.Category.PlayRangeSettings, kind, "Repeat", "False");
				reg.RegistryWrite(RegistryManager.Category.TemporarySettings, kind, "TempPath", Path.GetTempPath());
			}
			// A wait of zero lets the window come up without pausing, and CurrentDirectory makes
			// the window open on the Music folder.
			reg.RegistryWrite(RegistryManager.Category.Other, RegistryManager.Kind.Setting, "SplashWaitTime", "0");
			reg.RegistryWrite(RegistryManager.Category.Other, RegistryManager.Kind.Setting, "CurrentDirectory", Music);

			// 読めない書き起こしファイルを引数に起動する
			string broken = Path.Combine(Root, "broken.vmt");
			File.WriteAllText(broken, "not a transcript");
			// The handler must be registered before the constructor runs, because the warning
			// about the unreadable file appears during startup.
			TestUi.OnNextDialog(f => { StartWarning = f.Text; f.Close(); });
			Window = new MainWindow(broken);
			Window.Show();
			// Pumps messages for 300 ms so the deferred startup work finishes before any test
			// reads the tree or list.
			TestUi.Pump(300);
		}

		public void Dispose()
		{
			// 終了時の処理（キー操作の登録解除、再生停止）を行って隠す。Close や Dispose は共有の
			// プレイヤーのポーリングまで止めるので、後のテストのために行わない（書き起こしは保存しない）
			using (TestUi.OnNextDialog(f => { f.DialogResult = DialogResult.No; f.Close(); }, Window))
			{
				// FormClosing is invoked directly with UserClosing; the dialog hook answers No to
				// the save prompt so no transcript file is written.
				typeof(MainWindow).GetMethod("MainWindow_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(Window, new object[] { Window, new FormClosingEventArgs(CloseReason.UserClosing, false) });
			}
			// A fresh delegate for the same target and method compares equal to the subscribed
			// one, so -= removes the window's handler from the shared singleton.
			VoicePlayer.GetInstance().OnChangePlayInfo -= (VoicePlayer.ChangePlayInfoDelegate)Delegate.CreateDelegate(typeof(VoicePlayer.ChangePlayInfoDelegate), Window, "onChangePlayInfo");
			MainController.GetInstance().OnChangeStatus -= (MainController.ChangeStatusDelegate)Delegate.CreateDelegate(typeof(MainController.ChangeStatusDelegate), Window, "onChangeStatus");
			// 変換パネルも共有の変換コントローラーから外す
			ConvertTests.Detach((FileConvertPanel)typeof(MainWindow).GetField("fileConvertPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window));
			Window.Hide();
		}
	}

	/// <summary>
	/// メイン画面の操作をユーザーと同じ手順で行う
	/// </summary>
	public class MainWindowTests : IClassFixture<MainWindowFixture>
	{
		private readonly MainWindowFixture fx;
		private readonly MainWindow w;

		/// <summary>
		/// xUnit builds a new MainWindowTests for each test but passes the same fixture, so
		/// everything the previous test left behind on the shared window is undone here.
		/// </summary>
		public MainWindowTests(MainWindowFixture fixture)
		{
			fx = fixture;
			w = fixture.Window;
			// 前のテストの再生と選択を片付ける
			Get<VoicePlayer>("_player").Reset();
			Field("m_bPlay").SetValue(w, false);
			// Clearing the sorter stops a column sort from an earlier test reordering the items
			// that Names returns.
			List.ListViewItemSorter = null;
			ShowFolder(fx.Music);
		}

		#region 画面操作
		private static FieldInfo Field(string name)
		{
			// Every lookup is non-public and instance-only, so public members cannot be reached
			// through these helpers.
			return typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
		}

		private T Get<T>(string name)
		{
			return (T)Field(name).GetValue(w);
		}

		private object Call(string name, params object[] args)
		{
			// Picks the first non-public method with the given name and argument count; overloads
			// with the same count cannot be told apart.
			return typeof(MainWindow).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
				.First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(w, args);
		}

		private void Click(string item)
		{
			object o = Field(item).GetValue(w);
			// Menu items go through PerformClick; any other field is taken to be a Control and
			// pressed, so an unsuitable field throws on the cast.
			if (o is ToolStripItem) ((ToolStripItem)o).PerformClick();
			else Press((Control)o);
			TestUi.Pump(50);
		}

		/// <summary>
		/// ボタン（チェックボックス型を含む）を押す
		/// </summary>
		private static void Press(Control button)
		{
			// Calling the protected OnClick raises Click without a real mouse message, which also
			// works for check-box style buttons that toggle in their handler.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
		}

		private ListView List { get { return Get<ListView>("FileListView"); } }
		private TreeView Tree { get { return Get<TreeView>("FolderTreeView"); } }
		private AxVSTimeSliderEx Slider1 { get { return Get<AxVSTimeSliderEx>("axVSTimeSliderEx1"); } }
		private string Counter { get { return Get<Label>("TimeLabel").Text; } }

		private string[] Names()
		{
			return List.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		private string[] SortedNames()
		{
			// Sorted copy for assertions that must not depend on the list's display order.
			return Names().OrderBy(n => n).ToArray();
		}

		private void ShowFolder(string path)
		{
			// 同じフォルダーでも選び直して一覧を読み直す
			Field("m_selectedNode").SetValue(w, null);
			// openNodeWithPath returns false when it cannot reach the path, so a missing folder
			// fails the test here.
			Assert.True((bool)Call("openNodeWithPath", path));
			TestUi.Pump(50);
		}

		private void Select(params string[] names)
		{
			foreach (ListViewItem item in List.Items)
			{
				// Items not named are deselected, so calling Select with no names clears the
				// selection.
				item.Selected = names.Contains(item.Text);
			}
			TestUi.Pump(50);
		}

		/// <summary>
		/// 次に開くダイアログの標題を返し、閉じる
		/// </summary>
		private string NextDialogCaption(Action open, DialogResult result = DialogResult.OK)
		{
			string caption = null;
			// If nothing opens, caption stays null, which is how callers assert with NotNull that
			// a message box was shown.
			TestUi.OnNextDialog(f => { caption = f.Text; f.DialogResult = result; f.Close(); }, w);
			open();
			TestUi.Pump(50);
			return caption;
		}
		#endregion

		#region 起動・画面
		[Fact]
		public void StartShowsTreeAndSoundFilesAfterWarningAboutUnreadableTranscript()
		{
			// The warning is recorded by the fixture constructor, so this checks startup rather
			// than anything this test does.
			Assert.Equal("警告ダイアログ", fx.StartWarning);
			Assert.Equal(new[] { "a.wav", "b.wav", "c.wav" }, SortedNames());
			Assert.Equal(fx.Music, Call("getFilePath", Tree.SelectedNode));
			// The column whose Tag is 202 shows the length; a.wav's 10 seconds is expected as
			// "00:00:10".
			int time = List.Columns.Cast<ColumnHeader>().First(c => (int)c.Tag == 202).Index;
			Assert.Equal("00:00:10", List.Items.Cast<ListViewItem>().First(i => i.Text == "a.wav").SubItems[time].Text);
			Assert.Equal(0, Get<ScribeView>("KakiokosiScribeView").MemoAreaTextLength);
		}

		[Fact]
		public void LowerPanelSwitchesCollapsesAndKeepsStateAtExit()
		{
			// 変換枠は書き起こし枠と同じ場所と大きさで、取消ボタンまでウィンドウに収まる（サイズ変更の後も）
			Panel conv = Get<Panel>("FileHenkanPanel");
			Control cancel = Get<Control>("fileConvertPanel").Controls["btnCancel"];
			// The width first grows by 60 and then shrinks by 60 (60 - 120), so each pass checks
			// the layout at a different size and the window ends at its original width.
			for (int i = 0; i < 2; i++)
			{
				Click("FileHenkanImageButton");
				Assert.True(conv.Visible);
				// The conversion panel must end exactly at the status strip's top edge.
				Assert.Equal(Get<Control>("MainStatusStrip").Top, conv.Bottom);
				Assert.InRange(w.RectangleToClient(cancel.RectangleToScreen(cancel.ClientRectangle)).Right, 1, w.ClientSize.Width);
				w.Width += 60 - 120 * i;
				TestUi.Pump(50);
			}
			Click("KakiokosiimageButton");
			Assert.Equal(conv.Bounds, Get<Panel>("Kakiokosipanel").Bounds);
			Assert.True(Get<Panel>("Kakiokosipanel").Visible);
			Click("ClosePanelImageButton");
			// saveCurrentSettings writes IsShort, which records whether the lower panel is closed:
			// True after closing it, False after reopening.
			Call("saveCurrentSettings");
			Assert.Equal("True", RegistryManager.GetInstance().RegistryRead(RegistryManager.Category.Window, RegistryManager.Kind.Setting, "IsShort"));
			Click("OpenPanelImageButton");
			// 書き起こし画面は開き直した枠の幅いっぱいで、下端は枠の下端（ステータスバーの上）
			Panel scribe = Get<Panel>("Kakiokosipanel");
			Control view = Get<Control>("KakiokosiScribeView");
			// A tolerance of one pixel allows for rounding in the layout.
			Assert.InRange(view.Width, scribe.Width - 1, scribe.Width);
			Assert.Equal(scribe.Height, view.Bottom);
			Call("saveCurrentSettings");
			Assert.Equal("False", RegistryManager.GetInstance().RegistryRead(RegistryManager.Category.Window, RegistryManager.Kind.Setting, "IsShort"));
		}

		[Fact]
		public void ExitAsksToSaveTheTranscriptAndCancelKeepsTheWindow()
		{
			ScribeView view = Get<ScribeView>("KakiokosiScribeView");
			// Pasting a counter edits the transcript, so exiting must first ask whether to save.
			view.PasteCounter("00:00:01");
			// Cancel on the save prompt has to leave the window neither disposed nor hidden.
			string caption = NextDialogCaption(() => Click("ExitMenuItem"), DialogResult.Cancel);
			Assert.NotNull(caption);
			Assert.False(w.IsDisposed);
			Assert.True(w.Visible);
		}
		#endregion

		#region フォルダーとファイル
		[Fact]
		public void FolderWithoutSoundFilesGivesEmptyList()
		{
			ShowFolder(fx.Empty);
			Assert.Empty(Names());
			// The status text counts sound files only, so the folder's text file does not count.
			Assert.Equal("0 ファイル", Get<ToolStripStatusLabel>("tssFileCountText").Text);
		}

		[Fact]
		public void SelectingFileShowsLengthAndIndexMarksAndSortsByColumn()
		{
			WaveFileInfoMan marks = new WaveFileInfoMan();
			// Opening c.wav, adding one mark and then opening null writes the mark into c.wav
			// before the list is reloaded.
			marks.SetWaveFile(Path.Combine(fx.Music, "c.wav"), false);
			marks.IndexList.Add(1800000);
			marks.SetWaveFile(null, false);
			ShowFolder(fx.Music);

			Select("c.wav");
			Assert.Equal("00:00:00/00:00:01", Counter);
			// The lower slider shows the mark written into c.wav above.
			Assert.Equal(1u, Get<AxVSTimeSliderEx>("axVSTimeSliderEx2").GetIndexCount());

			Call("FileListView_ColumnClick", List, new ColumnClickEventArgs(0));
			string[] once = Names();
			Call("FileListView_ColumnClick", List, new ColumnClickEventArgs(0));
			// The direction of the first click is not fixed here, so either ascending or
			// descending passes; the second click must reverse it exactly.
			Assert.Contains(string.Join(",", once), new[] { "a.wav,b.wav,c.wav", "c.wav,b.wav,a.wav" });
			Assert.Equal(Enumerable.Reverse(once), Names());
		}

		[Fact]
		public void FilesAreCopiedCutPastedAndUndoneAndEscCancelsPendingCut()
		{
			ShowFolder(fx.Music);
			Select("a.wav");
			Click("FileCopyToolStripMenuItem");
			ShowFolder(fx.Empty);
			Click("FilePasteToolStripMenuItem");
			Assert.Equal(new[] { "a.wav" }, Names());
			Click("ResetMenuItem");
			// Undo removes the pasted copy, leaving the Empty folder empty again.
			Assert.Empty(Names());

			// 名前が一つ既にある貼り付けは、メッセージを出して何もコピーしない
			File.Copy(Path.Combine(fx.Music, "a.wav"), Path.Combine(fx.Empty, "a.wav"));
			ShowFolder(fx.Music);
			Select("a.wav", "b.wav");
			Click("FileCopyToolStripMenuItem");
			ShowFolder(fx.Empty);
			Assert.NotNull(NextDialogCaption(() => Click("FilePasteToolStripMenuItem")));
			Assert.False(File.Exists(Path.Combine(fx.Empty, "b.wav")));
			File.Delete(Path.Combine(fx.Empty, "a.wav"));

			ShowFolder(fx.Music);
			Select("b.wav");
			Click("FileCutToolStripMenuItem");
			// Escape cancels the pending cut, which turns paste back off.
			Call("MainWindow_KeyDown", w, new KeyEventArgs(Keys.Escape));
			Assert.False(Get<ToolStripMenuItem>("FilePasteToolStripMenuItem").Enabled);

			// 右クリックでメニューを開いた後、空き所の左クリックではメニューは開かない
			ContextMenuStrip menu = Get<ContextMenuStrip>("FileListContextMenuStrip");
			foreach (MouseButtons button in new[] { MouseButtons.Right, MouseButtons.Left })
			{
				// The point 5 pixels above the bottom of the list is below the three items, so no
				// item is hit there.
				MouseEventArgs at = new MouseEventArgs(button, 1, 5, List.ClientSize.Height - 5, 0);
				Call("FileListView_MouseDown", List, at);
				Call("FileListView_MouseUp", List, at);
				TestUi.Pump(50);
				// Only the right button opens the context menu; a left click on empty space leaves
				// it closed.
				Assert.Equal(button == MouseButtons.Right, menu.Visible);
				menu.Close();
			}
		}

		[Fact]
		public void FoldersAreCopiedAndUndoneButDrivesCannotBeCut()
		{
			TreeView tree = Tree;
			// フォルダーのメニューでも編集メニューでも、貼り付けは元に戻せる
			foreach (string[] copyPaste in new[] { new[] { "FolderCopyToolStripMenuItem", "FolderPasteToolStripMenuItem" }, new[] { "CopyMenuItem", "PutMenuItem" } })
			{
				ShowFolder(fx.Music);
				Click(copyPaste[0]);
				ShowFolder(fx.Empty);
				Click(copyPaste[1]);
				Assert.True(File.Exists(Path.Combine(fx.Empty, "music", "a.wav")));
				Click("ResetMenuItem");
				Assert.False(Directory.Exists(Path.Combine(fx.Empty, "music")));
			}
			// 自分の中への貼り付けは断られる
			ShowFolder(fx.Music);
			// Pasting Music into itself must show a message and create no nested music folder.
			Assert.NotNull(NextDialogCaption(() => Click("FolderPasteToolStripMenuItem")));
			Assert.False(Directory.Exists(Path.Combine(fx.Music, "music")));

			// The root node stands for a drive, so cut and copy must be disabled once the menu is
			// refreshed for it.
			tree.SelectedNode = tree.Nodes[0];
			Call("RefreshTreeContexstMenu");
			Assert.False(Get<ToolStripMenuItem>("FolderCutToolStripMenuItem").Enabled);
			Assert.False(Get<ToolStripMenuItem>("FolderCopyToolStripMenuItem").Enabled);
		}

		[Fact]
		public void DeletedFileIsRestoredByUndoWhichIsThenDisabled()
		{
			string trash = TestWave.NewFolder();
			// The freedesktop trash lives under XDG_DATA_HOME, so deleted items go under this new
			// folder.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", trash);
			string undo = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "VWundo.exe");
			// The undo helper is copied next to the application executable and removed again in
			// the finally block.
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(MainWindow).Assembly.Location), "VWundo.exe"), undo, true);
			try
			{
				ShowFolder(fx.Music);
				Select("b.wav");
				Click("FileDelToolStripMenuItem");
				Assert.Equal(new[] { "a.wav", "c.wav" }, SortedNames());
				Assert.True(Get<ToolStripMenuItem>("ResetMenuItem").Enabled);
				Click("ResetMenuItem");
				Assert.Equal(new[] { "a.wav", "b.wav", "c.wav" }, SortedNames());
				// Undo is disabled once the only recorded action has been undone.
				Assert.False(Get<ToolStripMenuItem>("ResetMenuItem").Enabled);

				// フォルダーも中身ごと戻る
				ShowFolder(fx.Empty);
				Click("FolderDeleteToolStripMenuItem");
				// Deleting the selected folder removes it with its contents, and undo must bring
				// back note.txt with its text.
				Assert.False(Directory.Exists(fx.Empty));
				Click("ResetMenuItem");
				Assert.Equal("x", File.ReadAllText(Path.Combine(fx.Empty, "note.txt")));
			}
			finally
			{
				File.Delete(undo);
			}
		}

		[Fact]
		public void RenameRefusesIllegalCharactersAndAsksBeforeChangingExtension()
		{
			ShowFolder(fx.Music);
			// 複数選択中でも、名前を変えるのは編集した項目（選択の先頭）のファイル
			Select("a.wav", "b.wav");
			// With two items selected, the rename applies to SelectedItems[0] only; the other file
			// must keep its name.
			ListViewItem edited = List.SelectedItems[0];
			string name = Path.Combine(fx.Music, edited.Text), other = Path.Combine(fx.Music, List.SelectedItems[1].Text);
			List.FocusedItem = edited;
			// A question mark is not allowed in a file name, so a message appears and the file
			// keeps its name.
			string caption = NextDialogCaption(() => Call("FileListView_AfterLabelEdit", List, new LabelEditEventArgs(edited.Index, "x?.wav")));
			Assert.NotNull(caption);
			Assert.True(File.Exists(name));

			// Changing the extension asks first, and answering No leaves the file unchanged.
			caption = NextDialogCaption(() => Call("FileListView_AfterLabelEdit", List, new LabelEditEventArgs(edited.Index, "a.txt")), DialogResult.No);
			Assert.NotNull(caption);
			Assert.True(File.Exists(name));

			Call("FileListView_AfterLabelEdit", List, new LabelEditEventArgs(edited.Index, "z.wav"));
			Assert.True(File.Exists(Path.Combine(fx.Music, "z.wav")));
			Assert.True(File.Exists(other));
			// Undo of the rename must bring back the original name.
			Click("ResetMenuItem");
			Assert.True(File.Exists(name));
		}

		[Fact]
		public void TreeClickThatEndsARenameLeavesTheMouseToTheList()
		{
			ShowFolder(fx.Music);
			Select("a.wav");
			List.LabelEdit = true;
			List.Items.Cast<ListViewItem>().First(i => i.Text == "a.wav").BeginEdit();
			TestUi.Pump(50);
			// 名前の変更中に別のフォルダーをクリックする。ボタンを離したメッセージは既に届いている
			TreeNode empty = Tree.SelectedNode.Parent.Nodes.Cast<TreeNode>().First(n => n.Text == "empty");
			MethodInfo wndProc = typeof(TreeView).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
			// lParam packs the client point as y in the high word and x in the low word, 2 pixels
			// inside the "empty" node.
			IntPtr at = (IntPtr)((empty.Bounds.Y + 2) << 16 | (empty.Bounds.X + 2));
			// The left-button-up message (0x202) is queued with BeginInvoke so it is handled only
			// after the button-down (0x201) below, as when the release is already waiting while
			// the rename ends.
			Tree.BeginInvoke(new Action(() => wndProc.Invoke(Tree, new object[] { Message.Create(Tree.Handle, 0x202, IntPtr.Zero, at) })));
			wndProc.Invoke(Tree, new object[] { Message.Create(Tree.Handle, 0x201, (IntPtr)1, at) });
			TestUi.Pump(50);
			// After the release the tree must not keep the mouse capture, and the clicked folder
			// must be selected.
			Assert.False(Tree.Capture);
			Assert.Equal(fx.Empty, Call("getFilePath", Tree.SelectedNode));
		}

		[Fact]
		public void NewFolderIsCreatedAndRemovedByUndo()
		{
			ShowFolder(fx.Empty);
			string name = AppResources.GetInstance().GetResouceString("ID_NEW_FOLDER");
			Click("FolderCleateToolStripMenuItem");
			Assert.True(Directory.Exists(Path.Combine(fx.Empty, name)));
			// A null label ends the edit and keeps the default name taken from the resources.
			Call("FolderTreeView_AfterLabelEdit", Tree, new NodeLabelEditEventArgs(Tree.SelectedNode, null));
			Click("ResetMenuItem");
			Assert.False(Directory.Exists(Path.Combine(fx.Empty, name)));
		}

		[Fact]
		public void SelectAllInvertAndRefresh()
		{
			ShowFolder(fx.Music);
			Select("a.wav");
			// Inverting a selection of one out of three leaves the other two selected.
			Click("ChangeSelectMenuItem");
			Assert.Equal(2, List.SelectedItems.Count);
			Click("AllSelectMenuItem");
			Assert.Equal(3, List.SelectedItems.Count);
			// A fourth file is added so that Update has to reread the folder; it is removed in the
			// finally block.
			TestWave.Write(Path.Combine(fx.Music, "d.wav"), 8000, 16, 1, 1);
			try
			{
				TreeNode music = Tree.SelectedNode;
				Click("UpdateMenuItem");
				Assert.Equal(4, List.Items.Count);
				// 並べ替えたツリーは、フォルダーを表示する位置に置く
				music.EnsureVisible();
				// After the refresh rebuilds the tree, the node kept from before must still be the
				// one hit at its own bounds.
				Assert.Same(music, Tree.GetNodeAt(music.Bounds.X + 2, music.Bounds.Y + 2));
			}
			finally
			{
				File.Delete(Path.Combine(fx.Music, "d.wav"));
			}
		}

		[Fact]
		public void FilesDroppedOnFolderAreCopiedThere()
		{
			string drop = Path.Combine(fx.Root, "drop");
			Directory.CreateDirectory(drop);
			ShowFolder(fx.Music);
			Select("a.wav", "c.wav");
			TreeNode target = Tree.SelectedNode.Parent.Nodes.Cast<TreeNode>().First(n => n.Text == "drop");
			target.EnsureVisible();
			// The drag data holds the selected ListViewItems, as a drag from the list would.
			DataObject data = new DataObject(List.SelectedItems);
			// DragEventArgs uses screen coordinates, so the target node's point is converted from
			// tree client coordinates.
			System.Drawing.Point at = Tree.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
			DragEventArgs e = new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.None);
			Call("FolderTreeView_DragEnter", Tree, e);
			Call("FolderTreeView_DragOver", Tree, e);
			// DragOver on a folder node must offer Copy before the drop is handled.
			Assert.Equal(DragDropEffects.Copy, e.Effect);
			Call("FolderTreeView_DragDrop", Tree, e);
			Assert.True(File.Exists(Path.Combine(drop, "a.wav")));
			Assert.True(File.Exists(Path.Combine(drop, "c.wav")));
			// One undo removes every file that the drop copied.
			Click("ResetMenuItem");
			Assert.Empty(Directory.GetFiles(drop));
		}
		#endregion

		#region プレーヤー
		[Fact]
		public void PlayMovesCounterAndSlidersThenNextFilePlaysAndPlayWithoutSelectionDoesNothing()
		{
			ShowFolder(fx.Music);
			// With nothing selected, Play must leave the player idle.
			Select();
			Click("PlayMenuItem");
			Assert.Equal(VoicePlayer.PlayStatus.Idle, Get<VoicePlayer>("_player").Status);

			Select("b.wav", "c.wav");
			Click("PlayMenuItem");
			TestUi.Pump(400);
			Assert.Equal(VoicePlayer.PlayStatus.Play, Get<VoicePlayer>("_player").Status);
			Assert.True(Get<ImagePushButton>("PlayImageButton").Checked);
			// 1秒の音声の後は、選択したもう一つのファイル
			string first = Get<VoicePlayer>("_player").FileName;
			// b.wav and c.wav each last 1 second, so after 1.2 s the player has moved on to the
			// other selected file, and after another 1.2 s it has stopped.
			TestUi.Pump(1200);
			Assert.NotEqual(first, Get<VoicePlayer>("_player").FileName);
			Assert.True(0 < Slider1.Pos);
			TestUi.Pump(1200);
			Assert.Equal(VoicePlayer.PlayStatus.Idle, Get<VoicePlayer>("_player").Status);
			Assert.False(Get<ImagePushButton>("PlayImageButton").Checked);

			// 拡大した範囲（5～6秒）は、繰り返しの設定なら繰り返し、そうでなければ最後で範囲の先頭の時間に戻る
			Select("a.wav");
			AxVSTimeSliderEx s = Slider1;
			// For the 10-second a.wav the full range is 3600000 units, 360000 per second, so size
			// 360000 at position 1800000 is the range from 5 to 6 seconds.
			s.ZoomWindowSize = 360000;
			s.ZoomWindowPos = s.Pos = 1800000;
			Call("axVSTimeSliderEx1_ZoomWindowChanged", s, EventArgs.Empty);
			RegistryManager.GetInstance().RegistryWrite(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, "Repeat", "True");
			Click("PlayMenuItem");
			TestUi.Pump(1300);
			// Repeat is switched off after 1.3 s, which is longer than the 1-second range, so
			// still playing shows that the range repeated.
			RegistryManager.GetInstance().RegistryWrite(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, "Repeat", "False");
			Assert.Equal(VoicePlayer.PlayStatus.Play, Get<VoicePlayer>("_player").Status);
			TestUi.Pump(1100);
			// Without repeat, playback stops at the end of the range and the position goes back to
			// its start, 1800000, at 5 seconds.
			Assert.Equal(1800000u, s.Pos);
			Assert.StartsWith("00:00:05/", Counter);

			// 一時停止操作時に自動実行（未保存ならキー設定画面の表示どおりオン）で、一時停止で巻き戻し時間（500ms）戻る
			using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(KeyTests.KEY_SETTINGS)) k.DeleteValue("SettingAutoExecute", false);
			Click("AllSelectimageButton");
			Click("PlayMenuItem");
			TestUi.Pump(300);
			Click("PauseMenuItem");
			RegistryManager.GetInstance().RegistryWrite(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting, "SettingAutoExecute", "False");
			// About 300 ms of play from 1800000 followed by a 180000 rewind lands below 1800000;
			// the lower bound leaves room for timing.
			Assert.InRange(s.Pos, 1500000u, 1799999u);
			string paused = Counter;
			TestUi.Pump(300);
			// The counter must not move for 300 ms while paused.
			Assert.Equal(paused, Counter);
			Assert.Equal(VoicePlayer.PlayStatus.Pause, Get<VoicePlayer>("_player").Status);

			// 再生中の一覧・フォルダー・見出しのクリックや最新の情報に更新で止まり、その後の縮小はメッセージなしに範囲を変え、再生はクリックしたファイル
			Click("PlayMenuItem");
			// Each action is performed while playing: a click on a list item, a click on a folder,
			// a column-header click and a refresh.
			foreach (Action reset in new Action[] {
				() => {
					System.Drawing.Rectangle at = List.Items.Cast<ListViewItem>().First(i => i.Text == "c.wav").Bounds;
					Call("FileListView_MouseDown", List, new MouseEventArgs(MouseButtons.Left, 1, at.X + 2, at.Y + 2, 0));
				},
				() => Call("FolderTreeView_MouseDown", Tree, new MouseEventArgs(MouseButtons.Left, 1, Tree.SelectedNode.Bounds.X + 2, Tree.SelectedNode.Bounds.Y + 2, 0)),
				() => Call("FileListView_ColumnClick", List, new ColumnClickEventArgs(0)),
				() => Click("UpdateMenuItem") })
			{
				Assert.Equal(VoicePlayer.PlayStatus.Play, Get<VoicePlayer>("_player").Status);
				string shown = null;
				using (TestUi.OnNextDialog(f => { shown = f.Text; f.Close(); }, w))
				{
					reset();
					Select("c.wav");
					Click("ReductionimageButton");
					TestUi.Pump(300);
				}
				// None of these actions may leave a dialog behind, and each must stop playback and
				// let Reduction halve the range to 1800000.
				Assert.Null(shown);
				Assert.Equal(1800000u, s.ZoomWindowSize);
				Assert.Equal(VoicePlayer.PlayStatus.Idle, Get<VoicePlayer>("_player").Status);
				Click("PlayMenuItem");
				// Play after the reset must use c.wav, the file just selected.
				Assert.Equal("c.wav", Path.GetFileName(Get<VoicePlayer>("_player").FileName));
				Click("AllSelectimageButton");
			}
		}

		[Fact]
		public void NextAndPreviousMoveTheSelectionAndAreEnabledOnlyWithSomewhereToGo()
		{
			ShowFolder(fx.Music);
			List.Items[0].Selected = true;
			TestUi.Pump(50);
			Assert.True(Get<ImageButton>("NextImageButton").Enabled);
			Click("NextFileMenuItem");
			// Next moves the selection from index 0 to 1, and Previous moves it back.
			Assert.Equal(1, List.SelectedIndices[0]);
			Click("PrevFileMenuItem");
			Assert.Equal(0, List.SelectedIndices[0]);

			ShowFolder(fx.Empty);
			// In a folder without sound files, Next and Back are both disabled.
			Assert.False(Get<ImageButton>("NextImageButton").Enabled);
			Assert.False(Get<ImageButton>("BackImageButton").Enabled);
		}

		[Fact]
		public void SeekStepsZoomAndShiftMoveThePlayPosition()
		{
			ShowFolder(fx.Music);
			Select("a.wav");
			AxVSTimeSliderEx s = Slider1;
			s.Pos = 1800000;
			Call("axVSTimeSliderEx1_PosChanged", s, EventArgs.Empty);
			Assert.StartsWith("00:00:05/", Counter);

			// 早送り・巻き戻しはキー設定の既定値（1000ms / 500ms）、10秒の音声で 360000 / 180000
			Call("TimeSlider_FastForward", this, EventArgs.Empty);
			// Fast forward adds 1000 ms, 360000 units for the 10-second file: 1800000 + 360000 =
			// 2160000; rewind then subtracts 500 ms, 180000, giving 1980000.
			Assert.Equal(2160000u, s.Pos);
			Call("TimeSlider_Rewind", this, EventArgs.Empty);
			Assert.Equal(1980000u, s.Pos);

			// 縮小は半分（Reduction 500）、拡大は倍（Expansion 2000）、限界で止まる
			Click("ReductionimageButton");
			Assert.Equal(1800000u, s.ZoomWindowSize);
			uint left = s.ZoomWindowPos;
			Call("TimeSlider_PlayRangeMoveRight", this, EventArgs.Empty);
			// The default shift of 2000 ms is 720000 units.
			Assert.Equal(left + 720000, s.ZoomWindowPos);
			// 左へのシフトは 0 で止まる
			for (int i = 0; i < 3; i++) Call("TimeSlider_PlayRangeMoveLeft", this, EventArgs.Empty);
			Assert.Equal(0u, s.ZoomWindowPos);
			Click("ExpansimageButton");
			// One expansion doubles 1800000 to the full 3600000 and disables the button because
			// the range cannot grow further.
			Assert.Equal(3600000u, s.ZoomWindowSize);
			Assert.False(Get<ImageButton>("ExpansimageButton").Enabled);
			for (int i = 0; i < 10; i++) Click("ReductionimageButton");
			// Repeated halving stops at 36000, a hundredth of the full range, and disables
			// Reduction.
			Assert.Equal(36000u, s.ZoomWindowSize);
			Assert.False(Get<ImageButton>("ReductionimageButton").Enabled);
			Click("AllSelectimageButton");
			// Select-all resets the range to the whole file.
			Assert.Equal(3600000u, s.ZoomWindowSize);
		}

		[Fact]
		public void VolumeAndSpeedReachThePlayer()
		{
			VolumeSlider volume = Get<VolumeSlider>("volumeSlider");
			volume.Value = 10000;
			Call("volumeSlider_ValueChanged", volume, EventArgs.Empty);
			// The slider value reaches the player unchanged when the ValueChanged handler runs.
			Assert.Equal(10000, Get<VoicePlayer>("_player").Volume);
			Call("TimeSlider_PlaySpeedUp", this, EventArgs.Empty);
			// One speed-up step must raise the player's speed above 1.0.
			Assert.True(1.0 < Get<VoicePlayer>("_player").Speed);
		}

		[Fact]
		public void CounterIsCopiedAndSetByTypingATimeWithinTheLength()
		{
			ShowFolder(fx.Music);
			Select("a.wav");
			Click("CounterCopyMenuItem");
			// Copying the counter puts only the current time, eight characters, on the clipboard.
			Assert.Equal("00:00:00", Clipboard.GetText());

			TestUi.OnNextDialog(f =>
			{
				TimeUpDown time = (TimeUpDown)f.Controls.Find("timeUpDown", true)[0];
				time.SetCounterText("00:00:01", "00:00:00", "00:00:02");
				f.DialogResult = DialogResult.OK;
			}, w);
			Click("CounterSetMenuItem");
			// Confirming the dialog moves the position so the counter starts at 1 second.
			Assert.StartsWith("00:00:01/", Counter);
		}

		[Fact]
		public void IndexMarksAreAddedSkippedDeletedAndSavedInTheFile()
		{
			string file = Path.Combine(fx.Music, "a.wav");
			ShowFolder(fx.Music);
			Select("a.wav");
			AxVSTimeSliderEx s = Slider1;
			// 900000 and 2700000 are 2.5 s and 7.5 s in the 10-second file; Skip from 0 then jumps
			// to the first mark.
			s.Pos = 900000;
			Call("axVSTimeSliderEx1_PosChanged", s, EventArgs.Empty);
			Click("IndeximageButton");
			s.Pos = 2700000;
			Call("axVSTimeSliderEx1_PosChanged", s, EventArgs.Empty);
			Click("IndeximageButton");
			s.Pos = 0;
			Click("IndeximageButtonSkip");
			Assert.Equal(900000u, s.Pos);

			// Selecting another file writes a.wav's marks into the file.
			Select("b.wav");
			// cue チャンクにはサンプル位置（10秒・8000Hz の 2.5秒と 7.5秒）
			byte[] bytes = File.ReadAllBytes(file);
			// Searches for the RIFF "cue " chunk after the 12-byte file header.
			int cue = Enumerable.Range(12, bytes.Length - 12).First(i => System.Text.Encoding.ASCII.GetString(bytes, i, 4) == "cue ");
			// Each cue point is 24 bytes, and offset 32 from the chunk ID is the sample-offset
			// field of point k; at 8000 Hz, 2.5 s and 7.5 s are samples 20000 and 60000.
			Assert.Equal(new uint[] { 20000, 60000 }, Enumerable.Range(0, 2).Select(k => BitConverter.ToUInt32(bytes, cue + 32 + 24 * k)).OrderBy(x => x));
			WaveFileInfoMan saved = new WaveFileInfoMan();
			saved.SetWaveFile(file, false);
			Assert.Equal(new long[] { 900000, 2700000 }, saved.IndexList.OrderBy(x => x));

			// 範囲を半分にして右へ 2 回シフトすると、編集部には範囲内の 7.5秒のマークだけがあり、それが消える
			Select("a.wav");
			AxVSTimeSliderEx edit = Get<AxVSTimeSliderEx>("axVSTimeSliderEx2");
			s.ZoomWindowSize = 1800000;
			s.ZoomWindowPos = 0;
			// Two shifts of 720000 move a half-size window from 0 to 1440000, covering 1440000 to
			// 3240000, which holds the 2700000 mark but not 900000.
			Call("TimeSlider_PlayRangeMoveRight", this, EventArgs.Empty);
			Call("TimeSlider_PlayRangeMoveRight", this, EventArgs.Empty);
			Assert.Equal(1u, edit.GetIndexCount());
			edit.SelectedIndex = 0;
			Click("IndexDelimageButton");
			Click("AllSelectimageButton");
			// Switching files again saves the deletion, so only the 2.5-second mark is left in the
			// file.
			Select("b.wav");
			saved = new WaveFileInfoMan();
			saved.SetWaveFile(file, false);
			Assert.Equal(new long[] { 900000 }, saved.IndexList);
		}

		[Fact]
		public void MiniPlayerPlaysAndMaximizeReturnsToTheMainWindow()
		{
			ShowFolder(fx.Music);
			Select("c.wav");
			Click("PlayMenuItem");
			Click("PauseMenuItem");
			// 一覧のクリックでプレーヤーはリセットされ、ミニプレーヤーは選んだファイルの拡大範囲（5～7.5秒）を再生する
			System.Drawing.Rectangle at = List.Items.Cast<ListViewItem>().First(i => i.Text == "a.wav").Bounds;
			// The click on a.wav resets the paused player, so the mini player starts from the new
			// selection rather than from c.wav.
			Call("FileListView_MouseDown", List, new MouseEventArgs(MouseButtons.Left, 1, at.X + 2, at.Y + 2, 0));
			Select("a.wav");
			AxVSTimeSliderEx s = Slider1;
			// Size 900000 at 1800000 is 5 to 7.5 seconds in the 10-second file.
			s.ZoomWindowSize = 900000;
			s.ZoomWindowPos = s.Pos = 1800000;
			Call("axVSTimeSliderEx1_ZoomWindowChanged", s, EventArgs.Empty);
			DialogResult result = DialogResult.None;
			TestUi.OnNextDialog(f =>
			{
				// 開いた時から選択ファイルの名前とカウンター
				Assert.Equal("a.wav", f.Controls.Find("lblFileName", true)[0].Text);
				Assert.Equal(Counter, f.Controls.Find("lblTime", true)[0].Text);
				Assert.Equal(1800000u, ((AxVSTimeSliderEx)f.Controls.Find("axTimeSlider", true)[0]).ZoomWindowPos);
				ImagePushButton play = (ImagePushButton)f.Controls.Find("btnPlay", true)[0];
				Press(play);
				TestUi.Pump(300);
				VoicePlayer player = Get<VoicePlayer>("_player");
				Assert.Equal(VoicePlayer.PlayStatus.Play, player.Status);
				Assert.Equal("a.wav", Path.GetFileName(player.FileName));
				// Play in the mini player starts at the range start, half of the file's total
				// time.
				Assert.Equal(player.CurSound.TotalTime / 2, player.StartTime);
				Press(play);
				Assert.Equal(VoicePlayer.PlayStatus.Pause, Get<VoicePlayer>("_player").Status);
				// Maximize closes the mini player with OK, which returns control to the main
				// window.
				Press(f.Controls.Find("btnMaximize", true)[0]);
				result = f.DialogResult;
			}, w);
			Click("MiniPlayerChangeMenuItem");
			Assert.Equal(DialogResult.OK, result);
			Click("AllSelectimageButton");
		}
		#endregion

		#region 変換・設定・キー
		[Fact]
		public void ConvertingWithNoOutputFolderIsRefused()
		{
			ShowFolder(fx.Music);
			Select("a.wav");
			// With no output folder selected in the conversion tree, adding files must be refused
			// with a message.
			Get<TreeView>("FileHenkanTreeView").SelectedNode = null;
			Assert.Equal("メッセージ", NextDialogCaption(() => Press(Get<FileConvertPanel>("fileConvertPanel").btnAddFiles)));
			// No file whose name contains the conversion marker may be created anywhere under
			// Root.
			Assert.Empty(Directory.GetFiles(fx.Root, "*ファイル変換*", SearchOption.AllDirectories));
		}

		[Fact]
		public void NoiseAndEmphasisSettingsDialogsOpenFromTheirMenusAndClose()
		{
			Assert.Equal("ノイズ除去の設定", NextDialogCaption(() => Click("DeleteNoiseMenuItem"), DialogResult.Cancel));
			Assert.Equal("強調文字の設定", NextDialogCaption(() => Click("CharSettingMenuItem"), DialogResult.Cancel));
		}

		[Fact]
		public void HookedKeysRunTheirActionsButNotWhileTheKeyDialogIsOpen()
		{
			ShowFolder(fx.Music);
			Select("a.wav");
			// The hooker is fed messages through PreFilterMessage, as the application's message
			// loop would.
			IMessageFilter hook = Get<KeyHook.KeyboardHooker>("m_keyboardHooker");
			// modifierUpFirst: 修飾キーを先に離す
			Action<Keys, Keys, bool> press = (modifier, key, modifierUpFirst) =>
			{
				// 0x100 and 0x101 are key-down and key-up messages; both keys go down, then both
				// are released in the order modifierUpFirst chooses.
				int[][] ups = { new[] { 0x101, (int)key }, new[] { 0x101, (int)modifier } };
				if (modifierUpFirst)
				{
					Array.Reverse(ups);
				}
				foreach (int[] k in new[] { new[] { 0x100, (int)modifier }, new[] { 0x100, (int)key }, ups[0], ups[1] })
				{
					Message m = Message.Create(w.Handle, k[0], (IntPtr)k[1], IntPtr.Zero);
					// The filter must not swallow any key message, so the focused control still
					// receives it.
					Assert.False(hook.PreFilterMessage(ref m));
				}
			};
			// キー設定ダイアログを開いている間は何もしない
			TestUi.OnNextDialog(f => { press(Keys.ControlKey, Keys.Space, false); f.Close(); }, w);
			Click("KeySettingMenuItem");
			Assert.Equal(VoicePlayer.PlayStatus.Idle, Get<VoicePlayer>("_player").Status);

			// Shift も押したままの Ctrl+Space は既定の Ctrl+Space ではない
			Action<int> shift = msg => { Message m = Message.Create(w.Handle, msg, (IntPtr)Keys.ShiftKey, IntPtr.Zero); hook.PreFilterMessage(ref m); };
			shift(0x100);
			press(Keys.ControlKey, Keys.Space, false);
			shift(0x101);
			Assert.Equal(VoicePlayer.PlayStatus.Idle, Get<VoicePlayer>("_player").Status);

			// 既定の Ctrl+Space で再生、Shift+PageDown（既定表の名前は PageDown、Mono の Keys 名は Next）で範囲の縮小
			press(Keys.ControlKey, Keys.Space, false);
			Assert.Equal(VoicePlayer.PlayStatus.Play, Get<VoicePlayer>("_player").Status);
			// Releasing Shift before PageDown must still run the range reduction, halving 3600000
			// to 1800000.
			press(Keys.ShiftKey, Keys.PageDown, true);
			Assert.Equal(1800000u, Slider1.ZoomWindowSize);
			Click("AllSelectimageButton");
			// Ctrl+Space released modifier-first must still toggle playback, here to Pause.
			press(Keys.ControlKey, Keys.Space, true);
			Assert.Equal(VoicePlayer.PlayStatus.Pause, Get<VoicePlayer>("_player").Status);
		}
		#endregion

		#region 書き起こし
		[Fact]
		public void TranscriptIsSavedUnderTheSoundFileNameInTheRememberedFolderAndOpenedAgain()
		{
			ShowFolder(fx.Music);
			Select("a.wav");
			ScribeView view = Get<ScribeView>("KakiokosiScribeView");
			view.PasteCounter("00:00:01");
			string path = Path.Combine(fx.Root, "a_wav.vmt");
			// The answer fixes the chosen path and expects an information message after saving.
			ScribeViewTests.AnswerFileDialog(path, "情報メッセージ");
			Click("SaveIimageButton");
			Assert.Equal("a_wav", view.SaveFileName);
			Assert.True(File.Exists(path));
			// The folder used for the save is remembered in the registry.
			Assert.Equal(fx.Root, RegistryManager.GetInstance().RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, "Scribe_SaveFolder"));

			Click("NewCleateIimageButton");
			Assert.Equal(0, view.MemoAreaTextLength);
			ScribeViewTests.AnswerFileDialog(path, null);
			Click("OpenIimageButton");
			// Eight characters is the length of the pasted counter "00:00:01", so reopening
			// restores what was saved.
			Assert.Equal(8, view.MemoAreaTextLength);
			// 拡張子が大文字でも書き起こしファイルとして開く
			string upper = Path.Combine(fx.Root, "UPPER.VMT");
			File.Copy(path, upper, true);
			Click("NewCleateIimageButton");
			ScribeViewTests.AnswerFileDialog(upper, null);
			Click("OpenIimageButton");
			Assert.Equal(8, view.MemoAreaTextLength);

			// テキスト形式でも日本語はそのまま保存され、開き直せる
			RichTextBox text = (RichTextBox)view.Controls.Find("rtbTextArea", true)[0];
			text.Text = "こんにちは、世界";
			string txt = Path.Combine(fx.Root, "a_wav.txt");
			ScribeViewTests.AnswerFileDialog(txt, "情報メッセージ", "txt");
			Click("SaveIimageButton");
			// メモは保存されていないので新規作成は保存を尋ねる
			Assert.NotNull(NextDialogCaption(() => Click("NewCleateIimageButton"), DialogResult.No));
			ScribeViewTests.AnswerFileDialog(txt, null, "txt");
			Click("OpenIimageButton");
			Assert.Equal("こんにちは、世界", text.Text);
		}

		[Fact]
		public void CutCopyPasteFollowTheSelectionAndAreDisabledWithoutOne()
		{
			ScribeView view = Get<ScribeView>("KakiokosiScribeView");
			RichTextBox memo = (RichTextBox)view.Controls.Find("rtbMemoArea", true)[0];
			memo.Text = "あいうえおか";
			// An empty selection must disable the cut menu item and the cut button.
			memo.Select(0, 0);
			Call("setScribeViewContextMenuStatus");
			Assert.False(Get<ToolStripMenuItem>("MemoCutToolStripMenuItem").Enabled);
			Assert.False(Get<ImageButton>("CutImageButton").Enabled);

			memo.Select(0, 3);
			Call("setScribeViewContextMenuStatus");
			Assert.True(Get<ImageButton>("CopyImageButton").Enabled);
			Click("CutImageButton");
			// Cutting the first three characters of "あいうえおか" leaves "えおか".
			Assert.Equal("えおか", memo.Text);
			// Ctrl+V はメモのコンテキストメニューの貼り付けを行う
			memo.Select(3, 0);
			// OnKeyDown with Ctrl+V is handled as the memo menu's paste, inserting the cut text at
			// position 3.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(memo, new object[] { new KeyEventArgs(Keys.Control | Keys.V) });
			Assert.Equal("えおかあいう", memo.Text);
		}

		[Fact]
		public void CounterIsPastedIntoTheMemoOnlyWithASoundFile()
		{
			ShowFolder(fx.Empty);
			// With no sound file in the folder there is no counter to paste, so the menu item is
			// disabled.
			Assert.False(Get<ToolStripMenuItem>("MemoCounterPasteToolStripMenuItem").Enabled);
			ShowFolder(fx.Music);
			Select("a.wav");
			ScribeView view = Get<ScribeView>("KakiokosiScribeView");
			int before = view.MemoAreaTextLength;
			Click("MemoCounterPasteToolStripMenuItem");
			// The pasted counter is eight characters long, such as "00:00:00".
			Assert.Equal(before + 8, view.MemoAreaTextLength);
		}
		#endregion

		#region ヘルプ
		[Fact]
		public void ManualWithoutPdfShowsMessageAndHomepageStartsBrowser()
		{
			// Without the PDF manual, a message with this caption appears instead.
			Assert.Equal("pdfファイルの閲覧", NextDialogCaption(() => Click("ManualMenuItem")));
			Assert.NotNull(NextDialogCaption(() => Click("VersionInfoMenuItem")));

			// ブラウザ（IExplore.exe の代わり）は URL を xdg-open に渡す
			string bin = TestWave.NewFolder(), opened = Path.Combine(bin, "url");
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			// The script's folder goes first in PATH so it is found before any real xdg-open; PATH
			// is restored in the finally block.
			Environment.SetEnvironmentVariable("PATH", bin + ":" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "bin") + ":" + path);
			try
			{
				Click("VoiceSpiritsHPMenuItem");
				// The browser starts in another process, so the file is polled for up to 50 times
				// 100 ms.
				for (int i = 0; i < 50 && !File.Exists(opened); i++) TestUi.Pump(100);
				Assert.StartsWith("http://", File.ReadAllText(opened));
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}
		#endregion
	}
}
