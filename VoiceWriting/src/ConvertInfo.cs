/*
 * Holds the output base path, codec and the WAV or WMA settings that one conversion request passes
 * to the controller.
 */
using System;

namespace VoiceWriting
{
	/// <summary>
	/// ファイル変換用の設定情報クラスです。
	/// </summary>
	public class ConvertInfo
	{
		public String DestinationPath;								// 変換先ベースパス
		public VWFileConvertWrapper.Codec Codec;					// コーデック
		public VWFileConvertWrapper.WAV_BitPerSample BitPerSample;	// サンプリングレート(WAV)
		public VWFileConvertWrapper.WAV_Bit Bit;					// 量子化ビット数(WAV)
		public VWFileConvertWrapper.WMA_BitRate BitRate;			// ビットレート(WMA)
	}
}
