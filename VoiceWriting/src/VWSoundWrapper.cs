/*
 * Wraps one handle from the native VWSound.dll library for C# callers. VWSoundWrapOpen stores the
 * handle in _hvwSound, and VWSoundWrapClose or Dispose closes it and resets it to zero. Every
 * handle-based method returns -1 without calling native code while no handle is open, so Open must
 * come first. Any exception from a native call is caught, written to debug output and the event
 * log through writeErrorLog, and turned into -1, or into null for the file info. The volume and
 * check calls take no handle and work at any time.
 */
using System;
using System.Runtime.InteropServices;

namespace VoiceWriting {

	/// <summary>
	/// VWSoundクラスのWrapperクラス;
	/// VWSoundWrap～関数は基本的にVWSoundの関数と同じもの;
	/// C#プロジェクトで使用する場合はVWSoundWrapを呼び出すこと;
	/// </summary>
	public class VWSoundWrapper :IDisposable {

		//VWSoundWrapで取得する情報構造体;
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		public class VWFILEINFO {
			/// <summary>
			/// Sequential layout maps these fields in declaration order, so their order and widths
			/// (long is 64-bit, int is 32-bit) must match the native structure that
			/// VWSoundGetFileInfo fills; adding, moving or retyping one field shifts every field
			/// after it.
			/// </summary>
			public long TotalTime;
			public int BitsPerSec;
			public int SamplesPerSec;
			public int BitsPerSample;
			public int Channels;
			public int FormatTag;
			public int bVBR;
		}

		//VWSoundクラスのインスタンスのポインタ;
		private IntPtr _hvwSound;

		#region DLL Import

		//_import VWSoundクラスのDLLからIntプトル型でVWSoundクラスのインスタンスを取得;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundOpen",CharSet = CharSet.Unicode)]
    	private static extern IntPtr VWSoundOpen( [MarshalAs(UnmanagedType.LPWStr)]String filename
		, long starttime, long endtime, IntPtr hWnd);

		//_import VWSoundのDLLから録音、再生を管理するメソッド;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundPlay",CharSet = CharSet.Unicode)]
		private static extern int VWSoundPlay(IntPtr hVWSound);					//録音/再生を行う;
		/// <summary>
		/// Like the other handle-based imports, this returns an int status that the matching
		/// wrapper method passes back to its caller unchanged.
		/// </summary>
		[DllImport("VWSound.dll",EntryPoint = "VWSoundStop",CharSet = CharSet.Unicode)]
		private static extern int VWSoundStop(IntPtr hVWSound);						//録音/再生を停止する;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundPause",CharSet = CharSet.Unicode)]
		private static extern int VWSoundPause(IntPtr hVWSound);					//録音/再生を一時停止する;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundSeek",CharSet = CharSet.Unicode)]
    	private static extern int VWSoundSeek(IntPtr hVWSound , long time);			//指定した時間に移動する;			
		[DllImport("VWSound.dll",EntryPoint = "VWSoundClose",CharSet = CharSet.Unicode)]
		private static extern int VWSoundClose(IntPtr hVWSound);					//インスタンスを閉じる;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundSetDuration",CharSet = CharSet.Unicode)]
		private static extern int VWSoundSetDuration(IntPtr hVWSound, long starttime, long endtime);
																					//再録する時間を設定する;

		//_import VWSoundのDLLから情報取得支援メソッド;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundGetFileInfo",CharSet = CharSet.Unicode)]
		private static extern int VWSoundGetFileInfo(IntPtr hVWSound, VWFILEINFO pVWFileInfo);
																					//ファイル情報を取得する;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundGetLevel",CharSet = CharSet.Unicode)]
    	private static extern int VWSoundGetLevel(IntPtr hVWSound);					//ピーク値情報を取得する;
		/// <summary>
		/// The position comes back as a long, and VWSoundWrapGetTimeCounter keeps it a long, using
		/// -1 for failure.
		/// </summary>
		[DllImport("VWSound.dll",EntryPoint = "VWSoundGetTimeCounter",CharSet = CharSet.Unicode)]
    	private static extern long VWSoundGetTimeCounter(IntPtr hVWSound);			//現在のポジションを取得する;

		//_import VWSoundのDLLから再生音声支援メソッド;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundSetSpeed",CharSet = CharSet.Unicode)]
		private static extern int VWSoundSetSpeed(IntPtr hVWSound, double speed, bool bPitch);
																					//再生速度を設定する;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundSetNR",CharSet = CharSet.Unicode)]
		private static extern int VWSoundSetNR(IntPtr hVWSound, int level);			//ノイズリダクションをかける;

		//_import VWSoundのDLLから最初のヘッダー情報取得メソッド;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundSetVolume",CharSet = CharSet.Unicode)]
		private static extern int VWSoundSetVolume(int volume);						//OSのWaveDeviceの音量を変更する;
		/// <summary>
		/// Neither volume import takes a handle, so their wrappers make no _hvwSound check and work
		/// before Open and after Close.
		/// </summary>
		[DllImport("VWSound.dll",EntryPoint = "VWSoundGetVolume",CharSet = CharSet.Unicode)]
		private static extern int VWSoundGetVolume();								//OSのWaveDeviceから音量を取得する;
		[DllImport("VWSound.dll",EntryPoint = "VWSoundCheck",CharSet = CharSet.Unicode)]
		private static extern void VWSoundCheck();									//VWSoundのヘッダー情報を表示する;
		#endregion

		//例外処理で書き込むイベントログのメソッド;
		private void writeErrorLog(string errmsg) {
			// ソース・ログ名
			String SOURCE = "Voice Writing";
			// Any failure while checking, creating or writing the event source is caught here and
			// only goes to debug output, so logging an error never throws out of the wrapper's own
			// catch blocks.
			try{
				// 指定したソースが存在しない場合は登録する ソースはシステムで一意に割り当てられるため、
				// 存在チェックしないとエラーが発生する
				if (!System.Diagnostics.EventLog.SourceExists(SOURCE)) {
					// ソース名「Voice Writing」・ログ名「Application」に追加
					System.Diagnostics.EventLog.CreateEventSource(SOURCE, "");
				}

				// EventLogオブジェクト生成し取得
				System.Diagnostics.EventLog log = new System.Diagnostics.EventLog();
				// エラー情報をApplicationに書き込みを行っている;
				System.Diagnostics.EventLog.WriteEntry(SOURCE, errmsg, System.Diagnostics.EventLogEntryType.Error);
			} catch(Exception ex) {
				System.Diagnostics.Debug.WriteLine("VWSoundWrapper::writeEventLog e->Message=" + ex.Message);
			}
		}

		//コンストラクタ;
		public VWSoundWrapper() {
			//ポインタの初期化;
			_hvwSound = IntPtr.Zero;
		}

		//アンマネージドリソースを解放;
		private void ReleaseUnManagedResources(){
			// VWSoundWrapClose returns -1 without a native call when no handle is set, so
			// disposing a wrapper that was never opened, or was already closed, makes no native
			// call.
			VWSoundWrapClose();
		}

		//マネージドリソースを解放;
		private void ReleaseManagedResources(){
		}

		#region VWSoundクラスのインスタンス生成&終了;
		/// <summary>
		/// Returns 0 when the native open gives a non-zero handle, and -1 otherwise; the pointer is
		/// stored in _hvwSound even when it is zero.
		/// </summary>
		public int VWSoundWrapOpen( string filename, long starttime, long endtime, IntPtr hWnd ){
			int ret = 0;
			try {
				//ポインタの生成;
				IntPtr hptr = VWSoundOpen( filename, starttime, endtime, hWnd);
				//ポインタのコピー;
				_hvwSound = hptr;
				//nullの場合エラー判定する;
				if (_hvwSound == IntPtr.Zero) {
					// _hvwSound stays zero here, so every later handle-based call also returns -1
					// until an open succeeds.
					ret = -1;
				}
			}catch (Exception ex) {
				// A failure to load VWSound.dll or to find the entry point surfaces as an
				// exception at this call and ends up here.
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapOpen e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				// The same message and stack trace are sent both to debug output and to the
				// Windows event log.
				string err = "VWSoundWrapOpen e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			//ret変数を返す;
			return ret;
		}
		#endregion

		#region VWSoundクラスの録音・再生管理メソッド;

		/// <summary>
		/// The native status is returned as is, so a caller cannot tell a native -1 from the
		/// wrapper's own -1 for a missing handle or an exception.
		/// </summary>
		public int VWSoundWrapPlay() {
			int ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundPlay(_hvwSound);
				} else {
					ret = -1;
				}
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapPlay e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapPlay e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}
		public int VWSoundWrapStop() {
			int ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundStop(_hvwSound);
				} else {
					ret = -1;
				}
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapStop e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapStop e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}
		public int VWSoundWrapPause() {
			int ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundPause(_hvwSound);
				} else {
					ret = -1;
				}
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapPause e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapPause e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}
		/// <summary>
		/// The time value is passed through unchanged in whatever unit the native library uses for
		/// positions.
		/// </summary>
		public int VWSoundWrapSeek(long time) {
			int ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundSeek(_hvwSound, time);
				} else {
					ret = -1;
				}
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapSeek e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapSeek e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}
		/// <summary>
		/// Close is the only method that resets the handle, so after it every handle-based method
		/// returns -1 until VWSoundWrapOpen is called again.
		/// </summary>
		public int VWSoundWrapClose() {
			int ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundClose(_hvwSound);
					// Zeroing the handle after the native close makes a second Close return -1
					// instead of passing the released handle again; if VWSoundClose throws, this
					// line is skipped and the handle stays set.
					_hvwSound = IntPtr.Zero;
				} else {
					ret = -1;
				}
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapClose e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapClose e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}
		/// <summary>
		/// The start and end times take the same form as those given to VWSoundWrapOpen and change
		/// the range on the open handle.
		/// </summary>
		public int VWSoundWrapSetDuration( long starttime, long endtime ) {
			int ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundSetDuration(_hvwSound, starttime, endtime);
				} else {
					ret = -1;
				}
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapSetDuration e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapSetDuration e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}
		#endregion

		#region VWSound情報取得関数;

		/// <summary>
		/// The object is created before the native call, so when the call returns status 0 its
		/// fields hold what the native side wrote.
		/// </summary>
		public VWFILEINFO VWSoundWrapGetFileInfo() {
			VWFILEINFO vwFile = new VWFILEINFO();
			try {
				int ret;
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundGetFileInfo(_hvwSound, vwFile);
				} else {
					ret = -1;
				}
				//戻り値に応じてnullを返したり/戻り値を返したり;
				if (ret != 0) {
					vwFile = null;
				}
			}catch (Exception ex) {
				vwFile = null;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapGetFileInfo e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapGetFileInfo e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return vwFile;
		}

		/// <summary>
		/// -1 here is also the value for no handle or an exception, so a caller reading levels
		/// cannot tell those cases apart from a native -1.
		/// </summary>
		public int VWSoundWrapGetLevel() {
			int ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundGetLevel(_hvwSound);
				} else {
					ret = -1;
				}
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapGetLevel e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapGetLevel e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}

		/// <summary>
		/// Uses a long for both the position and the -1 failure value, matching the import's return
		/// type.
		/// </summary>
		public long VWSoundWrapGetTimeCounter() {
			long ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundGetTimeCounter(_hvwSound);
				} else {
					ret = -1;
				}
			} catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapGetTimeCounter e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapGetTimeCounter e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}
		#endregion

		#region VWSound再生支援情報取得関数;
		/// <summary>
		/// Speed and the pitch flag go to the native call unchanged; the wrapper does no range
		/// check on speed.
		/// </summary>
		public int VWSoundWrapSetSpeed(double speed, bool bPitch) {
			int ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundSetSpeed(_hvwSound, speed, bPitch);
				} else {
					ret = -1;
				}
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapSetSpeed e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapSetSpeed e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}
		/// <summary>
		/// The level is handed to the native side unchanged; the wrapper does no range check on it.
		/// </summary>
		public int VWSoundWrapSetNR(int level) {
			int ret = 0;
			try {
				if (_hvwSound != IntPtr.Zero) {
					ret = VWSoundSetNR(_hvwSound, level);
				} else {
					ret = -1;
				}
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapSetNR e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapSetNR e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}
		#endregion

		#region VWSoundWrapの追加システム関数;

		/// <summary>
		/// No handle check here, so this changes the device volume whether or not a file is open.
		/// </summary>
		public int VWSoundWrapSetVolume(int volume) {
			int ret = 0;
			try {
				ret = VWSoundSetVolume(volume);
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapSetVolume e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapSetVolume e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}

		public int VWSoundWrapGetVolume() {
			int ret = 0;
			try {
				ret = VWSoundGetVolume();
			}catch (Exception ex) {
				ret = -1;
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapGetVolume e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapGetVolume e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
			return ret;
		}

		/// <summary>
		/// Returns nothing, so a failure here shows only in debug output and the event log.
		/// </summary>
		public void VWSoundWrapCheck() {
			try {
				VWSoundCheck();
			}catch (Exception ex) {
				System.Diagnostics.Debug.WriteLine("!!!Error VWSoundWrapCheck e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace);
				string err = "VWSoundWrapCheck e->Message=" + ex.Message + "\r\n" +
					" e->StackTrace=" + ex.StackTrace;
				writeErrorLog(err);
			}
		}

		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// Both cleanup methods run only when e is true, which the public Dispose passes.
		/// </summary>
		protected virtual void Dispose(bool e) {
			if (e) {
				// The finally makes the native close run even if the managed cleanup throws.
				try {
					//マネージドリソース開放
					ReleaseManagedResources();
				} finally {
					//NativeResource開放
					ReleaseUnManagedResources();
				}
			}
		}

		/// <summary>
		/// Dispose calls VWSoundWrapClose, so an open handle is closed when the wrapper is disposed.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}//クラスの括弧;
}//ネームスペースの括弧;
