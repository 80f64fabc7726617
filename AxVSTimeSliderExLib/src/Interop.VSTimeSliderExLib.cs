/*
 * Declares the handler delegate types for the five control events that carry data. Each takes the
 * sender and the matching argument class declared with AxVSTimeSliderEx, while the three events
 * without data use EventHandler.
 */
namespace AxVSTimeSliderExLib {
    using System.Windows.Forms;
    
    
    public delegate void _DVSTimeSliderExEvents_ItemChangedEventHandler(object sender, _DVSTimeSliderExEvents_ItemChangedEvent e);
    
    public delegate void _DVSTimeSliderExEvents_IndexChangedEventHandler(object sender, _DVSTimeSliderExEvents_IndexChangedEvent e);
    
    public delegate void _DVSTimeSliderExEvents_DragStartEventHandler(object sender, _DVSTimeSliderExEvents_DragStartEvent e);
    
    public delegate void _DVSTimeSliderExEvents_DragEndEventHandler(object sender, _DVSTimeSliderExEvents_DragEndEvent e);
    
    public delegate void _DVSTimeSliderExEvents_ThumbFocusedEventHandler(object sender, _DVSTimeSliderExEvents_ThumbFocusedEvent e);
}
