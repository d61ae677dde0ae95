/*
 * Wraps a native navigation-starting event object so managed handlers can inspect a pending
 * navigation and write back Cancel or extra allowed frame ancestors. The object keeps no managed
 * copies of any property: every read and write goes straight to the native object through one of
 * three interface references. The base reference is obtained once in the constructor. The second
 * and third are queried only when a property that needs them is first touched, and then kept for
 * reuse. Equality and hashing use the native interface pointer. COM interface requests are
 * forwarded to the native object, except IInspectable.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;
using WinRT.Interop;

namespace Microsoft.Web.WebView2.Core
{
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgsRcwFactory]
    [ProjectedRuntimeClass(
      typeof(ICoreWebView2NavigationStartingEventArgs))]
    
    public sealed class CoreWebView2NavigationStartingEventArgs : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IEquatable<CoreWebView2NavigationStartingEventArgs>
    {
        /// <summary>
        /// Base interface reference taken in the constructor. It is also exposed as NativeObject
        /// and used by every property that needs no newer interface.
        /// </summary>
        private readonly WinRT.IObjectReference _inner;
        /// <summary>
        /// Cached reference to the second interface, null until a property that needs it is first
        /// used. It is volatile so a thread that reads a non-null value also sees the fully
        /// published reference.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs2;
        /// <summary>
        /// Cached reference to the third interface, filled in the same lazy way as the field above.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs3;
        /// <summary>
        /// Per-instance caches the WinRT runtime uses for interface casts and type data, created
        /// only on first request.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        
        /// <summary>
        /// A zero pointer yields null rather than a wrapper. Any other pointer is handed to the
        /// marshalling layer, which supplies the managed object.
        /// </summary>
        public static CoreWebView2NavigationStartingEventArgs FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : global::WinRT.MarshalInspectable<Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs>.FromAbi(thisPtr);
        bool IWinRTObject.HasUnwrappableNativeObject => true;

        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs2()
        {
            // CompareExchange stores the queried reference only if the field is still null. If two
            // threads race, both perform the query, but only the first result is kept, and both
            // return that stored one.
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs2, ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs2Methods.IID), null);
            return ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs2;
        }
        /// <summary>
        /// The fast path is a plain field read; the query runs only while the field is null.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs2 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs2 ?? Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs2();

        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs3()
        {
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs3, ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs3Methods.IID), null);
            return ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs3;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs3 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs3 ?? Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs3();

        /// <summary>
        /// The base interface needs no query because _inner already holds it.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs => _inner;
        /// <summary>
        /// The pointer used for identity comparison and hashing.
        /// </summary>
        private IntPtr ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Queries objRef for the base interface and keeps only the result, not objRef itself.
        /// </summary>
        internal CoreWebView2NavigationStartingEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgsMethods.IID);

        /// <summary>
        /// A null operand counts as IntPtr.Zero, so two nulls compare equal. Two wrappers created
        /// over the same native interface compare equal even though they are distinct managed
        /// objects.
        /// </summary>
        public static bool operator ==(CoreWebView2NavigationStartingEventArgs x, CoreWebView2NavigationStartingEventArgs y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2NavigationStartingEventArgs x, CoreWebView2NavigationStartingEventArgs y) => !(x == y);
        public bool Equals(CoreWebView2NavigationStartingEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2NavigationStartingEventArgs o && this == o;
        /// <summary>
        /// The hash comes from the same pointer as equality, so equal wrappers always hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        global::WinRT.IObjectReference IWinRTObject.NativeObject => _inner;

        private System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Same publish-once race as the interface references; a losing thread's new dictionary
            // is discarded.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }


        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }


        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <returns>String</returns>
        public string AdditionalAllowedFrameAncestors
        {
            // Both the getter and the setter go through the second interface, so the first access
            // to this property triggers the lazy query for it.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs2Methods.get_AdditionalAllowedFrameAncestors(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs2);set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs2Methods.set_AdditionalAllowedFrameAncestors(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs2, value);
        }

        /// <returns>Boolean</returns>
        public bool Cancel
        {
            // The wrapper stores nothing, so each read returns the current native value, including
            // writes made by other handlers of the same event.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgsMethods.get_Cancel(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs);set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgsMethods.set_Cancel(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs, value);
        }

        /// <returns>Boolean</returns>
        public bool IsRedirected
        {
            // Read-only; the wrapper offers no setter.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgsMethods.get_IsRedirected(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs);
        }

        /// <returns>Boolean</returns>
        public bool IsUserInitiated
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgsMethods.get_IsUserInitiated(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs);
        }

        /// <returns>UInt64</returns>
        public ulong NavigationId
        {
            // Read on every access from the native object; no value is cached here.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgsMethods.get_NavigationId(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs);
        }

        /// <returns>CoreWebView2NavigationKind</returns>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2NavigationKind NavigationKind
        {
            // The only member that uses the third interface, so the third interface is never
            // queried unless this property is read.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs3Methods.get_NavigationKind(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs3);
        }

        /// <returns>CoreWebView2HttpRequestHeaders</returns>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2HttpRequestHeaders RequestHeaders
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgsMethods.get_RequestHeaders(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs);
        }

        /// <returns>String</returns>
        public string Uri
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgsMethods.get_Uri(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationStartingEventArgs);
        }

        private bool IsOverridableInterface(Guid iid)
        {
            // Always false, which leaves IInspectable as the only interface GetInterface declines
            // outright.
            return false;
        }

        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            // Cleared first so every NotHandled return hands back a zero pointer.
            ppv = IntPtr.Zero;
            // IInspectable requests are declined here so the runtime's default handling answers
            // them instead of the native object.
            if (IsOverridableInterface(iid) || iid == global::WinRT.Interop.IID.IID_IInspectable)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs reports an HRESULT-style code, where zero or above means success. On success
            // ppv carries the native object's pointer for the requested interface.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }

            // A failed native query is reported as NotHandled, letting the runtime continue its
            // own lookup.
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
