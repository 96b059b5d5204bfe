using System;
using System.Runtime.InteropServices;
using Octane;

namespace ManagedOctane
{
    /// <summary>
    /// Handles notifying objects of changes in model data.
    /// </summary>
    public class ApiChangeManager
    {
        public enum ChangeEventType
        {
            ITEM_ADDED = 1,                      // A new item was added
	    	ITEM_DELETE = 2,                     // An item was deleted
		    CONNECTION_CHANGED = 4,              // An existing connection in the model was changed
		    DESTINATION_ADDED = 8,               // A new destination of an item (input) was added. Only applicable if changed for the root graph, if with an item the item is the new target and source is the new destination-node/input.
		    PINS_CHANGED = 0x10,                 // Pins of a node were changed
		    ITEM_VALUE_CHANGED = 0x20,           // Attribute value of an item was changed
		    ITEM_NAME_CHANGED = 0x40,            // Name of an item was changed
		    ITEM_MOVED = 0x80,                   // Item was repositioned. This is notice only for ordered items like options or attributes that has priority over another when deciding whether to calculate them. Notice also that item order may have changed if such change event is notified.
		    LINKER_ORDER_CHANGED = 0x100,        // Connections to an item / item grouping have been changed and might have an effect to execution order.
		    ITEM_UI_OPERATION_FLAG_CHANGED = 0x200 // Item operation flags - folded, graph loaded into db etc. operation flags of an item were changed. This doesn't change the graph's state.
        }
        
        private ApiChangeManager() { }
        
        public static unsafe void ObserveApiItem(ApiItem item, Observer observer, Int32 eventMask)
        {
            NativeOctaneInterface.apiChangeManagerObserveApiItem(item.ItemPointer, observer._observer, eventMask);
        }
        
        public static void StopObserving()
        {
            NativeOctaneInterface.apiChangeManagerStopObserving();
        }
        
        public static unsafe void StopObserving(Observer observer)
        {
            NativeOctaneInterface.apiChangeManagerStopObserving(observer._observer);
        }
        
        public static unsafe void StopObserving(ApiItem item, Observer observer)
        {
            NativeOctaneInterface.apiChangeManagerStopObserving(item.ItemPointer, observer._observer);
        }
        
        public static void Update()
        {
            NativeOctaneInterface.apiChangeManagerUpdate();
        }

        public class ChangeEvent
        {
            public unsafe ChangeEventType Type
            {
                get { return (ChangeEventType)(*(Int32*)_changeEvent); }
            }
            
            #region Private API
            
            internal unsafe ChangeEvent(Octane.ApiChangeManager.ChangeEvent* changeEvent)
            {
                _changeEvent = changeEvent;
            }
            
            private unsafe Octane.ApiChangeManager.ChangeEvent* _changeEvent;
            
            #endregion
        }

        public class Observer : IDisposable
        {
            /// <summary>
            /// Creates an observer that passes each change event of the items it observes to onChange.
            /// </summary>
            public unsafe Observer(Action<ChangeEvent> onChange)
            {
                _onChange = onChange;
                _callback = OnChange;
                _observer = NativeOctaneInterface.apiChangeManagerNewObserver(_callback);
            }

            private unsafe void OnChange(Octane.ApiChangeManager.ChangeEvent* changeEvent)
            {
                _onChange(new ChangeEvent(changeEvent));
            }

            private readonly Action<ChangeEvent> _onChange;
            private readonly Octane.ApiChangeManager.ObserverCallbackT _callback;

            #region IDisposable Members

            protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
            {
                if (disposing == true)
                    NativeOctaneInterface.apiChangeManagerDeleteObserver(_observer);
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            #endregion

            #region Private API
            
            internal unsafe Octane.ApiChangeManager.Observer* _observer;
             
            #endregion
        }
    }
}
