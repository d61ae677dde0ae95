/*
 * Keeps one event source per managed wrapper object for each WebView2 event listed here: cursor
 * and non-client region changes, custom context menu item selection, accelerator keys, focus, move
 * focus, zoom factor and rasterization scale. Each event has a volatile static field holding a
 * ConditionalWeakTable, a property that returns the table and creates it on first use, and a
 * Get_…2 method that looks up the wrapper in that table. On a miss, the table calls the matching
 * closure's CreateEventSource, and the closure carries the COM object reference that was passed
 * in. The result is stored, so later lookups for the same wrapper return the same source. Because
 * the tables hold their keys weakly, an entry lasts only as long as its wrapper does.
 */
namespace ABI.Microsoft.Web.WebView2.Core
{
    using global::System;
    using global::System.Collections.Concurrent;
    using global::System.Runtime.CompilerServices;
    using global::System.Threading;
    using global::WinRT;

    internal static partial class ICoreWebView2CompositionControllerMethods
    {
        /// <summary>
        /// The fast path reads the volatile field once and calls the creation method only while the
        /// field is still null, so once the field is set no further tables are allocated.
        /// </summary>
        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, object>>> _CursorChanged => _CursorChanged_ ?? MakeCursorChangedTable();

        /// <summary>
        /// Holds the shared table after first use. It is volatile so that a reader sees the fully
        /// built table another thread published. It is written only by the compare-and-exchange
        /// below, which stores a value only while the field is null.
        /// </summary>
        private static volatile ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, object>>> _CursorChanged_ = null;

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, object>>> MakeCursorChangedTable()
        {
            // Publishes the new table only if no other thread got there first. Example: threads A
            // and B both see null and each builds a table; A's compare-and-exchange stores T1, and
            // B's finds T1 already there, so B's T2 is dropped.
            Interlocked.CompareExchange(ref _CursorChanged_, new ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, object>>>(), null);
            // Reads the field again instead of returning the locally built table, so a thread that
            // lost the race still returns the winner's table and all callers share one set of
            // entries.
            return _CursorChanged_;
        }

        /// <summary>
        /// Returns the event source bound to the wrapper _thisObj and creates it on the first
        /// request. Keys are compared by reference, so two distinct wrapper objects over the same
        /// COM object get separate sources. A null _thisObj makes GetValue throw
        /// ArgumentNullException.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, object>> Get_CursorChanged2(IObjectReference _obj, object _thisObj)
        {
            // A new closure is allocated on every call, but it is used only when the table has no
            // entry for _thisObj; otherwise it is simply dropped.
            var closure = new CursorChangedClosure();
            closure._obj = _obj;
            // GetValue invokes CreateEventSource only on a miss, then stores and returns the
            // result. Example: the first call for wrapper W with reference R1 creates source S1; a
            // later call for W that passes R2 returns S1 unchanged, so R2 goes unused. If two
            // threads miss at once, the factory can run twice, but only one result is stored and
            // both threads get that one.
            return _CursorChanged.GetValue(_thisObj, closure.CreateEventSource);
        }

        private sealed partial class CursorChangedClosure
        {
            /// <summary>
            /// The COM object reference handed to Get_CursorChanged2. It is the only state the
            /// closure carries into CreateEventSource.
            /// </summary>
            public IObjectReference _obj;
        }
    }

    internal static partial class ICoreWebView2CompositionController4Methods
    {
        /// <summary>
        /// This table is separate from the cursor table, so one composition controller wrapper can
        /// hold an entry in each, both keyed by the same object.
        /// </summary>
        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, global::Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionChangedEventArgs>>> _NonClientRegionChanged => _NonClientRegionChanged_ ?? MakeNonClientRegionChangedTable();

        private static volatile ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, global::Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionChangedEventArgs>>> _NonClientRegionChanged_ = null;

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, global::Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionChangedEventArgs>>> MakeNonClientRegionChangedTable()
        {
            // If another thread already published a table, the compare fails here and the table
            // built on this line is discarded.
            Interlocked.CompareExchange(ref _NonClientRegionChanged_, new ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, global::Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionChangedEventArgs>>>(), null);
            return _NonClientRegionChanged_;
        }

        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, global::Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionChangedEventArgs>> Get_NonClientRegionChanged2(IObjectReference _obj, object _thisObj)
        {
            var closure = new NonClientRegionChangedClosure();
            closure._obj = _obj;
            // The entry lives only as long as the wrapper key. Once _thisObj is collected, its
            // source is dropped from this table, and a new wrapper later gets a new source from
            // this factory.
            return _NonClientRegionChanged.GetValue(_thisObj, closure.CreateEventSource);
        }

        private sealed partial class NonClientRegionChangedClosure
        {
            public IObjectReference _obj;
        }
    }

    internal static partial class ICoreWebView2ContextMenuItemMethods
    {
        /// <summary>
        /// Each context menu item wrapper used as a key gets its own selection event source, so
        /// handlers attached through one item's source stay separate from another item's.
        /// </summary>
        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItem, object>>> _CustomItemSelected => _CustomItemSelected_ ?? MakeCustomItemSelectedTable();

        private static volatile ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItem, object>>> _CustomItemSelected_ = null;

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItem, object>>> MakeCustomItemSelectedTable()
        {
            Interlocked.CompareExchange(ref _CustomItemSelected_, new ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItem, object>>>(), null);
            return _CustomItemSelected_;
        }

        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItem, object>> Get_CustomItemSelected2(IObjectReference _obj, object _thisObj)
        {
            var closure = new CustomItemSelectedClosure();
            closure._obj = _obj;
            // The handler type fixes the sender as the context menu item and the argument as
            // object, so the source returned here accepts only handlers of that shape.
            return _CustomItemSelected.GetValue(_thisObj, closure.CreateEventSource);
        }

        private sealed partial class CustomItemSelectedClosure
        {
            public IObjectReference _obj;
        }
    }

    internal static partial class ICoreWebView2ControllerMethods
    {
        /// <summary>
        /// This class keeps five independent tables, one per event, each behind its own lazily
        /// published field. Setting up one of them creates none of the others.
        /// </summary>
        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgs>>> _AcceleratorKeyPressed => _AcceleratorKeyPressed_ ?? MakeAcceleratorKeyPressedTable();

        private static volatile ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgs>>> _AcceleratorKeyPressed_ = null;

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgs>>> MakeAcceleratorKeyPressedTable()
        {
            Interlocked.CompareExchange(ref _AcceleratorKeyPressed_, new ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgs>>>(), null);
            return _AcceleratorKeyPressed_;
        }

        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgs>> Get_AcceleratorKeyPressed2(IObjectReference _obj, object _thisObj)
        {
            // Each event has its own closure type, so each table's factory builds its own kind of
            // source from the same kind of COM reference.
            var closure = new AcceleratorKeyPressedClosure();
            closure._obj = _obj;
            return _AcceleratorKeyPressed.GetValue(_thisObj, closure.CreateEventSource);
        }

        /// <summary>
        /// GotFocus and LostFocus use the same handler type, yet each has its own field and table,
        /// so their sources stay apart even for a single controller wrapper.
        /// </summary>
        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> _GotFocus => _GotFocus_ ?? MakeGotFocusTable();

        private static volatile ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> _GotFocus_ = null;

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> MakeGotFocusTable()
        {
            Interlocked.CompareExchange(ref _GotFocus_, new ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>>(), null);
            return _GotFocus_;
        }

        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>> Get_GotFocus2(IObjectReference _obj, object _thisObj)
        {
            var closure = new GotFocusClosure();
            closure._obj = _obj;
            return _GotFocus.GetValue(_thisObj, closure.CreateEventSource);
        }

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> _LostFocus => _LostFocus_ ?? MakeLostFocusTable();

        private static volatile ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> _LostFocus_ = null;

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> MakeLostFocusTable()
        {
            Interlocked.CompareExchange(ref _LostFocus_, new ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>>(), null);
            return _LostFocus_;
        }

        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>> Get_LostFocus2(IObjectReference _obj, object _thisObj)
        {
            var closure = new LostFocusClosure();
            closure._obj = _obj;
            // The lookup mirrors GotFocus, but it goes to the LostFocus table, so a GotFocus
            // source is never returned here for the same wrapper.
            return _LostFocus.GetValue(_thisObj, closure.CreateEventSource);
        }

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusRequestedEventArgs>>> _MoveFocusRequested => _MoveFocusRequested_ ?? MakeMoveFocusRequestedTable();

        private static volatile ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusRequestedEventArgs>>> _MoveFocusRequested_ = null;

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusRequestedEventArgs>>> MakeMoveFocusRequestedTable()
        {
            Interlocked.CompareExchange(ref _MoveFocusRequested_, new ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusRequestedEventArgs>>>(), null);
            return _MoveFocusRequested_;
        }

        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusRequestedEventArgs>> Get_MoveFocusRequested2(IObjectReference _obj, object _thisObj)
        {
            var closure = new MoveFocusRequestedClosure();
            closure._obj = _obj;
            // Example: one controller wrapper asking for MoveFocusRequested twice gets the same
            // source both times, while a second controller wrapper gets a new one from this
            // factory.
            return _MoveFocusRequested.GetValue(_thisObj, closure.CreateEventSource);
        }

        /// <summary>
        /// The zoom factor event takes the same (controller, object) handler type as the focus
        /// events but is kept in its own table.
        /// </summary>
        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> _ZoomFactorChanged => _ZoomFactorChanged_ ?? MakeZoomFactorChangedTable();

        private static volatile ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> _ZoomFactorChanged_ = null;

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> MakeZoomFactorChangedTable()
        {
            Interlocked.CompareExchange(ref _ZoomFactorChanged_, new ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>>(), null);
            return _ZoomFactorChanged_;
        }

        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>> Get_ZoomFactorChanged2(IObjectReference _obj, object _thisObj)
        {
            var closure = new ZoomFactorChangedClosure();
            closure._obj = _obj;
            return _ZoomFactorChanged.GetValue(_thisObj, closure.CreateEventSource);
        }

        private sealed partial class AcceleratorKeyPressedClosure
        {
            /// <summary>
            /// Each closure in this class carries only the COM reference from one Get_ call. Its
            /// CreateEventSource method is passed to GetValue as the factory and runs only on a
            /// miss.
            /// </summary>
            public IObjectReference _obj;
        }

        private sealed partial class GotFocusClosure
        {
            public IObjectReference _obj;
        }

        private sealed partial class LostFocusClosure
        {
            public IObjectReference _obj;
        }

        private sealed partial class MoveFocusRequestedClosure
        {
            public IObjectReference _obj;
        }

        private sealed partial class ZoomFactorChangedClosure
        {
            public IObjectReference _obj;
        }
    }

    internal static partial class ICoreWebView2Controller3Methods
    {
        /// <summary>
        /// This class holds one table with the same handler type as GotFocus, but the table and its
        /// field belong to this class alone.
        /// </summary>
        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> _RasterizationScaleChanged => _RasterizationScaleChanged_ ?? MakeRasterizationScaleChangedTable();

        private static volatile ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> _RasterizationScaleChanged_ = null;

        private static ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>> MakeRasterizationScaleChangedTable()
        {
            Interlocked.CompareExchange(ref _RasterizationScaleChanged_, new ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>>>(), null);
            return _RasterizationScaleChanged_;
        }

        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>> Get_RasterizationScaleChanged2(IObjectReference _obj, object _thisObj)
        {
            var closure = new RasterizationScaleChangedClosure();
            closure._obj = _obj;
            // A controller wrapper that requests both this event and GotFocus gets two distinct
            // sources, one from each class's table.
            return _RasterizationScaleChanged.GetValue(_thisObj, closure.CreateEventSource);
        }

        private sealed partial class RasterizationScaleChangedClosure
        {
            /// <summary>
            /// Set only by Get_RasterizationScaleChanged2, just before the closure's factory is
            /// handed to GetValue.
            /// </summary>
            public IObjectReference _obj;
        }
    }

}
