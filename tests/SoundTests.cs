using System;
using System.IO;
using System.Windows.Forms;
using CommonSource;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// 再生（VoicePlayer / PlayVoiceSound、VWSound は libVWSound.so）
	/// </summary>
	public class SoundTests
	{
		/// <summary>
		/// MainWindow.WndProc と同じくメッセージをプレイヤーへ渡すウィンドウ
		/// </summary>
		private class PlayerWindow : Form
		{
			public int Ended;

			protected override void WndProc(ref Message m)
			{
				base.WndProc(ref m);
				if (m.Msg == 1124) Ended++;
				VoicePlayer.GetInstance().WndProc(ref m);
			}
		}

		private static PlayInfoEventArgs last;
		private static long maxLevel;

		private static void onChangePlayInfo(PlayInfoEventArgs e)
		{
			// 通知の引数はプレイヤーが使い回すので、見る値を写しておく
			last = new PlayInfoEventArgs { CurrentTime = e.CurrentTime, IsFinishPlay = e.IsFinishPlay, ErrorMessage = e.ErrorMessage };
			maxLevel = Math.Max(maxLevel, e.SoundLevel);
		}

		/// <summary>
		/// files を再生リストにしてスライダー全体を再生範囲にしたプレイヤー
		/// </summary>
		private static VoicePlayer newPlayer(Form window, double speed, params string[] files)
		{
			PlayVoiceList list = new PlayVoiceList();
			foreach (string f in files) list.Add(new PlayVoiceSound(window.Handle, f));
			VoicePlayer player = VoicePlayer.GetInstance();
			player.SetProperty(window, list);
			player.SetSpeed(speed, true);
			player.SetZoomSliderInfo(0, 3600000, 0, 3600000);
			player.RemoveOnChangePlayInfoDelegate(onChangePlayInfo);
			player.AddOnChangePlayInfoDelegate(onChangePlayInfo);
			last = null;
			maxLevel = 0;
			return player;
		}

		[Fact]
		public void FileInfoOfWaveFilesIsReadAndOtherFilesAreRefused()
		{
			string dir = TestWave.NewFolder();
			PlayVoiceSound mono16 = new PlayVoiceSound(IntPtr.Zero, TestWave.Write(Path.Combine(dir, "a.wav"), 8000, 16, 1, 2));
			Assert.Equal(new long[] { 16000, 8000, 16, 1, 128000 },
				new long[] { mono16.TotalTime, mono16.SamplesPerSec, mono16.BitsPerSample, mono16.Channels, mono16.BitsPerSec });
			Assert.True(mono16.IsPCM);
			Assert.Equal(PlayVoiceSound.SoundKind.WAV, mono16.Kind);
			PlayVoiceSound stereo8 = new PlayVoiceSound(IntPtr.Zero, TestWave.Write(Path.Combine(dir, "b.WAV"), 22050, 8, 2, 0.5));
			Assert.Equal(new long[] { 11025, 22050, 8, 2, 352800 },
				new long[] { stereo8.TotalTime, stereo8.SamplesPerSec, stereo8.BitsPerSample, stereo8.Channels, stereo8.BitsPerSec });

			// 音声でないファイル、存在しないファイル、データの無い WAV はコンストラクタが例外にする
			File.WriteAllText(Path.Combine(dir, "c.wav"), "not a sound");
			Assert.Throws<Exception>(() => new PlayVoiceSound(IntPtr.Zero, Path.Combine(dir, "c.wav")));
			Assert.Throws<Exception>(() => new PlayVoiceSound(IntPtr.Zero, Path.Combine(dir, "none.wav")));
			Assert.Throws<Exception>(() => new PlayVoiceSound(IntPtr.Zero, TestWave.Write(Path.Combine(dir, "d.wav"), 8000, 16, 1, 0)));
		}

		[Fact]
		public void Mp3IsDecodedThroughFfmpeg()
		{
			string dir = TestWave.NewFolder();
			string wav = TestWave.Write(Path.Combine(dir, "a.wav"), 44100, 16, 1, 1);
			System.Diagnostics.Process.Start("ffmpeg", "-v error -i " + wav + " " + Path.Combine(dir, "a.mp3")).WaitForExit();
			PlayVoiceSound mp3 = new PlayVoiceSound(IntPtr.Zero, Path.Combine(dir, "a.mp3"));
			Assert.Equal(PlayVoiceSound.SoundKind.MP3, mp3.Kind);
			Assert.Equal(44100, mp3.SamplesPerSec);
			Assert.InRange(mp3.TotalTime, 44100, 48000);
			Assert.False(mp3.IsPCM);
		}

		[Fact]
		public void PlayMovesCounterAndLevelPauseHoldsAndSliderSetsRangeAndPosition()
		{
			using (PlayerWindow window = new PlayerWindow())
			{
				string wav = TestWave.Write(Path.Combine(TestWave.NewFolder(), "tone.wav"), 8000, 16, 1, 2);
				VoicePlayer player = newPlayer(window, 1.0, wav);
				Assert.Equal(0, player.Play(VoicePlayer.PlayAction.Play));
				Assert.Equal(VoicePlayer.PlayStatus.Play, player.Status);
				TestUi.Pump(400);
				Assert.InRange(last.CurrentTime, 1000, 5000);
				Assert.InRange(maxLevel, 16000, 16400);       // 振幅 0.5 の正弦波

				Assert.Equal(0, player.Pause());
				Assert.Equal(VoicePlayer.PlayStatus.Pause, player.Status);
				long paused = player.CurSound.GetTimeCounter();
				TestUi.Pump(300);
				Assert.Equal(paused, player.CurSound.GetTimeCounter());

				// スライダーの 1/4〜3/4 を範囲にして中央へ
				player.SetZoomSliderInfo(900000, 1800000, 1800000, 3600000);
				Assert.Equal(new long[] { 4000, 12000, 8000 }, new long[] { player.StartTime, player.EndTime, player.CurSound.GetTimeCounter() });
				// 範囲の外へは出ない
				player.SetZoomSliderInfo(900000, 1800000, 3000000, 3600000);
				Assert.Equal(12000, player.CurSound.GetTimeCounter());
				Assert.Equal(0, window.Ended);
				player.Stop();
			}
		}

		[Fact]
		public void RangeEndPostsMessageThatMovesToNextFileThenFinishes()
		{
			using (PlayerWindow window = new PlayerWindow())
			{
				string dir = TestWave.NewFolder();
				string tone = TestWave.Write(Path.Combine(dir, "1.wav"), 8000, 16, 1, 1);
				string silence = TestWave.Write(Path.Combine(dir, "2.wav"), 8000, 8, 1, 1, 0);
				VoicePlayer player = newPlayer(window, 2.0, tone, silence);
				Assert.Equal(0, player.Play(VoicePlayer.PlayAction.Play));
				TestUi.Pump(750);
				Assert.Equal(1, window.Ended);
				Assert.Equal(silence, player.FileName);
				Assert.Equal(VoicePlayer.PlayStatus.Play, player.Status);
				maxLevel = 0;
				TestUi.Pump(100);
				Assert.Equal(0, maxLevel);                     // 無音

				TestUi.Pump(600);
				Assert.Equal(2, window.Ended);
				Assert.Equal(VoicePlayer.PlayStatus.Idle, player.Status);
				Assert.True(last.IsFinishPlay);
				Assert.Equal("", last.ErrorMessage);
				Assert.False(player.HasPrev);                  // リストは先頭に戻る
			}
		}

		[Fact]
		public void SingleFileRepeatsWhenRepeatIsSetInPlayRangeSettings()
		{
			RegistryManager reg = RegistryManager.GetInstance();
			reg.RegistryWrite(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_PLAYRANGE_REPEAT, "True");
			try
			{
				using (PlayerWindow window = new PlayerWindow())
				{
					string wav = TestWave.Write(Path.Combine(TestWave.NewFolder(), "a.wav"), 8000, 16, 1, 0.5);
					VoicePlayer player = newPlayer(window, 2.0, wav);
					Assert.Equal(0, player.Play(VoicePlayer.PlayAction.Play));
					TestUi.Pump(700);
					Assert.InRange(window.Ended, 2, 3);
					Assert.Equal(VoicePlayer.PlayStatus.Play, player.Status);
					player.Stop();
				}
			}
			finally
			{
				reg.RegistryWrite(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_PLAYRANGE_REPEAT, "False");
			}
		}
	}
}
