using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// カスタマイズテキストボックス
    /// </summary>
    public class UserTextBox : TextBox
    {
        /// <summary>
        /// 貼り付けメッセージ
        /// </summary>
        private const int WM_PASTE = 0x0302;

        /// <summary>
        /// 貼り付け許可フラグ
        /// </summary>
        private bool m_CanPaste;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public UserTextBox()
        {
            bool succeeded = false;
            try
            {
                // This call is required by the Windows Form Designer.
                InitializeComponent();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private new void Dispose()
        {
            // components is never assigned, so this check always finds null and does nothing.
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// ウインドメッセージの処理
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Only WM_PASTE is intercepted. Leaving it unhandled drops the paste and returns zero,
            // while every other message, including typed input, goes to the base TextBox.
            if ((m.Msg == WM_PASTE) && (this.m_CanPaste == false))
            {
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // UserTextBox
            // 
            this.Name = "UserTextBox";
        }

        /// <summary>
        /// 貼り付け許可フラグ
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        public bool CanPaste
        {
            get
            {
                return this.m_CanPaste;
            }
            set
            {
                this.m_CanPaste = value;
            }
        }

        /// <summary>
        /// リソースの破棄を行います。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The private Dispose runs first; the finally block guarantees TextBox's own
                    // disposal even if it throws.
                    this.Dispose();
                }
                finally
                {
                    // 必ず親の破棄も行う
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
