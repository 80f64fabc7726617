/*
 * Makes xunit run the tests one at a time. TestWave writes PCM WAV files into fresh temporary
 * folders. TestUi answers modal dialogs from a WinForms timer and pumps pending messages.
 * OnNextDialog must be armed before the call that blocks in ShowDialog, because the timer ticks
 * inside that dialog's modal loop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VoiceWriting.Tests
{
	/// <summary>
	/// テスト用の WAV ファイルとフォルダー
	/// </summary>
	public static class TestWave
	{
		/// <summary>
		/// PCM の WAV ファイルを作る（freq が 0 なら無音）
		/// </summary>
		public static string Write(string path, int rate, int bits, int channels, double seconds, double freq = 440, double amplitude = 0.5)
		{
			int frames = (int)(rate * seconds);
			// For example, 16 bits and 2 channels give a 4-byte frame. 22050 Hz for 0.5 s gives
			// 11025 frames and 44100 data bytes.
			int block = bits / 8 * channels;
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				w.Write(new[] { 'R', 'I', 'F', 'F' });
				// The RIFF size counts everything after this field: 36 header bytes plus the data.
				w.Write(36 + frames * block);
				w.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
				w.Write(16);
				w.Write((short)1);
				w.Write((short)channels);
				w.Write(rate);
				w.Write(rate * block);
				w.Write((short)block);
				w.Write((short)bits);
				w.Write(new[] { 'd', 'a', 't', 'a' });
				w.Write(frames * block);
				for (int i = 0; i < frames; i++)
				{
					double v = freq == 0 ? 0 : amplitude * Math.Sin(2 * Math.PI * freq * i / rate);
					for (int c = 0; c < channels; c++)
					{
						// 8-bit samples are unsigned around 128; 16-bit samples are signed.
						if (bits == 8) w.Write((byte)(128 + v * 127));
						else w.Write((short)(v * 32767));
					}
				}
			}
			return path;
		}

		/// <summary>
		/// 空の一時フォルダーを作る
		/// </summary>
		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "vwtest-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}

	/// <summary>
	/// モーダルダイアログをタイマーから操作する
	/// </summary>
	public static class TestUi
	{
		/// <summary>
		/// 次に開くモーダルフォーム（owner 以外で最後に開いたもの）に act を行う
		/// </summary>
		public static Timer OnNextDialog(Action<Form> act, Form owner = null)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form top = null;
				foreach (Form f in Application.OpenForms)
				{
					// The last matching form in OpenForms order wins. Skipping owner lets a nested
					// handler reach the message opened over that dialog.
					if (f != owner && f.Visible && f.Modal) top = f;
				}
				// While nothing modal is open, the timer keeps ticking every 100 ms.
				if (top == null) return;
				timer.Stop();
				timer.Dispose();
				act(top);
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// 溜まったメッセージを ms ミリ秒の間処理する
		/// </summary>
		public static void Pump(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			// The do-while makes at least one DoEvents pass even when ms is zero or negative.
			do
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			} while (DateTime.Now < end);
		}
	}
}
