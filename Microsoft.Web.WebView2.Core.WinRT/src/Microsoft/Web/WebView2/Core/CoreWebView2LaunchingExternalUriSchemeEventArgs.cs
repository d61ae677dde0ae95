/*
 * Wraps the native arguments of the event raised when a page asks to launch an external URI
 * scheme. Handlers read the URI, the initiating origin and whether a user started the request, and
 * write Cancel, and each access reads or writes the native object held in _inner at that moment,
 * with nothing cached on the managed side. GetDeferral hands out a deferral from the native object
 * so a handler can settle its decision after returning. Equality uses the native pointer, and the
 * runtime's two dictionaries are created lazily with compare-exchange.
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
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2LaunchingExternalUriSchemeEventArgs))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2LaunchingExternalUriSchemeEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2LaunchingExternalUriSchemeEventArgs))]
    public sealed class CoreWebView2LaunchingExternalUriSchemeEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2LaunchingExternalUriSchemeEventArgs>
    {
        /// <summary>
        /// Holds the reference cast to the event-args interface; every property and GetDeferral
        /// call goes through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Pointer compared by == and hashed by GetHashCode.
        /// </summary>
        private IntPtr ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2LaunchingExternalUriSchemeEventArgs => _inner;

        public static CoreWebView2LaunchingExternalUriSchemeEventArgs FromAbi(IntPtr thisPtr)
        {
            // A zero pointer maps to null, so callers never get a wrapper around nothing.
            if (thisPtr == IntPtr.Zero) return null;
            return global::WinRT.MarshalInspectable<CoreWebView2LaunchingExternalUriSchemeEventArgs>.FromAbi(thisPtr);
        }

        internal CoreWebView2LaunchingExternalUriSchemeEventArgs(global::WinRT.IObjectReference objRef)
        {
            // Stores the result of querying objRef for the event-args interface, not objRef
            // itself.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2LaunchingExternalUriSchemeEventArgsMethods.IID);
        }

        /// <summary>
        /// Null is treated as pointer zero: two nulls are equal, and separate wrappers of one
        /// native object are equal.
        /// </summary>
        public static bool operator ==(CoreWebView2LaunchingExternalUriSchemeEventArgs x, CoreWebView2LaunchingExternalUriSchemeEventArgs y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2LaunchingExternalUriSchemeEventArgs x, CoreWebView2LaunchingExternalUriSchemeEventArgs y) => !(x == y);
        public bool Equals(CoreWebView2LaunchingExternalUriSchemeEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2LaunchingExternalUriSchemeEventArgs that && this == that;
        /// <summary>
        /// Uses the same pointer as equality, keeping hashes consistent with Equals.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first caller's dictionary is stored; the re-read returns the stored one
            // even when this thread's compare-exchange lost.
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
        /// Each call asks the native object for a new deferral; the wrapper does not track or
        /// complete it.
        /// </summary>
        public global::Windows.Foundation.Deferral GetDeferral()
        {
            return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2LaunchingExternalUriSchemeEventArgsMethods.GetDeferral(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2LaunchingExternalUriSchemeEventArgs);
        }
        /// <summary>
        /// The getter reads the native flag on every access, so it reflects whatever value was last
        /// written by any handler.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2LaunchingExternalUriSchemeEventArgsMethods.get_Cancel(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2LaunchingExternalUriSchemeEventArgs);
            }
            set
            {
                // Writes straight through to the native object; nothing is buffered here.
                global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2LaunchingExternalUriSchemeEventArgsMethods.set_Cancel(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2LaunchingExternalUriSchemeEventArgs, value);
            }
        }
        /// <summary>
        /// Read-only and fetched from the native object on each access.
        /// </summary>
        public string InitiatingOrigin
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2LaunchingExternalUriSchemeEventArgsMethods.get_InitiatingOrigin(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2LaunchingExternalUriSchemeEventArgs);
            }
        }
        /// <summary>
        /// Read-only flag taken from the native object.
        /// </summary>
        public bool IsUserInitiated
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2LaunchingExternalUriSchemeEventArgsMethods.get_IsUserInitiated(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2LaunchingExternalUriSchemeEventArgs);
            }
        }
        /// <summary>
        /// The URI comes back as a plain string and is not parsed here.
        /// </summary>
        public string Uri
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2LaunchingExternalUriSchemeEventArgsMethods.get_Uri(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2LaunchingExternalUriSchemeEventArgs);
            }
        }

        /// <summary>
        /// Always false, so GetInterface only sends IInspectable to the default handling.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;

        /// <summary>
        /// IInspectable returns NotHandled so the runtime answers it itself; any other IID is tried
        /// on the native object, giving Handled on a success HRESULT and NotHandled otherwise.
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
