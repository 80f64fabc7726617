/*
 * A fixed 111x10 progress indicator in which a green PictureBox, inset one pixel, widens over a
 * background image. Setting Value stores a percentage and immediately resizes and repaints the
 * fill through refreshIndicator. Disposal goes through Dispose(bool), which releases the designer
 * container and then the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// プログレスバー
    /// </summary>
    public class ImageProgress : UserControl
    {
        /// <summary>
        /// プログレスバーの終了率(制御用のインスタンス)
        /// </summary>
        private long _value;

        /// <summary>
        /// 終了率を表示するピクチャボックス
        /// </summary>
        private System.Windows.Forms.PictureBox picOn;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ImageProgress()
        {
            // The flag stays false if InitializeComponent throws, and only then does the finally
            // block dispose the partly built control before the exception propagates.
            bool succeeded = false;
            try
            {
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
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// プログレスバーの終了率(参照用)
        /// </summary>
        public long Value
        {
            get
            {
                return _value;
            }
            set
            {
                // No range check here: the raw value is stored and drives the fill width directly.
                _value = value;
                refreshIndicator();
            }
        }
        
        #region コントール内部処理

        /// <summary>
        /// プログレスバーの終了率の描き直し
        /// </summary>
        private void refreshIndicator()
        {
            // Fill width is the control width scaled by Value as a percentage; with the fixed
            // width 111 and Value 50, 111 * 0.5 = 55.5, which the cast truncates to 55 pixels.
            picOn.Width = (int)(((float)this.Width) * (((float)_value) / 100.0));
            // Refresh repaints at once instead of waiting for a later paint message.
            this.Refresh();
        }

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageProgress));
            this.picOn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).BeginInit();
            this.SuspendLayout();
            // 
            // picOn
            // 
            this.picOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(179)))), ((int)(((byte)(46)))));
            this.picOn.Location = new System.Drawing.Point(1, 1);
            this.picOn.Margin = new System.Windows.Forms.Padding(0);
            this.picOn.MaximumSize = new System.Drawing.Size(109, 8);
            this.picOn.MinimumSize = new System.Drawing.Size(0, 8);
            this.picOn.Name = "picOn";
            this.picOn.Size = new System.Drawing.Size(0, 8);
            this.picOn.TabIndex = 0;
            this.picOn.TabStop = false;
            // 
            // ImageProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.picOn);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(111, 10);
            this.MinimumSize = new System.Drawing.Size(111, 10);
            this.Name = "ImageProgress";
            this.Size = new System.Drawing.Size(111, 10);
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).EndInit();
            this.ResumeLayout(false);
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
                    // This resolves to the private new Dispose(), not back to this override, so it
                    // releases only the designer container; the finally block still disposes the
                    // base control if that call throws.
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
