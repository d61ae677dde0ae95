/*
 * Wraps a native accelerator-key event arguments object so managed code can read the key data and
 * set flags that go back to the browser. The constructor narrows the given object reference to the
 * event-args interface and keeps it in _inner. Every property then calls a static method that
 * forwards to the native object through that reference. A second interface, needed only for
 * IsBrowserAcceleratorKeyEnabled, is queried on first use and then cached. Identity, equality and
 * hashing all come from the native pointer, and two lazily built dictionaries serve the WinRT
 * runtime's interface cache and per-type data.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;
#pragma warning disable CS0169, IDE0060
namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// The only constructor shown is internal, so code outside the assembly obtains instances
    /// through FromAbi.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgs))]
    [ABI.Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgsRcwFactory]
    [ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgs))]
    public sealed class CoreWebView2AcceleratorKeyPressedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2AcceleratorKeyPressedEventArgs>
    {
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// This is the native pointer that identity rests on; it reads _inner and falls back to the
        /// runtime's NativeObject view only when _inner is null.
        /// </summary>
        private nint ThisPtr => _inner is object ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// Holds the second interface reference once it has been created; the field is volatile so
        /// a reference published by one thread is seen by others without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs2;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs2()
        {
            // CompareExchange stores the new reference only if the field is still null. If two
            // threads race, the first thread's reference is kept and the other is dropped, and the
            // read on the next line returns whichever was stored, so all callers share one
            // reference.
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgs2Methods.IID), null);
            return ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs2;
        }
        /// <summary>
        /// The second interface is queried only when first needed, so if the native object lacks
        /// it, the failure surfaces on access to IsBrowserAcceleratorKeyEnabled rather than at
        /// construction.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs2 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs2 ?? Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs2();
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs => _inner;
        /// <summary>Creates a <c>CoreWebView2AcceleratorKeyPressedEventArgs</c> from a native ABI pointer.</summary>
        public static unsafe global::Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgs FromAbi(nint thisPtr)
        {
            // A zero pointer maps to null rather than to a wrapper over nothing, so callers must
            // check the result for null.
            if (thisPtr == default)
            {
                return null;
            }
            // Marshals the pointer through the runtime's inspectable marshaler, which supplies the
            // wrapper for that native object; it assumes the pointer really is this runtime class.
            return global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2AcceleratorKeyPressedEventArgs>.FromAbi(thisPtr);
        }
        internal CoreWebView2AcceleratorKeyPressedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // As narrows the incoming reference to the event-args interface, so _inner always
            // points at that interface and the properties below can call it without further
            // checks.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgsMethods.IID);
        }
        /// <summary>
        /// Equality compares native pointers, with null mapped to zero. Two distinct wrappers over
        /// the same native object are equal, two nulls are equal, and null against a live wrapper
        /// is unequal because that wrapper's pointer is nonzero.
        /// </summary>
        public static bool operator ==(CoreWebView2AcceleratorKeyPressedEventArgs x, CoreWebView2AcceleratorKeyPressedEventArgs y) => (x is object ? x.ThisPtr : default) == (y is object ? y.ThisPtr : default);
        public static bool operator !=(CoreWebView2AcceleratorKeyPressedEventArgs x, CoreWebView2AcceleratorKeyPressedEventArgs y) => !(x == y);
        public bool Equals(CoreWebView2AcceleratorKeyPressedEventArgs other) => this == other;
        /// <inheritdoc />
        public override bool Equals(object obj) => obj is CoreWebView2AcceleratorKeyPressedEventArgs o && this == o;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers always hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// Tells the runtime this wrapper is backed directly by a native object that it can unwrap
        /// when marshaling back out.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Uses the same lazy, lock-free publication as the interface reference: a racing
            // thread's new dictionary is discarded if another was stored first.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// This is the cache the runtime uses for interface references it obtains on this object;
        /// it is created only on first use.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        /// <summary>
        /// Per-type data store for the runtime, built lazily in the same way.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Each get or set is a direct native call with no managed caching, so reads always reflect
        /// the native object's current value and writes go straight to it.
        /// </summary>
        public bool Handled
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgsMethods.get_Handled(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgsMethods.set_Handled(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs, value);
        }
        public bool IsBrowserAcceleratorKeyEnabled
        {
            // Unlike the other properties, this one goes through the lazily queried second
            // interface.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgs2Methods.get_IsBrowserAcceleratorKeyEnabled(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs2);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgs2Methods.set_IsBrowserAcceleratorKeyEnabled(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs2, value);
        }
        /// <summary>
        /// KeyEventKind, KeyEventLParam, PhysicalKeyStatus and VirtualKey are read-only and fetched
        /// from the native object on every read.
        /// </summary>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2KeyEventKind KeyEventKind
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgsMethods.get_KeyEventKind(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs);
        }
        /// <summary>
        /// The value is passed through as a signed int exactly as received; its bits are not
        /// unpacked here.
        /// </summary>
        public int KeyEventLParam
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgsMethods.get_KeyEventLParam(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs);
        }
        public global::Microsoft.Web.WebView2.Core.CoreWebView2PhysicalKeyStatus PhysicalKeyStatus
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgsMethods.get_PhysicalKeyStatus(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs);
        }
        public uint VirtualKey
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgsMethods.get_VirtualKey(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2AcceleratorKeyPressedEventArgs);
        }
        /// <summary>
        /// Always returns false, so no interface ID is reserved for managed overriding and the
        /// IInspectable check below alone decides what is declined.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Handles COM queries made on this wrapper by forwarding them to the native object; ppv is
        /// cleared first so it holds zero on every NotHandled path.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is declined so the runtime answers it with its own default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, and zero or positive means success. In that case ppv holds
            // the interface pointer from the native object and the query is reported as handled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // Any failing HRESULT leaves the request to the runtime's default handling.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
#pragma warning restore CS0169, IDE0060
