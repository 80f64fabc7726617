/*
 * Copies or moves files pairwise, from Sources[i] to Destinations[i], as an undoable IOperation.
 * The mode is set at construction and can be changed through Mode. Do transfers the entries in
 * order through the overridable Transfer. On the first exception it shows the message, narrows the
 * destination list to the entries already done, runs Undo over just those, and then restores the
 * full list. Undo reverses the work by deleting copies or by moving files back to their paired
 * source path, and Clone builds an instance with its own copies of both lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic;

namespace VoiceWriting
{
    public class CopyFiles : IOperation
    {
        public enum CopyMode
        {
            COPY=0, MOVE=1
        }
        /// <summary>
        /// Tells Transfer and Undo whether the destinations are new copies to delete or moved
        /// originals to move back.
        /// </summary>
        protected CopyMode m_mode = CopyMode.COPY;
        /// <summary>
        /// Passed on to clones and not otherwise read in this class.
        /// </summary>
        protected IntPtr m_handle;
        /// <summary>
        /// Paired by index with m_dstPathList. Do reads m_dstPathList[i] for every source, and
        /// move-mode Undo reads m_srcPathList[i] for every destination, so both lists are expected
        /// to have the same length.
        /// </summary>
        protected List<string> m_srcPathList;
        protected List<string> m_dstPathList;
        

        public CopyFiles(System.IntPtr handle, CopyMode mode)
        {
            m_mode = mode;
            m_handle = handle;
            m_srcPathList = new List<string>();
            m_dstPathList = new List<string>();
        }
        public List<string> Sources
        {
            get { return m_srcPathList; }
            // The setter stores the caller's list reference, so later changes to that list are
            // seen here.
            set { m_srcPathList = value; }
        }
        public List<string> Destinations
        {
            get { return m_dstPathList; }
            set { m_dstPathList = value; }
        }
        public CopyMode Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }
        /// <summary>
        /// Sources[i] を Destinations[i] へコピー（移動）する。既存の名前には上書きしない。
        /// 1件でも失敗したら、それまでの分を戻して false（何も移していない）
        /// </summary>
        public virtual bool Do()
        {
            for(int nCnt = 0; nCnt < m_srcPathList.Count; nCnt++)
            {
                try
                {
                    // Transfers run one at a time in list order, so when one fails, every entry
                    // before index nCnt has been written and none after it has.
                    Transfer(m_srcPathList[nCnt], m_dstPathList[nCnt]);
                }
                catch(Exception e)
                {
                    Debug.WriteLine("CopyFiles::Do e->Message=" + e.Message);
                    MessageBox.Show(e.Message);
                    List<string> dstPathList = m_dstPathList;
                    // GetRange(0, nCnt) keeps only the entries transferred before the failing one,
                    // so Undo does not touch a destination the failed call never wrote, such as a
                    // file that already existed. With nCnt 0 the range is empty and Undo returns
                    // true at once.
                    m_dstPathList = dstPathList.GetRange(0, nCnt);
                    Undo();
                    // Puts the full list back so the object still describes the whole operation
                    // after the rollback.
                    m_dstPathList = dstPathList;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 1件をコピー（移動）する。既存の名前があれば例外
        /// </summary>
        protected virtual void Transfer(string srcPath, string dstPath)
        {
            // With overwrite false, File.Copy throws when the destination exists, and File.Move
            // does the same; Do treats either exception as a failure.
            if(m_mode == CopyMode.COPY)
                File.Copy(srcPath, dstPath, false);
            else
                File.Move(srcPath, dstPath);
        }

	    public virtual bool Undo()
        {
		    bool bRet = true;
		    // A null or empty destination list leaves nothing to reverse, and the method returns
		    // true.
		    if(m_dstPathList != null && m_dstPathList.Count > 0  )
		    {
			    if(m_mode == CopyMode.COPY)
				{
		            // Each failed deletion is shown and recorded in bRet, and the loop goes on
		            // with the remaining files.
		            foreach(string dstFile in m_dstPathList)
				    {
					    if(File.Exists(dstFile))
					    {
						    try
						    {
							    FileSystem.Kill(dstFile);
						    }
						    catch(Exception e)
                            {
                                Debug.WriteLine("CopyFiles::Undo e->Message=" + e.Message);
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
				    // Moves each destination back to the source path at the same index.
				    // Destinations that are no longer present are skipped and do not count as
				    // failures.
				    while(nCnt < m_dstPathList.Count)
				    {
					    string dstFile = m_dstPathList[nCnt];
					    string srcFile = m_srcPathList[nCnt];
					    if(File.Exists(dstFile))
					    {
						    try
                            {
						        //Undoの場合は元のファイル名に戻す
							    File.Move(dstFile, srcFile);
                            }
						    catch(Exception e)
						    {
                                Debug.WriteLine("CopyFiles::Undo e->Message=" + e.Message);
                                MessageBox.Show(e.Message);
							    bRet = false;
						    }
					    }
                        nCnt++;
				    }
                }
                return bRet;
            }
		    return true;
	    }

		public virtual IOperation Clone()
        {
            // AddRange copies the path strings into the new instance's own lists, so changing
            // Sources or Destinations on either object does not change the other.
            CopyFiles newObj = new CopyFiles(m_handle,m_mode);
            newObj.m_srcPathList.AddRange(m_srcPathList);
            newObj.m_dstPathList.AddRange(m_dstPathList);
            return newObj;
		}
    }
}
