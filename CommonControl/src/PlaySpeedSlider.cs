/*
 * Wraps a SeekSlider to show a playback speed with one decimal place: the inner slider holds whole
 * tenths, and Value converts them to and from a double by a factor of 10. Changes from the inner
 * slider come back through its ValueChanged handler, which refreshes the tooltip text and
 * re-raises the event with this control as sender. Thumb tracking changes are forwarded the same
 * way. Minimum and Maximum pass straight through in tenths, so the default Maximum of 10 is a
 * speed of 1.0.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControl
{
    public class PlaySpeedSlider : UserControl
    {
        public event EventHandler ValueChanged;

        public event EventHandler ThumbTrackingChanged;

        private SeekSlider seekSlider1;
        private ToolTip toolTip;
        private IContainer components;

        /// <summary>
        /// スライダ位置の最小値です。
        /// </summary>
        [DefaultValue(0)]
        [Category("Behavior")]
        [Description("スライダ位置の最小値です。")]
        public long Minimum
        {
            get
            {
                return seekSlider1.Minimum;
            }
            set
            {
                seekSlider1.Minimum = value;
                if (seekSlider1.Minimum > seekSlider1.Value) {
                    seekSlider1.Value = seekSlider1.Minimum;
                }
            }
        }

		/// <summary>
        /// スライダ位置の最大値です。
        /// </summary>
        [DefaultValue(10)]
        [Category("Behavior")]
        [Description("スライダ位置の最大値です。")]
        public long Maximum
        {
            get
            {
                return seekSlider1.Maximum;
            }
            set
            {
                seekSlider1.Maximum = value;
                if (seekSlider1.Value > seekSlider1.Maximum) {
                    seekSlider1.Value = seekSlider1.Maximum;
                }
            }
        }               

		/// <summary>
        /// スライダの位置です。
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        [Category("Behavior")]
        [Description("スライダの位置です。")]
        public double Value
        {
            get
            {
                // Dividing by 10.0 keeps the fraction, so an inner value of 15 reads as 1.5.
                return seekSlider1.Value / 10.0;
            }
            set
            {
                // Multiplying by 10 and casting truncates, so 1.25 becomes 12 and reads back as
                // 1.2. The public SetValue moves the thumb without raising ValueChanged, which is
                // why the tooltip is set here rather than left to the handler.
                seekSlider1.SetValue((long)(value * 10));
                seekSlider1.ToolTipText = String.Format("{0:0.0}", Value);
            }
        }

		/// <summary>
        /// つまみの移動を目盛り間隔に合わせます。
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("つまみの移動を目盛り間隔に合わせます。")]
        public bool UseTick
        {
            get
            {
                return seekSlider1.UseTick;
            }
            set
            {
                seekSlider1.UseTick = value;
            }
        }

        private void seekSlider1_ThumbTrackingChanged(object sender, EventArgs e)
        {
            Debug.WriteLine("seekSlider1_ThumbTrackingChanged " +
                "value=" + seekSlider1.Value);
            if (ThumbTrackingChanged != null)
            {
                // The EventArgs passed on are the ones the inner slider raised, but the sender
                // becomes this control.
                ThumbTrackingChanged(this, e);
            }
        }

        private void seekSlider1_ValueChanged(object sender, EventArgs e)
        {
            Debug.WriteLine("seekSlider1_ValueChanged " +
                "value=" + seekSlider1.Value);
            seekSlider1.ToolTipText = String.Format("{0:0.0}", Value);
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        public PlaySpeedSlider()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaySpeedSlider));
            this.seekSlider1 = new SeekSlider();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.seekSlider1)).BeginInit();
            this.SuspendLayout();
            // 
            // seekSlider1
            // 
            this.seekSlider1.Location = new System.Drawing.Point(2, 21);
            this.seekSlider1.Margin = new System.Windows.Forms.Padding(0);
            this.seekSlider1.Maximum = 10L;
            this.seekSlider1.MaximumSize = new System.Drawing.Size(120, 12);
            this.seekSlider1.Minimum = 0L;
            this.seekSlider1.MinimumSize = new System.Drawing.Size(120, 12);
            this.seekSlider1.Name = "seekSlider1";
            this.seekSlider1.Size = new System.Drawing.Size(120, 12);
            this.seekSlider1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.seekSlider1.TabIndex = 0;
            this.seekSlider1.TabStop = false;
            this.seekSlider1.ToolTip = this.toolTip;
            this.seekSlider1.Value = 15L;
            this.seekSlider1.ValueChanged += new System.EventHandler(this.seekSlider1_ValueChanged);
            this.seekSlider1.ThumbTrackingChanged += new System.EventHandler(this.seekSlider1_ThumbTrackingChanged);
            // 
            // PlaySpeedSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.seekSlider1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(124, 35);
            this.MinimumSize = new System.Drawing.Size(124, 35);
            this.Name = "PlaySpeedSlider";
            this.Size = new System.Drawing.Size(124, 35);
            ((System.ComponentModel.ISupportInitialize)(this.seekSlider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
