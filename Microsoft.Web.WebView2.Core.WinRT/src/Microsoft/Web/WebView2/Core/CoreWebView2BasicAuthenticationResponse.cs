/*
 * Wraps the native credentials object for a basic-authentication reply. UserName and Password are
 * read from and written to the native side on every access, with no managed copy. The internal
 * constructor narrows the given reference to the response interface and keeps it in _inner, which
 * all members use. Wrappers compare and hash by native pointer, so several wrappers over one
 * native response behave as the same object. The runtime's cache and type-data dictionaries are
 * made lazily on first use.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;
#pragma warning disable CS0169, IDE0060
namespace Microsoft.Web.WebView2.Core
{
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationResponse))]
    [ABI.Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationResponseRcwFactory]
    [ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationResponse))]
    public sealed class CoreWebView2BasicAuthenticationResponse : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2BasicAuthenticationResponse>
    {
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// This is the pointer behind equality and hashing; it comes from _inner unless that is
        /// null.
        /// </summary>
        private nint ThisPtr => _inner is object ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// Alias for _inner, so that property calls name the interface they use.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationResponse => _inner;
        /// <summary>Creates a <c>CoreWebView2BasicAuthenticationResponse</c> from a native ABI pointer.</summary>
        public static unsafe global::Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationResponse FromAbi(nint thisPtr)
        {
            // No wrapper is built for a zero pointer; the caller gets null.
            if (thisPtr == default)
            {
                return null;
            }
            // For any nonzero pointer, delegates to the runtime's inspectable marshaler, which
            // returns this class.
            return global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationResponse>.FromAbi(thisPtr);
        }
        internal CoreWebView2BasicAuthenticationResponse(global::WinRT.IObjectReference objRef)
        {
            // After this step, _inner refers specifically to the response interface, which all
            // property calls below rely on.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationResponseMethods.IID);
        }
        /// <summary>
        /// For example, wrappers a and b over native pointer P are equal, while a against null
        /// compares P with zero and is unequal.
        /// </summary>
        public static bool operator ==(CoreWebView2BasicAuthenticationResponse x, CoreWebView2BasicAuthenticationResponse y) => (x is object ? x.ThisPtr : default) == (y is object ? y.ThisPtr : default);
        public static bool operator !=(CoreWebView2BasicAuthenticationResponse x, CoreWebView2BasicAuthenticationResponse y) => !(x == y);
        public bool Equals(CoreWebView2BasicAuthenticationResponse other) => this == other;
        /// <inheritdoc />
        public override bool Equals(object obj) => obj is CoreWebView2BasicAuthenticationResponse o && this == o;
        /// <summary>
        /// The hash code comes from the pointer that equality uses, so it stays consistent with ==.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary stored wins; the next line returns that stored dictionary
            // even if this call created a different one.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // The type-data store follows the same first-stored-wins rule.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Password is written straight to the native object. Reading it back asks the native side
        /// again rather than returning a value kept here, since none is kept.
        /// </summary>
        public string Password
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationResponseMethods.get_Password(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationResponse);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationResponseMethods.set_Password(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationResponse, value);
        }
        /// <summary>
        /// Uses the same direct pass-through as Password; setting it replaces the native value
        /// immediately.
        /// </summary>
        public string UserName
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationResponseMethods.get_UserName(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationResponse);
            set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationResponseMethods.set_UserName(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BasicAuthenticationResponse, value);
        }
        /// <summary>
        /// Constant false, so no interface is held back for managed overriding.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Answers COM queries by trying the native object; ppv is zeroed up front.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable requests go back to the runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means the native object supplied the interface in
            // ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
#pragma warning restore CS0169, IDE0060
