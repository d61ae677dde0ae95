/*
 * Wraps the native arguments of a basic-authentication request so a handler can read the URI and
 * challenge, fill in credentials, cancel, or defer its answer. The internal constructor narrows
 * the given reference to the event-args interface and stores it in _inner. Every member passes
 * that reference to a static forwarding method, and nothing is cached on the managed side.
 * Credentials are supplied through the object that Response returns, not through setters here.
 * Equality and hashing follow the native pointer, and the runtime's interface cache and type-data
 * dictionaries are created lazily.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;
#pragma warning disable CS0169, IDE0060
namespace Microsoft.Web.WebView2.Core
{
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationRequestedEventArgs))]
    [ABI.Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationRequestedEventArgsRcwFactory]
    [ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgs))]
    public sealed class CoreWebView2BasicAuthenticationRequestedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2BasicAuthenticationRequestedEventArgs>
    {
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// This identity pointer reads _inner first and uses the runtime's NativeObject view only
        /// if _inner is null.
        /// </summary>
        private nint ThisPtr => _inner is object ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationRequestedEventArgs => _inner;
        /// <summary>Creates a <c>CoreWebView2BasicAuthenticationRequestedEventArgs</c> from a native ABI pointer.</summary>
        public static unsafe global::Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationRequestedEventArgs FromAbi(nint thisPtr)
        {
            // A zero pointer gives null, not a wrapper, so the result needs a null check.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationRequestedEventArgs>.FromAbi(thisPtr);
        }
        internal CoreWebView2BasicAuthenticationRequestedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // The narrowed reference is the only one this class holds, so every member below
            // reaches the native object through this single interface.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgsMethods.IID);
        }
        /// <summary>
        /// Wrappers compare by native pointer with null treated as zero, so two managed objects
        /// over one native request are equal.
        /// </summary>
        public static bool operator ==(CoreWebView2BasicAuthenticationRequestedEventArgs x, CoreWebView2BasicAuthenticationRequestedEventArgs y) => (x is object ? x.ThisPtr : default) == (y is object ? y.ThisPtr : default);
        public static bool operator !=(CoreWebView2BasicAuthenticationRequestedEventArgs x, CoreWebView2BasicAuthenticationRequestedEventArgs y) => !(x == y);
        public bool Equals(CoreWebView2BasicAuthenticationRequestedEventArgs other) => this == other;
        /// <inheritdoc />
        public override bool Equals(object obj) => obj is CoreWebView2BasicAuthenticationRequestedEventArgs o && this == o;
        /// <summary>
        /// Uses the same pointer as equality, which keeps the hash codes of equal wrappers equal.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange publishes the first dictionary created; a thread that loses the race
            // reads back the winner's dictionary instead.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // This is the same first-wins publication, applied to the runtime's per-type data
            // store.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Each call asks the native object for a deferral. Nothing here tracks or completes it, so
        /// completing it is the caller's job.
        /// </summary>
        public global::Windows.Foundation.Deferral GetDeferral()
        {
            return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgsMethods.GetDeferral(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationRequestedEventArgs);
        }
        /// <summary>
        /// Cancel is read and written directly on the native object each time, so there is no
        /// managed copy to fall out of sync.
        /// </summary>
        public bool Cancel
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgsMethods.get_Cancel(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationRequestedEventArgs);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgsMethods.set_Cancel(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationRequestedEventArgs, value);
        }
        public string Challenge
        {
            // Read-only; the value is fetched from the native object on each access.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgsMethods.get_Challenge(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationRequestedEventArgs);
        }
        public global::Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationResponse Response
        {
            // Each read asks the native object for its response and wraps the result. Two reads
            // compare equal when the native side hands back the same object, since equality
            // follows the native pointer.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgsMethods.get_Response(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationRequestedEventArgs);
        }
        public string Uri
        {
            // The string is read from the native object on each access.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgsMethods.get_Uri(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationRequestedEventArgs);
        }
        /// <summary>
        /// Returns false for every ID, so only the IInspectable test in GetInterface declines a
        /// query.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Forwards COM queries on the wrapper to the native object; ppv starts at zero, so every
        /// declining path leaves it zero.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // Declining IInspectable lets the runtime use its default handling for that interface.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // An HRESULT of zero or above counts as success, and ppv then carries the native
            // interface pointer; a negative one falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
#pragma warning restore CS0169, IDE0060
