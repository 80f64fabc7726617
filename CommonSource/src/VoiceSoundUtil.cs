/*
 * Converts between audio quantities and positions on a zoomed sound bar zoomWidth units wide. Here
 * totalTime is a length in samples and samplePerSec turns samples into seconds. It also maps a
 * level onto a 0-100 scale.
 */
using System;
using System.Windows.Forms;



namespace CommonSource{
	public partial class VoiceSoundUtil{

		/// <summary>
		/// サウンドレベルをdBに変換して返す
		/// </summary>
		public static Int64 ConvSoundLvTodB(Int64 soundLv){

			Int64 retLv;

			//サウンドレベルが0の場合、デジベル0を返す
			if(soundLv == 0){
				retLv = 0;
			}else{
				// Spreads the 30 dB below Int16.MaxValue over 0-100. For example, 32767 gives 100,
				// 3277 gives about 66 and 33 gives about 0; anything lower is clamped to 0.
				retLv = (Int64)((Math.Log10((double)soundLv / (double)Int16.MaxValue) * 10 + 30) * 100 / 30);
			}

			//サウンドレベルの有効値を越えている場合丸める
			if(retLv > 100){
				retLv = 100;
				//サウンドレベルが負になっている場合は最小値0にする
			}else if(retLv < 0){
				retLv = 0;
			}
			return retLv;
		}

		/// <summary>
		/// 時:分:秒形式の文字列を、拡大時のサウンドバー上の位置に変換する
		/// </summary>
		public static UInt32 ConvertCounterText2Value(int samplePerSec, int zoomWidth, Int64 totalTime, string counterText){
			if(samplePerSec <= 0){
				throw new ArgumentException("samplePerSec is zero.");
			}
			if(String.IsNullOrEmpty(counterText)){
				throw new ArgumentNullException("counterText is null or empty.");
			}
			string[] splited = counterText.Split(':');
			// Despite the names, totalSec holds hours*60 minutes and min holds total minutes*60
			// seconds. For example, "0:01:30" gives 90 seconds. At 44100 samples per second, with
			// 4410000 total samples and width 1000, that yields 901.
			int totalSec = int.Parse(splited[0])*60;
			int min = (int.Parse(splited[1])+totalSec)*60;

			return (UInt32)(((Int64)(int.Parse(splited[2])+min)*samplePerSec)/((double)totalTime) * zoomWidth + 1);
		}

		/// <summary>
		/// 拡大して表示中のサウンドバーの位置から、時:分:秒に変換
		/// </summary>
		public static string ConvZoomPosToCurrentTime(Int64 zoomPos, int zoomWidth, int samplePerSec, Int64 totalTime){
			// Integer division truncates, so the sample position rounds down.
			long currentPos = zoomPos*totalTime / zoomWidth;
			return GetPlayCounterText(samplePerSec, currentPos);
		}

		/// <summary>
		/// 指定秒数を拡大時のサウンドバーの長さに変換して返す
		/// </summary>
		public static UInt32 ConvSecondToZoomRange(double second, int zoomWidth, int samplePerSec, Int64 totalTime){
			// Width per second times seconds: a width of 1000 over a 100-second total gives 10 per
			// second, so 2.5 seconds becomes 25.
			return (uint)(zoomWidth / (totalTime / (float)samplePerSec) * second);
		}
	}
}
