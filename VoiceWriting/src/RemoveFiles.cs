/*
 * Sends a list of files or folders to the recycle bin through the shell, as an undoable operation.
 * Do passes all paths in one SHFileOperation call with undo allowed. Undo starts VWundo.exe from
 * the application's folder with the deleted items' names and waits for it to finish. Clone copies
 * the path list, whereas the constructor keeps the list it is given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VoiceWriting
{
    public class RemoveFiles : IOperation
    {
        private IntPtr m_handle = IntPtr.Zero;
        private List<string> m_deletePathList;
        public RemoveFiles(List<string> deletePathList, IntPtr handle)
        {
            m_deletePathList = deletePathList;
            m_handle = handle; 
        }

        /// <summary>
        /// The sequential Unicode layout makes the struct marshal as the shell's wide-character
        /// SHFILEOPSTRUCT; pTo and lpszProgressTitle stay null for a delete.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public uint wFunc;
            public string pFrom;
            public string pTo;
            public ushort fFlags;
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }
        private const uint FO_DELETE = 0x0003;
        /// <summary>
        /// Asks the shell to keep deleted items in the recycle bin instead of removing them
        /// permanently.
        /// </summary>
        private const ushort FOF_ALLOWUNDO = 0x0040;

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);

        /// <summary>
        /// ファイル（フォルダ）をごみ箱へ移す。Undo で VWundo.exe がごみ箱から元に戻す
        /// </summary>
        public virtual bool Do()
        {
            SHFILEOPSTRUCT fileOp = new SHFILEOPSTRUCT();
            fileOp.hwnd = m_handle;
            fileOp.wFunc = FO_DELETE;
            //パスは\0で区切り、最後は\0\0で終える
            fileOp.pFrom = string.Join("\0", m_deletePathList.ToArray()) + "\0";
            fileOp.fFlags = FOF_ALLOWUNDO;
            try
            {
                // Success needs both a zero return and no operation aborted by the user in the
                // shell's dialog.
                return SHFileOperation(ref fileOp) == 0 && !fileOp.fAnyOperationsAborted;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show(e.Message);
                return false;
            }
        }

        public virtual bool Undo()
        {
            bool bRet = true;
            //元に戻す用のアプリを起動する　引数の書式は「/」で区切った、削除ファイルのファイル名
            string exePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "VWundo.exe");
            if (File.Exists(exePath) == false)
            {
                MessageBox.Show(exePath + "が見つかりません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string[] delFileNames = new string[m_deletePathList.Count];
            int nCnt = 0;
            while (nCnt < m_deletePathList.Count)
            {
                // Only file names are passed, without their folders; for example, C:\rec\a.wav and
                // C:\rec\b.wav become "a.wav/b.wav".
                delFileNames[nCnt] = Path.GetFileName(m_deletePathList[nCnt]);
                nCnt++;
            }
            string strPaths = string.Join("/", delFileNames);
            //Windowsに通知する必要がないので、直接アプリケーションを実行する
            try
            {
                System.Diagnostics.Process theProcess = System.Diagnostics.Process.Start(exePath, strPaths);
                // Blocks until the restore program exits. Its exit code is not checked, so any run
                // that starts counts as success.
                theProcess.WaitForExit();
                bRet = true;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show(e.Message);
                bRet = false;
            }
            return bRet;
        }
        public virtual IOperation Clone()
        {
            //ゴミ箱に捨てた後から、復元する時に使う
            List<string> newPathList = new List<string>();
            // Copying the list keeps the clone independent of later changes to the original list,
            // which the constructor stores by reference.
            newPathList.AddRange(m_deletePathList);
            RemoveFiles newObj = new RemoveFiles(newPathList, m_handle);
            return newObj;
        }
    }
}
