/*
 * Wraps a native non-client-region change notification and exposes the region kind through the
 * single base interface obtained at construction. Unlike its sibling wrappers, it holds no lazily
 * queried interface references. Equality and hashing compare native interface pointers. COM
 * interface requests other than IInspectable are forwarded to the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionChangedEventArgs))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionChangedEventArgsRcwFactory]
    [ProjectedRuntimeClass(
      typeof(ICoreWebView2NonClientRegionChangedEventArgs))]
    
    public sealed class CoreWebView2NonClientRegionChangedEventArgs : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IEquatable<CoreWebView2NonClientRegionChangedEventArgs>
    {
        /// <summary>
        /// The one interface reference this wrapper uses. It serves as NativeObject and as the
        /// source for RegionKind.
        /// </summary>
        private readonly WinRT.IObjectReference _inner;
        /// <summary>
        /// Caches the runtime uses for interface casts and type data, each created on first
        /// request.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        
        /// <summary>
        /// A zero pointer returns null. Any other pointer is resolved by the marshalling layer.
        /// </summary>
        public static CoreWebView2NonClientRegionChangedEventArgs FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : global::WinRT.MarshalInspectable<Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionChangedEventArgs>.FromAbi(thisPtr);
        
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NonClientRegionChangedEventArgs => _inner;
        /// <summary>
        /// Pointer that equality and hashing compare.
        /// </summary>
        private IntPtr ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Queries objRef for the base interface and keeps only that result.
        /// </summary>
        internal CoreWebView2NonClientRegionChangedEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NonClientRegionChangedEventArgsMethods.IID);

        /// <summary>
        /// Nulls count as IntPtr.Zero, so two nulls are equal. Distinct wrappers around one native
        /// pointer are equal too.
        /// </summary>
        public static bool operator ==(CoreWebView2NonClientRegionChangedEventArgs x, CoreWebView2NonClientRegionChangedEventArgs y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2NonClientRegionChangedEventArgs x, CoreWebView2NonClientRegionChangedEventArgs y) => !(x == y);
        public bool Equals(CoreWebView2NonClientRegionChangedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2NonClientRegionChangedEventArgs o && this == o;
        /// <summary>
        /// The hash uses the same pointer as equality, so the two always agree.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference IWinRTObject.NativeObject => _inner;

        private System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // If two threads race, only the first dictionary is kept and the other is discarded.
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

        /// <returns>CoreWebView2NonClientRegionKind</returns>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionKind RegionKind
        {
            // Fetched from the native object on every read; no value is held here.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NonClientRegionChangedEventArgsMethods.get_RegionKind(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NonClientRegionChangedEventArgs);
        }

        private bool IsOverridableInterface(Guid iid)
        {
            // Always false, so IInspectable is the only interface turned away before the native
            // query.
            return false;
        }

        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            // Zeroed first so NotHandled always returns an empty pointer.
            ppv = IntPtr.Zero;
            if (IsOverridableInterface(iid) || iid == global::WinRT.Interop.IID.IID_IInspectable)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative HRESULT means the native object supplied the interface, and its
            // pointer is returned in ppv.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }

            // A failed query yields NotHandled so the runtime can continue its own lookup.
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
