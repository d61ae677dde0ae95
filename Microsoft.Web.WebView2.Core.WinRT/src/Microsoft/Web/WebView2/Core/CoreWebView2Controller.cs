/*
 * Lets managed code handle six native controller events and compare controller wrappers. The
 * constructor keeps a reference narrowed to ICoreWebView2Controller, which serves equality and
 * five of the events. RasterizationScaleChanged goes through a second reference, queried from the
 * first only when that event is first added or removed. Each add and remove asks an ABI getter for
 * the event source anew, passing the interface reference and this wrapper, so a remove can reach
 * the source its add used.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native controller: its events reach the handlers added here, through the event
    /// sources that the ABI keeps for this wrapper. Equality and hashing use the pointer of its
    /// ICoreWebView2Controller interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2ControllerRcwFactory]
    public sealed class CoreWebView2Controller : IWinRTObject, IEquatable<CoreWebView2Controller>
    {
        private readonly IObjectReference _inner;
        /// <summary>
        /// Stays null until RasterizationScaleChanged is first added or removed; a native
        /// controller lacking ICoreWebView2Controller3 still gives a wrapper whose other five
        /// events and equality work.
        /// </summary>
        private IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Controller3;

        /// <summary>
        /// A failed narrowing of objRef throws here, so every built wrapper holds the
        /// base-interface reference that the five plain events and equality depend on.
        /// </summary>
        internal CoreWebView2Controller(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.IID);

        public static CoreWebView2Controller FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2Controller>.FromAbi(thisPtr);

        /// <summary>
        /// The ICoreWebView2Controller3 reference, queried on first use and then kept.
        /// </summary>
        private IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Controller3 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Controller3 ??= _inner.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Controller3Methods.IID);

        /// <summary>
        /// Null maps to IntPtr.Zero, so null == null holds; two distinct managed wrappers over one
        /// pointer are also equal.
        /// </summary>
        public static bool operator ==(CoreWebView2Controller x, CoreWebView2Controller y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2Controller x, CoreWebView2Controller y) => !(x == y);
        public bool Equals(CoreWebView2Controller other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2Controller other && this == other;
        /// <summary>
        /// Hashes the pointer that == compares, so equal wrappers share a hash and behave as one
        /// key in a dictionary.
        /// </summary>
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2Controller, CoreWebView2AcceleratorKeyPressedEventArgs> AcceleratorKeyPressed
        {
            // AcceleratorKeyPressed, GotFocus, LostFocus, MoveFocusRequested and ZoomFactorChanged
            // all subscribe through _inner; only RasterizationScaleChanged needs the Controller3
            // reference.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_AcceleratorKeyPressed2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_AcceleratorKeyPressed2(_inner, this).Unsubscribe(value);
        }

        public event TypedEventHandler<CoreWebView2Controller, object> GotFocus
        {
            // GotFocus, LostFocus and ZoomFactorChanged carry plain object args, while
            // AcceleratorKeyPressed and MoveFocusRequested carry typed args.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_GotFocus2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_GotFocus2(_inner, this).Unsubscribe(value);
        }

        public event TypedEventHandler<CoreWebView2Controller, object> LostFocus
        {
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_LostFocus2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_LostFocus2(_inner, this).Unsubscribe(value);
        }

        public event TypedEventHandler<CoreWebView2Controller, CoreWebView2MoveFocusRequestedEventArgs> MoveFocusRequested
        {
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_MoveFocusRequested2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_MoveFocusRequested2(_inner, this).Unsubscribe(value);
        }

        public event TypedEventHandler<CoreWebView2Controller, object> ZoomFactorChanged
        {
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_ZoomFactorChanged2(_inner, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerMethods.Get_ZoomFactorChanged2(_inner, this).Unsubscribe(value);
        }

        public event TypedEventHandler<CoreWebView2Controller, object> RasterizationScaleChanged
        {
            // Reading the lazy property runs the Controller3 query on first use, so if the native
            // controller lacks that interface, the failure surfaces at this add and not at
            // construction.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Controller3Methods.Get_RasterizationScaleChanged2(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Controller3, this).Subscribe(value);
            // Remove also reads the lazy property, so removing a handler before any add still
            // triggers the query.
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Controller3Methods.Get_RasterizationScaleChanged2(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2Controller3, this).Unsubscribe(value);
        }
    }
}
