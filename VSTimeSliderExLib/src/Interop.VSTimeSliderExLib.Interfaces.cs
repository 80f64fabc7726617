/*
 * Declares the managed view of a COM control's two dispatch interfaces, plus one delegate per
 * event, so .NET code can drive the control and handle its callbacks. Calls on _DVSTimeSliderEx
 * and callbacks on _DVSTimeSliderExEvents both go through IDispatch, where each member is looked
 * up by its DispId rather than its position, so the ids here must match those the control
 * publishes. Items, indexes and the range are written and read through paired Add/Set/Get/Delete
 * members, and the control reports changes back through the event interface, whose methods the
 * delegates mirror one for one.
 */
namespace VSTimeSliderExLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch interface of the VSTimeSliderEx control, used to set up and query the timeline.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DB349E2B-786B-4777-9561-EAADB93878C1")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _DVSTimeSliderEx {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void Initialize(uint uID);
        
        /// <summary>
        /// The int result is whatever the control returns, and this declaration fixes no meaning
        /// for it, so callers should check it against the control's own result codes rather than
        /// assume a value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetRange(uint ulMin, uint ulMax);
        
        /// <summary>
        /// Both bounds come back through ref parameters, which C# requires to be assigned before
        /// the call, e.g. declare uint min = 0, max = 0, pass ref min, ref max, then read them
        /// afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int GetRange(ref uint pulMin, ref uint pulMax);
        
        /// <summary>
        /// The five item values appear in the same order here, after SetItem's index and as
        /// GetItem's ref outputs, so one item keeps the same shape through all three calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddItem(uint ulStart, uint ulEnd, uint ulColorIndex, ushort usType, uint ulUserValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetItem(int lIndex, uint ulStart, uint ulEnd, uint ulColorIndex, ushort usType, uint ulUserValue);
        
        /// <summary>
        /// Item positions are signed int while GetItemCount returns uint, so a loop over items
        /// needs a cast, e.g. for (int i = 0; i &lt; (int)GetItemCount(); i++).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int DeleteItem(int lIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void DeleteAllItem();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int GetItem(int lIndex, ref uint pulStart, ref uint pulEnd, ref uint pulColorIndex, ref ushort pusType, ref uint pulUserValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint GetItemCount();
        
        /// <summary>
        /// Index entries carry only a position and a user value, with no end, colour or type. The
        /// DispIds jump from 9 to 18 here, and these numbers must stay exactly as they are, since
        /// dispatch finds members by them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int AddIndex(uint ulPos, uint ulUserValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int SetIndex(int lIndex, uint ulPos, uint ulUserValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int DeleteIndex(int lIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void DeleteAllIndex();
        
        /// <summary>
        /// Mirrors GetItem: both outputs are ref parameters that must be initialised before the
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        int GetIndex(int lIndex, ref uint pulPos, ref uint pulUserValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint GetIndexCount();
        
        /// <summary>
        /// PosToScreen and ScreenToPos take and return uint, so a negative value cannot be passed
        /// directly. An unchecked cast of a mouse coordinate of -1 becomes 4294967295, so such
        /// input has to be checked before converting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint PosToScreen(uint ulPos);
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint ScreenToPos(uint ulPixel);
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void DeleteAll();

        /// <summary>
        /// Takes signed coordinates, unlike ScreenToPos. Its uint result is the same type that
        /// DragStart and DragEnd pass as ulObject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        uint FindObject(int x, int y);

        /// <summary>
        /// Each property uses a single DispId for both get and set. IDispatch tells them apart by
        /// the kind of call (property get or put), not by the id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        uint Pos { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        uint ZoomWindowSize { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(14)]
        uint ZoomWindowPos { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(16)]
        uint PageSize { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(26)]
        ushort Style { get; set; }

        /// <summary>
        /// Signed like the lIndex parameters, so it can be assigned from one without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int SelectedIndex { get; set; }

        /// <summary>
        /// Holds a raw 32-bit value rather than a System.Drawing.Color, so any conversion is left
        /// to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        uint BackColor { get; set; }
    }

    /// <summary>
    /// Event dispatch interface of the VSTimeSliderEx control.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BDFC5EC8-1BA4-4518-B73F-132966BCA736")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _DVSTimeSliderExEvents {
        
        /// <summary>
        /// A sink implementing this interface must answer Invoke for DispIds 1 to 8. These numbers
        /// overlap those of _DVSTimeSliderEx, but they belong to a separate interface and do not
        /// clash.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void PosChanged();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void ZoomWindowChanged();
        
        /// <summary>
        /// The index arrives as int, the same type GetItem and GetIndex accept, so a handler can
        /// read the changed entry back without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void ItemChanged(int lIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void IndexChanged(int lIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void SelectIndexChanged();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void DragStart(uint ulObject);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void DragEnd(uint ulObject);
        
        /// <summary>
        /// The focus state arrives as an int, not a bool, so handlers receive the raw value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        void ThumbFocused(int lFocused);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of COM export. Each delegate has the same
    /// parameters as the event method named after its _DVSTimeSliderExEvents_ prefix, so a handler
    /// matches that event's arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVSTimeSliderExEvents_PosChangedEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVSTimeSliderExEvents_ZoomWindowChangedEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVSTimeSliderExEvents_ItemChangedEventHandler(int lIndex);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVSTimeSliderExEvents_IndexChangedEventHandler(int lIndex);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVSTimeSliderExEvents_SelectIndexChangedEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVSTimeSliderExEvents_DragStartEventHandler(uint ulObject);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVSTimeSliderExEvents_DragEndEventHandler(uint ulObject);

    /// <summary>
    /// Like the other delegates, its parameter type must stay in step with ThumbFocused above.
    /// Changing one without the other breaks the match.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DVSTimeSliderExEvents_ThumbFocusedEventHandler(int lFocused);
}
