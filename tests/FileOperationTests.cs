using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// 元に戻せるファイル操作（貼り付け・削除・名前の変更・フォルダ作成）
	/// </summary>
	public class FileOperationTests
	{
		/// <summary>
		/// 貼り付けと同じく、コピー先を「貼り付け先フォルダ + 元の名前」にして実行する
		/// </summary>
		static bool Paste(CopyFiles op, string folder)
		{
			op.Destinations.Clear();
			foreach (string src in op.Sources) op.Destinations.Add(Path.Combine(folder, Path.GetFileName(src)));
			return op.Do();
		}

		[Fact]
		public void CopiedAndMovedFilesAreRestoredByUndo()
		{
			string from = TestWave.NewFolder(), to = TestWave.NewFolder();
			string a = TestWave.Write(Path.Combine(from, "a.wav"), 8000, 16, 1, 0.1);
			File.WriteAllText(Path.Combine(from, "b.wav"), "b");
			CopyFiles copy = new CopyFiles(IntPtr.Zero, CopyFiles.CopyMode.COPY);
			copy.Sources.AddRange(new[] { a, Path.Combine(from, "b.wav") });
			Assert.True(Paste(copy, to));
			Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(Path.Combine(to, "a.wav")));
			Assert.True(copy.Undo());
			Assert.Empty(Directory.GetFiles(to));
			Assert.Equal(2, Directory.GetFiles(from).Length);

			CopyFiles move = new CopyFiles(IntPtr.Zero, CopyFiles.CopyMode.MOVE);
			move.Sources.Add(Path.Combine(from, "b.wav"));
			Assert.True(Paste(move, to));
			Assert.False(File.Exists(Path.Combine(from, "b.wav")));
			Assert.True(move.Undo());
			Assert.Equal("b", File.ReadAllText(Path.Combine(from, "b.wav")));
			Assert.Empty(Directory.GetFiles(to));
		}

		[Fact]
		public void PastingOntoAnExistingNameNeverOverwrites()
		{
			string from = TestWave.NewFolder(), to = TestWave.NewFolder();
			File.WriteAllText(Path.Combine(from, "a.wav"), "new");
			File.WriteAllText(Path.Combine(to, "a.wav"), "old");
			// コピーは空き名に書き、Undo はその写しだけを消す（同じフォルダへのコピーも同じ）
			CopyFiles copy = new CopyFiles(IntPtr.Zero, CopyFiles.CopyMode.COPY);
			copy.Sources.Add(Path.Combine(from, "a.wav"));
			Assert.True(Paste(copy, to));
			Assert.Equal(Path.Combine(to, "a (2).wav"), copy.Destinations[0]);
			Assert.Equal("new", File.ReadAllText(copy.Destinations[0]));
			Assert.True(Paste(copy, from));
			Assert.Equal("new", File.ReadAllText(Path.Combine(from, "a (2).wav")));
			Assert.True(copy.Undo());
			Assert.Equal(new[] { Path.Combine(from, "a.wav") }, Directory.GetFiles(from));
			Assert.Equal("old", File.ReadAllText(Path.Combine(to, "a.wav")));

			// 移動は失敗を知らせて false、どちらのファイルもそのまま
			CopyFiles move = new CopyFiles(IntPtr.Zero, CopyFiles.CopyMode.MOVE);
			move.Sources.Add(Path.Combine(from, "a.wav"));
			TestUi.OnNextDialog(f => f.Close());
			Assert.False(Paste(move, to));
			Assert.Equal("new", File.ReadAllText(Path.Combine(from, "a.wav")));
			Assert.Equal("old", File.ReadAllText(Path.Combine(to, "a.wav")));
		}

		[Fact]
		public void CopiedAndMovedFoldersAreRestoredByUndoWithTheirContents()
		{
			string root = TestWave.NewFolder(), to = TestWave.NewFolder();
			string src = Path.Combine(root, "f");
			Directory.CreateDirectory(Path.Combine(src, "sub"));
			File.WriteAllText(Path.Combine(src, "sub", "x.wav"), "x");
			CopyFolders copy = new CopyFolders(IntPtr.Zero, CopyFiles.CopyMode.COPY);
			copy.Sources.Add(src);
			// フォルダの貼り付けは写しをクリップボードに戻す: 写しもフォルダとして働く
			CopyFiles again = (CopyFiles)copy.Clone();
			Assert.True(Paste(copy, to));
			Assert.True(Paste(again, to));
			Assert.Equal("x", File.ReadAllText(Path.Combine(to, "f (2)", "sub", "x.wav")));
			Assert.True(copy.Undo());
			Assert.True(again.Undo());
			Assert.Empty(Directory.GetDirectories(to));

			// 自分の中への貼り付けは断られる
			TestUi.OnNextDialog(f => f.Close());
			Assert.False(Paste(copy, src));
			Assert.Single(Directory.GetDirectories(src));

			CopyFolders move = new CopyFolders(IntPtr.Zero, CopyFiles.CopyMode.MOVE);
			move.Sources.Add(src);
			Assert.True(Paste(move, to));
			Assert.False(Directory.Exists(src));
			Assert.True(move.Undo());
			Assert.Equal("x", File.ReadAllText(Path.Combine(src, "sub", "x.wav")));
		}

		[Fact]
		public void DeletedFilesAndFolderGoToTheTrashAndUndoRestoresThem()
		{
			string dir = TestWave.NewFolder(), data = TestWave.NewFolder();
			string a = TestWave.Write(Path.Combine(dir, "a b.wav"), 8000, 16, 1, 0.1);
			byte[] content = File.ReadAllBytes(a);
			string folder = Path.Combine(dir, "フォルダ");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "x.wav"), "x");

			// Undo は実行ファイル（テストではランナー）の隣の VWundo.exe を起動する
			string undoExe = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "VWundo.exe");
			string builtExe = Path.Combine(Path.GetDirectoryName(typeof(RemoveFiles).Assembly.Location), "VWundo.exe");
			bool copied = undoExe != builtExe;
			if (copied) File.Copy(builtExe, undoExe, true);
			string oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
			try
			{
				RemoveFiles remove = new RemoveFiles(new List<string> { a, folder }, IntPtr.Zero);
				Assert.True(remove.Do());
				Assert.Empty(Directory.GetFileSystemEntries(dir));
				Assert.True(File.Exists(Path.Combine(data, "Trash", "files", "フォルダ", "x.wav")));
				Assert.True(remove.Undo());
				Assert.Equal(content, File.ReadAllBytes(a));
				Assert.Equal("x", File.ReadAllText(Path.Combine(folder, "x.wav")));
				Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(data, "Trash", "info")));
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldData);
				if (copied) File.Delete(undoExe);
			}
		}

		[Fact]
		public void RenameAndCreateFolderAreUndone()
		{
			string dir = TestWave.NewFolder();
			File.WriteAllText(Path.Combine(dir, "a.wav"), "a");
			RenameFile rename = new RenameFile(Path.Combine(dir, "a.wav"), Path.Combine(dir, "b.wav"));
			Assert.True(rename.Do());
			Assert.Equal("a", File.ReadAllText(Path.Combine(dir, "b.wav")));
			Assert.True(rename.Undo());
			Assert.Equal(new[] { Path.Combine(dir, "a.wav") }, Directory.GetFiles(dir));

			CreateFolder create = new CreateFolder(Path.Combine(dir, "新しいフォルダ"));
			Assert.True(create.Do());
			Assert.True(Directory.Exists(Path.Combine(dir, "新しいフォルダ")));
			Assert.True(create.Undo());
			Assert.Empty(Directory.GetDirectories(dir));
		}
	}
}
