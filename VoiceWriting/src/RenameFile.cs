/*
 * Renames one file as an undoable operation using the Visual Basic FileSystem.Rename, with Undo
 * renaming the new name back to the old one. Errors are logged, shown in a message box and
 * returned as false. Clone copies both names into a new instance.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace VoiceWriting
{
    public class RenameFile : IOperation
    {
        string m_oldFileName;
        string m_newFileName;

        public RenameFile(string oldFileName, string newFileName)
        {
            m_oldFileName = oldFileName;
            m_newFileName = newFileName;
        }
        
	    public virtual bool Do()
        {
            bool bRet = false;
		    try
		    {
                FileSystem.Rename(m_oldFileName, m_newFileName);
                bRet = true;
            }
		    catch(Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show(e.Message);
			    bRet = false;
		    }
		    return bRet;
	    }

	    public virtual bool Undo()
        {
            bool bRet = false;
		    try
		    {
			    // Swaps the arguments used by Do, so this succeeds only while the file is still at
			    // the new name and the old name is free.
			    FileSystem.Rename(m_newFileName, m_oldFileName);
                bRet = true;
            }
		    catch(Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show(e.Message);
                bRet = false;
		    }
		    return bRet;
	    }

	    public virtual IOperation Clone()
        {
            RenameFile newObj = new RenameFile(m_oldFileName, m_newFileName);
            return newObj;
        }
    }
}
