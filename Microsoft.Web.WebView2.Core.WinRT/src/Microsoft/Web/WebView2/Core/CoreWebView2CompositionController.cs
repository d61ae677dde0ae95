/*
 * Lets managed code add and remove handlers for two native composition-controller events and
 * compare controller wrappers. The constructor keeps one reference, narrowed to the base
 * interface, and that reference serves CursorChanged and equality. NonClientRegionChanged goes
 * through a second reference instead, queried from the first only when that event is first added
 * or removed. Every accessor asks an ABI getter for the event source on each call, passing both
 * the interface reference and this wrapper.
 */
using System;
using System.Collections.Concurrent;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Wraps a native composition controller: its events reach the handlers added here, through the
    /// event sources that the ABI keeps for this wrapper. Equality and hashing use the pointer of
    /// its ICoreWebView2CompositionController interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2CompositionControllerRcwFactory]
    public sealed class CoreWebView2CompositionController : IWinRTObject, IEquatable<CoreWebView2CompositionController>
    {
        private readonly IObjectReference _inner;
        /// <summary>
        /// Null until the lazy property below first runs; only NonClientRegionChanged reads that
        /// property, so a native object without ICoreWebView2CompositionController4 still yields a
        /// wrapper whose CursorChanged and equality work.
        /// </summary>
        private IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2CompositionController4;

        /// <summary>
        /// If objRef cannot be narrowed to the base interface, the query fails here and no wrapper
        /// is built.
        /// </summary>
        internal CoreWebView2CompositionController(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CompositionControllerMethods.IID);

        public static CoreWebView2CompositionController FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : MarshalInspectable<CoreWebView2CompositionController>.FromAbi(thisPtr);

        /// <summary>
        /// The ICoreWebView2CompositionController4 reference, queried on first use and then kept.
        /// </summary>
        private IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2CompositionController4 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2CompositionController4 ??= _inner.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CompositionController4Methods.IID);

        /// <summary>
        /// A null side counts as IntPtr.Zero: null == null is true, and null against a built
        /// wrapper is false.
        /// </summary>
        public static bool operator ==(CoreWebView2CompositionController x, CoreWebView2CompositionController y) => (x?._inner.ThisPtr ?? IntPtr.Zero) == (y?._inner.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2CompositionController x, CoreWebView2CompositionController y) => !(x == y);
        public bool Equals(CoreWebView2CompositionController other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2CompositionController other && this == other;
        public override int GetHashCode() => _inner.ThisPtr.GetHashCode();

        IObjectReference IWinRTObject.NativeObject => _inner;
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache { get; } = new();
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData { get; } = new();

        public event TypedEventHandler<CoreWebView2CompositionController, object> CursorChanged
        {
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CompositionControllerMethods.Get_CursorChanged2(_inner, this).Subscribe(value);
            // Remove asks the getter again instead of reusing a stored source; passing this lets
            // the getter hand back the source tied to this wrapper, so it meets the handler that
            // add registered.
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CompositionControllerMethods.Get_CursorChanged2(_inner, this).Unsubscribe(value);
        }

        public event TypedEventHandler<CoreWebView2CompositionController, CoreWebView2NonClientRegionChangedEventArgs> NonClientRegionChanged
        {
            // The first add or remove here runs the Controller4 query, so a failure of that query
            // surfaces at this call and not when the wrapper was built.
            add => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CompositionController4Methods.Get_NonClientRegionChanged2(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2CompositionController4, this).Subscribe(value);
            remove => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CompositionController4Methods.Get_NonClientRegionChanged2(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2CompositionController4, this).Unsubscribe(value);
        }
    }
}
