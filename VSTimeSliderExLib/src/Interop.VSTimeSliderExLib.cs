/*
 * Connects managed code to a COM time-slider control and relays the control's outgoing
 * notifications to .NET delegates. VSTimeSliderExClass is the imported coclass, and the runtime
 * forwards its extern methods and properties to the COM object. Adding a handler makes the event
 * provider find the control's connection point on first use, wrap the handler in a new sink
 * helper, register that helper with Advise and keep it in a list together with the returned
 * cookie. The control then calls the sink's methods, and each sink forwards only to the one
 * delegate it holds. Removing a handler unadvises its sink by cookie, and removing the last sink
 * releases the connection point, so the next add starts over from Init.
 */
#pragma warning disable
namespace VSTimeSliderExLib
{
    using System;


    /// <summary>
    /// ClassInterfaceType.None gives the sink no class interface of its own, so the control reaches
    /// it only through _DVSTimeSliderExEvents, the interface it implements and is advised as.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DVSTimeSliderExEvents_SinkHelper : _DVSTimeSliderExEvents
    {
        /// <summary>
        /// The provider's add_ methods set exactly one of these eight delegate fields on each
        /// helper they create, so each Advise call carries one handler for one event.
        /// </summary>
        public _DVSTimeSliderExEvents_PosChangedEventHandler m_PosChangedDelegate;

        public _DVSTimeSliderExEvents_ZoomWindowChangedEventHandler m_ZoomWindowChangedDelegate;

        /// <summary>
        /// ItemChanged and IndexChanged handlers receive the control's int argument; DragStart and
        /// DragEnd handlers receive a uint.
        /// </summary>
        public _DVSTimeSliderExEvents_ItemChangedEventHandler m_ItemChangedDelegate;

        public _DVSTimeSliderExEvents_IndexChangedEventHandler m_IndexChangedDelegate;

        public _DVSTimeSliderExEvents_SelectIndexChangedEventHandler m_SelectIndexChangedDelegate;

        public _DVSTimeSliderExEvents_DragStartEventHandler m_DragStartDelegate;

        public _DVSTimeSliderExEvents_DragEndEventHandler m_DragEndDelegate;

        public _DVSTimeSliderExEvents_ThumbFocusedEventHandler m_ThumbFocusedDelegate;

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. The remove_ methods hand it
        /// back to Unadvise, so it is stored before the helper goes into the provider's list.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the control through the event interface. Every helper is advised on its own,
        /// so the control can call this on helpers that were created for other events; for those
        /// the delegate is null and the call does nothing.
        /// </summary>
        public void PosChanged()
        {
            if ((this.m_PosChangedDelegate != null))
            {
                this.m_PosChangedDelegate();
            }
        }

        /// <summary>
        /// Like PosChanged, this carries no argument, and it only reaches a handler if this helper
        /// was made by add_ZoomWindowChanged.
        /// </summary>
        public void ZoomWindowChanged()
        {
            if ((this.m_ZoomWindowChangedDelegate != null))
            {
                this.m_ZoomWindowChangedDelegate();
            }
        }

        /// <summary>
        /// The control's int argument is passed through unchanged; no range check happens here.
        /// </summary>
        public void ItemChanged(int a)
        {
            if ((this.m_ItemChangedDelegate != null))
            {
                this.m_ItemChangedDelegate(a);
            }
        }

        /// <summary>
        /// Same forwarding as ItemChanged, but it reads the IndexChanged slot, so only helpers made
        /// by add_IndexChanged react.
        /// </summary>
        public void IndexChanged(int a)
        {
            if ((this.m_IndexChangedDelegate != null))
            {
                this.m_IndexChangedDelegate(a);
            }
        }

        /// <summary>
        /// Takes no argument.
        /// </summary>
        public void SelectIndexChanged()
        {
            if ((this.m_SelectIndexChangedDelegate != null))
            {
                this.m_SelectIndexChangedDelegate();
            }
        }

        /// <summary>
        /// The uint argument goes to the handler unchanged; DragEnd forwards its own uint the same
        /// way.
        /// </summary>
        public void DragStart(uint a)
        {
            if ((this.m_DragStartDelegate != null))
            {
                this.m_DragStartDelegate(a);
            }
        }

        public void DragEnd(uint a)
        {
            if ((this.m_DragEndDelegate != null))
            {
                this.m_DragEndDelegate(a);
            }
        }

        /// <summary>
        /// Forwards the control's int argument to a handler added through add_ThumbFocused.
        /// </summary>
        public void ThumbFocused(int a)
        {
            if ((this.m_ThumbFocusedDelegate != null))
            {
                this.m_ThumbFocusedDelegate(a);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers; the provider is the only
        /// creator shown, and it builds one helper per subscription.
        /// </summary>
        internal _DVSTimeSliderExEvents_SinkHelper()
        {
            // The cookie stays zero until the provider stores the value from Advise.
            this.m_dwCookie = 0;
            // With every delegate null, a fresh helper ignores every event until the provider
            // fills in one slot.
            m_PosChangedDelegate = null;
            m_ZoomWindowChangedDelegate = null;
            m_ItemChangedDelegate = null;
            m_IndexChangedDelegate = null;
            m_SelectIndexChangedDelegate = null;
            m_DragStartDelegate = null;
            m_DragEndDelegate = null;
            m_ThumbFocusedDelegate = null;
        }
    }

    internal sealed partial class _DVSTimeSliderExEvents_EventProvider : _DVSTimeSliderExEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and used only by Init to look up the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Sink helpers for all eight events share this one list. It is null before the first add
        /// and again after the last helper is removed. It is read and changed only while holding
        /// the Monitor lock on this.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means no live connection; each add_ method checks it to decide whether Init has to
        /// run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from the add_ methods, inside the lock, when there is no connection point. It
        /// looks up the connection point and starts a new, empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint = null;
            // Identifier passed to FindConnectionPoint to pick the connection point. The
            // Guid(byte[]) constructor requires exactly 16 bytes.
            System.Guid guid = new System.Guid(new byte[] {
                    200,
                    94,
                    252,
                    189,
                    164,
                    27,
                    24,
                    69,
                    183,
                    63,
                    19,
                    41,
                    102,
                    188,
                    167,
                    54});

            // FindConnectionPoint is declared through ComTypes without a preserved signature, so a
            // failing lookup throws. The exception leaves both fields unchanged and leaves the
            // calling add_ method, whose finally block still releases the lock, so a later add can
            // try again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(ConnectionPoint));
            // A new list is needed here because remove_ sets the list to null when it drops the
            // connection point.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call makes a new subscription, even for a handler already added. Adding the same
        /// handler twice advises two helpers, and the control then calls it twice per event. A null
        /// h still gets an advised helper, but no remove can ever match it, because remove skips
        /// null slots.
        /// </summary>
        public void add_PosChanged(_DVSTimeSliderExEvents_PosChangedEventHandler h)
        {
            // All sixteen add and remove methods lock on this, so Init, Advise, list changes and
            // Unadvise never interleave between threads.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DVSTimeSliderExEvents_SinkHelper helper = new _DVSTimeSliderExEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is never listed. Any Init done just before stays in
                // place, leaving a connection point and a list that may be empty.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is recorded before the helper is listed, so any helper that remove_
                // can find already holds the cookie Unadvise needs.
                helper.m_dwCookie = cookie;
                helper.m_PosChangedDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scans the shared list for the first helper whose PosChanged slot equals h. Delegate
        /// equality compares the target and the method, so a new delegate for the same method on
        /// the same object still matches. One call removes at most one subscription. If nothing
        /// matches, or no list exists yet, nothing happens.
        /// </summary>
        public void remove_PosChanged(_DVSTimeSliderExEvents_PosChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // cnt is the count before removal. The loop breaks right after RemoveAt, so
                    // this count never indexes past the shrunken list, and cnt equal to 1 means
                    // the list is now empty.
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1))
                    {
                        _DVSTimeSliderExEvents_SinkHelper helper = ((_DVSTimeSliderExEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_PosChangedDelegate != null) 
                                    && helper.m_PosChangedDelegate.Equals(h)))
                        {
                            // The helper leaves the list before Unadvise, and both happen under
                            // the lock, so no other add or remove sees the helper half-removed.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The shared list counts helpers for every event. With one PosChanged
                            // and one DragEnd subscription, cnt is 2 when DragEnd is removed, so
                            // only Unadvise runs. Removing PosChanged after that finds cnt 1 and
                            // tears the connection down.
                            if ((cnt == 1))
                            {
                                // This releases the managed wrapper's reference to the connection
                                // point. The next add finds the field null and gets a new
                                // connection point through Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Nulling the list as well keeps the two fields in step: a later
                                // remove_ call does nothing, and a later add_ call runs Init.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscribe sequence as add_PosChanged, but h goes into the ZoomWindowChanged slot.
        /// The new helper therefore ignores every other event the control sends to it.
        /// </summary>
        public void add_ZoomWindowChanged(_DVSTimeSliderExEvents_ZoomWindowChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DVSTimeSliderExEvents_SinkHelper helper = new _DVSTimeSliderExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The other seven slots stay null from the helper's constructor.
                helper.m_ZoomWindowChangedDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on the ZoomWindowChanged slot. A helper made by another add_ method cannot
        /// be removed here even though it sits in the same list.
        /// </summary>
        public void remove_ZoomWindowChanged(_DVSTimeSliderExEvents_ZoomWindowChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1))
                    {
                        _DVSTimeSliderExEvents_SinkHelper helper = ((_DVSTimeSliderExEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_ZoomWindowChangedDelegate != null) 
                                    && helper.m_ZoomWindowChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The teardown check counts helpers of every kind, not just zoom
                            // subscriptions.
                            if ((cnt == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a handler for the int-carrying ItemChanged notification; otherwise the steps
        /// are those of add_PosChanged.
        /// </summary>
        public void add_ItemChanged(_DVSTimeSliderExEvents_ItemChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DVSTimeSliderExEvents_SinkHelper helper = new _DVSTimeSliderExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ItemChangedDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first ItemChanged subscription whose delegate equals h. Any further
        /// duplicates stay advised until they are removed by more calls.
        /// </summary>
        public void remove_ItemChanged(_DVSTimeSliderExEvents_ItemChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1))
                    {
                        _DVSTimeSliderExEvents_SinkHelper helper = ((_DVSTimeSliderExEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_ItemChangedDelegate != null) 
                                    && helper.m_ItemChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The connection point is released only when this removal empties the
                            // shared list.
                            if ((cnt == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an IndexChanged handler. It is kept apart from the ItemChanged handlers by
        /// using a different slot on its own helper.
        /// </summary>
        public void add_IndexChanged(_DVSTimeSliderExEvents_IndexChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DVSTimeSliderExEvents_SinkHelper helper = new _DVSTimeSliderExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_IndexChangedDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A helper made by add_IndexChanged can only be found through its IndexChanged slot, so
        /// removal must use the same event.
        /// </summary>
        public void remove_IndexChanged(_DVSTimeSliderExEvents_IndexChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1))
                    {
                        _DVSTimeSliderExEvents_SinkHelper helper = ((_DVSTimeSliderExEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_IndexChangedDelegate != null) 
                                    && helper.m_IndexChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: three subscriptions of any kind give cnt 3, so removing one
                            // only unadvises it, and the connection point stays.
                            if ((cnt == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers a handler for the argument-less SelectIndexChanged notification.
        /// </summary>
        public void add_SelectIndexChanged(_DVSTimeSliderExEvents_SelectIndexChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DVSTimeSliderExEvents_SinkHelper helper = new _DVSTimeSliderExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SelectIndexChangedDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If the list is null, because nothing has been added yet or everything was removed, the
        /// method returns without touching the connection point.
        /// </summary>
        public void remove_SelectIndexChanged(_DVSTimeSliderExEvents_SelectIndexChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1))
                    {
                        _DVSTimeSliderExEvents_SinkHelper helper = ((_DVSTimeSliderExEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_SelectIndexChangedDelegate != null) 
                                    && helper.m_SelectIndexChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers a DragStart handler, which receives the control's uint argument.
        /// </summary>
        public void add_DragStart(_DVSTimeSliderExEvents_DragStartEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DVSTimeSliderExEvents_SinkHelper helper = new _DVSTimeSliderExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DragStartDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one DragStart subscription; the break after a match keeps any later duplicates
        /// in place.
        /// </summary>
        public void remove_DragStart(_DVSTimeSliderExEvents_DragStartEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1))
                    {
                        _DVSTimeSliderExEvents_SinkHelper helper = ((_DVSTimeSliderExEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_DragStartDelegate != null) 
                                    && helper.m_DragStartDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers a DragEnd handler; apart from the slot it fills, it follows the same steps as
        /// add_DragStart.
        /// </summary>
        public void add_DragEnd(_DVSTimeSliderExEvents_DragEndEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DVSTimeSliderExEvents_SinkHelper helper = new _DVSTimeSliderExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DragEndDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvise is given the cookie recorded when this helper was advised, not a value that
        /// depends on its position in the list.
        /// </summary>
        public void remove_DragEnd(_DVSTimeSliderExEvents_DragEndEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1))
                    {
                        _DVSTimeSliderExEvents_SinkHelper helper = ((_DVSTimeSliderExEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_DragEndDelegate != null) 
                                    && helper.m_DragEndDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers a ThumbFocused handler, which receives an int from the control.
        /// </summary>
        public void add_ThumbFocused(_DVSTimeSliderExEvents_ThumbFocusedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DVSTimeSliderExEvents_SinkHelper helper = new _DVSTimeSliderExEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ThumbFocusedDelegate = h;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Last of the eight removal methods; it keeps the same lock, match, unadvise and teardown
        /// order as the others.
        /// </summary>
        public void remove_ThumbFocused(_DVSTimeSliderExEvents_ThumbFocusedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1))
                    {
                        _DVSTimeSliderExEvents_SinkHelper helper = ((_DVSTimeSliderExEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((helper.m_ThumbFocusedDelegate != null) 
                                    && helper.m_ThumbFocusedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Once this runs with cnt 1, both fields are null again, the same
                            // state as right after construction.
                            if ((cnt == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; no COM call happens until the first add. The explicit cast
        /// throws InvalidCastException if the object does not expose IConnectionPointContainer.
        /// </summary>
        public _DVSTimeSliderExEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            // Looks up a non-public instance Finalize method on the runtime type by reflection and
            // invokes it directly.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            // Suppressing finalization afterwards stops the garbage collector from running the
            // same finalizer a second time.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ComImport with this Guid makes the class a runtime-callable wrapper: new activates the COM
    /// class, and calls go to the COM object. ComSourceInterfaces names the outgoing interface by
    /// full type name, in a list separated by null characters and ended by two of them.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CC5D1EAF-5FCD-4A51-A9A9-55988CF5CC3E")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VSTimeSliderExLib._DVSTimeSliderExEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class VSTimeSliderExClass : _DVSTimeSliderEx, VSTimeSliderEx, _DVSTimeSliderExEvents_Event
    {

        /// <summary>
        /// extern with InternalCall means there is no managed body; the runtime routes the call to
        /// the COM object by DispId 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize(uint uID);


        /// <summary>
        /// With PreserveSig, the int comes back unchanged from the control and is not turned into
        /// an exception, so callers see failures only in this value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetRange(uint ulMin, uint ulMax);


        /// <summary>
        /// The ref arguments marshal both ways: the current values go in, and the control's range
        /// values come back in them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetRange(ref uint pulMin, ref uint pulMax);


        /// <summary>
        /// Adds an item built from start, end, color index, type and user value; the int result is
        /// the control's raw return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddItem(uint ulStart, uint ulEnd, uint ulColorIndex, ushort usType, uint ulUserValue);


        /// <summary>
        /// Takes the same five values as AddItem plus a signed item index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetItem(int lIndex, uint ulStart, uint ulEnd, uint ulColorIndex, ushort usType, uint ulUserValue);


        /// <summary>
        /// The signed index is passed through without any managed check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int DeleteItem(int lIndex);


        /// <summary>
        /// Returns nothing, so under PreserveSig this call gives the caller no status at all.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAllItem();


        /// <summary>
        /// Five ref arguments return the stored fields, in the same order AddItem takes them; the
        /// int is the control's status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetItem(int lIndex, ref uint pulStart, ref uint pulEnd, ref uint pulColorIndex, ref ushort pusType, ref uint pulUserValue);


        /// <summary>
        /// The count is a uint, while the item methods take a signed int index, so a loop over
        /// items has to convert between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint GetItemCount();


        /// <summary>
        /// DispIds jump from 9 to 18 here. Dispatch ids are fixed by the control, so they must
        /// match its type library and must not be renumbered.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AddIndex(uint ulPos, uint ulUserValue);


        /// <summary>
        /// Updates position and user value at a signed index; the result is returned raw.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetIndex(int lIndex, uint ulPos, uint ulUserValue);


        /// <summary>
        /// Index entries have their own delete and count methods, separate from the item methods
        /// above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int DeleteIndex(int lIndex);


        /// <summary>
        /// Clears only the index entries; DeleteAll at DispId 30 is a separate call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAllIndex();


        /// <summary>
        /// The two ref arguments receive the position and user value stored at lIndex.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetIndex(int lIndex, ref uint pulPos, ref uint pulUserValue);


        /// <summary>
        /// Like GetItemCount, this returns a uint count, while GetIndex takes an int index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint GetIndexCount();


        /// <summary>
        /// Converts a slider position to a screen value; ScreenToPos takes the opposite direction.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint PosToScreen(uint ulPos);


        /// <summary>
        /// Both take and return uint, so a pixel value left of the origin cannot be passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint ScreenToPos(uint ulPixel);


        /// <summary>
        /// Has no return value, so the caller cannot learn from this call whether anything was
        /// cleared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAll();


        /// <summary>
        /// The coordinates are signed ints, while the result is a uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint FindObject(int x, int y);

        /// <summary>
        /// The property accessors carry no PreserveSig. A failure reported by the control therefore
        /// surfaces as an exception, unlike the int-returning methods above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern uint Pos {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }

        /// <summary>
        /// The zoom window's size and position are separate dispatch properties, so setting both
        /// takes two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern uint ZoomWindowSize {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }

        /// <summary>
        /// Reads or writes the zoom window's position through DispId 14.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern uint ZoomWindowPos {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }

        /// <summary>
        /// The even DispIds 10 through 16 are used for the properties; the odd ids between them are
        /// not declared here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern uint PageSize {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }

        /// <summary>
        /// A ushort, the same width as the item type argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern ushort Style {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }

        /// <summary>
        /// A signed int, unlike most of the uint values in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern int SelectedIndex {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }

        /// <summary>
        /// The color is passed as a plain uint, with no managed color type in between.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern uint BackColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
    }

    /// <summary>
    /// Coclass interface of the VSTimeSliderEx control; it adds nothing to the dispatch interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DB349E2B-786B-4777-9561-EAADB93878C1")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(VSTimeSliderExClass))]
    public interface VSTimeSliderEx : _DVSTimeSliderEx, _DVSTimeSliderExEvents_Event
    {
    }

    /// <summary>
    /// Event interface of the control's coclass; nothing subscribes through it.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DVSTimeSliderExEvents), typeof(_DVSTimeSliderExEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _DVSTimeSliderExEvents_Event
    {
    }
}
