/*
 * Runs a batch of file conversions through one shared instance obtained from GetInstance. Init
 * must succeed first, setting up the native converter through the wrapper. Execute then validates
 * its arguments, fills the source queue, stores the window handle and settings, and starts a
 * background thread on executeConvert. Suspend, Continue and Cancel only set shared fields
 * (m_Status, m_CancelBehavior). Progress goes out through one reused ConvertInfoEventArgs raised
 * by raiseChangeEvent. CleanUp uninitialises the native side, stops the thread and drops the
 * queues and counters.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using System.Runtime.CompilerServices;

using Debug=System.Diagnostics.Debug;

namespace VoiceWriting
{
	/// <summary>
	/// ファイル変換処理を行うコントローラークラスです。
	/// </summary>
	public partial class FileConvertController : IDisposable
	{
		/// <summary>
		/// 変換中止時のの動作です。
		/// </summary>
		public enum CancelBehavior
		{
			/// <summary>
			/// Working is also the choice the cancel dialog selects by default.
			/// </summary>
			Working,	// 現在変換中のファイルのみをキャンセルする
			All,		// 全てのファイルの変換処理をキャンセルする。
			AllDelete,	// 全てのファイルの変換処理をキャンセルし、変換済みのファイルを削除。
			/// <summary>
			/// Marks that no choice has been made; the cancel dialog's handler never produces this
			/// value.
			/// </summary>
			None		// 未選択
		}

		// イベントハンドラ定義
		public delegate void ChangeConvertInfoDelegate(ConvertInfoEventArgs e);

		/// <summary>
		/// Handlers run on the thread that calls raiseChangeEvent and receive the one shared args
		/// object, not a copy.
		/// </summary>
		public event ChangeConvertInfoDelegate OnChangeConvertInfo;

		public delegate void NotifyFinishedDelegate();

		public event NotifyFinishedDelegate OnNotifyFinished;

		// シングルトン
		private static FileConvertController m_Instance = null;
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		private FileConvertController()
		{
			// The wrapper exists from here on, but it has no native handle until Init has run
			// VWFileConvertWrapInit.
			m_VWFileConvertWrapper = new VWFileConvertWrapper();
			m_ConvEvtArgs = new ConvertInfoEventArgs();
		}

		/// <summary>
		/// ファイル変換情報イベントオブジェクトを初期化し、
		/// イベントを通知する。
		/// </summary>
		/// <param name="status">ステータス</param>
		/// <param name="src">変換元ファイルパス</param>
		/// <param name="dst">変換先ファイルパス</param>
		/// <param name="msg">メッセージ</param>
		/// <param name="setteledFileCount">処理済ファイル数</param>
		/// <param name="totalFileCount">ファイル数合計</param>
		/// <param name="prgConvert">変換処理バー進捗件数</param>
		/// <param name="prgFileCnt">ファイルカウントバー進捗件数</param>
		private void raiseChangeEvent(ConvertInfoEventArgs.ConvertStatus status, String src, String dst, String msg,
										int setteledFileCount, int totalFileCount, int prgConvert, int prgFileCnt)
		{
			// Clear runs first so nothing carries over from the previous event, then every field
			// is overwritten. A listener that keeps the object will see it change on the next
			// event, so it must copy what it needs.
			m_ConvEvtArgs.Clear();
			m_ConvEvtArgs.Stauts = status;
			m_ConvEvtArgs.SrcFileName = src;
			m_ConvEvtArgs.DstFileName = dst;
			m_ConvEvtArgs.Message = msg;
			m_ConvEvtArgs.SetteledCount = setteledFileCount;
			m_ConvEvtArgs.TotalCount = totalFileCount;
			m_ConvEvtArgs.ProgressConvert = prgConvert;
			m_ConvEvtArgs.ProgressFileCount = prgFileCnt;
			if (null != OnChangeConvertInfo)
			{
				OnChangeConvertInfo(m_ConvEvtArgs);
			}
		}

		/// <summary>
		/// 指定されたファイルを削除します。
		/// </summary>
		/// <param name="file">ファイルパス</param>
		private void deleteFile(string file)
		{
			// An empty or missing path is logged and ignored, and a failed delete is logged rather
			// than thrown, so no exception leaves this method.
			if (String.IsNullOrEmpty(file))
			{
				Debug.WriteLine("FileConvertController::deleteFile : file is null or empty.");
				return;
			}
			if (!System.IO.File.Exists(file))
			{
				Debug.WriteLine("FileConvertController::deleteFile : file not exists. file is " + file);
				return;
			}

			try
			{
				System.IO.File.Delete(file);
			}
			catch (Exception ex)
			{
				Debug.WriteLine("FileConvertController::deleteFile : delete failed. e->Message" + ex.Message);
			}
		}

		/// <summary>
		/// 変換済みの全てファイルを削除します。
		/// </summary>
		private void deleteAll()
		{
			// Works on a snapshot array, so the destination queue itself is left unchanged. Each
			// path is deleted on its own, and a failure is logged before the loop moves to the
			// next file.
			String[] dstFiles = m_DstQueue.ToArray();
			for (int i = 0; i < dstFiles.Length; i++)
			{
				String dstFile = dstFiles[i];
				try
				{
					System.IO.File.Delete(dstFile);
				}
				catch (Exception ex)
				{
					Debug.WriteLine("FileConvertController::deleteAll : " + ex.Message);
				}
			}
		}

		/// <summary>
		/// ファイルカウントバーに渡す進捗件数を取得します。
		/// </summary>
		/// <returns>ファイルカウントバーに渡す進捗件数の値</returns>
		private int getFileCountPrgValue()
		{
			int FilePrgValue = 0;
			// Requiring a positive settled count also avoids dividing by a zero total before any
			// file is done. Example: 1 of 3 settled gives 1/3*100 = 33.33, truncated to 33; 3 of 4
			// gives 75.
			if (0 < m_SettledCount)
			{
				// 完了ファイル数 / 総ファイル数
				FilePrgValue = (int)((double)m_SettledCount / (double)m_TotalCount * 100);
			}
			return FilePrgValue;
		}
		#region プロパティ

		/// <summary>
		/// シングルトンインスタンスを返します。
		/// </summary>
		/// <returns></returns>
		public static FileConvertController GetInstance()
		{
			// Created on the first call; every later call returns that same instance.
			if (m_Instance == null)
			{
				m_Instance = new FileConvertController();
			}

			return m_Instance;
		}

		/// <summary>
		/// Both queues are rebuilt by each Execute call and set to null by CleanUp.
		/// </summary>
		private Queue<string> m_SrcQueue;	// 変換元ファイルキュー
		private Queue<string> m_DstQueue;	// 変換先ファイルキュー

		/// <summary>
		/// Stored by Execute and reset to IntPtr.Zero by CleanUp.
		/// </summary>
		private IntPtr m_hWnd;	// 変換WindowHandle（通知用）
		// VWFileConvertWrapper
		private VWFileConvertWrapper m_VWFileConvertWrapper;
		private Thread m_ConvertThread;	// 変換用スレッド

		// 変換用情報をまとめてイベントデータとして上位アプリケーションに通知する
		// 大量の変換情報を扱うと処理が重くなるのでイベントデータインスタンスを使い回す
		private ConvertInfoEventArgs m_ConvEvtArgs;
		
		/// <summary>
		/// Suspend sets this to Suspend, Continue to Idle and Cancel to Cancel; these calls only
		/// record the request.
		/// </summary>
		private ConvertInfoEventArgs.ConvertStatus m_Status; 	// ステータス
		private ConvertInfo m_ConvertInfo;						// 変換設定情報

		/// <summary>
		/// Has meaning only together with a Cancel status; it records which CancelBehavior was
		/// requested.
		/// </summary>
		private CancelBehavior m_CancelBehavior;	// 中止時の挙動

		/// <summary>
		/// The ratio of these two drives getFileCountPrgValue. Execute sets only the total, and
		/// CleanUp zeroes both.
		/// </summary>
		private int m_SettledCount;	// 処理済みファイル数
		private int m_TotalCount;	// ファイルの総数

		/// <summary>
		/// ファイルを複数選択しているかどうかを表します。
		/// </summary>
		/// <returns>複数選択していればtrue</returns>
		/// <remarks>ファイルドロップ動作なども含める</remarks>
        public bool IsMultiSelect
        {
			// Reads m_TotalCount from the last Execute, so it is false before any Execute, after
			// CleanUp, and for a single file.
			get {
				bool isMulti = false;

				// 総ファイル数が1より大きければマルチセレクトと判定する
				if (m_TotalCount > 1) {
					isMulti = true;
				}

				return isMulti;
			}
		}

		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// Drops only the managed references and does not call VWFileConvertWrapUnInit; the native
		/// side is released through CleanUp.
		/// </summary>
		protected virtual void Dispose(Boolean disposing)
		{
			if (disposing == true)
			{
				//Managedオブジェクト用リソースの開放
				m_VWFileConvertWrapper = null;
				m_ConvEvtArgs = null;
			}
		}
		
		public void Dispose()
		{

			Dispose(true);

			GC.SuppressFinalize(this);
		}

		#endregion

		#region 公開メソッド

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public void Init()
		{
			int ret = 0;

			// 初期化
			ret = m_VWFileConvertWrapper.VWFileConvertWrapInit();
			// Call once before Execute. The wrapper returns nonzero (-1) when the native init
			// gives a zero handle or throws, and that result becomes an exception here.
			if (ret != 0)
			{
				throw new Exception("VWFileConvertWrapInit() failed. ret = " + ret);
			}
		}

		/// <summary>
		/// 変換処理を開始します。
		/// </summary>
		/// <param name="hWnd">ウィンドウハンドル</param>
		/// <param name="srcPaths">変換元パス</param>
		/// <param name="convInfo">変換情報</param>
		public void Execute(IntPtr hWnd, List<string> srcPaths, ConvertInfo convInfo)
		{
			// All three checks run before any field changes, so a rejected call leaves the
			// previous run's state untouched.
			if (hWnd == IntPtr.Zero)
			{
				throw new ArgumentNullException("hWnd is null.");
			}

			if (srcPaths == null)
			{
				throw new ArgumentNullException("srcPaths is null.");
			}

			if (srcPaths.Count <= 0)
			{
				throw new ArgumentException("srcPaths count is zero.");
			}


			// 変換すべきパス数
			m_TotalCount = srcPaths.Count;
			// 変換すべきパスが格納されたキューを作成
			m_SrcQueue = new Queue<string>(srcPaths);

			m_DstQueue = new Queue<string>();

			// The handle and settings go into fields because the ThreadStart entry executeConvert
			// takes no arguments.
			m_hWnd = hWnd;
			m_ConvertInfo = convInfo;

			// ファイル変換スレッドを起動
			m_ConvertThread = new Thread(new ThreadStart(executeConvert));
			// A background thread does not keep the process alive once the foreground threads end.
			m_ConvertThread.IsBackground = true;
			m_ConvertThread.Start();
		}

		/// <summary>
		/// ファイル変換を再開します。
		/// </summary>
		public void Continue()
		{
			// Only resets the status to Idle; nothing is signalled or woken here.
			m_Status = ConvertInfoEventArgs.ConvertStatus.Idle;
		}

		/// <summary>
		/// 実行中のファイル変換処理を中止します。
		/// </summary>
		/// <param name="behavior">中止に伴う動作タイプ</param>
		public void Cancel(CancelBehavior behavior)
		{
			// Records the status and the chosen CancelBehavior only; nothing here stops the thread
			// or calls the native cancel.
			m_Status = ConvertInfoEventArgs.ConvertStatus.Cancel;
			m_CancelBehavior = behavior;
		}

		/// <summary>
		/// 実行中のファイル変換処理を中断します。
		/// </summary>
		public void Suspend()
		{
			m_Status = ConvertInfoEventArgs.ConvertStatus.Suspend;
		}

		/// <summary>
		/// 終了処理を行います。
		/// </summary>
		public void CleanUp()
		{
			int ret = 0;

			// VWFileConvertWrapperをクローズする
			ret = m_VWFileConvertWrapper.VWFileConvertWrapUnInit();
			if (ret != 0)
			{
				Debug.WriteLine("VWFileConvertWrapClose failed. result = " + ret);
			}

			try
			{
			// ThreadAbortException reaches this catch only when the calling thread is the one
			// being aborted, and ResetAbort then cancels it. Any other exception, such as from a
			// null thread field when Execute never ran, is logged.
			m_ConvertThread.Abort();
			}
			catch (ThreadAbortException)
			{
				Thread.ResetAbort();
				Debug.WriteLine("FileConvertController::CleanUp() : ThreadAbortException");
			}
			catch (Exception ex)
			{
				Debug.WriteLine("FileConvertController::CleanUp() : ex->Message=" + ex.Message);
			}

			try
			{
				// If a queue is null, as when Execute was never called, Clear throws and the
				// exception is logged. The resets after it, including m_hWnd, are then skipped.
				m_TotalCount = 0;
				m_SettledCount = 0;
				m_ConvertThread = null;
				m_SrcQueue.Clear();
				m_SrcQueue = null;
				m_DstQueue.Clear();
				m_DstQueue = null;
				m_hWnd = IntPtr.Zero;
			}
			catch (Exception ex)
			{
				Debug.WriteLine("FileConvertController::CleanUp() : e->Message=" + ex.Message);
			}
		}

		#endregion
	}
}
