/*
 * Calls the native VWFileConvert.dll through P/Invoke. It keeps the handle from VWFileConvertInit
 * in m_hVWFileConvert and passes it to every other native call. The init wrapper must run first;
 * the convert, cancel, get-status and uninit wrappers then forward to the DLL with that handle.
 * Each wrapper returns the native result, or -1 after logging when the call throws, so callers
 * check for zero instead of catching. The public enums are cast to the native enum types by value,
 * so their numbers must match the DLL's.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Debug = System.Diagnostics.Debug;

namespace VoiceWriting
{

	// <description>
	/// VWFileConvert.dllのラッパークラスです。
	/// </description>
	public class VWFileConvertWrapper : IDisposable
	{
		/// <summary>
		/// コーデック
		/// </summary>
		public enum Codec
		{
			/// <summary>
			/// WAVコーデック
			/// </summary>
			WAV = 0,

			/// <summary>
			/// WMAコーデック
			/// </summary>
			WMA = 1
		}

		/// <summary>
		/// サンプリングレート（WAV形式の場合のみ設定可能）
		/// </summary>
		public enum WAV_BitPerSample
		{
			/// <summary>
			/// Only the integer value reaches the DLL, so renumbering these changes which native
			/// sampling setting is chosen.
			/// </summary>
			WAV_441K = 0,
			WAV_2205K = 1,
			WAV_16K = 2,
			WAV_11025K = 3,
			WAV_8K = 4
		}

		/// <summary>
		/// 量子化ビット数（WAV形式の場合のみ設定可能）
		/// </summary>
		public enum WAV_Bit
		{
			/// <summary>
			/// Passed by integer value like the other enums, so these numbers must stay aligned
			/// with the native bit enum.
			/// </summary>
			WAV_16Bit = 0,
			WAV_8Bit = 1

		}


		/// <summary>
		/// ビットレート（WMA形式の場合のみ設定可能）
		/// </summary>
		public enum WMA_BitRate
		{
			/// <summary>
			/// Cast by value to the native rate enum, so the order here is the mapping.
			/// </summary>
			WMA_128Kbps = 0,
			WMA_96Kbps = 1,
			WMA_64Kbps = 2,
			WMA_48Kbps = 3,
			WMA_32Kbps = 4
		}

		/// <summary>
		/// VWFileConvert.dll制御構造体
		/// </summary>
		IntPtr m_hVWFileConvert;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public VWFileConvertWrapper()
		{
			// Zero means not initialised; VWFileConvertWrapInit replaces it.
			m_hVWFileConvert = IntPtr.Zero;
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~VWFileConvertWrapper()
		{
			// Dispose(false) releases nothing, so finalization does not close the native handle.
			Dispose(false);
		}

		/// <summary>
		/// VWFileConvert.dll初期化関数のラッパです。
		/// </summary>
		/// <returns>0 : 成功 それ以外 : 失敗</returns>
		public int VWFileConvertWrapInit()
		{
			int ret = 0;
			try
			{
				IntPtr hVWFileConvert = VWFileConvertInit();

				m_hVWFileConvert = hVWFileConvert;
				// The handle is stored even when zero, and a zero handle is reported as -1. An
				// exception, for example when the DLL cannot be loaded, also gives -1.
				if (IntPtr.Zero == m_hVWFileConvert)
				{
					ret = -1;
				}
			}
			catch (Exception ex)
			{
				ret = -1;
				Debug.WriteLine("!!! Error VWFileConvertWrapper::VWFileConvertWrapConvert e->Message=" + ex.Message);
			}

			return ret;
		}

		/// <summary>
		/// VWFileConvert.dll変換開始メソッドのラッパです。
		/// </summary>
		/// <param name="filename_from">変換元ファイル名</param>
		/// <param name="filename_to">変換先ファイル</param>
		/// <param name="codec">圧縮方式</param>
		/// <param name="sampling">サンプリングレート（WAV形式の場合のみ設定可能）</param>
		/// <param name="bit">量子化ビット数（WAV形式の場合のみ設定可能）</param>
		/// <param name="bitrate">ビットレート（WMA形式の場合のみ設定可能）</param>
		/// <param name="hWnd">受け取りWindowハンドル</param>
		/// <returns>0 : 成功 それ以外 : 失敗</returns>
		public int VWFileConvertWrapConvert(string filename_from, string filename_to,
							Codec codec, WAV_BitPerSample sampling, WAV_Bit bit, WMA_BitRate bitrate, IntPtr hWnd)
		{
			int ret = 0;
			try
			{
				// All three format settings are passed on every call whichever codec is chosen,
				// and hWnd is handed to the DLL as the receiving window.
				ret = VWFileConvert(m_hVWFileConvert, filename_from, filename_to, (enumVWFileConvert_CODECK)codec,
									(enumVWFileConvert_WAV_SAMP)sampling, (enumVWFileConvert_WAV_BIT)bit,
									(enumVWFileConvert_WMA_RATE)bitrate, hWnd); 
			}
			catch (Exception ex)
			{
				ret = -1;
				Debug.WriteLine("!!! Error VWFileConvertWrapper::VWFileConvertWrapConvert e->Message=" + ex.Message);
			}

			return ret;
		}


		/// <summary>
		/// VWFileConvert.dll変換中断メソッドのラッパです。
		/// </summary>
		/// <returns>0 : 成功 それ以外 : 失敗</returns>
		public int VWFileConvertWrapCancel()
		{
			int ret = 0;
			try
			{
				ret = VWFileConvertCancel(m_hVWFileConvert);
			}
			catch (Exception ex)
			{
				ret = -1;
				Debug.WriteLine("!!! Error VWFileConvertWrapper::VWFileConvertWrapCancel e->Message=" + ex.Message);
			}

			return ret;
		}

		/// <summary>
		/// VWFileConvert.dll変換クローズ関数のラッパです。
		/// </summary>
		/// <returns>0 : 成功 それ以外 : 失敗</returns>
		public int VWFileConvertWrapUnInit()
		{
			int ret = 0;
			try
			{
				// m_hVWFileConvert is not cleared, so the field still holds the old handle after
				// uninit.
				ret = VWFileConvertUnInit(m_hVWFileConvert);
			}
			catch (Exception ex)
			{
				ret = -1;
				Debug.WriteLine("!!! Error VWFileConvertWrapper::VWFileConvertWrapClose e->Message=" + ex.Message);
			}

			return ret;
		}

		/// <summary>
		/// VWFileConvert.dll状態取得メソッドのラッパです。
		/// </summary>
		/// <param name="pStat">状態出力ポインタ</param>
		/// <returns>0 : 成功 それ以外 : 失敗</returns>
		public unsafe int VWFileConvertWrapGetStatus(int* pStat)
		{
			int ret = 0;
			try
			{
				// pStat must point to writable int memory owned by the caller, such as a local
				// taken with & in an unsafe block, because the native call uses it as the status
				// output.
				ret = VWFileConvertGetStatus(m_hVWFileConvert, pStat);
			}
			catch (Exception ex)
			{
				ret = -1;
				Debug.WriteLine("!!! Error VWFileConvertWrapper::VWFileConvertWrapGetStatus e->Message=" + ex.Message);
			}

			return ret;
		}


		[DllImport("VWFileConvert.dll", CharSet=CharSet.Unicode, EntryPoint="VWFileConvertInit")]
		private static extern IntPtr VWFileConvertInit();
		
		/// <summary>
		/// CharSet.Unicode marshals both file names as UTF-16 wide strings, and EntryPoint names
		/// the exported function to bind.
		/// </summary>
		[DllImport("VWFileConvert.dll", CharSet=CharSet.Unicode, EntryPoint="VWFileConvert")]
		private static extern int VWFileConvert(IntPtr hVWFileConvert, string filename_from, string filename_to,
											   enumVWFileConvert_CODECK codec, enumVWFileConvert_WAV_SAMP sampling,
											   enumVWFileConvert_WAV_BIT bit, enumVWFileConvert_WMA_RATE bitrate, IntPtr hWnd);
		
		[DllImport("VWFileConvert.dll", CharSet=CharSet.Unicode, EntryPoint="VWFileConvertCancel")]
		private static extern int VWFileConvertCancel(IntPtr hVWFileConvert);
		
		[DllImport("VWFileConvert.dll", CharSet=CharSet.Unicode, EntryPoint="VWFileConvertUnInit")]
		private static extern int VWFileConvertUnInit(IntPtr hVWFileConvert);
		
		/// <summary>
		/// Declared unsafe because it takes a raw int pointer, so the assembly must be built with
		/// unsafe code enabled.
		/// </summary>
		[DllImport("VWFileConvert.dll", CharSet=CharSet.Unicode, EntryPoint="VWFileConvertGetStatus")]
		private unsafe static extern int VWFileConvertGetStatus(IntPtr hVWFileConvert, int* pStat);

		
		#region IDisposable メンバ

		protected virtual void Dispose(Boolean disposing)
		{
			// Only zeroes the handle field; the native side is released through
			// VWFileConvertWrapUnInit, not here.
			if (disposing == true)
			{
				//Managedオブジェクト用リソースの開放

				m_hVWFileConvert = IntPtr.Zero;
			}
		}
		
		public void Dispose()
		{

			Dispose(true);

			GC.SuppressFinalize(this);
		}

		#endregion
	}

}
