/*
 * Wraps a SeekSlider between a volume-down button and a volume-up ImageButton. It forwards the
 * slider's ValueChanged and ThumbTrackingChanged events with this control as sender. Minimum,
 * Maximum and Value pass through to the slider, and Value is clamped when a bound moves past it.
 * Each value change sets the slider's tooltip to Value divided by Maximum, to two decimals. The
 * buttons jump straight to Minimum or Maximum. BarWidth sets the slider width, then places the up
 * button and sizes the whole control around it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

#nullable disable
namespace CommonControl;

public class VolumeSlider : UserControl
{
    private SeekSlider seekSlider1;
    private ToolTip toolTip;
    private ImageButton btnVolumeDown;
    private ImageButton btnVolumeUp;
    private IContainer components;

    public event EventHandler ValueChanged;

    public event EventHandler ThumbTrackingChanged;

    public VolumeSlider()
    {
        this.InitializeComponent();
        // BarWidth runs after InitializeComponent, so the slider becomes 73 wide and the up button
        // position and control width are recomputed.
        this.BarWidth = 73;
    }

    protected void raise_ValueChanged(object sender, EventArgs e)
    {
        this.ValueChanged?.Invoke(sender, e);
    }

    protected void raise_ThumbTrackingChanged(object sender, EventArgs e)
    {
        this.ThumbTrackingChanged?.Invoke(sender, e);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(VolumeSlider));
        this.seekSlider1 = new SeekSlider();
        this.toolTip = new ToolTip(this.components);
        this.btnVolumeUp = new ImageButton();
        this.btnVolumeDown = new ImageButton();
        ((ISupportInitialize)this.seekSlider1).BeginInit();
        this.SuspendLayout();
        this.seekSlider1.BackColor = System.Drawing.Color.Transparent;
        this.seekSlider1.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("seekSlider1.BackgroundImage");
        this.seekSlider1.BackgroundImageLayout = ImageLayout.Stretch;
        this.seekSlider1.Location = new System.Drawing.Point(18, 1);
        this.seekSlider1.Margin = new Padding(0);
        this.seekSlider1.Maximum = 10L;
        this.seekSlider1.MaximumSize = new System.Drawing.Size(0, 12);
        this.seekSlider1.Minimum = 0L;
        this.seekSlider1.MinimumSize = new System.Drawing.Size(0, 12);
        this.seekSlider1.Name = "seekSlider1";
        this.seekSlider1.Size = new System.Drawing.Size(72, 12);
        this.seekSlider1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.seekSlider1.TabIndex = 0;
        this.seekSlider1.TabStop = false;
        this.seekSlider1.ToolTip = this.toolTip;
        this.seekSlider1.Value = 0L;
        this.seekSlider1.ValueChanged += new EventHandler(this.seekSlider1_ValueChanged);
        this.seekSlider1.ThumbTrackingChanged += new EventHandler(this.seekSlider1_ThumbTrackingChanged);
        this.toolTip.AutomaticDelay = 100;
        this.btnVolumeUp.BackColor = System.Drawing.Color.Transparent;
        this.btnVolumeUp.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeUp.BackgroundImage");
        this.btnVolumeUp.BackgroundImageLayout = ImageLayout.None;
        this.btnVolumeUp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
        this.btnVolumeUp.FlatAppearance.BorderSize = 0;
        this.btnVolumeUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        this.btnVolumeUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        this.btnVolumeUp.FlatStyle = FlatStyle.Flat;
        this.btnVolumeUp.ImageBackGround_Disable = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeUp.ImageBackGround_Disable");
        this.btnVolumeUp.ImageBackGround_Focus = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeUp.ImageBackGround_Focus");
        this.btnVolumeUp.ImageBackGround_Normal = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeUp.ImageBackGround_Normal");
        this.btnVolumeUp.ImageBackGround_Push = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeUp.ImageBackGround_Push");
        this.btnVolumeUp.Location = new System.Drawing.Point(91, 0);
        this.btnVolumeUp.Margin = new Padding(0);
        this.btnVolumeUp.MaximumSize = new System.Drawing.Size(18, 14);
        this.btnVolumeUp.MinimumSize = new System.Drawing.Size(18, 14);
        this.btnVolumeUp.Name = "btnVolumeUp";
        this.btnVolumeUp.Size = new System.Drawing.Size(18, 14);
        this.btnVolumeUp.TabIndex = 2;
        this.toolTip.SetToolTip(this.btnVolumeUp, "音量アップ");
        this.btnVolumeUp.UseVisualStyleBackColor = true;
        this.btnVolumeUp.Click += new EventHandler(this.btnVolumeUp_Click);
        this.btnVolumeDown.BackColor = System.Drawing.Color.Transparent;
        this.btnVolumeDown.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeDown.BackgroundImage");
        this.btnVolumeDown.BackgroundImageLayout = ImageLayout.None;
        this.btnVolumeDown.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
        this.btnVolumeDown.FlatAppearance.BorderSize = 0;
        this.btnVolumeDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        this.btnVolumeDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        this.btnVolumeDown.FlatStyle = FlatStyle.Flat;
        this.btnVolumeDown.ImageBackGround_Disable = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeDown.ImageBackGround_Disable");
        this.btnVolumeDown.ImageBackGround_Focus = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeDown.ImageBackGround_Focus");
        this.btnVolumeDown.ImageBackGround_Normal = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeDown.ImageBackGround_Normal");
        this.btnVolumeDown.ImageBackGround_Push = (System.Drawing.Image)componentResourceManager.GetObject("btnVolumeDown.ImageBackGround_Push");
        this.btnVolumeDown.Location = new System.Drawing.Point(0, 0);
        this.btnVolumeDown.MaximumSize = new System.Drawing.Size(18, 14);
        this.btnVolumeDown.MinimumSize = new System.Drawing.Size(18, 14);
        this.btnVolumeDown.Name = "btnVolumeDown";
        this.btnVolumeDown.Size = new System.Drawing.Size(18, 14);
        this.btnVolumeDown.TabIndex = 1;
        this.toolTip.SetToolTip(this.btnVolumeDown, "音量ダウン");
        this.btnVolumeDown.UseVisualStyleBackColor = true;
        this.btnVolumeDown.Click += new EventHandler(this.btnVolumeDown_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.BackgroundImageLayout = ImageLayout.None;
        this.Controls.Add(this.btnVolumeUp);
        this.Controls.Add(this.btnVolumeDown);
        this.Controls.Add(this.seekSlider1);
        this.Margin = new Padding(0);
        this.MaximumSize = new System.Drawing.Size(1000, 14);
        this.MinimumSize = new System.Drawing.Size(14, 14);
        this.Name = "VolumeSlider";
        this.Size = new System.Drawing.Size(109, 14);
        ((ISupportInitialize)this.seekSlider1).EndInit();
        this.ResumeLayout(false);
    }

    [Description("スライダ位置の最小値です。")]
    [Category("Behavior")]
    [DefaultValue(0)]
    public long Minimum
    {
        get => this.seekSlider1.Minimum;
        set
        {
            this.seekSlider1.Minimum = value;
            // The Value is raised only when the new Minimum is above it; a Value equal to Minimum
            // is left as is.
            if (this.seekSlider1.Minimum <= this.seekSlider1.Value)
                return;
            this.seekSlider1.Value = this.seekSlider1.Minimum;
        }
    }

    [DefaultValue(10)]
    [Description("スライダ位置の最大値です。")]
    [Category("Behavior")]
    public long Maximum
    {
        get => this.seekSlider1.Maximum;
        set
        {
            this.seekSlider1.Maximum = value;
            // The Value is lowered only when it exceeds the new Maximum.
            if (this.seekSlider1.Value <= this.seekSlider1.Maximum)
                return;
            this.seekSlider1.Value = this.seekSlider1.Maximum;
        }
    }

    [Description("スライダの位置です。")]
    [DefaultValue(0)]
    [Category("Behavior")]
    public long Value
    {
        get => this.seekSlider1.Value;
        set
        {
            this.seekSlider1.SetValue(value);
            // The ratio is computed in floating point. For example, Value 7 and Maximum 10 give
            // "0.70", and Maximum 0 yields NaN or Infinity text instead of an exception.
            this.seekSlider1.ToolTipText = $"{(float) ((double) (float) this.Value / (double) (float) this.Maximum):0.00}";
        }
    }

    [Description("スライダの幅です。")]
    [Category("Behavior")]
    [DefaultValue(50)]
    public int BarWidth
    {
        get => this.seekSlider1.Size.Width;
        set
        {
            this.seekSlider1.Size = new System.Drawing.Size(value, 14);
            // With the down button 18 wide and a value of 73, the up button goes to x 91 and the
            // control becomes 18 + 91 = 109 wide.
            this.btnVolumeUp.Location = new System.Drawing.Point(this.btnVolumeDown.Width + value, 0);
            System.Drawing.Point location = this.btnVolumeUp.Location;
            this.Size = new System.Drawing.Size(this.btnVolumeDown.Width + location.X, 14);
        }
    }

    private void seekSlider1_ThumbTrackingChanged(object sender, EventArgs e)
    {
        this.raise_ThumbTrackingChanged(this, e);
    }

    private void seekSlider1_ValueChanged(object sender, EventArgs e)
    {
        this.seekSlider1.ToolTipText = $"{(float) ((double) (float) this.Value / (double) (float) this.Maximum):0.00}";
        this.raise_ValueChanged(this, e);
    }

    private void btnVolumeDown_Click(object sender, EventArgs e)
    {
        // After jumping to Minimum, the button refreshes the tooltip and raises ValueChanged
        // itself, passing on the click's event args.
        this.seekSlider1.SetValue(this.seekSlider1.Minimum);
        this.seekSlider1.ToolTipText = $"{(float) ((double) (float) this.Value / (double) (float) this.Maximum):0.00}";
        this.raise_ValueChanged(this, e);
    }

    private void btnVolumeUp_Click(object sender, EventArgs e)
    {
        this.seekSlider1.SetValue(this.seekSlider1.Maximum);
        this.seekSlider1.ToolTipText = $"{(float) ((double) (float) this.Value / (double) (float) this.Maximum):0.00}";
        this.raise_ValueChanged(this, e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
            base.Dispose(false);
    }
}
