/*
 * Holds a memo and a text as two StringBuilders and moves them to and from an XML file whose root
 * VoiceWriting has Memo and Text children. LoadFile checks the path, parses the file and appends
 * both elements' text to the builders. SaveFile rebuilds the whole document from the builders and
 * writes it out. Both methods check the path the same way before touching the file, log failures
 * to debug output and rethrow. After Dispose both builders are null, so later loads and saves
 * throw NullReferenceException.
 */
using System;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.IO;

namespace CommonControl
{
    /// <summary>
    /// メモとスピーチのデータを扱うクラス
    /// </summary>
    public class VMTFile : IDisposable
    {
        #region Field...
        /// <summary>
        /// Shared with callers through the properties; LoadFile appends to whatever is already
        /// here.
        /// </summary>
        private StringBuilder m_ScribeMemo;
        private StringBuilder m_ScribeText;
        #endregion

        #region Constructor...
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VMTFile()
        {
            m_ScribeMemo = new StringBuilder();
            m_ScribeText = new StringBuilder();
        }
        #endregion

        #region Destructor...

        /// <summary>
        /// ネイティブクラスの後始末
        /// </summary>
        private void CleanUpUnmanaged()
        {
            m_ScribeMemo = null;
            m_ScribeText = null;
        }
        #endregion

        #region nethods...

        /// <summary>
        /// ファイルを読み込みメモとスピーチに代入する
        /// </summary>
        /// <param name="filePath"></param>
        public void LoadFile(string filePath)
        {
            // A null or empty path is rejected before any file access.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException(filePath);
            }

            // A substring test on the lower-cased extension: ".vmt", ".VMT" and ".vmtx" pass.
            if (!Path.GetExtension(filePath).ToLower().Contains("vmt"))
            {
                throw new ArgumentException("extension is not vmt.");
            }

            // Only loading requires an existing file; SaveFile creates one.
            if (!File.Exists(filePath))
            {
                throw new ArgumentException(filePath + "is not exists.");
            }

            XmlDocument doc = null;
            XmlNode node = null;
            try
            {
                doc = new XmlDocument();
                // With no resolver, external resources referenced by the file are not fetched
                // while parsing.
                doc.XmlResolver = null;
                doc.Load(filePath);
                // The path is relative to the document, so Memo must sit directly under a root
                // element named VoiceWriting; if several match, only the first is read.
                node = doc.SelectSingleNode("VoiceWriting/Memo");
                if (null == node)
                {
                    Debug.WriteLine("LoadFile Memo node is not found.");
                    throw new ArgumentException(filePath + " Memo node is not found.");
                }
                // This appends rather than replaces: loading twice into one instance joins both
                // files' memos, and a failure on the Text node leaves the memo already appended.
                m_ScribeMemo.Append(node.InnerText);

                node = doc.SelectSingleNode("VoiceWriting/Text");
                if (null == node)
                {
                    Debug.WriteLine("LoadFile Text node is not found.");
                    throw new ArgumentException(filePath + " Text node is not found.");
                }
                m_ScribeText.Append(node.InnerText);
            }
            catch (Exception ex)
            {
                // The ArgumentExceptions thrown above land here too, so a missing node is logged
                // twice before it propagates.
                Debug.WriteLine("LoadFile failed. " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// ファイルを生成する
        /// </summary>
        /// <param name="filePath"></param>
        public void SaveFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException(filePath);
            }

            if (!Path.GetExtension(filePath).ToLower().Contains("vmt"))
            {
                throw new ArgumentException("extension is not vmt.");
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                // An existing file that is not well-formed XML is still overwritten.
                // Its content is then discarded and fully replaced.
                if (File.Exists(filePath))
                {
                    try
                    {
                        doc.Load(filePath);
                    }
                    catch (XmlException)
                    {
                    }
                    doc.RemoveAll();
                }
                // The saved file always has this shape: VoiceWriting holding Memo and then Text,
                // each containing the builder's current text as element content.
                XmlElement root = doc.CreateElement("VoiceWriting");
                XmlElement child = null;

                child = doc.CreateElement("Memo");
                // A null builder, as after Dispose or after assigning null through a property,
                // throws here and is logged and rethrown by the catch below.
                child.InnerText = m_ScribeMemo.ToString();
                root.AppendChild(child);

                child = doc.CreateElement("Text");
                child.InnerText = m_ScribeText.ToString();
                root.AppendChild(child);

                doc.AppendChild(root);
                // Save overwrites the whole file at the path.
                doc.Save(filePath);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("SaveFile failed. " + ex.Message);
                throw ex;
            }
        }
        #endregion

        #region properties...

        /// <summary>
        /// Returns the live builder, so edits callers make through it are what SaveFile writes.
        /// </summary>
        public StringBuilder ScribeMemo
        {
            get { return m_ScribeMemo; }
            set { m_ScribeMemo = value; }
        }

        public StringBuilder ScribeText
        {
            get { return m_ScribeText; }
            set { m_ScribeText = value; }
        }
        #endregion
        #region IDisposable

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="explicitDisposing"></param>
        protected virtual void Dispose(bool explicitDisposing)
        {
            // Only the explicit path clears the builders; there is no finalizer, so the false path
            // does nothing.
            if (explicitDisposing)
            {
                m_ScribeMemo = null;
                m_ScribeText = null;
            }
        }

        /// <summary>
        /// 明示的な開放処理用
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }

}
