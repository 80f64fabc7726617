/*
 * Formats a sample position as hh:mm:ss in whole seconds; 29,600,000 samples at 8,000 per second
 * give 3,700 s, which is "01:01:40".
 */
using System;



namespace CommonSource{
	public partial class VoiceSoundUtil{

		/// <summary>
		/// スライダーの全範囲（1時間のミリ秒数）
		/// </summary>
		public const long MS_PER_HOUR = 3600000;

		/// <summary>
		/// サンプル位置を時:分:秒形式の文字列に変換する
		/// </summary>
		public static string GetPlayCounterText(int samplesPerSec, long samples){
			long totalSec = samples / samplesPerSec;
			return String.Format("{0:00}:{1:00}:{2:00}", totalSec / 3600, (totalSec / 60) % 60, totalSec % 60);
		}
	}
}
