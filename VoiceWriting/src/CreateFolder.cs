/*
 * Creates one folder as an undoable operation. Undo deletes that same path, and Clone copies the
 * path into a new instance. Failures are logged, shown in a message box and returned as false.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace VoiceWriting
{
    public class CreateFolder : IOperation
    {
        string m_folderPath;

        public CreateFolder(string folderPath)
        {
            m_folderPath = folderPath;
        }

        public virtual bool Do()
        {
            bool bRet = true;
		    try
		    {
                // CreateDirectory also creates any missing parent folders, and it does not fail
                // when the folder already exists.
                Directory.CreateDirectory(m_folderPath);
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
                // This is a non-recursive delete: it throws, and so returns false, when the folder
                // is not empty or no longer exists.
                Directory.Delete(m_folderPath);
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
            CreateFolder newObj = new CreateFolder(m_folderPath);
            return newObj;
        }
    }
}
