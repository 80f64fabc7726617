/*
 * Checks that loading an unreadable audio file shows two messages in order and leaves no index
 * marks.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
				// The handler re-arms itself until two message boxes are closed, since SetWaveFile
				// blocks in each one in turn.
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
