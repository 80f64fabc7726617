/*
 * Wraps an ActiveX COM control as a Windows Forms control and turns its COM events into ordinary
 * .NET events. AxHost creates the COM object from the class id, and AxVSTimeSliderEx keeps its
 * dispatch interface in ocx after AttachInterfaces. Every method and property then forwards to
 * ocx, and throws InvalidActiveXStateException while ocx is null. CreateSink registers an
 * AxVSTimeSliderExEventMulticaster with the object's connection point. When the COM control calls
 * the multicaster, it wraps the arguments in a small argument class and calls the matching
 * internal Raise method on the parent, which invokes the handlers attached through the public
 * events.
 */
namespace AxVSTimeSliderExLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using VSTimeSliderExLib;

    /// <summary>
    /// The GUID here and the string passed to the base constructor are the same value, and AxHost
    /// uses it to create the COM object. DefaultEvent makes PosChanged the event a designer wires
    /// up on double-click, and DesignTimeVisible lets the control appear in the designer toolbox.
    /// </summary>
    [AxHost.Clsid("{cc5d1eaf-5fcd-4a51-a9a9-55988cf5cc3e}"), DefaultEvent("PosChanged"), DesignTimeVisible(true)]
    public class AxVSTimeSliderEx : AxHost
    {
        /// <summary>
        /// Backing delegates for the public events declared at the end of the class. Null means no
        /// handler is attached, and each Raise method checks for that before invoking.
        /// </summary>
        private EventHandler PosChangedEvent;
        private EventHandler SelectIndexChangedEvent;
        private EventHandler ZoomWindowChangedEvent;
        private _DVSTimeSliderExEvents_DragEndEventHandler DragEndEvent;
        private _DVSTimeSliderExEvents_DragStartEventHandler DragStartEvent;
        private _DVSTimeSliderExEvents_IndexChangedEventHandler IndexChangedEventEvent;
        private _DVSTimeSliderExEvents_ItemChangedEventHandler ItemChangedEvent;
        private _DVSTimeSliderExEvents_ThumbFocusedEventHandler ThumbFocusedEvent;
        /// <summary>
        /// Sink object handed to the COM connection point in CreateSink. It keeps a reference back
        /// to this control so incoming COM calls can reach the Raise methods.
        /// </summary>
        private AxVSTimeSliderExEventMulticaster eventMulticaster;
        /// <summary>
        /// Live connection to the COM control's event source, made in CreateSink and broken in
        /// DetachSink. It stays null if CreateSink failed.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Dispatch interface of the created COM object, set in AttachInterfaces. While it is null,
        /// every wrapper member throws InvalidActiveXStateException instead of calling through.
        /// </summary>
        private _DVSTimeSliderEx ocx;
        /// <summary>
        /// AxHost parses this class id string to know which COM class to create. No interface is
        /// usable until AttachInterfaces has run.
        /// </summary>
        public AxVSTimeSliderEx()
            : base("cc5d1eaf-5fcd-4a51-a9a9-55988cf5cc3e")
        {
        }

        public virtual int AddIndex(uint ulPos, uint ulUserValue)
        {
            // Guards against use before AttachInterfaces has stored the interface. The exception
            // carries the member name and marks the access as a method call.
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int result from the COM control is returned unchanged; this wrapper gives it no
            // meaning and does not check it.
            return this.ocx.AddIndex(ulPos, ulUserValue);
        }

        /// <summary>
        /// All five values are forwarded positionally, so their order has to stay in step with the
        /// COM signature and with SetItem and GetItem.
        /// </summary>
        public virtual int AddItem(uint ulStart, uint ulEnd, uint ulColorIndex, ushort usType, uint ulUserValue)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddItem(ulStart, ulEnd, ulColorIndex, usType, ulUserValue);
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. GetOcx returns that object, and the cast
        /// selects its _DVSTimeSliderEx interface. If either step throws, the exception is
        /// discarded and ocx stays null, so the failure shows up later as
        /// InvalidActiveXStateException on the first member access.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (_DVSTimeSliderEx) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hidden keeps the Windows Forms designer from writing this value into generated code, so
        /// it can only be set at run time. DispId ties the property to the COM dispatch member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(26)]
        public virtual ushort Style
        {
            get
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Style", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Style;
            }
            set
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Style", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Style = value;
            }
        }

        /// <summary>
        /// Forwards straight to COM; any clearing of items and indexes happens inside the control,
        /// not in this wrapper.
        /// </summary>
        public virtual void DeleteAll()
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteAll();
        }

        public virtual void DeleteAllIndex()
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteAllIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteAllIndex();
        }

        public virtual void DeleteAllItem()
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteAllItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteAllItem();
        }

        /// <summary>
        /// lIndex is signed and passed as is, with no range check on this side. Out-of-range
        /// handling is left to the COM control's result.
        /// </summary>
        public virtual int DeleteIndex(int lIndex)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteIndex(lIndex);
        }

        public virtual int DeleteItem(int lIndex)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteItem(lIndex);
        }

        /// <summary>
        /// AxHost calls this when it tears down event handling. Any exception from Disconnect is
        /// discarded so that teardown continues, including when cookie was never created.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes signed screen coordinates but returns the COM control's unsigned result unchanged.
        /// </summary>
        public virtual uint FindObject(int x, int y)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FindObject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.FindObject(x, y);
        }

        /// <summary>
        /// pulPos and pulUserValue are ref, so the caller passes initialized variables and reads
        /// the values the COM control wrote into them after the call.
        /// </summary>
        public virtual int GetIndex(int lIndex, ref uint pulPos, ref uint pulUserValue)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetIndex(lIndex, ref pulPos, ref pulUserValue);
        }

        public virtual uint GetIndexCount()
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetIndexCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetIndexCount();
        }

        /// <summary>
        /// Five values come back through ref parameters, in the same order that AddItem and SetItem
        /// take them.
        /// </summary>
        public virtual int GetItem(int lIndex, ref uint pulStart, ref uint pulEnd, ref uint pulColorIndex, ref ushort pusType, ref uint pulUserValue)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetItem(lIndex, ref pulStart, ref pulEnd, ref pulColorIndex, ref pusType, ref pulUserValue);
        }

        public virtual uint GetItemCount()
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetItemCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetItemCount();
        }

        /// <summary>
        /// Both bounds come back through ref parameters. The pair mirrors SetRange's arguments.
        /// </summary>
        public virtual int GetRange(ref uint pulMin, ref uint pulMax)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetRange(ref pulMin, ref pulMax);
        }

        public virtual void Initialize(uint uID)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Initialize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Initialize(uID);
        }

        /// <summary>
        /// Conversion is done entirely by the COM control. Both input and result are unsigned.
        /// </summary>
        public virtual uint PosToScreen(uint ulPos)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PosToScreen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PosToScreen(ulPos);
        }

        /// <summary>
        /// Because ulPixel is unsigned, a negative pixel offset from an int coordinate would need
        /// an explicit cast before it can be passed.
        /// </summary>
        public virtual uint ScreenToPos(uint ulPixel)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ScreenToPos", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ScreenToPos(ulPixel);
        }

        public virtual int SetIndex(int lIndex, uint ulPos, uint ulUserValue)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetIndex(lIndex, ulPos, ulUserValue);
        }

        public virtual int SetItem(int lIndex, uint ulStart, uint ulEnd, uint ulColorIndex, ushort usType, uint ulUserValue)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetItem(lIndex, ulStart, ulEnd, ulColorIndex, usType, ulUserValue);
        }

        public virtual int SetRange(uint ulMin, uint ulMax)
        {
            if ((object) this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetRange(ulMin, ulMax);
        }

        /// <summary>
        /// Unlike the unsigned positions, the selected index is a signed int, matching the lIndex
        /// parameters used elsewhere.
        /// </summary>
        [DispId(28), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelectedIndex
        {
            get
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SelectedIndex", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelectedIndex;
            }
            set
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SelectedIndex", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SelectedIndex = value;
            }
        }

        /// <summary>
        /// The COM property holds an OLE color number, as the ComAliasName of System.UInt32
        /// indicates. The getter converts it with GetColorFromOleColor and the setter converts back
        /// with GetOleColorFromColor. It is separate from the BackColor inherited from Control,
        /// which does not reach this COM property.
        /// </summary>
        [ComAliasName("System.UInt32"), DispId(31), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color CtlBackColor
        {
            get
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(this.ocx.BackColor);
            }
            set
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackColor = AxHost.GetOleColorFromColor(value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(16)]
        public virtual uint PageSize
        {
            get
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PageSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PageSize;
            }
            set
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PageSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PageSize = value;
            }
        }

        /// <summary>
        /// Setting Pos only forwards the value. Whether the COM control then fires PosChanged is
        /// decided inside the control, not here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual uint Pos
        {
            get
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Pos", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Pos;
            }
            set
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Pos", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Pos = value;
            }
        }

        /// <summary>
        /// Paired with ZoomWindowSize; each setter forwards on its own, so updating both means two
        /// separate COM calls.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(14)]
        public virtual uint ZoomWindowPos
        {
            get
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ZoomWindowPos", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ZoomWindowPos;
            }
            set
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ZoomWindowPos", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ZoomWindowPos = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual uint ZoomWindowSize
        {
            get
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ZoomWindowSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ZoomWindowSize;
            }
            set
            {
                if ((object) this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ZoomWindowSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ZoomWindowSize = value;
            }
        }

        /// <summary>
        /// AxHost calls this to hook up events, and it relies on ocx having been set by
        /// AttachInterfaces. The cookie connects eventMulticaster to the object's connection point
        /// for _DVSTimeSliderExEvents, so COM events arrive as calls on the multicaster. If any
        /// step throws, nothing is connected and none of the public events will fire, with no error
        /// reported.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxVSTimeSliderExEventMulticaster(this);
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DVSTimeSliderExEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by the multicaster with this control as sender, so handlers see the
        /// AxVSTimeSliderEx rather than the raw COM object.
        /// </summary>
        internal void RaiseOnDragEnd(object sender, _DVSTimeSliderExEvents_DragEndEvent e)
        {
            if (this.DragEndEvent != null)
            {
                this.DragEndEvent(sender, e);
            }
        }

        internal void RaiseOnDragStart(object sender, _DVSTimeSliderExEvents_DragStartEvent e)
        {
            if (this.DragStartEvent != null)
            {
                this.DragStartEvent(sender, e);
            }
        }

        /// <summary>
        /// IndexChangedEventEvent is the backing delegate of the IndexChanged event.
        /// </summary>
        internal void RaiseOnIndexChanged(object sender, _DVSTimeSliderExEvents_IndexChangedEvent e)
        {
            if (this.IndexChangedEventEvent != null)
            {
                this.IndexChangedEventEvent(sender, e);
            }
        }

        internal void RaiseOnItemChanged(object sender, _DVSTimeSliderExEvents_ItemChangedEvent e)
        {
            if (this.ItemChangedEvent != null)
            {
                this.ItemChangedEvent(sender, e);
            }
        }

        internal void RaiseOnPosChanged(object sender, EventArgs e)
        {
            if (this.PosChangedEvent != null)
            {
                this.PosChangedEvent(sender, e);
            }
        }

        internal void RaiseOnSelectIndexChanged(object sender, EventArgs e)
        {
            if (this.SelectIndexChangedEvent != null)
            {
                this.SelectIndexChangedEvent(sender, e);
            }
        }

        internal void RaiseOnThumbFocused(object sender, _DVSTimeSliderExEvents_ThumbFocusedEvent e)
        {
            if (this.ThumbFocusedEvent != null)
            {
                this.ThumbFocusedEvent(sender, e);
            }
        }

        internal void RaiseOnZoomWindowChanged(object sender, EventArgs e)
        {
            if (this.ZoomWindowChangedEvent != null)
            {
                this.ZoomWindowChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Synchronized locks on this instance during add and remove, so handlers attached at the
        /// same moment from different threads are not lost. Delegate.Remove on a handler that isn't
        /// attached leaves the list unchanged, and removing the last one sets the field back to
        /// null.
        /// </summary>
        public event _DVSTimeSliderExEvents_DragEndEventHandler DragEnd
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DragEndEvent = (_DVSTimeSliderExEvents_DragEndEventHandler) Delegate.Combine(this.DragEndEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DragEndEvent = (_DVSTimeSliderExEvents_DragEndEventHandler) Delegate.Remove(this.DragEndEvent, value);
            }
        }

        public event _DVSTimeSliderExEvents_DragStartEventHandler DragStart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DragStartEvent = (_DVSTimeSliderExEvents_DragStartEventHandler) Delegate.Combine(this.DragStartEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DragStartEvent = (_DVSTimeSliderExEvents_DragStartEventHandler) Delegate.Remove(this.DragStartEvent, value);
            }
        }

        public event _DVSTimeSliderExEvents_IndexChangedEventHandler IndexChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IndexChangedEventEvent = (_DVSTimeSliderExEvents_IndexChangedEventHandler) Delegate.Combine(this.IndexChangedEventEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IndexChangedEventEvent = (_DVSTimeSliderExEvents_IndexChangedEventHandler) Delegate.Remove(this.IndexChangedEventEvent, value);
            }
        }

        public event _DVSTimeSliderExEvents_ItemChangedEventHandler ItemChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ItemChangedEvent = (_DVSTimeSliderExEvents_ItemChangedEventHandler) Delegate.Combine(this.ItemChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ItemChangedEvent = (_DVSTimeSliderExEvents_ItemChangedEventHandler) Delegate.Remove(this.ItemChangedEvent, value);
            }
        }

        /// <summary>
        /// PosChanged is the class's DefaultEvent and carries no data. Handlers read the current
        /// state from the sender.
        /// </summary>
        public event EventHandler PosChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PosChangedEvent = (EventHandler) Delegate.Combine(this.PosChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PosChangedEvent = (EventHandler) Delegate.Remove(this.PosChangedEvent, value);
            }
        }

        public event EventHandler SelectIndexChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SelectIndexChangedEvent = (EventHandler) Delegate.Combine(this.SelectIndexChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SelectIndexChangedEvent = (EventHandler) Delegate.Remove(this.SelectIndexChangedEvent, value);
            }
        }

        public event _DVSTimeSliderExEvents_ThumbFocusedEventHandler ThumbFocused
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ThumbFocusedEvent = (_DVSTimeSliderExEvents_ThumbFocusedEventHandler) Delegate.Combine(this.ThumbFocusedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ThumbFocusedEvent = (_DVSTimeSliderExEvents_ThumbFocusedEventHandler) Delegate.Remove(this.ThumbFocusedEvent, value);
            }
        }

        public event EventHandler ZoomWindowChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ZoomWindowChangedEvent = (EventHandler) Delegate.Combine(this.ZoomWindowChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ZoomWindowChangedEvent = (EventHandler) Delegate.Remove(this.ZoomWindowChangedEvent, value);
            }
        }
    }

    /// <summary>
    /// ulObject is a public, writable field. The multicaster drops the instance as soon as the
    /// handlers return, so a change made by a handler never goes back to the COM control.
    /// </summary>
    public class _DVSTimeSliderExEvents_DragEndEvent
    {
        public uint ulObject;

        public _DVSTimeSliderExEvents_DragEndEvent(uint ulObject)
        {
            this.ulObject = ulObject;
        }
    }

    public class _DVSTimeSliderExEvents_DragStartEvent
    {
        public uint ulObject;

        public _DVSTimeSliderExEvents_DragStartEvent(uint ulObject)
        {
            this.ulObject = ulObject;
        }
    }

    /// <summary>
    /// Carries the index reported by the COM control, passed through unchanged from the
    /// multicaster.
    /// </summary>
    public class _DVSTimeSliderExEvents_IndexChangedEvent
    {
        public int lIndex;

        public _DVSTimeSliderExEvents_IndexChangedEvent(int lIndex)
        {
            this.lIndex = lIndex;
        }
    }

    public class _DVSTimeSliderExEvents_ItemChangedEvent
    {
        public int lIndex;

        public _DVSTimeSliderExEvents_ItemChangedEvent(int lIndex)
        {
            this.lIndex = lIndex;
        }
    }

    /// <summary>
    /// lFocused is passed through exactly as the COM control sent it; this class gives it no
    /// meaning.
    /// </summary>
    public class _DVSTimeSliderExEvents_ThumbFocusedEvent
    {
        public int lFocused;

        public _DVSTimeSliderExEvents_ThumbFocusedEvent(int lFocused)
        {
            this.lFocused = lFocused;
        }
    }

    /// <summary>
    /// ClassInterface(None) exposes to COM only the interfaces this class implements, so the
    /// connection point reaches it through _DVSTimeSliderExEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxVSTimeSliderExEventMulticaster : _DVSTimeSliderExEvents
    {
        /// <summary>
        /// Control that receives every event. It is set once in the constructor and never changed.
        /// </summary>
        private AxVSTimeSliderEx parent;

        public AxVSTimeSliderExEventMulticaster(AxVSTimeSliderEx parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Entry point the COM control calls through the connection point. It wraps ulObject in a
        /// new argument object and raises DragEnd on the parent, with the parent as sender.
        /// </summary>
        public virtual void DragEnd(uint ulObject)
        {
            _DVSTimeSliderExEvents_DragEndEvent e = new _DVSTimeSliderExEvents_DragEndEvent(ulObject);
            this.parent.RaiseOnDragEnd(this.parent, e);
        }

        public virtual void DragStart(uint ulObject)
        {
            _DVSTimeSliderExEvents_DragStartEvent e = new _DVSTimeSliderExEvents_DragStartEvent(ulObject);
            this.parent.RaiseOnDragStart(this.parent, e);
        }

        public virtual void IndexChanged(int lIndex)
        {
            _DVSTimeSliderExEvents_IndexChangedEvent e = new _DVSTimeSliderExEvents_IndexChangedEvent(lIndex);
            this.parent.RaiseOnIndexChanged(this.parent, e);
        }

        public virtual void ItemChanged(int lIndex)
        {
            _DVSTimeSliderExEvents_ItemChangedEvent e = new _DVSTimeSliderExEvents_ItemChangedEvent(lIndex);
            this.parent.RaiseOnItemChanged(this.parent, e);
        }

        /// <summary>
        /// A fresh EventArgs is created on each call. The COM control sends no data for this event.
        /// </summary>
        public virtual void PosChanged()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnPosChanged(this.parent, e);
        }

        public virtual void SelectIndexChanged()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnSelectIndexChanged(this.parent, e);
        }

        /// <summary>
        /// lFocused is copied into the argument object before the parent's handlers run.
        /// </summary>
        public virtual void ThumbFocused(int lFocused)
        {
            _DVSTimeSliderExEvents_ThumbFocusedEvent e = new _DVSTimeSliderExEvents_ThumbFocusedEvent(lFocused);
            this.parent.RaiseOnThumbFocused(this.parent, e);
        }

        public virtual void ZoomWindowChanged()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnZoomWindowChanged(this.parent, e);
        }
    }
}
