/*
 * Implements a horizontal slider as a picture box whose one child picture box is the thumb,
 * mapping a long value in Minimum..Maximum onto the thumb's X offset across the track width minus
 * the thumb width. Presses and drags on the track or the thumb all go through
 * SeekSlider_MouseDown, which turns a pointer X into a thumb position and a value and raises
 * ValueChanged only on an actual change. ThumbDrag tracks whether a drag is active, and setting or
 * clearing it raises ThumbTrackingChanged. The public SetValue moves the thumb without raising
 * ValueChanged, while the Value setter raises it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

namespace CommonControl
{
    /// <summary>
    /// プレイヤーの再生コントロールに使うシークコントロールです。
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.TrackBar))]
    [Description("プレイヤーの再生コントロールに使うシークコントロールです。")]
    public class SeekSlider : PictureBox
    {
        [Description("コントロールの値が変更したときに発生します。")]
        [Category("Action")]
        public event EventHandler ValueChanged;
        [Description("つまみのトラック状態が変化したときに発生します。")]
        [Category("Action")]
        public event EventHandler ThumbTrackingChanged;

        /// <summary>
        /// True from a left-button press on the thumb, or a held-button move over it, until the
        /// next left-button release. The move handlers only reposition the thumb while it is set.
        /// </summary>
        private bool ThumbDrag = false;
        private bool m_UseTick = false;

        private PictureBox pictureBoxThumb;
        private ImageList imageListThumb;
        private IContainer components;

        [Category("Appearance")]
        [Description("つまみ PictureBox")]
        public PictureBox ImageThumb
        {
            get
            {
                return this.pictureBoxThumb;
            }
            set
            {
                this.pictureBoxThumb = value;
            }
        }

        [Category("Appearance")]
        [Description("プロパティ'ImageThumb'に設定するイメージリスト")]
        public ImageList ImageListThumb
        {
            get
            {
                return this.imageListThumb;
            }
            set
            {
                this.imageListThumb = value;
            }
        }

        /// <summary>
        /// スライダ位置の最小値です。
        /// </summary>
        [Category("Behavior")]
        [Description("スライダ位置の最小値です。")]
        [DefaultValue(0)]
        public long Minimum
        {
            get
            {
                return m_Minimum;
            }
            set
            {
                // Raising the stored value to the new minimum writes m_Value directly, so the
                // thumb is not moved and ValueChanged is not raised.
                this.m_Minimum = value;
                if (value > this.m_Value) {
                    this.m_Value = value;
                }
            }
        }
        
        /// <summary>
        /// スライダ位置の最大値です。
        /// </summary>
        [Category("Behavior")]
        [Description("スライダ位置の最大値です。")]
        [DefaultValue(10)]
        public long Maximum
        {
            get
            {
                return m_Maximum;
            }
            set
            {
                // Lowering the stored value to a smaller maximum likewise bypasses thumb placement
                // and events.
                this.m_Maximum = value;
                if (this.m_Value > value) {
                    this.m_Value = value;
                }
            }
        }

        /// <summary>
        /// スライダの位置です。
        /// </summary>
        [Category("Behavior")]
        [Description("スライダの位置です。")]
        [DefaultValue(0)]
        public long Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                // The old thumb area is invalidated before the thumb moves so the track behind it
                // is repainted. Unlike the public SetValue, this path raises ValueChanged if the
                // value differs.
                this.Invalidate(pictureBoxThumb.Bounds);
                pictureBoxThumb.SetBounds(ValueToThumbBound_X(value), 0, 0, 0, BoundsSpecified.X);
                SetValue(value, true);
            }
        }
        
        /// <summary>
        /// つまみのトラック状態です。
        /// </summary>
        [Category("Behavior")]
        [Description("つまみのトラック状態です。")]
        [DefaultValue(false)]
        public bool ThumbTracking
        {
            get
            {
                return ThumbDrag;
            }
        }
        
        /// <summary>
        /// つまみの移動を目盛り間隔に合わせます。
        /// </summary>
        [Category("Behavior")]        
        [Description("つまみの移動を目盛り間隔に合わせます。")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool UseTick
        {
            get
            {
                return m_UseTick;
            }
            set
            {
                m_UseTick = value;
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private long m_Minimum = 0L;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        private long m_Maximum = 10L;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        private long m_Value = 0L;

        [Description("ToolTip コントロールへの参照です。")]
        [DefaultValue(typeof(ToolTip), "")]
        public ToolTip ToolTip { get; set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string _ToolTipText = "";
        [Description("マウス ポインタをコントロール上に移動したときに、表示されるツールヒントを決定します。")]
        [DefaultValue("")]
        public string ToolTipText
        {
            get { return _ToolTipText; }
            set
            {
                _ToolTipText = value;
                // With no ToolTip assigned, the text is only stored. With one, it is attached to
                // the slider and to every child control, including the thumb, so the hint shows
                // wherever the pointer rests.
                if (ToolTip != null)
                {
                    ToolTip.SetToolTip(this, value);
                    foreach (Control con in Controls)
                    {
                        ToolTip.SetToolTip(con, this._ToolTipText);
                    }
                }
            }
        }

        public SeekSlider()
        {
            this.InitializeComponent();
            // Index 0 is the resting thumb image. The mouse handlers switch to index 1 while the
            // pointer is over or pressing the thumb, so the image list needs at least two entries.
            this.pictureBoxThumb.Image = this.imageListThumb.Images[0];
            Point point = this.pictureBoxThumb.Location;
            point.X = 0;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeekSlider));
            this.pictureBoxThumb = new System.Windows.Forms.PictureBox();
            this.imageListThumb = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxThumb
            // 
            this.pictureBoxThumb.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxThumb.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxThumb.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxThumb.MaximumSize = new System.Drawing.Size(0, 12);
            this.pictureBoxThumb.MinimumSize = new System.Drawing.Size(12, 12);
            this.pictureBoxThumb.Name = "pictureBoxThumb";
            this.pictureBoxThumb.Size = new System.Drawing.Size(12, 12);
            this.pictureBoxThumb.TabIndex = 0;
            this.pictureBoxThumb.TabStop = false;
            this.pictureBoxThumb.MouseLeave += new System.EventHandler(this.pictureBoxThumb_MouseLeave);
            this.pictureBoxThumb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxThumb_MouseDown);
            this.pictureBoxThumb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxThumb_MouseMove);
            this.pictureBoxThumb.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxThumb_MouseUp);
            this.pictureBoxThumb.MouseEnter += new System.EventHandler(this.pictureBoxThumb_MouseEnter);
            // 
            // imageListThumb
            // 
            this.imageListThumb.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListThumb.ImageStream")));
            this.imageListThumb.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListThumb.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListThumb.ImageSize = new System.Drawing.Size(12, 12);
            this.imageListThumb.Images.SetKeyName(0, "tsumami.png");
            this.imageListThumb.Images.SetKeyName(1, "tsumami.png");
            this.imageListThumb.Images.SetKeyName(2, "tsumami.png");
            this.imageListThumb.Images.SetKeyName(3, "tsumami.png");
            // 
            // SeekSlider
            // 
            this.Controls.Add(this.pictureBoxThumb);
            this.MaximumSize = new System.Drawing.Size(0, 12);
            this.MinimumSize = new System.Drawing.Size(12, 12);
            this.Size = new System.Drawing.Size(12, 12);
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SeekSlider_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SeekSlider_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxThumb_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // When the bounds change and a track image is set, the height is forced to that
            // image's height and the width is left alone.
            if (levent.AffectedProperty != null && levent.AffectedProperty.ToString().Equals("Bounds") && this.Image != null)
            {
                this.SetBounds(0, 0, 0, this.Image.Height, BoundsSpecified.Height);
            }
            base.OnLayout(levent);
        }

        private void SeekSlider_MouseDown(object sender, MouseEventArgs e)
        {
            bool isPictureBoxThumb = true;
            if (e.Button == MouseButtons.Left)
            {
                int thumbX;
                long newSeekValue;
                Point thumbPointFromClient;
                int position = ((Point)new Point(e.X, 0)).X;
                // For events raised by the thumb, e.X is relative to the thumb, so it is mapped
                // through screen coordinates into the slider's own client coordinates before use.
                if (isPictureBoxThumb == sender.Equals(this.pictureBoxThumb))
                {
                    System.Drawing.Point thumbClientPoint = new Point(e.X, e.Y);
                    thumbPointFromClient = pictureBoxThumb.PointToScreen(thumbClientPoint);
                    position = thumbPointFromClient.X;
                    position = this.PointToClient(thumbPointFromClient).X;
                }
                int pictureBoxThumbHalfWidth = pictureBoxThumb.Size.Width / 2;
                // A pointer within half a thumb width of either end snaps to that end, so the
                // thumb's centre follows the pointer and the thumb never leaves the track.
                if (position <= pictureBoxThumbHalfWidth)
                {
                    // つまみの左印です。
                    thumbX = 0;
                    // 最小値です。
                    newSeekValue = Minimum;
                }
                else
                {
                    int controlWidthMinusThumbWidth = Size.Width - pictureBoxThumbHalfWidth;
                    if (position >= controlWidthMinusThumbWidth)
                    {
                        //つまみの右端です。
                        thumbX = Size.Width - pictureBoxThumb.Size.Width;
                        //最大値です。
                        newSeekValue = Maximum;
                    }
                    else
                    {
                        //つまみの左印の位置です。
                        thumbX = position - pictureBoxThumbHalfWidth;
                        // Example: with width 120, thumb width 12 and range 0 to 10, a pointer at
                        // 40 gives thumbX 34 and value 10 × 34 / 108 ≈ 3.15, which Convert.ToInt64
                        // rounds to 3.
                        double newThumbValue = Convert.ToDouble(Maximum - Minimum) * thumbX;
                        newSeekValue = Convert.ToInt64(newThumbValue / Convert.ToDouble(ClientRectangle.Width - pictureBoxThumb.Size.Width) + Minimum);
                        // つまみの位置を値に合わせて調整します。
                        if (UseTick)
                        {
                            // With UseTick the thumb is placed again from the rounded value
                            // instead of the pointer. For the value 3 above, 108 / 10 × 3 = 32.4
                            // truncates to 32, which puts the thumb on a tick.
                            thumbX = (int)(((Size.Width - pictureBoxThumb.Size.Width) / (Single)(Maximum - Minimum) * (newSeekValue - Minimum)));
                            if (Maximum <= newSeekValue)
                            {
                                thumbX = Size.Width - pictureBoxThumb.Size.Width;
                            }
                            else if (newSeekValue <= Minimum)
                            {
                                thumbX = 0;
                            }
                        }
                    }
                }
                Rectangle bounds = pictureBoxThumb.Bounds;
                Invalidate(bounds);
                pictureBoxThumb.SetBounds(thumbX, 0, 0, 0, BoundsSpecified.X);
                // Image index 1 marks the pressed or hovered thumb. It goes back to index 0 only
                // when the pointer leaves the thumb.
                pictureBoxThumb.Image = imageListThumb.Images[1];
                // Update paints the invalidated old thumb area at once, before any ValueChanged
                // handler runs.
                Update();
                // SetValue(value, true) is called directly, so user clicks and drags
                // raise ValueChanged only when the value actually changes.
                SetValue(newSeekValue, true);
            }
        }

        private void pictureBoxThumb_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                bool tracked = false;
                if (!ThumbDrag)
                {
                    ThumbDrag = true;
                    tracked = true;
                }
                // The drag flag is set before the shared handler runs and ThumbTrackingChanged is
                // raised after it. Listeners therefore see ValueChanged first, and the tracking
                // event only once per press.
                SeekSlider_MouseDown(sender, e);
                if (tracked)
                {
                    if (ThumbTrackingChanged != null)
                    {
                        ThumbTrackingChanged(this, System.EventArgs.Empty);
                    }
                }
            }
        }

        private void pictureBoxThumb_MouseUp(object sender, MouseEventArgs e)
        {
            bool isDrag = true;
            // This handler also receives releases on the slider itself. It raises
            // ThumbTrackingChanged only when a drag was active, so a track click that never starts
            // a drag raises none.
            if (e.Button == MouseButtons.Left && ThumbDrag == isDrag)
            {
                ThumbDrag = false;
                if (ThumbTrackingChanged != null)
                {
                    ThumbTrackingChanged(this, System.EventArgs.Empty);
                }
            }
        }

        private void pictureBoxThumb_MouseMove(object sender, MouseEventArgs e)
        {
            bool isDrag = true;
            if (e.Button == MouseButtons.Left && ThumbDrag == isDrag)
            {
                SeekSlider_MouseDown(sender, e);
            }
        }

        private void SeekSlider_MouseMove(object sender, MouseEventArgs e)
        {
            bool isDrag = true;
            if (e.Button == MouseButtons.Left)
            {
                Rectangle rectangle = new Rectangle(this.pictureBoxThumb.Location.X, this.pictureBoxThumb.Location.Y, this.pictureBoxThumb.Size.Width, this.pictureBoxThumb.Size.Height);
                // Holding the left button while moving over the thumb starts a drag even when the
                // press began elsewhere on the track, because a track click centres the thumb
                // under the pointer.
                if (rectangle.Contains(e.X, e.Y) == isDrag && !ThumbDrag)
                {
                    ThumbDrag = true;
                    if (ThumbTrackingChanged != null)
                    {
                        ThumbTrackingChanged(this, System.EventArgs.Empty);
                    }
                }
                if (ThumbDrag == isDrag)
                {
                    this.SeekSlider_MouseDown(sender, e);
                    Invalidate();
                }
            }
        }

        private void pictureBoxThumb_MouseEnter(object sender, EventArgs e)
        {
            pictureBoxThumb.Image = imageListThumb.Images[1];
        }

        private void pictureBoxThumb_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxThumb.Image = imageListThumb.Images[0];
        }

        /// <summary>
        /// ステータスの最大値と最小値を調整して範囲を設定します。
        /// </summary>
        private void SetRange(long minValue, long maxValue)
        {
            // A minimum above the maximum raises the maximum to match. Minimum is set first, so
            // its clamp of the stored value applies before the clamp in Maximum.
            if (minValue > maxValue)
            {
                maxValue = minValue;
            }
            this.Minimum = minValue;
            this.Maximum = maxValue;
        }

        private int ValueToThumbBound_X(long value)
        {
            // An empty or inverted range places the thumb at the left edge and avoids a division
            // by zero.
            if ((Maximum - Minimum) <= 0)
            {
                return 0;
            }
            int position;
            if (value <= Minimum)
            {
                position = 0;
            }
            else if (Maximum <= value)
            {
                position = Size.Width - pictureBoxThumb.Size.Width;
            }
            else
            {
                // This is the number of pixels per unit of value across the usable track, which is
                // the client width minus the thumb width. With width 120, thumb 12 and range 0 to
                // 10 it is 10.8, so value 3 floors to 32.
                double valueTodItemWidth = (this.ClientRectangle.Width - pictureBoxThumb.Size.Width) / (double)(this.Maximum - this.Minimum);
                position = Convert.ToInt32(Math.Floor(Convert.ToDouble(value - Minimum) * valueTodItemWidth));
                if (UseTick)
                {
                    // The tick form computes the same product in single precision and truncates
                    // it, matching the placement used after a click with UseTick.
                    position = (int)(((Size.Width - pictureBoxThumb.Size.Width) / (Single)(Maximum - Minimum) * (value - Minimum)));
                }
            }
            return position;
        }

        public void SetValue(long value)
        {
            // Moves the thumb and repaints at once, then stores the value with events off, so code
            // that sets the value this way gets no ValueChanged.
            Rectangle bounds = pictureBoxThumb.Bounds;
            this.Invalidate(bounds);
            pictureBoxThumb.SetBounds(ValueToThumbBound_X(value), 0, 0, 0, BoundsSpecified.X);
            this.Update();
            SetValue(value, false);
        }

        private void SetValue(long value, bool Event = false)
        {
            bool eventFlag = true;
            // Only a changed value is stored and announced, so repeated drag steps that land on
            // the same value raise nothing. With Event false the update is silent.
            if (this.m_Value != value)
            {
                this.m_Value = value;
                if (Event == eventFlag)
                {
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, System.EventArgs.Empty);
                    }
                }
            }
        }
    }
}
