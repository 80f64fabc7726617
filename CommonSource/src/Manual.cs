/*
 * Opens a PDF manual with xdg-open and maps the outcome to the ERROR_ codes. A missing path or
 * file returns ERROR_DLLNOTFOUND before anything starts, and a start failure returns
 * ERROR_NO_ASSOCIATION. Exit codes 0, 2 and 3 map to success, missing file and no association, and
 * any other exit code to failure.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace CommonSource
{
	/// <summary>
	/// 取扱説明書（PDF）表示クラス
	/// </summary>
	public class Manual
	{
		public const int ERROR_SUCCESS = 0;
		public const int ERROR_FAILED = -1;
		public const int ERROR_DLLNOTFOUND = -10;
		public const int ERROR_NO_ASSOCIATION = -11;

		/// <summary>
		/// デスクトップの既定のアプリケーションで取扱説明書を開く
		/// </summary>
		/// <param name="path">PDFファイルのフルパス</param>
		/// <returns>0:成功 -1:失敗 -10:ファイルなし -11:関連付けなし</returns>
		public static int Open(string path)
		{
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				return ERROR_DLLNOTFOUND;
			}
			Process proc;
			try
			{
				ProcessStartInfo info = new ProcessStartInfo("xdg-open");
				info.Arguments = "\"" + path + "\"";
				info.UseShellExecute = false;
				proc = Process.Start(info);
			}
			catch (Exception ex)
			{
				// 開くためのソフトウェアが見つからない
				Debug.WriteLine(ex.Message);
				return ERROR_NO_ASSOCIATION;
			}
			// xdg-openの終了コード 2:ファイルなし 3:対応するソフトウェアなし
			if (!proc.WaitForExit(10000))
			{
				// If xdg-open is still running after 10 seconds, the call returns success without
				// reading an exit code.
				return ERROR_SUCCESS;
			}
			switch (proc.ExitCode)
			{
				case 0:
					return ERROR_SUCCESS;
				case 2:
					return ERROR_DLLNOTFOUND;
				case 3:
					return ERROR_NO_ASSOCIATION;
				default:
					return ERROR_FAILED;
			}
		}
	}
}
