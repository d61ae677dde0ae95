/*
 * Wraps a native permission-setting object so managed code can read its kind, origin and state.
 * Each read is forwarded through the interface reference obtained in the constructor. Instances
 * come either from FromAbi, which turns a raw interface pointer into this wrapper, or from the
 * internal constructor. Equality and hashing follow the native pointer rather than the property
 * values. Two lazily built dictionaries back the runtime's interface cache and per-type data, and
 * GetInterface passes COM queries on the wrapper through to the native object.
 */
#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value 'yyy'
#pragma warning disable 0414
namespace Microsoft.Web.WebView2.Core
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2PermissionSetting))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2PermissionSettingRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2PermissionSetting))]
    public sealed class CoreWebView2PermissionSetting : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2PermissionSetting>
    {
        /// <summary>
        /// Set once by the constructor. Every property read and the identity used by ==, Equals and
        /// GetHashCode go through this reference.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Both dictionaries start null and are created on first use by the Make methods. volatile
        /// makes a dictionary stored by one thread visible to other threads that read the field.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Gives the native pointer that serves as this wrapper's identity; if _inner is null it
        /// takes the pointer from the NativeObject view instead.
        /// </summary>
        unsafe private global::System.IntPtr ThisPtr
        {
           get {
               if (_inner is not null) {
                   return _inner.ThisPtr; 
               }
               return ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
           }
        }
        private global::WinRT.IObjectReference _objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PermissionSetting => _inner;
        /// <summary>
        /// A zero pointer yields null rather than a wrapper; any other pointer goes to the runtime
        /// marshaler, which supplies the managed object.
        /// </summary>
        public static global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionSetting FromAbi(global::System.IntPtr thisPtr) => thisPtr == global::System.IntPtr.Zero ? default : global::WinRT.MarshalInspectable<global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionSetting>.FromAbi(thisPtr);

        /// <summary>
        /// As queries objRef for the permission-setting interface, so _inner holds that interface
        /// rather than objRef itself.
        /// </summary>
        internal CoreWebView2PermissionSetting(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionSettingMethods.IID);
        /// <summary>
        /// A null side counts as IntPtr.Zero, so two nulls are equal and null never equals a
        /// wrapper with a non-zero pointer. Two distinct wrapper objects over the same native
        /// pointer compare equal.
        /// </summary>
        public static bool operator ==(CoreWebView2PermissionSetting x, CoreWebView2PermissionSetting y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(CoreWebView2PermissionSetting x, CoreWebView2PermissionSetting y) => !(x == y);
        public bool Equals(CoreWebView2PermissionSetting other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2PermissionSetting o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange stores the new dictionary only while the field is still null. A
            // thread that loses the race drops its own dictionary and returns the stored one, so
            // all callers share one instance.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Each getter makes a fresh native call and nothing is cached here, so two reads return
        /// whatever the native object reports at each moment.
        /// </summary>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionKind PermissionKind
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionSettingMethods.get_PermissionKind(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PermissionSetting);
        }

        public string PermissionOrigin
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionSettingMethods.get_PermissionOrigin(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PermissionSetting);
        }

        public global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionState PermissionState
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionSettingMethods.get_PermissionState(_objRef_Microsoft_Web_WebView2_Core_ICoreWebView2PermissionSetting);
        }

        /// <summary>
        /// Always false, so IInspectable is the only interface GetInterface keeps from forwarding.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (this.IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT; zero or above means the native object supplied the
            // interface in ppv. A failure is reported as NotHandled so the runtime continues with
            // its default lookup.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
