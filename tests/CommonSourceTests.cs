/*
 * Checks VoiceSoundUtil's conversions between sample counts, counter text, slider positions and
 * level percentages against fixed worked values.
 */
using System;
using CommonSource;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// カウンター表示とスライダー位置の変換（CommonSource の VoiceSoundUtil）
	/// </summary>
	public class VoiceSoundUtilTests
	{
		[Fact]
		public void CounterTextRoundTripsThroughSliderPosition()
		{
			// 1時間1分1秒 (44.1kHz) の位置
			long samples = 3661L * 44100;
			Assert.Equal("01:01:01", VoiceSoundUtil.GetPlayCounterText(44100, samples));
			// 59 s plus 7999 of 8000 samples still reads 00:00:59, so partial seconds are dropped.
			Assert.Equal("00:00:59", VoiceSoundUtil.GetPlayCounterText(8000, 8000 * 59 + 7999));

			// 2時間の音声を 3600000 幅のスライダーに割り当てると 1:00:00 は中央
			long total = 7200L * 44100;
			uint pos = VoiceSoundUtil.ConvertCounterText2Value(44100, (int)VoiceSoundUtil.MS_PER_HOUR, total, "1:00:00");
			Assert.Equal(1800001u, pos);
			Assert.Equal("01:00:00", VoiceSoundUtil.ConvZoomPosToCurrentTime(pos, (int)VoiceSoundUtil.MS_PER_HOUR, 44100, total));
			// 1000 s on a 7200 s file spread over a 3600000 range is 1000 × 3600000 / 7200 =
			// 500000.
			Assert.Equal(500000u, VoiceSoundUtil.ConvSecondToZoomRange(1000, (int)VoiceSoundUtil.MS_PER_HOUR, 44100, total));
		}

		[Fact]
		public void SoundLevelIsScaledToDecibelPercentAndClamped()
		{
			Assert.Equal(0, VoiceSoundUtil.ConvSoundLvTodB(0));
			Assert.Equal(100, VoiceSoundUtil.ConvSoundLvTodB(32767));
			// Levels above 32767 are clamped to 100.
			Assert.Equal(100, VoiceSoundUtil.ConvSoundLvTodB(40000));
			Assert.Equal(0, VoiceSoundUtil.ConvSoundLvTodB(1));
			// A level of 1 still gives 0, while 3277, about a tenth of 32767, gives 66.
			Assert.Equal(66, VoiceSoundUtil.ConvSoundLvTodB(3277));
		}
	}
}
