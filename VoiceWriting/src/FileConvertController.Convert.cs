/*
 * Runs the queued file conversions one after another. executeConvert takes each source from
 * m_SrcQueue, builds a destination name and lets convertFile start the conversion. convertFile
 * then polls the wrapper every 100 ms until it leaves the Convert state. Start, success, failure
 * and cancel are reported through raiseChangeEvent, successful outputs go to m_DstQueue, and
 * m_Status is the shared flag through which suspend and cancel requests reach the polling loop.
 */
using System;
using System.IO;
using System.Threading;
using CommonSource;

using Debug=System.Diagnostics.Debug;

namespace VoiceWriting
{
	public partial class FileConvertController
	{
		/// <summary>
		/// 変換状態を確認する間隔（ミリ秒）です。
		/// </summary>
		private const int POLLING_INTERVAL = 100;

		/// <summary>
		/// ファイル変換スレッドの処理です。
		/// 変換元ファイルを順に変換し、変換情報の変化と終了を通知します。
		/// </summary>
		private void executeConvert()
		{
			// Status and settled count are reset for each run; m_TotalCount is left as it was set
			// before the run.
			m_Status = ConvertInfoEventArgs.ConvertStatus.Idle;
			m_SettledCount = 0;
			try
			{
				while (0 < m_SrcQueue.Count)
				{
					String src = m_SrcQueue.Dequeue();
					String ext = (m_ConvertInfo.Codec == VWFileConvertWrapper.Codec.WMA) ? "wma" : "wav";
					String dst = CommonFunctions.GetDestinationFileName(Path.GetFileNameWithoutExtension(src),
																		m_ConvertInfo.DestinationPath, ext);
					raiseChangeEvent(ConvertInfoEventArgs.ConvertStatus.Convert, src, dst, String.Empty,
									m_SettledCount, m_TotalCount, 0, getFileCountPrgValue());

					ConvertInfoEventArgs.ConvertStatus result = convertFile(src, dst);
					if (result == ConvertInfoEventArgs.ConvertStatus.Success)
					{
						m_DstQueue.Enqueue(dst);
						m_SettledCount++;
						raiseChangeEvent(result, src, dst, String.Empty,
										m_SettledCount, m_TotalCount, 100, getFileCountPrgValue());
					}
					else
					{
						// The output of a failed or cancelled conversion is deleted, and the
						// settled count does not advance.
						deleteFile(dst);
						String msg = (result == ConvertInfoEventArgs.ConvertStatus.Cancel) ? String.Empty : "ファイル変換に失敗しました。\n" + src;
						raiseChangeEvent(result, src, dst, msg, m_SettledCount, m_TotalCount, 0, getFileCountPrgValue());
					}

					// 中止要求：現在のファイルのみなら次のファイルへ、それ以外は終了
					if (m_Status == ConvertInfoEventArgs.ConvertStatus.Cancel)
					{
						if (m_CancelBehavior == CancelBehavior.AllDelete)
						{
							deleteAll();
						}
						// For any other cancel behaviour only the current file is dropped: the
						// status goes back to Idle so the next file's polling is not cancelled at
						// once.
						if (m_CancelBehavior == CancelBehavior.All || m_CancelBehavior == CancelBehavior.AllDelete)
						{
							break;
						}
						m_Status = ConvertInfoEventArgs.ConvertStatus.Idle;
					}
				}
			}
			finally
			{
				// Because this is in finally, the finish notification also follows a break or an
				// exception.
				if (null != OnNotifyFinished)
				{
					OnNotifyFinished();
				}
			}
		}

		/// <summary>
		/// 1ファイルの変換を開始し、終了するまで状態を確認します。
		/// 中断中は再開か中止を待ち、中止要求があれば変換を中止します。
		/// </summary>
		/// <param name="src">変換元ファイルパス</param>
		/// <param name="dst">変換先ファイルパス</param>
		/// <returns>変換結果の状態</returns>
		private unsafe ConvertInfoEventArgs.ConvertStatus convertFile(String src, String dst)
		{
			int ret = m_VWFileConvertWrapper.VWFileConvertWrapConvert(src, dst, m_ConvertInfo.Codec,
							m_ConvertInfo.BitPerSample, m_ConvertInfo.Bit, m_ConvertInfo.BitRate, m_hWnd);
			if (ret != 0)
			{
				Debug.WriteLine("FileConvertController::convertFile : VWFileConvertWrapConvert failed. ret = " + ret);
				return ConvertInfoEventArgs.ConvertStatus.Error;
			}

			bool canceled = false;
			int stat = (int)ConvertInfoEventArgs.ConvertStatus.Convert;
			while (true)
			{
				// While suspended, the wrapper status is not read and no cancel is sent until the
				// status changes.
				if (m_Status == ConvertInfoEventArgs.ConvertStatus.Suspend)
				{
					Thread.Sleep(POLLING_INTERVAL);
					continue;
				}
				if (m_Status == ConvertInfoEventArgs.ConvertStatus.Cancel && !canceled)
				{
					// Cancel is sent once; polling then goes on until the wrapper reports a status
					// other than Convert, and that status is what gets returned.
					m_VWFileConvertWrapper.VWFileConvertWrapCancel();
					canceled = true;
				}
				if (m_VWFileConvertWrapper.VWFileConvertWrapGetStatus(&stat) != 0)
				{
					return ConvertInfoEventArgs.ConvertStatus.Error;
				}
				if (stat != (int)ConvertInfoEventArgs.ConvertStatus.Convert)
				{
					// The wrapper's status integer is returned as a ConvertStatus, so its codes
					// must follow that enum's numbering.
					return (ConvertInfoEventArgs.ConvertStatus)stat;
				}
				Thread.Sleep(POLLING_INTERVAL);
			}
		}
	}
}
