/*
 * Wraps a native notification-received event args object for .NET code. Every member forwards
 * through one interface reference to static helpers in the ABI layer, so the only managed state is
 * that reference and two dictionaries that are created on first use. Wrappers come from FromAbi or
 * from the internal constructor. Equality and hashing compare raw native pointers. Interface
 * queries other than IInspectable are passed on to the native object.
 */
#nullable enable
#pragma warning disable CS0169, CS0649
#pragma warning disable CS8500 // address of / sizeof of managed types
#pragma warning disable CS8597 // thrown value may be null

using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;
using global::WinRT;

namespace Microsoft.Web.WebView2.Core
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NotificationReceivedEventArgs))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NotificationReceivedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(ICoreWebView2NotificationReceivedEventArgs))]
    public sealed class CoreWebView2NotificationReceivedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2NotificationReceivedEventArgs>
    {
        /// <summary>
        /// Set once by the constructor to the reference for the event args interface; every
        /// property and method call goes through it, and NativeObject returns it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Both caches start null and are created on first access; volatile makes a dictionary
        /// published by one thread visible to the others.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>? _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>? _additionalTypeData;
        /// <summary>
        /// Equality and hash codes use this raw pointer, so two wrapper instances over the same
        /// native pointer count as equal.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NotificationReceivedEventArgs => _inner;
    
        public static CoreWebView2NotificationReceivedEventArgs? FromAbi(nint thisPtr)
        {
            // A zero pointer stands for a null native reference, so the method returns null
            // without calling the marshaler.
            if (thisPtr == default)
            {
                return null;
            }
    
            // The non-null pointer is handed to the library's inspectable marshaler, which
            // produces the managed object for it.
            return global::WinRT.MarshalInspectable<CoreWebView2NotificationReceivedEventArgs>.FromAbi(thisPtr);
        }
        
        internal CoreWebView2NotificationReceivedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // The incoming reference is queried for the event args interface, so _inner always
            // points at that interface rather than at whatever objRef held.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationReceivedEventArgsMethods.IID);
        }
        
        /// <summary>
        /// A null operand maps to pointer zero, so null == null is true and null == wrapper is
        /// false for any wrapper with a nonzero pointer.
        /// </summary>
        public static bool operator ==(CoreWebView2NotificationReceivedEventArgs? x, CoreWebView2NotificationReceivedEventArgs? y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CoreWebView2NotificationReceivedEventArgs? x, CoreWebView2NotificationReceivedEventArgs? y) => !(x == y);
        public bool Equals(CoreWebView2NotificationReceivedEventArgs? other) => this == other;
        public override bool Equals(object? obj) => obj is CoreWebView2NotificationReceivedEventArgs that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers give equal hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The new dictionary is stored only if the field is still null; when two threads race,
            // both return the one that won and the other allocation is discarded.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
    
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
    
        /// <summary>
        /// <para class="MsoNormal">The caller must get a deferral on the event args and hold
        /// the Deferral object until after all of the notification event for this object
        /// have run to indicate that the app is handling the event. <span>
        /// <![CDATA["Handled" only has meaning in the Non-SuppressDefaultAction
        /// case, so this method added in CoreWebView2NotificationReceivedEventArgs.]]></span></para>
        /// </summary>
        public global::Windows.Foundation.Deferral GetDeferral()
        {
            // Each call goes to the native object, and the Deferral it returns is not kept on this
            // wrapper.
            return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationReceivedEventArgsMethods.GetDeferral(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NotificationReceivedEventArgs);
        }
    
        public bool Handled
        {
            get
            {
                // No value is cached in managed code, so a read always reflects the native state,
                // including writes made by other handlers.
                return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationReceivedEventArgsMethods.get_Handled(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NotificationReceivedEventArgs);
            }
            set
            {
                // The write goes straight to the native object, and later reads of Handled see it
                // there.
                ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationReceivedEventArgsMethods.set_Handled(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NotificationReceivedEventArgs, value);
            }
        }
    
        /// <summary>
        /// <para class="MsoNormal">The notification that raised the NotificationReceived event. </para>
        /// </summary>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2Notification Notification
        {
            get
            {
                // Each read crosses into native code and marshals the notification object it gets
                // back.
                return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationReceivedEventArgsMethods.get_Notification(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NotificationReceivedEventArgs);
            }
        }
    
        public string SenderOrigin
        {
            get
            {
                // The origin string is fetched from native code on every access rather than stored
                // on the wrapper.
                return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationReceivedEventArgsMethods.get_SenderOrigin(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NotificationReceivedEventArgs);
            }
        }
    
        /// <summary>
        /// Always returns false, so in GetInterface only the IInspectable comparison can send a
        /// request back to the runtime.
        /// </summary>
        private bool IsOverridableInterface(in Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
        
            // Returning NotHandled for IInspectable leaves that interface to the runtime's own
            // implementation instead of the native object.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
        
            // TryAs returns an HRESULT; any non-negative value means success, and ppv then holds
            // the interface pointer obtained from the native object.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
