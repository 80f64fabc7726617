using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// カスタマイズテキストボックス
    /// </summary>
    public class NumericTextBox : TextBox
    {
        /// <summary>
        /// 貼り付けメッセージ
        /// </summary>
        private const int WM_PASTE = 0x0302;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 先頭 - を許容するかどうかの識別子
        /// </summary>
        private bool m_IsAllowLeadingSign;

        /// <summary>
        /// 小数点を許容するかどうかの識別子
        /// </summary>
        private bool m_IsAllowDecimalPoint;

        /// <summary>
        /// 入力された文字列を保持するインスタンス
        /// </summary>
        private StringBuilder m_InputedText;

        /// <summary>
        /// 小数点以下何桁を表示するかどうか保持するインスタンス
        /// </summary>
        private int m_DecimalPlace;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public NumericTextBox()
        {
            // If InitializeComponent or the buffer allocation throws, the finally block disposes
            // the half-built control so its window handle is not left behind; succeeded flips to
            // true only after every step has run.
            bool succeeded = false;
            try
            {
                // This call is required by the Windows Form Designer.
                InitializeComponent();
                m_InputedText = new StringBuilder();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    // Reached only on a failed construction; the exception still propagates to the
                    // caller after this disposal.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private new void Dispose()
        {
            // components stays null because InitializeComponent never creates a container, so this
            // guard is what keeps disposal from throwing.
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// 数値判定を行います。
        /// </summary>
        /// <param name="number">判定対象テキストボックス</param>
        /// <returns>true→数値　false→非数値</returns>
        private bool isNumeric(string number)
        {
            // The parsed value is discarded; only whether the text parses under the chosen styles
            // matters.
            double wDoubleValue = 0;
            // With NumberStyles.None, only plain digits pass, so "-", ".", spaces and thousands
            // separators are all rejected unless the flags below add them.
            System.Globalization.NumberStyles wStyles = System.Globalization.NumberStyles.None;
            if (this.m_IsAllowLeadingSign == true)
            {
                wStyles = System.Globalization.NumberStyles.AllowLeadingSign;
            }

            if (this.m_IsAllowDecimalPoint == true)
            {
                wStyles = wStyles | System.Globalization.NumberStyles.AllowDecimalPoint;
            }

            // doubleは表現範囲が広いので、特に理由がない限りはdoubleを利用するほうが無難
            return double.TryParse(number, wStyles, null, out wDoubleValue);
        }

        /// <summary>
        /// クリップボード内の文字列チェック
        /// 
        /// クリップボードの文字列内に1バイトでも数値でない文字列が存在していたら
        /// trueを返却します。
        /// </summary>
        /// <param name="c">チェック対象文字列</param>
        private bool isInvalidChar(char c, bool isPaste)
        {
            // 数字とコントロール文字以外はイベントをキャンセルする
            // 1桁目以外に小数点、-が存在する場合も同様
            bool ret = false;
            // A minus sign is allowed only when the property permits it and only at position 0.
            // For pasted text the position is the caret plus the characters accepted so far, so a
            // pasted "-" is accepted only as the first pasted character with the caret at 0.
            if (c.ToString().Equals("-"))
            {
                if (this.m_IsAllowLeadingSign == false || this.SelectionStart + this.m_InputedText.Length - this.Text.Length > 0)
                {
                    ret = true;
                }
            }
            else if (c.ToString().Equals("."))
            {
                if (this.m_IsAllowDecimalPoint == true)
                {
                    // A point typed at position 0 is always refused, so a value cannot begin with
                    // ".". Otherwise the point is appended to the current text and parsed, which
                    // rejects a second point, e.g. "1.5" + "." fails.
                    if (isPaste == true || this.SelectionStart > 0)
                    {
                        // The candidate is the existing text with the character appended,
                        // regardless of caret position or selection, so this checks the shape of
                        // the result only approximately.
                        if (isNumeric(this.m_InputedText + c.ToString()) == false)
                        {
                            ret = true;
                        }
                    }
                    else
                    {
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }
            }
            else if (Char.IsDigit(c))
            {
                // A digit is checked the same way, which rejects digits after an invalid prefix
                // such as a lone "-" that does not parse.
                if (isNumeric(this.m_InputedText + c.ToString()) == false
                    || (isPaste == false && this.SelectionStart == 0 && this.SelectionLength == 0 && this.Text.StartsWith("-")))
                {
                    ret = true;
                }
            }
            else if (Char.IsControl(c) == false)
            {
                // Control characters such as Backspace fall through as valid so editing keys keep
                // working.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// テキストボックスがキー押下した場合
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // 文字列の追加を行う際には既存の文字列は削除しておく
            this.m_InputedText.Remove(0, this.m_InputedText.Length);
            // The buffer is rebuilt from the current text on every key press so checks never see
            // stale content from an earlier paste.
            this.m_InputedText.Append(this.Text);

            // 処理する文字が存在しているか
            if (isInvalidChar(e.KeyChar, false))
            {
                // 処理しない
                e.Handled = true;
                // Setting Handled suppresses the character; base.OnKeyPress is skipped so KeyPress
                // handlers never see a rejected key.
                return;
            }

            base.OnKeyPress(e);
            return;
        }

        /// <summary>
        /// テキストが変更時
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        /// <summary>
        /// ウインドメッセージの処理
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Only the message ID is read from this copy; the result is written to m, the ref
            // parameter, so the caller sees it.
            System.Windows.Forms.Message wMessage = m;

            if (wMessage.Msg == WM_PASTE)
            {
                // 文字列の追加を行う際には既存の文字列は削除しておく
                this.m_InputedText.Remove(0, this.m_InputedText.Length);
                this.m_InputedText.Append(this.Text);

                // Reads Unicode text from the clipboard; a null result, from non-text data, skips
                // the loop and lets the default paste run.
                string clpstr = (string)System.Windows.Forms.Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
                // Each pasted character is validated against the text accumulated so far, so
                // "12.3" is checked as "1", "12", "12." and "12.3" appended to the existing text.
                for (int i = 0; clpstr != null && i < clpstr.Length; i++)
                {
                    char c = clpstr[i];

                    // 処理対象の文字が存在しているか
                    if (isInvalidChar(c, true) == true)
                    {
                        // 処理しない
                        m.Result = IntPtr.Zero;
                        // Returning before base.WndProc drops the whole paste when any single
                        // character is invalid; nothing partial is inserted.
                        return;
                    }

                    // Accepted characters are appended so the next character's numeric check sees
                    // the growing candidate.
                    m_InputedText.Append(c.ToString());
                }
            }

            // クリップボード内の文字列からコピーされる文字列中に1バイトでも数字以外が存在する場合には以外の場合には
            // クリップボード内文字列のコピーを実施しない
            base.WndProc(ref m);
        }

        /// <summary>
        /// テキストボックスからフォーカスが離れた場合
        /// </summary>
        protected void NumericTextBox_Leave(object sender, System.EventArgs e)
        {
            if (this.m_IsAllowDecimalPoint == true)
            {
                // Formatting applies only when decimals are allowed and the text is non-empty; a
                // trailing "." is left as typed.
                if (this.Text != null && this.Text.Equals(string.Empty) == false)
                {
                    if (this.Text.EndsWith(".") == false)
                    {
                        double value;
                        if (double.TryParse(this.Text, out value))
                        {
                            int decimalPlace = this.m_DecimalPlace;
                            // Reformats to exactly DecimalPlace fractional digits, e.g. "1.5" with
                            // DecimalPlace 2 becomes "1.50". Parsing goes through double, matching
                            // the numeric check used while typing.
                            this.Text = string.Format("{0,0:F" + decimalPlace.ToString() + "}", value);
                        }
                    }
                }
            }

            Debug.WriteLine("NumericTextBox::OnTextChanged this->Text=" + this.Text);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            this.SuspendLayout();

            // 入力方法エディタ (IME) モードを取得または設定します。
            // ローマ字キーボードは、半角英数字(※)以外は入力が不可。
            // 表示されているローマ字キーボードが日本語以外の場合や、「日本語入力システムⅡ (MS IME)」が非表示の場合も半角英数字(※)以外は入力が不可。
            this.ImeMode = ImeMode.Disable;
            this.Leave += new EventHandler(this.NumericTextBox_Leave);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// 許容文字（-）を許容するかどうかのプロパティ
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        public bool IsAllowLeadingSign
        {
            get
            {
                return m_IsAllowLeadingSign;
            }
            set
            {
                m_IsAllowLeadingSign = value;
            }
        }

        /// <summary>
        /// 許容文字（小数点）を許容するかどうかのプロパティ
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        public bool IsAllowDecimalPoint
        {
            get
            {
                return m_IsAllowDecimalPoint;
            }
            set
            {
                m_IsAllowDecimalPoint = value;
            }
        }

        /// <summary>
        /// 小数点表示桁プロパティ
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        public int DecimalPlace
        {
            get
            {
                return m_DecimalPlace;
            }
            set
            {
                int decimalPlace = value;
                // Clamped to 0–30 so the "F" format specifier built on leave always gets a small
                // non-negative digit count.
                if (value < 0)
                {
                    decimalPlace = 0;
                }
                else if (30 < value)
                {
                    decimalPlace = 30;
                }

                m_DecimalPlace = decimalPlace;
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
                    // Releases this control's own container first; the finally block ensures the
                    // TextBox base is disposed even if that throws.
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
