/*
 * Runs real conversions through the conversion panel, which hands work to the shared
 * FileConvertController singleton. Run hosts the panel and records two streams: the panel's start
 * and converted notices into Log, and the controller's statuses into Statuses. Convert pumps
 * messages until the panel's finish event arrives. Dispose removes both the recording handler and
 * the panel's own handlers from the singleton, so a later test's conversion does not reach a
 * disposed panel.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
			/// <summary>
			/// Set by the finish event and polled by the loop in Convert; volatile makes the loop
			/// see the latest write.
			/// </summary>
			volatile bool finished;

			public Run()
			{
				Host.Controls.Add(Panel);
				Panel.OnNotifyStartConvert += f => Log.Add("start " + Path.GetFileName(f));
				Panel.OnNotifyConverted += f => Log.Add("converted " + Path.GetFileName(f));
				Panel.OnFinishConvert += delegate { finished = true; };
				// Kept in a field so that the same delegate instance can be removed in Dispose.
				record = e => Statuses.Add(e.Stauts);
				FileConvertController.GetInstance().OnChangeConvertInfo += record;
				Host.Show();
			}

			public void Convert(string dstDir, params string[] srcs)
			{
				finished = false;
				Panel.Execute(dstDir, new List<string>(srcs));
				// Waits at most 300 × 50 ms, about 15 seconds, before the assertion fails.
				for (int i = 0; i < 300 && !finished; i++) TestUi.Pump(50);
				Assert.True(finished);
			}

			public void Dispose()
			{
				FileConvertController.GetInstance().OnChangeConvertInfo -= record;
				Detach(Panel);
				Host.Dispose();
			}
		}

		/// <summary>
		/// 変換パネルを共有の変換コントローラーから外す
		/// </summary>
		internal static void Detach(FileConvertPanel panel)
		{
			FileConvertController controller = FileConvertController.GetInstance();
			// A delegate built for the same target object and method compares equal to the one the
			// panel subscribed, so -= removes that subscription by method name.
			controller.OnChangeConvertInfo -= (FileConvertController.ChangeConvertInfoDelegate)Delegate.CreateDelegate(typeof(FileConvertController.ChangeConvertInfoDelegate), panel, "changeConvertInfo");
			controller.OnNotifyFinished -= (FileConvertController.NotifyFinishedDelegate)Delegate.CreateDelegate(typeof(FileConvertController.NotifyFinishedDelegate), panel, "notifyFinished");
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
				// dir is both source and destination here, and each output keeps its base name
				// with ".ファイル変換" inserted before the extension.
				Assert.Equal(new[] { "start a.wav", "converted a.ファイル変換.wav", "start b.wav", "converted b.ファイル変換.wav" }, run.Log);
				Assert.Equal("Convert Success Convert Success", string.Join(" ", run.Statuses));
				Assert.True(File.Exists(Path.Combine(dir, "a.ファイル変換.wav")) && File.Exists(Path.Combine(dir, "b.ファイル変換.wav")));

				run.Panel.cmbCodec.SelectedIndex = 1;
				run.Panel.cmbBitRateForWMA.SelectedIndex = 2;	// 64Kbps
				run.Convert(outDir, a);
				string wma = Path.Combine(outDir, "a.ファイル変換.wma");
				// Only the .wma file appears in outDir, and the codec index 1 chosen here is what
				// the registry holds afterwards.
				Assert.Equal(new[] { wma }, Directory.GetFiles(outDir));
				Assert.Equal("1", RegistryManager.GetInstance().RegistryRead(RegistryManager.Category.Other,
					RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CONVERT_CODEC));
			}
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
				// This handler is added after Run's logging handler, so the start is logged first.
				// The cancel fires only when b, the 5 s file, begins.
				run.Panel.OnNotifyStartConvert += f =>
				{
					if (f != b) return;
					// 複数ファイルのキャンセルは中止方法のダイアログ：全て中止し、変換済みファイルを削除
					TestUi.OnNextDialog(d =>
					{
						((RadioButton)d.Controls.Find("optCancelAllDelete", true)[0]).Checked = true;
						((Button)d.Controls.Find("btnOK", true)[0]).PerformClick();
					});
					// The cancel click opens the modal choice dialog, which is why its answer was
					// armed just above.
					run.Panel.btnCancel.PerformClick();
				};
				run.Convert(outDir, a, b);
				Assert.Equal("Convert Success Convert Cancel", string.Join(" ", run.Statuses));
				Assert.Equal(new[] { "start a.wav", "converted a.ファイル変換.wav", "start b.wav" }, run.Log);
				// Choosing delete-all also removes a's finished output, leaving outDir empty.
				Assert.Empty(Directory.GetFiles(outDir));
			}
		}
	}
}
