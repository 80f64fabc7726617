/*
 * Lays out three columns: a 126-pixel left pane, a 10-pixel bar column holding a PictureBox, and
 * an auto-sized column for the rest. Clicking the bar switches the left column between 126 and 0
 * pixels, then repaints the bar. OnCloseLeftPain is raised only on closing. The grip is picked
 * from the "bartop" and "bartop_o" resources by the open state and drawn centred in the bar. It is
 * drawn from the bar's own Paint and also drawn onto the bar from the table's Paint and CellPaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControl;

public class TableView : TableLayoutPanel
{
    public static int LEFT_MAX_WIDTH = 126;

    public static int LEFT_MIN_WIDTH = 0;

    /// <summary>
    /// True while the left column is shown. It starts true, so the first paint uses the open grip.
    /// </summary>
    private bool _isOpen;
    private ComponentResourceManager m_Resources;

    public event EventHandler OnCloseLeftPain;

#nullable disable
    private PictureBox picBar;
    private ImageList imgList;
    private IContainer components;

    public TableView()
    {
        this._isOpen = true;
        this.InitializeComponent();
        this.m_Resources = new ComponentResourceManager(typeof (TableView));
    }

    protected void raise_OnCloseLeftPain(object sender, EventArgs e)
    {
        this.OnCloseLeftPain?.Invoke(sender, e);
    }

    private void redrawBarGrip()
    {
        Rectangle bounds = this.picBar.Bounds;
        // The grip is centred in the bar. For example, a 10-pixel bar with an 8-pixel image gives
        // (10 - 8) / 2 = 1.
        int offsetX = (bounds.Width - this.imgList.Images[0].Width) / 2;
        Point location = this.picBar.Location;
        bounds = this.picBar.Bounds;
        int offsetY = (bounds.Height - this.imgList.Images[0].Height) / 2;
        int y = location.Y + offsetY;
        // This draws straight onto the bar's surface outside its own paint cycle. That keeps the
        // grip visible after the table or any cell repaints over it.
        Graphics graphics = this.picBar.CreateGraphics();
        if (this._isOpen)
            graphics.DrawImage((System.Drawing.Image) this.m_Resources.GetObject("bartop"), offsetX, y);
        else
            graphics.DrawImage((System.Drawing.Image) this.m_Resources.GetObject("bartop_o"), offsetX, y);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (TableView));
        this.imgList = new ImageList(this.components);
        System.Windows.Forms.PictureBox pictureBox = new System.Windows.Forms.PictureBox();
        this.picBar = pictureBox;
        ((ISupportInitialize) this.picBar).BeginInit();
        this.SuspendLayout();
        this.imgList.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("imgList.ImageStream");
        this.imgList.TransparentColor = System.Drawing.Color.Transparent;
        this.imgList.Images.SetKeyName(0, "bartop.png");
        this.imgList.Images.SetKeyName(1, "bartop_o.png");
        this.picBar.BackColor = System.Drawing.Color.Transparent;
        this.picBar.BackgroundImage = (System.Drawing.Image) componentResourceManager.GetObject("picBar.BackgroundImage");
        this.picBar.Dock = DockStyle.Fill;
        this.picBar.Location = new System.Drawing.Point(126, 0);
        this.picBar.Margin = new Padding(0);
        this.picBar.MaximumSize = new System.Drawing.Size(10, 0);
        this.picBar.MinimumSize = new System.Drawing.Size(10, 0);
        this.picBar.Name = "picBar";
        this.picBar.Size = new System.Drawing.Size(10, 100);
        this.picBar.TabIndex = 0;
        this.picBar.TabStop = false;
        this.picBar.Click += new EventHandler(this.picBar_Click);
        this.picBar.Paint += new PaintEventHandler(this.picBar_Paint);
        this.BackColor = System.Drawing.Color.White;
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ColumnCount = 3;
        this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 126f));
        this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
        this.ColumnStyles.Add(new ColumnStyle());
        this.Controls.Add((Control) this.picBar, 1, 0);
        this.Margin = new Padding(0);
        this.RowCount = 1;
        this.CellPaint += new TableLayoutCellPaintEventHandler(this.TableView_CellPaint);
        this.Paint += new PaintEventHandler(this.TableView_Paint);
        ((ISupportInitialize) this.picBar).EndInit();
        this.ResumeLayout(false);
    }

    private void picBar_Click(object sender, EventArgs e)
    {
        if (this._isOpen)
        {
            this._isOpen = false;
            // Width 0 collapses the left pane. The event fires after the collapse, with this
            // control as sender and null args.
            this.ColumnStyles[0].Width = 0.0f;
            this.raise_OnCloseLeftPain((object) this, (EventArgs) null);
        }
        else
        {
            this._isOpen = true;
            this.ColumnStyles[0].Width = 126f;
        }
        // Refresh repaints the bar at once, so the grip switches to the image for the new state.
        this.picBar.Refresh();
    }

    private void picBar_Paint(object sender, PaintEventArgs e)
    {
        System.Drawing.Image image = (System.Drawing.Image) this.m_Resources.GetObject("bartop");
        Rectangle bounds = this.picBar.Bounds;
        int offsetX = (bounds.Width - image.Width) / 2;
        Point location = this.picBar.Location;
        bounds = this.picBar.Bounds;
        int offsetY = (bounds.Height - image.Height) / 2;
        // The bar's top is added to the centring offset. For example, top 0, height 100 and a
        // 20-pixel image give y 40.
        int y = location.Y + offsetY;
        if (this._isOpen)
            e.Graphics.DrawImage((System.Drawing.Image) this.m_Resources.GetObject("bartop"), offsetX, y);
        else
            e.Graphics.DrawImage((System.Drawing.Image) this.m_Resources.GetObject("bartop_o"), offsetX, y);
    }

    private void TableView_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
    {
        this.redrawBarGrip();
    }

    private void TableView_Paint(object sender, PaintEventArgs e)
    {
        this.redrawBarGrip();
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
