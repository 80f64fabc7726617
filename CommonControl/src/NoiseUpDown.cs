/*
 * Shows a noise level from 1 to 5 on a large caption button, with small up and down buttons beside
 * it that step the level by one. Every change goes through the Value setter, which clamps the
 * number, rewrites the caption and raises OnNoiseLevelChanged. The caption color follows the
 * control's Enabled state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CommonControl
{
    /// <summary>
    /// ノイズラウドネス調整用コントローラー
    /// </summary>
    public class NoiseUpDown : UserControl
    {
        /// <summary>
        /// Bounds that the Value setter clamps the level to.
        /// </summary>
        private static int NOISE_LEVEL_MIN=1;
        private static int NOISE_LEVEL_MAX=5;

        /// <summary>
        /// ノイズレベル変更イベント
        /// </summary>
        public delegate void NoiseEventHandler(object sender, NoiseEventArgs e);
        /// <summary>
        /// Raised on every Value assignment, even when the clamped level is unchanged.
        /// </summary>
        public event NoiseEventHandler OnNoiseLevelChanged;

        private int _value;
        private System.ComponentModel.Container components;
        private ImageButton btnUp;
        private ImageButton btnDown;
        private ImageButton btnNoice;

        #region constractor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NoiseUpDown()
        {
            InitializeComponent();
            // Set directly, so no event fires during construction; the designer caption already
            // shows 1.
            _value=1;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// リソース解放時に呼ばれる
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                base.Dispose(disposing);
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region InitializeComponent...

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoiseUpDown));
            this.btnUp = new CommonControl.ImageButton();
            this.btnDown = new CommonControl.ImageButton();
            this.btnNoice = new CommonControl.ImageButton();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.ImageBackGround_Disable = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageBackGround_Disable")));
            this.btnUp.ImageBackGround_Focus = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageBackGround_Focus")));
            this.btnUp.ImageBackGround_Normal = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageBackGround_Normal")));
            this.btnUp.ImageBackGround_Push = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageBackGround_Push")));
            this.btnUp.Location = new System.Drawing.Point(24, 0);
            this.btnUp.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp.MaximumSize = new System.Drawing.Size(21, 17);
            this.btnUp.MinimumSize = new System.Drawing.Size(21, 17);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(21, 17);
            this.btnUp.TabIndex = 0;
            this.btnUp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDown.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.ImageBackGround_Disable = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageBackGround_Disable")));
            this.btnDown.ImageBackGround_Focus = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageBackGround_Focus")));
            this.btnDown.ImageBackGround_Normal = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageBackGround_Normal")));
            this.btnDown.ImageBackGround_Push = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageBackGround_Push")));
            this.btnDown.Location = new System.Drawing.Point(24, 17);
            this.btnDown.Margin = new System.Windows.Forms.Padding(0);
            this.btnDown.MaximumSize = new System.Drawing.Size(21, 16);
            this.btnDown.MinimumSize = new System.Drawing.Size(21, 16);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(21, 16);
            this.btnDown.TabIndex = 1;
            this.btnDown.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnNoice
            // 
            this.btnNoice.BackColor = System.Drawing.Color.Transparent;
            this.btnNoice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNoice.BackgroundImage")));
            this.btnNoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoice.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnNoice.FlatAppearance.BorderSize = 0;
            this.btnNoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoice.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNoice.ForeColor = System.Drawing.Color.White;
            this.btnNoice.ImageBackGround_Disable = ((System.Drawing.Image)(resources.GetObject("btnNoice.ImageBackGround_Disable")));
            this.btnNoice.ImageBackGround_Focus = ((System.Drawing.Image)(resources.GetObject("btnNoice.ImageBackGround_Focus")));
            this.btnNoice.ImageBackGround_Normal = ((System.Drawing.Image)(resources.GetObject("btnNoice.ImageBackGround_Normal")));
            this.btnNoice.ImageBackGround_Push = ((System.Drawing.Image)(resources.GetObject("btnNoice.ImageBackGround_Push")));
            this.btnNoice.Location = new System.Drawing.Point(0, 0);
            this.btnNoice.Margin = new System.Windows.Forms.Padding(0);
            this.btnNoice.MaximumSize = new System.Drawing.Size(32, 33);
            this.btnNoice.MinimumSize = new System.Drawing.Size(32, 33);
            this.btnNoice.Name = "btnNoice";
            this.btnNoice.Size = new System.Drawing.Size(32, 33);
            this.btnNoice.TabIndex = 2;
            this.btnNoice.Text = " 1";
            this.btnNoice.UseVisualStyleBackColor = false;
            // 
            // NoiseUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnNoice);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(47, 33);
            this.MinimumSize = new System.Drawing.Size(47, 33);
            this.Name = "NoiseUpDown";
            this.Size = new System.Drawing.Size(47, 33);
            this.EnabledChanged += new System.EventHandler(this.NoiseUpDown_EnabledChanged);
            this.ResumeLayout(false);

        }

        #endregion      

        #region properties...

        /// <summary>
        /// ボタンの値
        /// </summary>
        public int Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Out-of-range values are clamped, not rejected: 0 becomes 1 and 9 becomes 5.
                if (value < NOISE_LEVEL_MIN)
                {
                    _value= NOISE_LEVEL_MIN;
                }
                else if (NOISE_LEVEL_MAX < value)
                {
                    _value= NOISE_LEVEL_MAX;
                }
                else
                {
                    _value= value;
                }
                // The caption is the level as a single digit after a leading space, for example 3
                // is shown as space then 3.
                this.btnNoice.Text = string.Format(" {0:d1}", _value);

                NoiseEventArgs arg = new NoiseEventArgs();
                arg.NoiseLevel= _value;
                // The event fires even when nothing changed, so listeners must tolerate repeats.
                if (OnNoiseLevelChanged != null)
                {
                    OnNoiseLevelChanged(this, arg);
                }
            }
        }

        #endregion      
 
        /// <summary>
        /// ノイズ値upコントローラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(Object sender, EventArgs e)
        {
            // At 5 this assigns 6, which clamps back to 5 and still raises the event with level 5.
            this.Value = this._value + 1;
        }

        /// <summary>
        /// ノイズ値downカントローラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(Object sender, EventArgs e)
        {
            // At 1 this assigns 0, which clamps back to 1 and still raises the event with level 1.
            this.Value = this._value - 1;
        }

        /// <summary>
        /// Enableが変更された際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoiseUpDown_EnabledChanged(Object sender, EventArgs e)
        {
            // The designer starts the caption white; after any Enabled change it is black when
            // enabled and orange when disabled.
            if (this.Enabled)
            {
                btnNoice.ForeColor = Color.Black;
            }
            else
            {
                btnNoice.ForeColor = Color.Orange;
            }
        }
}
}
