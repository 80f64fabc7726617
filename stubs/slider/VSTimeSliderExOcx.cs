// Stand-in for the native time slider ActiveX control (the OCX behind VSTimeSliderExClass): a managed
// _DVSTimeSliderEx with one connection point for _DVSTimeSliderExEvents. It draws itself on its host
// (track, zoom window, index marks, thumb) and raises events on mouse input only, never from setters.
namespace AxVSTimeSliderExLib
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;
    using VSTimeSliderExLib;

    internal sealed class VSTimeSliderExOcx : _DVSTimeSliderEx, IConnectionPointContainer, IConnectionPoint
    {
        // Track inset (half the thumb) and the object codes of FindObject / DragStart.
        private const int Margin = 4;
        private const uint Thumb = 1, Window = 2, Mark = 0x100;
        private readonly Control host;
        private readonly List<uint[]> marks = new List<uint[]>();
        private readonly Dictionary<int, _DVSTimeSliderExEvents> sinks = new Dictionary<int, _DVSTimeSliderExEvents>();
        private int lastCookie;
        // The default range is the 0..3600000 scale every caller works in.
        private uint min, max = 3600000, pos, zoomPos, zoomSize = 3600000, pageSize = 1;
        private ushort style;
        private int selected = -1;
        private uint backColor = 0x8000000F;
        private uint drag, markStart;
        private int grab;
        private bool thumbFocused;

        public VSTimeSliderExOcx(Control host)
        {
            this.host = host;
        }

        /// <summary>
        /// The ID is the caller's own; nothing here depends on it.
        /// </summary>
        public void Initialize(uint uID)
        {
        }

        public int SetRange(uint ulMin, uint ulMax)
        {
            this.min = ulMin;
            this.max = Math.Max(ulMin, ulMax);
            this.pos = Clamp(this.pos, this.min, this.max);
            this.ClampWindow();
            return 0;
        }

        public int GetRange(ref uint pulMin, ref uint pulMax)
        {
            pulMin = this.min;
            pulMax = this.max;
            return 0;
        }

        // Coloured items are not used by the program; the stand-in has none.
        public int AddItem(uint ulStart, uint ulEnd, uint ulColorIndex, ushort usType, uint ulUserValue) => -1;
        public int SetItem(int lIndex, uint ulStart, uint ulEnd, uint ulColorIndex, ushort usType, uint ulUserValue) => -1;
        public int DeleteItem(int lIndex) => -1;
        public void DeleteAllItem() { }
        public int GetItem(int lIndex, ref uint pulStart, ref uint pulEnd, ref uint pulColorIndex, ref ushort pusType, ref uint pulUserValue) => -1;
        public uint GetItemCount() => 0;

        public int AddIndex(uint ulPos, uint ulUserValue)
        {
            this.marks.Add(new[] { ulPos, ulUserValue });
            this.host.Invalidate();
            return this.marks.Count - 1;
        }

        public int SetIndex(int lIndex, uint ulPos, uint ulUserValue)
        {
            if (lIndex < 0 || lIndex >= this.marks.Count)
            {
                return -1;
            }
            this.marks[lIndex] = new[] { ulPos, ulUserValue };
            this.host.Invalidate();
            return 0;
        }

        public int DeleteIndex(int lIndex)
        {
            if (lIndex < 0 || lIndex >= this.marks.Count)
            {
                return -1;
            }
            this.marks.RemoveAt(lIndex);
            this.selected = this.selected == lIndex ? -1 : this.selected > lIndex ? this.selected - 1 : this.selected;
            this.host.Invalidate();
            return 0;
        }

        public void DeleteAllIndex()
        {
            this.marks.Clear();
            this.selected = -1;
            this.host.Invalidate();
        }

        public int GetIndex(int lIndex, ref uint pulPos, ref uint pulUserValue)
        {
            if (lIndex < 0 || lIndex >= this.marks.Count)
            {
                return -1;
            }
            pulPos = this.marks[lIndex][0];
            pulUserValue = this.marks[lIndex][1];
            return 0;
        }

        public uint GetIndexCount() => (uint) this.marks.Count;

        public uint PosToScreen(uint ulPos) => (uint) Math.Max(0, this.X(ulPos));

        public uint ScreenToPos(uint ulPixel) => this.PosAt((int) Math.Min(ulPixel, int.MaxValue));

        /// <summary>
        /// Clears items and marks; range and position stay.
        /// </summary>
        public void DeleteAll()
        {
            this.DeleteAllItem();
            this.DeleteAllIndex();
        }

        public uint FindObject(int x, int y)
        {
            if (y >= this.host.ClientSize.Height / 2)
            {
                return Math.Abs(x - this.X(this.pos)) <= Margin ? Thumb : 0;
            }
            if (this.style == 0)
            {
                return x >= this.X(this.zoomPos) && x <= this.X(this.zoomPos + this.zoomSize) ? Window : 0;
            }
            int best = -1;
            for (int i = 0; i < this.marks.Count; i++)
            {
                int d = Math.Abs(x - this.X(this.marks[i][0]));
                if (d <= Margin && (best < 0 || d < Math.Abs(x - this.X(this.marks[best][0]))))
                {
                    best = i;
                }
            }
            return best < 0 ? 0 : Mark + (uint) best;
        }

        public uint Pos
        {
            get => this.pos;
            set
            {
                this.pos = Clamp(value, this.min, this.max);
                this.host.Invalidate();
            }
        }

        public uint ZoomWindowSize
        {
            get => this.zoomSize;
            set
            {
                this.zoomSize = value;
                this.ClampWindow();
            }
        }

        public uint ZoomWindowPos
        {
            get => this.zoomPos;
            set
            {
                this.zoomPos = value;
                this.ClampWindow();
            }
        }

        public uint PageSize
        {
            get => this.pageSize;
            set => this.pageSize = value;
        }

        public ushort Style
        {
            get => this.style;
            set
            {
                this.style = value;
                this.ClampWindow();
            }
        }

        public int SelectedIndex
        {
            get => this.selected;
            set
            {
                this.selected = value;
                this.host.Invalidate();
            }
        }

        public uint BackColor
        {
            get => this.backColor;
            set
            {
                this.backColor = value;
                this.host.Invalidate();
            }
        }

        /// <summary>
        /// Keeps the zoom window inside the range; in style 0 the thumb stays inside the window.
        /// </summary>
        private void ClampWindow()
        {
            this.zoomSize = Math.Min(this.zoomSize, this.max - this.min);
            this.zoomPos = Clamp(this.zoomPos, this.min, this.max - this.zoomSize);
            if (this.style == 0)
            {
                this.pos = Clamp(this.pos, this.zoomPos, this.zoomPos + this.zoomSize);
            }
            this.host.Invalidate();
        }

        private static uint Clamp(uint v, uint lo, uint hi) => v < lo ? lo : v > hi ? hi : v;

        private int Width => Math.Max(1, this.host.ClientSize.Width - 2 * Margin);

        private int X(uint p) => this.max == this.min ? Margin : Margin + (int) Math.Round(((double) p - this.min) * this.Width / (this.max - this.min));

        private uint PosAt(int x) => (uint) Math.Min(this.max, Math.Max(this.min, Math.Round(this.min + (double) (x - Margin) * (this.max - this.min) / this.Width)));

        #region input and drawing (called by the host)
        internal void Paint(Graphics g)
        {
            Size size = this.host.ClientSize;
            int mid = size.Height / 2;
            using (Brush back = new SolidBrush(ColorTranslator.FromOle((int) this.backColor)))
            {
                g.FillRectangle(back, 0, 0, size.Width, size.Height);
            }
            g.FillRectangle(SystemBrushes.ControlDark, Margin, (mid + size.Height) / 2 - 2, this.Width, 4);
            if (this.style == 0)
            {
                int left = this.X(this.zoomPos), right = this.X(this.zoomPos + this.zoomSize);
                g.FillRectangle(Brushes.LightSteelBlue, left, 1, right - left, mid - 2);
                g.DrawRectangle(Pens.SteelBlue, left, 1, right - left, mid - 2);
            }
            else
            {
                for (int i = 0; i < this.marks.Count; i++)
                {
                    int x = this.X(this.marks[i][0]);
                    g.FillPolygon(i == this.selected ? Brushes.Red : Brushes.Navy, new[] { new Point(x - Margin, 1), new Point(x + Margin, 1), new Point(x, mid - 1) });
                }
            }
            Rectangle thumb = new Rectangle(this.X(this.pos) - Margin, mid + 1, 2 * Margin, size.Height - mid - 3);
            g.FillRectangle(this.thumbFocused ? Brushes.DarkOrange : Brushes.DimGray, thumb);
            g.DrawRectangle(Pens.Black, thumb);
        }

        /// <summary>
        /// A press on a mark selects it; on the zoom window starts moving it; elsewhere the thumb jumps to
        /// the pointer and follows it.
        /// </summary>
        internal void MouseDown(int x, int y)
        {
            uint obj = this.FindObject(x, y);
            if (obj >= Mark)
            {
                this.drag = obj;
                this.selected = (int) (obj - Mark);
                this.markStart = this.marks[this.selected][0];
                this.grab = x - this.X(this.markStart);
                this.host.Invalidate();
                this.Fire(s => s.SelectIndexChanged());
            }
            else if (obj == Window)
            {
                this.drag = Window;
                this.grab = x - this.X(this.zoomPos);
                this.Fire(s => s.DragStart(Window));
            }
            else
            {
                this.drag = Thumb;
                this.grab = obj == Thumb ? x - this.X(this.pos) : 0;
                this.SetThumbFocus(true);
                this.Fire(s => s.DragStart(Thumb));
                this.MoveTo(x);
            }
        }

        internal void MouseMove(int x, int y)
        {
            if (this.drag == 0)
            {
                this.SetThumbFocus(this.FindObject(x, y) == Thumb);
            }
            else
            {
                this.MoveTo(x);
            }
        }

        internal void MouseUp(int x, int y)
        {
            uint obj = this.drag;
            int i = (int) (obj - Mark);
            this.drag = 0;
            if (obj == Thumb || obj == Window)
            {
                this.Fire(s => s.DragEnd(obj));
            }
            else if (obj >= Mark && i < this.marks.Count && this.marks[i][0] != this.markStart)
            {
                this.Fire(s => s.IndexChanged(i));
            }
            this.SetThumbFocus(this.FindObject(x, y) == Thumb);
        }

        internal void MouseLeave()
        {
            if (this.drag == 0)
            {
                this.SetThumbFocus(false);
            }
        }

        private void MoveTo(int x)
        {
            uint p = this.PosAt(x - this.grab);
            if (this.drag == Thumb)
            {
                p = this.style == 0 ? Clamp(p, this.zoomPos, this.zoomPos + this.zoomSize) : p;
                if (p != this.pos)
                {
                    this.Pos = p;
                    this.Fire(s => s.PosChanged());
                }
            }
            else if (this.drag == Window)
            {
                uint old = this.zoomPos;
                this.ZoomWindowPos = p;
                if (this.zoomPos != old)
                {
                    this.Fire(s => s.ZoomWindowChanged());
                }
            }
            else if (this.drag >= Mark && this.drag - Mark < this.marks.Count)
            {
                this.marks[(int) (this.drag - Mark)][0] = p;
                this.host.Invalidate();
            }
        }

        private void SetThumbFocus(bool focused)
        {
            if (focused != this.thumbFocused)
            {
                this.thumbFocused = focused;
                this.host.Invalidate();
                this.Fire(s => s.ThumbFocused(focused ? 1 : 0));
            }
        }

        private void Fire(Action<_DVSTimeSliderExEvents> raise)
        {
            foreach (_DVSTimeSliderExEvents sink in new List<_DVSTimeSliderExEvents>(this.sinks.Values))
            {
                raise(sink);
            }
        }
        #endregion

        #region connection point
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DVSTimeSliderExEvents).GUID)
            {
                throw new COMException("no such connection point", unchecked((int) 0x80040200));
            }
            ppCP = this;
        }

        public void GetConnectionInterface(out Guid pIID) => pIID = typeof(_DVSTimeSliderExEvents).GUID;

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (_DVSTimeSliderExEvents) pUnkSink);
        }

        public void Unadvise(int dwCookie) => this.sinks.Remove(dwCookie);

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
        #endregion
    }
}
