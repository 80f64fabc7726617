/*
 * Receives conversion info from any thread and handles it on the UI thread. Progress is updated
 * for every status. A start notification then carries the source name, a success notification
 * carries the destination name, and an error shows a stop-icon message box. A cancel only updates
 * progress.
 */
using System;
using System.Windows.Forms;

namespace VoiceWriting
{
    public partial class FileConvertPanel
    {
        /// <summary>
        /// 変換情報の変更を受け取り、UIスレッドでプログレスバーを更新して
        /// 変換開始・変換完了を通知する（変換失敗はメッセージを表示する）
        /// </summary>
        /// <param name="e">変換情報</param>
        private void changeConvertInfo(ConvertInfoEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the calling conversion thread waits until the UI
                // thread has handled this status.
                this.Invoke(new FileConvertController.ChangeConvertInfoDelegate(changeConvertInfo), e);
                return;
            }

            m_UpdateProgressDelegate(e);
            if (e.Stauts == ConvertInfoEventArgs.ConvertStatus.Convert)
            {
                if (this.OnNotifyStartConvert != null)
                {
                    this.OnNotifyStartConvert(e.SrcFileName);
                }
            }
            else if (e.Stauts == ConvertInfoEventArgs.ConvertStatus.Success)
            {
                if (this.OnNotifyConverted != null)
                {
                    this.OnNotifyConverted(e.DstFileName);
                }
            }
            else if (e.Stauts == ConvertInfoEventArgs.ConvertStatus.Error)
            {
                MessageBoxInfo msgInfo = new MessageBoxInfo();
                msgInfo.Owner = this;
                msgInfo.Text = e.Message;
                msgInfo.Caption = "エラーメッセージ";
                msgInfo.Button = MessageBoxButtons.OK;
                msgInfo.Icon = MessageBoxIcon.Stop;
                showMessageDialog(msgInfo);
            }
        }
    }
}
