using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace VoiceWriting
{
    /// <summary>
    /// The folder version of CopyFiles, with the same index pairing between sources and
    /// destinations.
    /// </summary>
    public class CopyFolders : CopyFiles
    {
        public CopyFolders(System.IntPtr handle, CopyMode mode):base(handle, mode)
        {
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
                                // Non-recursive delete, so a copied folder that is not empty
                                // fails, is reported, and is left in place.
                                Directory.Delete(dstFile);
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
    }
}
