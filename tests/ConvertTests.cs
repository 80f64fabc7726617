using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonSource;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// ファイル変換（FileConvertPanel → FileConvertController → libVWFileConvert）
	/// </summary>
	public class ConvertTests
	{
		/// <summary>
		/// MainWindow と同じく変換パネルに出力先フォルダーと変換元ファイルを渡し、
		/// パネルの通知（開始・変換済み）とコントローラーの状態を記録する
		/// </summary>
		sealed class Run : IDisposable
		{
			public readonly Form Host = new Form();
			public readonly FileConvertPanel Panel = new FileConvertPanel();
			public readonly List<string> Log = new List<string>();
			public readonly List<ConvertInfoEventArgs.ConvertStatus> Statuses = new List<ConvertInfoEventArgs.ConvertStatus>();
			readonly FileConvertController.ChangeConvertInfoDelegate record;
			volatile bool finished;

			public Run()
			{
				Host.Controls.Add(Panel);
				Panel.OnNotifyStartConvert += f => Log.Add("start " + Path.GetFileName(f));
				Panel.OnNotifyConverted += f => Log.Add("converted " + Path.GetFileName(f));
				Panel.OnFinishConvert += delegate { finished = true; };
				record = e => Statuses.Add(e.Stauts);
				FileConvertController.GetInstance().OnChangeConvertInfo += record;
				Host.Show();
			}

			public void Convert(string dstDir, params string[] srcs)
			{
				finished = false;
				Panel.Execute(dstDir, new List<string>(srcs));
				for (int i = 0; i < 300 && !finished; i++) TestUi.Pump(50);
				Assert.True(finished);
			}

			public void Dispose()
			{
				FileConvertController.GetInstance().OnChangeConvertInfo -= record;
				Host.Dispose();
			}
		}

		[Fact]
		public void TwoWavFilesConvertTo16kHz8BitWavAndOneToWma()
		{
			string dir = TestWave.NewFolder(), outDir = TestWave.NewFolder();
			string a = TestWave.Write(Path.Combine(dir, "a.wav"), 44100, 16, 1, 1.0);
			string b = TestWave.Write(Path.Combine(dir, "b.wav"), 22050, 16, 2, 0.5);
			using (Run run = new Run())
			{
				run.Panel.cmbCodec.SelectedIndex = 0;
				run.Panel.cmbSamplePerSec.SelectedIndex = 2;	// 16KHz
				run.Panel.cmbBitRateForWAV.SelectedIndex = 1;	// 8bit
				run.Convert(dir, a, b);
				Assert.Equal(new[] { "start a.wav", "converted a.ファイル変換.wav", "start b.wav", "converted b.ファイル変換.wav" }, run.Log);
				Assert.Equal("Convert Success Convert Success", string.Join(" ", run.Statuses));
				AssertWav(Path.Combine(dir, "a.ファイル変換.wav"), 1, 16000);
				AssertWav(Path.Combine(dir, "b.ファイル変換.wav"), 2, 8000);

				run.Panel.cmbCodec.SelectedIndex = 1;
				run.Panel.cmbBitRateForWMA.SelectedIndex = 2;	// 64Kbps
				run.Convert(outDir, a);
				string wma = Path.Combine(outDir, "a.ファイル変換.wma");
				Assert.Equal(new[] { wma }, Directory.GetFiles(outDir));
				Process p = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_name,bit_rate -of csv=p=0 \"" + wma + "\"")
					{ UseShellExecute = false, RedirectStandardOutput = true });
				Assert.Equal("wmav2,64000", p.StandardOutput.ReadToEnd().Trim());
				Assert.Equal("1", RegistryManager.GetInstance().RegistryRead(RegistryManager.Category.Other,
					RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_CODEC));
			}
		}

		/// <summary>
		/// 16kHz 8bit PCM のヘッダーと長さ、正弦波の振幅（0.5 → 128±64）
		/// </summary>
		static void AssertWav(string path, short channels, int frames)
		{
			byte[] f = File.ReadAllBytes(path);
			int n = frames * channels;
			Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(f, 0, 4));
			Assert.Equal(36 + n, BitConverter.ToInt32(f, 4));
			Assert.Equal("WAVEfmt ", System.Text.Encoding.ASCII.GetString(f, 8, 8));
			Assert.Equal(new short[] { 1, channels }, new[] { BitConverter.ToInt16(f, 20), BitConverter.ToInt16(f, 22) });
			Assert.Equal(new[] { 16000, 16000 * channels }, new[] { BitConverter.ToInt32(f, 24), BitConverter.ToInt32(f, 28) });
			Assert.Equal(new short[] { channels, 8 }, new[] { BitConverter.ToInt16(f, 32), BitConverter.ToInt16(f, 34) });
			Assert.Equal("data", System.Text.Encoding.ASCII.GetString(f, 36, 4));
			Assert.Equal(n, BitConverter.ToInt32(f, 40));
			Assert.Equal(44 + n, f.Length);
			Assert.InRange(f.Skip(44).Max(), 188, 196);
		}

		[Fact]
		public void CancelDuringTheSecondFileWithAllDeleteLeavesNoFileAndReportsCancelled()
		{
			string dir = TestWave.NewFolder(), outDir = TestWave.NewFolder();
			string a = TestWave.Write(Path.Combine(dir, "a.wav"), 44100, 16, 2, 1.0);
			string b = TestWave.Write(Path.Combine(dir, "b.wav"), 44100, 16, 2, 5.0);
			using (Run run = new Run())
			{
				run.Panel.cmbCodec.SelectedIndex = 0;
				run.Panel.OnNotifyStartConvert += f =>
				{
					if (f != b) return;
					// 複数ファイルのキャンセルは中止方法のダイアログ：全て中止し、変換済みファイルを削除
					TestUi.OnNextDialog(d =>
					{
						((RadioButton)d.Controls.Find("optCancelAllDelete", true)[0]).Checked = true;
						((Button)d.Controls.Find("btnOK", true)[0]).PerformClick();
					});
					run.Panel.btnCancel.PerformClick();
				};
				run.Convert(outDir, a, b);
				Assert.Equal("Convert Success Convert Cancel", string.Join(" ", run.Statuses));
				Assert.Equal(new[] { "start a.wav", "converted a.ファイル変換.wav", "start b.wav" }, run.Log);
				Assert.Empty(Directory.GetFiles(outDir));
			}
		}

		[Fact]
		public void ConvertingWithNoOutputFolderIsRefusedWithTheErrorMessage()
		{
			string a = TestWave.Write(Path.Combine(TestWave.NewFolder(), "a.wav"), 8000, 16, 1, 0.5);
			using (Run run = new Run())
			{
				string shown = null;
				TestUi.OnNextDialog(d => { shown = d.Text; d.Close(); });
				run.Convert("", a);
				Assert.Equal("エラーメッセージ", shown);
				Assert.Equal("Convert Error", string.Join(" ", run.Statuses));
				Assert.Equal(new[] { "start a.wav" }, run.Log);
			}
		}
	}
}
