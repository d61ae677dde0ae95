/*
 * Wraps the native arguments of the event raised when focus is about to move out of the embedded
 * browser. Reason tells why focus is moving, and Handled is read and written on the native object,
 * so a handler's value is seen by the native side directly. All calls go through the single
 * interface reference held in _inner. Equality compares native pointers, and the runtime's
 * interface cache and type-data dictionaries are created lazily with compare-exchange.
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
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusRequestedEventArgs))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusRequestedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2MoveFocusRequestedEventArgs))]
    public sealed class CoreWebView2MoveFocusRequestedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2MoveFocusRequestedEventArgs>
    {
        /// <summary>
        /// Interface reference set once by the constructor; both properties and NativeObject use
        /// it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Pointer used for equality and hashing.
        /// </summary>
        private IntPtr ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2MoveFocusRequestedEventArgs => _inner;

        public static CoreWebView2MoveFocusRequestedEventArgs FromAbi(IntPtr thisPtr)
        {
            // Zero maps to null rather than to a wrapper.
            if (thisPtr == IntPtr.Zero) return null;
            return global::WinRT.MarshalInspectable<CoreWebView2MoveFocusRequestedEventArgs>.FromAbi(thisPtr);
        }

        internal CoreWebView2MoveFocusRequestedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // Keeps the event-args interface queried from objRef, not objRef itself.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2MoveFocusRequestedEventArgsMethods.IID);
        }

        /// <summary>
        /// Null counts as pointer zero, so null equals null, and wrappers over the same native
        /// object are equal.
        /// </summary>
        public static bool operator ==(CoreWebView2MoveFocusRequestedEventArgs x, CoreWebView2MoveFocusRequestedEventArgs y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2MoveFocusRequestedEventArgs x, CoreWebView2MoveFocusRequestedEventArgs y) => !(x == y);
        public bool Equals(CoreWebView2MoveFocusRequestedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2MoveFocusRequestedEventArgs that && this == that;
        /// <summary>
        /// Hash follows the compared pointer, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publish-once: a dictionary is stored only if the field is still null, and every
            // caller returns the stored instance.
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
        /// The getter reads the native flag on each access, so it shows the latest value set by any
        /// handler.
        /// </summary>
        public bool Handled
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2MoveFocusRequestedEventArgsMethods.get_Handled(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2MoveFocusRequestedEventArgs);
            }
            set
            {
                // Written straight to the native object with no managed copy.
                global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2MoveFocusRequestedEventArgsMethods.set_Handled(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2MoveFocusRequestedEventArgs, value);
            }
        }
        /// <summary>
        /// Read-only; the enum value comes from the native object on each read.
        /// </summary>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2MoveFocusReason Reason
        {
            get
            {
                return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2MoveFocusRequestedEventArgsMethods.get_Reason(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2MoveFocusRequestedEventArgs);
            }
        }

        /// <summary>
        /// False for every IID, so only IInspectable is passed straight to the default handling.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;

        /// <summary>
        /// Lets COM callers query the wrapper: IInspectable returns NotHandled, and other IIDs are
        /// tried on the native object, returning Handled on a success HRESULT and NotHandled
        /// otherwise.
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
