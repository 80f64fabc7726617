/*
 * Applies the same pairwise copy-or-move operation as CopyFiles to whole folders. It reuses the
 * base Do loop and its rollback, and overrides Transfer, Undo and Clone with directory calls. Copy
 * mode duplicates each tree with the Visual Basic CopyDirectory, and its undo deletes the copied
 * trees recursively; move mode relocates folders and moves them back.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace VoiceWriting
{
    public class CopyFolders : CopyFiles
    {
        public CopyFolders(System.IntPtr handle, CopyMode mode):base(handle, mode)
        {
        }
        
        /// <summary>
        /// フォルダを中身ごとコピー（移動）する。既存の名前や自分の中へのコピーは例外
        /// </summary>
        protected override void Transfer(string srcPath, string dstPath)
        {
            // CopyDirectory copies the folder together with all its contents, while Directory.Move
            // relocates the folder in one step.
            if(m_mode == CopyMode.COPY)
                Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(srcPath, dstPath);
            else
                Directory.Move(srcPath, dstPath);
        }

	    public override bool Undo()
        {
            bool bRet = true;
		    if(m_dstPathList != null && m_dstPathList.Count > 0  )
            {
			    if(m_mode == CopyMode.COPY)
				{
		            foreach(string dstFile in m_dstPathList)
				    {
					    if(Directory.Exists(dstFile))
					    {
						    try
						    {
                                // The recursive delete removes the copied folder along with
                                // everything inside it.
                                Directory.Delete(dstFile, true);
                            }
						    catch(Exception e)
						    {
                                Debug.WriteLine("CopyFolders::Undo e->Message=" + e.Message);
                                MessageBox.Show(e.Message);
							    bRet = false;
						    }
					    }
				    }
                }
                else
			    {
				    //対応するペアで元の場所に戻す
				    int nCnt = 0;
				    while(nCnt < m_dstPathList.Count)
				    {
					    string dstFile = m_dstPathList[nCnt];
                        string srcFile = m_srcPathList[nCnt];
                        // Only folders still present at the destination are moved back to the
                        // source path at the same index; a failure is shown and the loop
                        // continues.
                        if(Directory.Exists(dstFile))
					    {
						    try
						    {
						        //Undoの場合は元のフォルダ名に戻す
							    Directory.Move(dstFile, srcFile);
                            }
						    catch(Exception e)
						    {
                                Debug.WriteLine("CopyFolders::Undo e->Message=" + e.Message);
                                MessageBox.Show(e.Message);
							    bRet = false;
						    }
					    }
                        nCnt++;
				    }
			    }
		    }
		    return bRet;
	    }

		public override IOperation Clone()
        {
            // Builds a CopyFolders rather than a CopyFiles, so the clone keeps the folder versions
            // of Transfer and Undo.
            CopyFolders newObj = new CopyFolders(m_handle, m_mode);
            newObj.m_srcPathList.AddRange(m_srcPathList);
            newObj.m_dstPathList.AddRange(m_dstPathList);
            return newObj;
		}
    }
}
