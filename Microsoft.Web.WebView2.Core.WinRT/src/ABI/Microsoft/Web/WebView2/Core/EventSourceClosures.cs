/*
 * Gives each event closure of the composition controller, context menu item and controller
 * interfaces a CreateEventSource that builds an ABI.WinRT.Interop.EventSource over the closure's
 * _obj and two delegates from NativeCall. In every pair the add slot comes first and the remove
 * slot is the next number, such as 14 and 15 for CursorChanged. Each static class also exposes its
 * interface IID. The slot numbers count into that interface's table, so _obj must reference that
 * same interface.
 */
using global::System;
using global::WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    // The other half of the event-source closures in EventSourceGetters.cs: each creates the event
    // source over the add and remove slots of the interface that declares the event.
    internal static partial class ICoreWebView2CompositionControllerMethods
    {
        /// <summary>
        /// Read from the Guid of the projected interface type on every access, so it stays in step
        /// with that type's declaration.
        /// </summary>
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2CompositionController).GUID;

        private sealed partial class CursorChangedClosure
        {
            /// <summary>
            /// Slots 0 to 5 are the IUnknown and IInspectable methods that begin every WinRT
            /// interface, so eight other slots lie between them and this add at 14.
            /// </summary>
            public ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, object>> CreateEventSource(object key) => new(_obj, NativeCall.AddHandler(14), NativeCall.RemoveHandler(15));
        }
    }

    internal static partial class ICoreWebView2CompositionController4Methods
    {
        /// <summary>
        /// A separate interface with its own IID, so its slots start again from 6 rather than going
        /// on past 15.
        /// </summary>
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2CompositionController4).GUID;

        private sealed partial class NonClientRegionChangedClosure
        {
            /// <summary>
            /// Add at 8 and remove at 9 on ICoreWebView2CompositionController4; slots 6 and 7 of
            /// that interface hold something else.
            /// </summary>
            public ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController, global::Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionChangedEventArgs>> CreateEventSource(object key) => new(_obj, NativeCall.AddHandler(8), NativeCall.RemoveHandler(9));
        }
    }

    internal static partial class ICoreWebView2ContextMenuItemMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2ContextMenuItem).GUID;

        private sealed partial class CustomItemSelectedClosure
        {
            /// <summary>
            /// Add at 17, remove at 18; the handler's args type is object because the event has no
            /// args class.
            /// </summary>
            public ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItem, object>> CreateEventSource(object key) => new(_obj, NativeCall.AddHandler(17), NativeCall.RemoveHandler(18));
        }
    }

    internal static partial class ICoreWebView2ControllerMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2Controller).GUID;

        private sealed partial class AcceleratorKeyPressedClosure
        {
            /// <summary>
            /// The five controller events take the consecutive pairs 19/20 through 27/28 in the
            /// order of these closures, so a number off by one would reach a neighbouring event's
            /// slot.
            /// </summary>
            public ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgs>> CreateEventSource(object key) => new(_obj, NativeCall.AddHandler(19), NativeCall.RemoveHandler(20));
        }

        private sealed partial class GotFocusClosure
        {
            /// <summary>
            /// GotFocus and LostFocus have the same handler type, so only the pairs 21/22 and 23/24
            /// tell them apart.
            /// </summary>
            public ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>> CreateEventSource(object key) => new(_obj, NativeCall.AddHandler(21), NativeCall.RemoveHandler(22));
        }

        private sealed partial class LostFocusClosure
        {
            public ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>> CreateEventSource(object key) => new(_obj, NativeCall.AddHandler(23), NativeCall.RemoveHandler(24));
        }

        private sealed partial class MoveFocusRequestedClosure
        {
            /// <summary>
            /// Pair 25/26; the native getters for its args are in
            /// ICoreWebView2MoveFocusRequestedEventArgsMethods.
            /// </summary>
            public ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, global::Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusRequestedEventArgs>> CreateEventSource(object key) => new(_obj, NativeCall.AddHandler(25), NativeCall.RemoveHandler(26));
        }

        private sealed partial class ZoomFactorChangedClosure
        {
            public ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>> CreateEventSource(object key) => new(_obj, NativeCall.AddHandler(27), NativeCall.RemoveHandler(28));
        }
    }

    internal static partial class ICoreWebView2Controller3Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2Controller3).GUID;

        private sealed partial class RasterizationScaleChangedClosure
        {
            /// <summary>
            /// Pair 12/13 is counted on ICoreWebView2Controller3, not on the base controller
            /// interface.
            /// </summary>
            public ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller, object>> CreateEventSource(object key) => new(_obj, NativeCall.AddHandler(12), NativeCall.RemoveHandler(13));
        }
    }

    /// <summary>
    /// Declared without partial, so the IID below is its whole body.
    /// </summary>
    internal static class ICoreWebView2Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2).GUID;
    }
}
