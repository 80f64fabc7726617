using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// インデックスマークの保存と読み込み（WaveFileInfoMan）
	/// </summary>
	public class IndexMarkTests
	{
		[Fact]
		public void IndexMarksAreSavedInTheWaveFileAndReadBackWithSoundDataIntact()
		{
			string dir = TestWave.NewFolder();
			string wav = TestWave.Write(Path.Combine(dir, "a.wav"), 8000, 16, 1, 1);
			string other = TestWave.Write(Path.Combine(dir, "b.wav"), 8000, 16, 2, 1);
			byte[] original = File.ReadAllBytes(wav);
			WaveFileInfoMan man = new WaveFileInfoMan();
			man.SetWaveFile(wav, false);
			Assert.True(man.IsWaveFile && man.IsMonaural);
			Assert.Empty(man.IndexList);

			// 再生終了時の MainWindow と同じく強制保存して読み直す（重複は除かれる）
			man.IndexList.AddRange(new long[] { 4000, 1000, 4000 });
			man.SetWaveFile(wav, true);
			Assert.Equal(new long[] { 4000, 1000 }, man.IndexList);
			byte[] saved = File.ReadAllBytes(wav);
			Assert.Equal(original.Skip(8), saved.Skip(8).Take(original.Length - 8));
			Assert.Equal(8000, new PlayVoiceSound(IntPtr.Zero, wav).TotalTime);

			// 別のファイルを選ぶと保存され、次に選んだときに読み込まれる
			man.IndexList.Remove(4000);
			man.SetWaveFile(other, false);
			Assert.False(man.IsMonaural);
			man.SetWaveFile(wav, false);
			Assert.Equal(new long[] { 1000 }, man.IndexList);

			// すべて消すと元のファイルに戻る
			man.IndexList.Clear();
			man.SetWaveFile(wav, true);
			Assert.Equal(original, File.ReadAllBytes(wav));
		}

		[Fact]
		public void WaveFileThatCannotBeReadGivesTheLoadFailureMessages()
		{
			string bad = Path.Combine(TestWave.NewFolder(), "bad.wav");
			File.WriteAllText(bad, "not a sound");
			List<string> captions = new List<string>();
			Action<Form> close = null;
			close = f =>
			{
				captions.Add(f.Text);
				f.Close();
				if (captions.Count < 2) TestUi.OnNextDialog(close);
			};
			TestUi.OnNextDialog(close);
			WaveFileInfoMan man = new WaveFileInfoMan();
			man.SetWaveFile(bad, false);
			Assert.Equal(new[] { "Voice Writing", "エラーメッセージ" }, captions);
			Assert.Empty(man.IndexList);
		}
	}
}
