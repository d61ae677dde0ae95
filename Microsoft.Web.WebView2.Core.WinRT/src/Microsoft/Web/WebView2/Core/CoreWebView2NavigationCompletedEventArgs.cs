/*
 * Wraps the native arguments of the navigation-completed event, exposing success, navigation id,
 * web error status and HTTP status code. The first three read the base interface held in _inner.
 * HttpStatusCode needs a second interface, which is queried from the same native object on its
 * first read and then cached. That reference and the runtime's two dictionaries are published with
 * compare-exchange, so concurrent first access ends with one shared instance. Equality and hashing
 * compare the native pointer.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    using global::System.Runtime.InteropServices;

#nullable enable

    [global::WinRT.WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgs))]
    public sealed class CoreWebView2NavigationCompletedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2NavigationCompletedEventArgs>
    {
        /// <summary>
        /// Base event-args interface, used by IsSuccess, NavigationId and WebErrorStatus.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Second-interface reference, null until HttpStatusCode is first read; volatile so another
        /// thread's publish is seen.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs2;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Pointer behind equality and hashing; taken from the base interface, not the second one.
        /// </summary>
        private IntPtr ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        private IObjectReference Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs2()
        {
            // The interface query runs on every call into this method, but only the first result
            // is stored; a later thread's reference is dropped and the re-read below returns the
            // stored one.
            Interlocked.CompareExchange(
                ref ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs2, 
                ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgs2Methods.IID),
                null);
            return ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs2;
        }
        /// <summary>
        /// Reads the cache and calls the query method only when the field is null.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs2 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs2 ?? Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs2();
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs => _inner;

        public static CoreWebView2NavigationCompletedEventArgs FromAbi(IntPtr thisPtr)
        {
            // Zero yields null instead of a wrapper.
            if (thisPtr == IntPtr.Zero) return null;
            return global::WinRT.MarshalInspectable<CoreWebView2NavigationCompletedEventArgs>.FromAbi(thisPtr);
        }

        internal CoreWebView2NavigationCompletedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // Keeps the base interface queried from objRef; the second interface is not requested
            // here.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgsMethods.IID);
        }

        /// <summary>
        /// Null is treated as pointer zero: two nulls are equal, and distinct wrappers of one
        /// native object are equal.
        /// </summary>
        public static bool operator ==(CoreWebView2NavigationCompletedEventArgs x, CoreWebView2NavigationCompletedEventArgs y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2NavigationCompletedEventArgs x, CoreWebView2NavigationCompletedEventArgs y) => !(x == y);
        public bool Equals(CoreWebView2NavigationCompletedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2NavigationCompletedEventArgs that && this == that;
        /// <summary>
        /// Same pointer as equality, so Equals and GetHashCode agree.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Stored only if the field is still null; the returned value is always the stored
            // dictionary.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The only member that uses the second interface, so reading it is what first triggers
        /// that lazy query.
        /// </summary>
        public int HttpStatusCode
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgs2Methods.get_HttpStatusCode(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs2);
            }
        }
        /// <summary>
        /// Read from the base interface on each access.
        /// </summary>
        public bool IsSuccess
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgsMethods.get_IsSuccess(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs);
            }
        }
        /// <summary>
        /// The 64-bit id is passed through unchanged from the native object.
        /// </summary>
        public ulong NavigationId
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgsMethods.get_NavigationId(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs);
            }
        }
        /// <summary>
        /// Enum value read from the native object on each access, with no mapping here.
        /// </summary>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus WebErrorStatus
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgsMethods.get_WebErrorStatus(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NavigationCompletedEventArgs);
            }
        }

        /// <summary>
        /// Always false, so in GetInterface only IInspectable goes to the default handling.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;

        /// <summary>
        /// IInspectable returns NotHandled for the runtime to answer; other IIDs are tried on the
        /// base native interface, returning Handled on a success HRESULT and NotHandled otherwise.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
