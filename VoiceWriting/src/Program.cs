using System;
using System.Windows.Forms;

namespace VoiceWriting
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのエントリポイント
		/// 引数に書き起こしファイル（.vmt）を指定すると、そのファイルを開いて起動する
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Only the first argument is used. With no arguments, null is passed to MainWindow.
			Application.Run(new MainWindow(args.Length > 0 ? args[0] : null));
		}
	}
}
