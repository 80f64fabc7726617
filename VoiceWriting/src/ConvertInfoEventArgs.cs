using System;

namespace VoiceWriting
{
	/// <summary>
	/// ファイル変換処理の情報が変更された時に渡すパラメータオブジェクトのクラスです。
	/// </summary>
	public class ConvertInfoEventArgs : EventArgs
	{
		/// <summary>
		/// Idle must stay 0 because Clear() and a default-initialized field both use it as the
		/// reset state.
		/// </summary>
		public enum ConvertStatus
		{
			Idle = 0,		// 状態クリア
			Convert,		// 変換中
			Success,		// 変換成功
			Suspend,		// 変換中断
			Cancel,			// キャンセル
			Error			// エラー
		}

		public ConvertStatus Stauts;	// 処理状態
		public String SrcFileName;		// 変換元ファイル名
		public String DstFileName;		// 変換先ファイル名
		public String Message;			// メッセージ
		public int SetteledCount;		// 処理済みファイル数
		public int TotalCount;			// 処理ファイル数合計
		/// <summary>
		/// The range 0 to 100 is a convention set by callers; nothing here clamps the value.
		/// </summary>
		public int ProgressConvert;		// 変換処理バーの進捗件数を指定（0～100）
		public int ProgressFileCount;	// ファイルカウントバーの進捗件数を指定（0～100）

		/// <summary>
		/// メンバをクリアします。
		/// </summary>
		public void Clear()
		{
			Stauts = ConvertStatus.Idle;
			SrcFileName = String.Empty;
			DstFileName = String.Empty;
			Message = String.Empty;
			ProgressConvert = 0;
			// SetteledCount and TotalCount are not reset here, so they keep their last values.
			ProgressFileCount = 0;
		}
	}
}
