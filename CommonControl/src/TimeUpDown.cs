/*
 * Lets the user edit a duration as hours, minutes and seconds in three numeric text fields, with
 * one spin button that steps whichever field was last clicked or entered. SetCounterText loads a
 * current value and lower and upper bounds as colon-separated strings and keeps the bounds as
 * total seconds. The Click/Enter handlers record the active field in m_Kind and its value in the
 * m_PreXX snapshot. Spinning, or leaving a changed field, runs udCounter_ValueChanged, which
 * clamps the field, checks the whole time against the bounds and either accepts it or restores all
 * three fields from the snapshot. CounterText reads the result back from the fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// 時間設定用コントロール
    /// </summary>
    public class TimeUpDown : UserControl
    {
        #region Enum

        /// <summary>
        /// 時：分：秒の種別
        /// </summary>
        private enum SelectedKind : int
        {
            /// <summary>
            /// 秒
            /// </summary>
            Second = 2,

            /// <summary>
            /// 分
            /// </summary>
            Minute = 1,

            /// <summary>
            /// 時
            /// </summary>
            Hour = 0
        }

        #endregion

        #region variables

        /// <summary>
        /// 時間を設定できる下限値。（秒）
        /// </summary>
        private int m_From;

        /// <summary>
        /// 時間を設定できる上限値。（秒）
        /// </summary>
        private int m_To;

        /// <summary>
        /// 時：分：秒の種別
        /// </summary>
        private SelectedKind m_Kind;

        /// <summary>
        /// カウンターにセットされているテキストデータを保持するインスタンス。
        /// </summary>
        private string m_CounterText;

        /// <summary>
        /// 処理前の時の設定を保持するインスタンス
        /// </summary>
        private int m_PreHH;

        /// <summary>
        /// 処理前の分の設定を保持するインスタンス
        /// </summary>
        private int m_PreMM;

        /// <summary>
        /// 処理前の秒の設定を保持するインスタンス
        /// </summary>
        private int m_PreSS;

        /// <summary>
        /// 処理後の時の設定を保持するインスタンス
        /// </summary>
        private int m_CurHH;

        /// <summary>
        /// 処理後の分の設定を保持するインスタンス
        /// </summary>
        private int m_CurMM;

        /// <summary>
        /// 処理後の秒の設定を保持するインスタンス
        /// </summary>
        private int m_CurSS;

        /// <summary>
        /// 時間を設定できる下限値。時
        /// </summary>
        private int m_FromHH;

        /// <summary>
        /// 時間を設定できる下限値。分
        /// </summary>
        private int m_FromMM;

        /// <summary>
        /// 時間を設定できる下限値。秒
        /// </summary>
        private int m_FromSS;

        /// <summary>
        /// 時間を設定できる上限値。時
        /// </summary>
        private int m_ToHH;

        /// <summary>
        /// 時間を設定できる上限値。分
        /// </summary>
        private int m_ToMM;

        /// <summary>
        /// 時間を設定できる上限値。秒
        /// </summary>
        private int m_ToSS;       

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 秒の入力欄
        /// </summary>
        private NumericTextBox txtSS;

        /// <summary>
        /// 分の入力欄
        /// </summary>
        private NumericTextBox txtMM;

        /// <summary>
        /// 時の入力欄
        /// </summary>
        private NumericTextBox txtHH;

        /// <summary>
        /// 分と秒の区切り
        /// </summary>
        private System.Windows.Forms.Label lblSeparetor2;

        /// <summary>
        /// 時と分の区切り
        /// </summary>
        private System.Windows.Forms.Label lblSeparetor1;

        /// <summary>
        /// 増減用カウンター
        /// </summary>
        private System.Windows.Forms.NumericUpDown udCounter;

        #endregion

        #region Constructors

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public TimeUpDown()
        {
            // The flag stays false if InitializeComponent throws, and only then is the partly
            // built control disposed in the finally block.
            bool succeeded = false;
            try
            {
                InitializeComponent();
                // The spin button starts out stepping the hour field until another field is
                // clicked or entered.
                m_Kind = SelectedKind.Hour;
                m_CounterText = "00:00:00";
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
            if (components != null)
            {
                components.Dispose();
            }
        }
        #endregion

        #region public method

        /// <summary>
        /// (現在時刻、上限値、下限値)で初期化を行う。
        /// (000:00:00 ~ 999:59:59)
        /// </summary>
        /// <param name="curCounter">現在時刻</param>
        /// <param name="fromCounter">下限値</param>
        /// <param name="toCounter">上限値</param>
        public void SetCounterText(string curCounter, string fromCounter, string toCounter)
        {
            // All three strings are checked for format before any conversion, so a bad bound
            // throws ArgumentException before any field or bound changes.
            if (this.isInvalidCounterText(curCounter))
            {
                throw new System.ArgumentException(curCounter + " is invalid value");
            }
            if (this.isInvalidCounterText(fromCounter))
            {
                throw new System.ArgumentException(fromCounter + " is invalid value");
            }
            if (this.isInvalidCounterText(toCounter))
            {
                throw new System.ArgumentException(toCounter + " is invalid value");
            }

            // Each string becomes total seconds so the range test below is a plain integer
            // comparison; for example, "001:02:03" gives 3723.
            int curSeconds = this.counterText2Seconds(curCounter);
            int fromSeconds = this.counterText2Seconds(fromCounter);
            int toSeconds = this.counterText2Seconds(toCounter);

            // 値域の確認
            if ((curSeconds >= fromSeconds) && (toSeconds >= curSeconds))
            {
                // checkRange compares against these second-based bounds. Before the first call
                // both are 0, so spinning any field above zero is reverted.
                m_From = fromSeconds;
                m_To = toSeconds;
                
                char[] separator = { ':' };
                string[] fromCounterArray = fromCounter.Split(separator);
                this.m_FromHH = int.Parse(fromCounterArray[0]);
                this.m_FromMM = int.Parse(fromCounterArray[1]);
                this.m_FromSS = int.Parse(fromCounterArray[2]);
                string[] toCounterArray = toCounter.Split(separator);
                this.m_ToHH = int.Parse(toCounterArray[0]);
                this.m_ToMM = int.Parse(toCounterArray[1]);
                this.m_ToSS = int.Parse(toCounterArray[2]);

                // 現在の値の設定

                string[] curCounterArray = curCounter.Split(separator);

                // The "00" format pads to at least two digits, so "005" is shown as "05" and
                // CounterText then returns the two-digit form.
                this.txtHH.Text = string.Format("{0:00}", int.Parse(curCounterArray[0]));
                this.txtMM.Text = string.Format("{0:00}", int.Parse(curCounterArray[1]));
                this.txtSS.Text = string.Format("{0:00}", int.Parse(curCounterArray[2]));

                // Current and snapshot values both start at the loaded time, so a later revert
                // returns to this value.
                this.m_CurHH = int.Parse(curCounterArray[0]);
                this.m_CurMM = int.Parse(curCounterArray[1]);
                this.m_CurSS = int.Parse(curCounterArray[2]);

                this.m_PreHH = int.Parse(curCounterArray[0]);
                this.m_PreMM = int.Parse(curCounterArray[1]);
                this.m_PreSS = int.Parse(curCounterArray[2]);

                // The counter holds the value of the field it currently steps.
                this.udCounter.Value = (this.m_Kind == SelectedKind.Hour) ? this.m_CurHH : ((this.m_Kind == SelectedKind.Minute) ? this.m_CurMM : this.m_CurSS);
            }
            else
            {
                // The range test is inclusive, so a current value equal to either bound is
                // accepted.
                throw new ArgumentException(curCounter + " is not between " + fromCounter + " and " + toCounter);
            }
        }

        #endregion

        #region UserControl private method

        /// <summary>
        /// フォーマットの妥当性を検証
        /// </summary>
        /// <returns>
        /// true：無効なCounterText
        /// false：有効なCounterText
        /// </returns>
        private bool isInvalidCounterText(string counter)
        {
            // Hours：分：秒
            // 000:00:00 ～ 999:59:59
            if (counter != null
                && counter.Length >= 8
                && counter.Length <= 9)
            {
                // Length 8 or 9 admits "HH:MM:SS" and "HHH:MM:SS". A non-numeric part makes
                // int.Parse throw FormatException here instead of returning true.
                char[] separator = { ':' };
                string[] counterArray = counter.Split(separator);
                if (counterArray.Length == 3)
                {
                    int HH = int.Parse(counterArray[0]);
                    int MM = int.Parse(counterArray[1]);
                    int SS = int.Parse(counterArray[2]);

                    // Hours only need to be non-negative; minutes and seconds must each be 0–59.
                    if (HH >= 0
                        && MM >= 0 && MM <= 59
                        && SS >= 0 && SS <= 59)
                    {
                        return false;
                    }
                }
            }

            // Anything that fails a check above falls through to this, so null, a wrong length or
            // a wrong number of parts counts as invalid.
            return true;
        }

        /// <summary>
        /// テキストボックスに指定された値が妥当であることを検証
        /// 
        /// - -1：Fromの値より前
        ///   1：Toの値より後
        ///   0：Fromの値とToの値の間
        /// </summary>
        private int checkRange(string hh, string mm, string ss)
        {
            int retVal = 0;

            string seperator = ":";
            // The field texts are joined into one colon-separated string and converted, e.g. "05",
            // "30", "00" gives 19800 seconds, which is then compared with m_From and m_To.
            int seconds = this.counterText2Seconds(hh+ seperator + mm + seperator + ss);
            if (seconds < m_From)
            {
                retVal = -1;
            }
            else if (seconds > m_To)
            {
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// CounterTextを秒数に変換
        /// </summary>
        private int counterText2Seconds(string counter)
        {
            char[] separator = { ':' };
            string[] counterTextArray = counter.Split(separator);

            int hh = int.Parse(counterTextArray[0]);
            int mm = int.Parse(counterTextArray[1]);
            int ss = int.Parse(counterTextArray[2]);

            // Hours and minutes are folded into minutes and then seconds: for "001:02:03", (1 * 60
            // + 2) * 60 + 3 = 3723.
            return ss + ((hh * 60) + mm) * 60;
        }

        #endregion

        #region UserControl public event handler

        /// <summary>
        /// txtHHがクリックされた場合の動作
        /// </summary>
        private void txtHH_Click(object sender, System.EventArgs e)
        {
            this.txtSS.DeselectAll();
            this.txtMM.DeselectAll();
            this.txtHH.SelectAll();
            // m_Kind tells udCounter_ValueChanged which field the spin button edits.
            this.m_Kind = SelectedKind.Hour;
            int curHH;
            // If the field cannot be parsed, the kind still switches, but the snapshot and the
            // counter keep their old values.
            if (int.TryParse(this.txtHH.Text, out curHH) == false)
            {
                return;
            }
            // This snapshot is the value that the Leave handler and udCounter_ValueChanged restore
            // when an edit is rejected.
            this.m_PreHH = curHH;
            decimal val = curHH;
            // Loading the field's value into the counter means the next spin steps from this
            // field. If the value differs from the counter's, ValueChanged runs at once and
            // re-validates the field in the new kind.
            this.udCounter.Value = val;
        }

        /// <summary>
        /// txtMMがクリックされた場合の動作
        /// </summary>
        private void txtMM_Click(object sender, System.EventArgs e)
        {
            this.txtSS.DeselectAll();
            this.txtMM.SelectAll();
            this.txtHH.DeselectAll();
            this.m_Kind = SelectedKind.Minute;
            int curMM;
            if (int.TryParse(this.txtMM.Text, out curMM) == false)
            {
                return;
            }
            this.m_PreMM = curMM;
            decimal val = curMM;
            this.udCounter.Value = val;
        }

        /// <summary>
        /// txtSSがクリックされた場合の動作
        /// </summary>
        private void txtSS_Click(object sender, System.EventArgs e)
        {
            this.txtSS.SelectAll();
            this.txtMM.DeselectAll();
            this.txtHH.DeselectAll();
            this.m_Kind = SelectedKind.Second;
            int curSS;
            if (int.TryParse(this.txtSS.Text, out curSS) == false)
            {
                return;
            }
            this.m_PreSS = curSS;
            decimal val = curSS;
            this.udCounter.Value = val;
        }

        /// <summary>
        /// txtHHからフォーカスが離れられた場合の動作
        /// </summary>
        private void txtHH_Leave(object sender, System.EventArgs e)
        {
            // The snapshot taken on Click/Enter is the baseline; an edit that is unchanged or
            // cannot be parsed is replaced by it.
            int zanHH = this.m_PreHH;
            int curHH;
            // Empty or unchanged text is rewritten in padded form, so a typed "5" with snapshot 5
            // becomes "05".
            if (int.TryParse(this.txtHH.Text, out curHH) == false || zanHH == curHH)
            {
                this.txtHH.Text = string.Format("{0:00}", zanHH);
            }
            else
            {
                // The field may hold 0–999 hours; the overall range check happens later in
                // udCounter_ValueChanged.
                if (curHH >= 0 && curHH <= 999)
                {
                    decimal val = decimal.Parse(this.txtHH.Text);
                    // NumericUpDown raises ValueChanged only when Value actually changes, so when
                    // the counter already holds the typed number the handler is called directly to
                    // validate and commit it.
                    if (this.udCounter.Value == val)
                    {
                        this.udCounter_ValueChanged(this, null);
                    }
                    else
                    {
                        val = decimal.Parse(this.txtHH.Text);
                        this.udCounter.Value = val;
                    }
                }
                else
                {
                    // An hour outside 0–999 is replaced by the snapshot and does not reach the
                    // range check.
                    this.txtHH.Text = string.Format("{0:00}", this.m_PreHH);
                }
            }
        }

        /// <summary>
        /// txtMMからフォーカスが離れられた場合の動作
        /// </summary>
        private void txtMM_Leave(object sender, System.EventArgs e)
        {
            // Same flow as the hour field, but with minute limits.
            int zanMM = this.m_PreMM;
            int curMM;

            if (int.TryParse(this.txtMM.Text, out curMM) == false || zanMM == curMM)
            {
                this.txtMM.Text = string.Format("{0:00}", zanMM);
            }
            else
            {
                // Minutes outside 0–59, such as a typed "75", are replaced by the snapshot instead
                // of being clamped.
                if (curMM >= 0 && curMM <= 59)
                {
                    decimal val = decimal.Parse(this.txtMM.Text);
                    if (this.udCounter.Value == val)
                    {
                        // Called directly because assigning an equal Value would not raise the
                        // event.
                        this.udCounter_ValueChanged(this, null);
                    }
                    else
                    {
                        val = decimal.Parse(this.txtMM.Text);
                        this.udCounter.Value = val;
                    }
                }
                else
                {
                    this.txtMM.Text = string.Format("{0:00}", this.m_PreMM);
                }
            }
        }

        /// <summary>
        /// txtSSからフォーカスが離れられた場合の動作
        /// </summary>
        private void txtSS_Leave(object sender, System.EventArgs e)
        {
            // Same flow as the hour and minute fields, applied to seconds.
            int zanSS = this.m_PreSS;
            int curSS;

            if (int.TryParse(this.txtSS.Text, out curSS) == false || zanSS == curSS)
            {
                this.txtSS.Text = string.Format("{0:00}", zanSS);
            }
            else
            {
                // Seconds outside 0–59 are replaced by the snapshot.
                if (curSS >= 0 && curSS <= 59)
                {
                    decimal val = decimal.Parse(this.txtSS.Text);
                    if (this.udCounter.Value == val)
                    {
                        // Called directly because assigning an equal Value would not raise the
                        // event.
                        this.udCounter_ValueChanged(this, null);
                    }
                    else
                    {
                        val = decimal.Parse(this.txtSS.Text);
                        this.udCounter.Value = val;
                    }
                }
                else
                {
                    this.txtSS.Text = string.Format("{0:00}", this.m_PreSS);
                }
            }
        }

        /// <summary>
        /// udCounterの値が変更された場合
        /// </summary>
        private void udCounter_ValueChanged(object sender, System.EventArgs e)
        {
            int res = 0;
            // The counter's decimal value is truncated to an integer for the field arithmetic.
            int val = (int)this.udCounter.Value;
            int returnVal = 0;

            switch (m_Kind)
            {
                case SelectedKind.Hour:
                    // The counter's maximum is 1000, so for hours only 1000 is clamped, down to
                    // 999.
                    if (val < 0)
                    {
                        returnVal = 0;
                    }
                    else if (val > 999)
                    {
                        returnVal = 999;
                    }
                    else
                    {
                        returnVal = val;
                    }
                    // The candidate hour is checked together with the current minute and second
                    // texts, so the whole time must lie within the bounds.
                    res = this.checkRange(returnVal.ToString("00"), this.txtMM.Text, this.txtSS.Text);
                    if (res == 0)
                    {
                        this.txtHH.Text = returnVal.ToString("00");
                    }
                    else if (res == -1)
                    {
                        // On either side of the range the counter falls back to the snapshot hour;
                        // the fields are restored below.
                        returnVal = this.m_PreHH;
                    }
                    else
                    {
                        returnVal = this.m_PreHH;
                    }
                    break;

                case SelectedKind.Minute:
                    // The counter does not stop at 59 for minutes, so stepping up from 59 gives
                    // 60, which is clamped back to 59.
                    if (val < 0)
                    {
                        returnVal = 0;
                    }
                    else if (val > 59)
                    {
                        returnVal = 59;
                    }
                    else
                    {
                        returnVal = val;
                    }
                    res = this.checkRange(this.txtHH.Text, returnVal.ToString("00"), this.txtSS.Text);
                    if (res == 0)
                    {
                        this.txtMM.Text = returnVal.ToString("00");
                    }
                    else if (res == -1)
                    {
                        returnVal = this.m_PreMM;
                    }
                    else
                    {
                        returnVal = this.m_PreMM;
                    }
                    break;

                // Seconds follow the minute rules: clamp to 0–59, check the whole time, and on
                // failure fall back to the snapshot.
                case SelectedKind.Second:
                    if (val < 0)
                    {
                        returnVal = 0;
                    }
                    else if (val > 59)
                    {
                        returnVal = 59;
                    }
                    else
                    {
                        returnVal = val;
                    }
                    res = this.checkRange(this.txtHH.Text, this.txtMM.Text, returnVal.ToString("00"));
                    if (res == 0)
                    {
                        this.txtSS.Text = returnVal.ToString("00");
                    }
                    else if (res == -1)
                    {
                        returnVal = this.m_PreSS;
                    }
                    else
                    {
                        returnVal = this.m_PreSS;
                    }
                    break;
            }

            // Any out-of-range result restores all three fields, so the displayed time returns to
            // the last accepted state, not only the edited field.
            if (res == 1 || res == -1)
            {
                this.txtHH.Text = string.Format("{0:00}", this.m_PreHH);
                this.txtMM.Text = string.Format("{0:00}", this.m_PreMM);
                this.txtSS.Text = string.Format("{0:00}", this.m_PreSS);
            }

            decimal decReturnVal = (decimal)returnVal;
            // If this differs from the counter's current value (after a clamp or revert),
            // ValueChanged runs again. For example, hours stepped from 6 to 7 past the upper bound
            // revert to 6, and the re-entry then accepts 6 and stops because the value no longer
            // changes.
            this.udCounter.Value = decReturnVal;

            // The snapshot is refreshed from the fields after every pass, so the next rejected
            // edit reverts to this accepted time.
            this.m_PreHH = int.Parse(txtHH.Text);
            this.m_PreMM = int.Parse(txtMM.Text);
            this.m_PreSS = int.Parse(txtSS.Text);
        }
        #endregion

        #region UserControl public property

        /// <summary>
        /// 時間の設定。
        /// Hours:Minutes:Seconds
        /// (000:00:00)
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string CounterText
        {
            get
            {
                // The fields are joined as displayed, e.g. "05:30:00"; the hour part has two or
                // three digits depending on its value.
                return this.txtHH.Text + ":" + this.txtMM.Text + ":" + this.txtSS.Text;
            }
        }
        #endregion

        #region UserControl Coded via Microsoft Visual C# Ver. 3.0SE

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSeparetor2 = new System.Windows.Forms.Label();
            this.lblSeparetor1 = new System.Windows.Forms.Label();
            this.udCounter = new System.Windows.Forms.NumericUpDown();
            this.txtSS = new CommonControl.NumericTextBox();
            this.txtMM = new CommonControl.NumericTextBox();
            this.txtHH = new CommonControl.NumericTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.udCounter)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeparetor2
            // 
            this.lblSeparetor2.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeparetor2.Location = new System.Drawing.Point(103, 3);
            this.lblSeparetor2.Name = "lblSeparetor2";
            this.lblSeparetor2.Size = new System.Drawing.Size(12, 24);
            this.lblSeparetor2.TabIndex = 58;
            this.lblSeparetor2.Text = ":";
            this.lblSeparetor2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSeparetor1
            // 
            this.lblSeparetor1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeparetor1.Location = new System.Drawing.Point(53, 3);
            this.lblSeparetor1.Name = "lblSeparetor1";
            this.lblSeparetor1.Size = new System.Drawing.Size(12, 24);
            this.lblSeparetor1.TabIndex = 57;
            this.lblSeparetor1.Text = ":";
            this.lblSeparetor1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // udCounter
            // 
            this.udCounter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.udCounter.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.udCounter.Location = new System.Drawing.Point(157, 1);
            this.udCounter.Margin = new System.Windows.Forms.Padding(1);
            this.udCounter.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.udCounter.Name = "udCounter";
            this.udCounter.Size = new System.Drawing.Size(16, 35);
            this.udCounter.TabIndex = 4;
            this.udCounter.TabStop = false;
            this.udCounter.ValueChanged += new System.EventHandler(this.udCounter_ValueChanged);
            // 
            // txtSS
            // 
            this.txtSS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSS.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSS.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSS.IsAllowDecimalPoint = false;
            this.txtSS.IsAllowLeadingSign = false;
            this.txtSS.Location = new System.Drawing.Point(119, 5);
            this.txtSS.MaxLength = 2;
            this.txtSS.Name = "txtSS";
            this.txtSS.Size = new System.Drawing.Size(30, 27);
            this.txtSS.TabIndex = 3;
            this.txtSS.Text = "00";
            this.txtSS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSS.Enter += new System.EventHandler(this.txtSS_Click);
            this.txtSS.Click += new System.EventHandler(this.txtSS_Click);
            this.txtSS.Leave += new System.EventHandler(this.txtSS_Leave);
            // 
            // txtMM
            // 
            this.txtMM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMM.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMM.IsAllowDecimalPoint = false;
            this.txtMM.IsAllowLeadingSign = false;
            this.txtMM.Location = new System.Drawing.Point(68, 5);
            this.txtMM.Margin = new System.Windows.Forms.Padding(1);
            this.txtMM.MaxLength = 2;
            this.txtMM.Name = "txtMM";
            this.txtMM.Size = new System.Drawing.Size(30, 27);
            this.txtMM.TabIndex = 2;
            this.txtMM.Text = "00";
            this.txtMM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMM.WordWrap = false;
            this.txtMM.Enter += new System.EventHandler(this.txtMM_Click);
            this.txtMM.Click += new System.EventHandler(this.txtMM_Click);
            this.txtMM.Leave += new System.EventHandler(this.txtMM_Leave);
            // 
            // txtHH
            // 
            this.txtHH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHH.Font = new System.Drawing.Font("MS UI Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHH.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHH.IsAllowDecimalPoint = false;
            this.txtHH.IsAllowLeadingSign = false;
            this.txtHH.Location = new System.Drawing.Point(3, 5);
            this.txtHH.Margin = new System.Windows.Forms.Padding(1);
            this.txtHH.MaxLength = 3;
            this.txtHH.Name = "txtHH";
            this.txtHH.Size = new System.Drawing.Size(45, 27);
            this.txtHH.TabIndex = 1;
            this.txtHH.Text = "000";
            this.txtHH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHH.Enter += new System.EventHandler(this.txtHH_Click);
            this.txtHH.Click += new System.EventHandler(this.txtHH_Click);
            this.txtHH.Leave += new System.EventHandler(this.txtHH_Leave);
            // 
            // TimeUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtSS);
            this.Controls.Add(this.txtMM);
            this.Controls.Add(this.txtHH);
            this.Controls.Add(this.lblSeparetor2);
            this.Controls.Add(this.lblSeparetor1);
            this.Controls.Add(this.udCounter);
            this.MaximumSize = new System.Drawing.Size(176, 37);
            this.MinimumSize = new System.Drawing.Size(176, 37);
            this.Name = "TimeUpDown";
            this.Size = new System.Drawing.Size(174, 35);
            ((System.ComponentModel.ISupportInitialize)(this.udCounter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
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
                    // This resolves to the private new Dispose(), which releases only the designer
                    // container; the finally block still disposes the base control if that call
                    // throws.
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

        #endregion
    }
}
