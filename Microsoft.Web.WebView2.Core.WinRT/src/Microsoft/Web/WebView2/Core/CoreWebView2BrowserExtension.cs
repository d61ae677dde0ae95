/*
 * Wraps a native browser-extension object. Id, Name and IsEnabled are read from it on each access,
 * while RemoveAsync and EnableAsync start native operations and return their IAsyncAction for the
 * caller to await. The internal constructor narrows the given reference to the extension interface
 * and stores it in _inner, the one reference every member passes to its forwarding method.
 * Equality and hashing use the native pointer. The runtime's query-interface cache and type-data
 * store are created lazily with lock-free publication.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;
#pragma warning disable CS0169, IDE0060
namespace Microsoft.Web.WebView2.Core
{
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.CoreWebView2BrowserExtension))]
    [ABI.Microsoft.Web.WebView2.Core.CoreWebView2BrowserExtensionRcwFactory]
    [ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2BrowserExtension))]
    public sealed class CoreWebView2BrowserExtension : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2BrowserExtension>
    {
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// The native pointer that identity is built on, taken from _inner when it is set.
        /// </summary>
        private nint ThisPtr => _inner is object ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BrowserExtension => _inner;
        /// <summary>Creates a <c>CoreWebView2BrowserExtension</c> from a native ABI pointer.</summary>
        public static unsafe global::Microsoft.Web.WebView2.Core.CoreWebView2BrowserExtension FromAbi(nint thisPtr)
        {
            // A zero pointer returns null instead of a wrapper.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2BrowserExtension>.FromAbi(thisPtr);
        }
        internal CoreWebView2BrowserExtension(global::WinRT.IObjectReference objRef)
        {
            // Narrows objRef to the extension interface once, and later calls reuse it rather than
            // querying again.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BrowserExtensionMethods.IID);
        }
        /// <summary>
        /// Compares native pointers with null treated as zero, so two wrappers around the same
        /// extension are equal even if they were created separately.
        /// </summary>
        public static bool operator ==(CoreWebView2BrowserExtension x, CoreWebView2BrowserExtension y) => (x is object ? x.ThisPtr : default) == (y is object ? y.ThisPtr : default);
        public static bool operator !=(CoreWebView2BrowserExtension x, CoreWebView2BrowserExtension y) => !(x == y);
        public bool Equals(CoreWebView2BrowserExtension other) => this == other;
        /// <inheritdoc />
        public override bool Equals(object obj) => obj is CoreWebView2BrowserExtension o && this == o;
        /// <summary>
        /// Hashes that same pointer so the hash matches equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Lock-free lazy creation: the first stored dictionary is kept and returned to every
            // caller.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Returns the native action without awaiting it, so the removal's completion or failure is
        /// observed only by awaiting or checking the returned action.
        /// </summary>
        public global::Windows.Foundation.IAsyncAction RemoveAsync()
        {
            return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BrowserExtensionMethods.RemoveAsync(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BrowserExtension);
        }
        /// <summary>
        /// The argument is passed as given, so false requests disabling; like RemoveAsync, the
        /// action is returned unawaited.
        /// </summary>
        public global::Windows.Foundation.IAsyncAction EnableAsync(bool IsEnabled)
        {
            return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BrowserExtensionMethods.EnableAsync(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BrowserExtension, IsEnabled);
        }
        /// <summary>
        /// Id and Name are read-only strings fetched from the native object on each access.
        /// </summary>
        public string Id
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BrowserExtensionMethods.get_Id(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BrowserExtension);
        }
        /// <summary>
        /// Fetched from the native object on every read with no managed copy, so a read after
        /// EnableAsync finishes reflects whatever the native side then reports.
        /// </summary>
        public bool IsEnabled
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BrowserExtensionMethods.get_IsEnabled(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BrowserExtension);
        }
        public string Name
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BrowserExtensionMethods.get_Name(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2BrowserExtension);
        }
        /// <summary>
        /// Always returns false, leaving IInspectable as the only interface that GetInterface
        /// declines outright.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Forwards COM queries to the native object, starting with ppv at zero.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left to the runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT means success, and ppv holds the returned pointer; otherwise
            // the query falls through to NotHandled below.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
#pragma warning restore CS0169, IDE0060
