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
    /// <summary>
    /// Managed wrapper over the native permission request args. Members come from three native
    /// interfaces. The base one backs State, Uri, PermissionKind, IsUserInitiated and GetDeferral,
    /// the second backs Handled, and the third backs SavesInProfile. Only the base reference is
    /// obtained at construction; the other two are queried on first use.
    /// </summary>
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Web.WebView2.Core")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2PermissionRequestedEventArgs))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2PermissionRequestedEventArgsRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(ICoreWebView2PermissionRequestedEventArgs))]
    public sealed class CoreWebView2PermissionRequestedEventArgs : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CoreWebView2PermissionRequestedEventArgs>
    {
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Volatile, so a reference published by one thread through CompareExchange is seen by
        /// readers that skip the Make method.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs2;
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs3;
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// Queries the second interface on first use. Racing threads may each build a reference,
        /// but CompareExchange keeps only the first, and every caller returns that stored one. Any
        /// failure to obtain this interface therefore shows up on the first Handled access, not
        /// when the wrapper is created.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs2()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs2Methods.IID), null);
            return ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs2;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs2 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs2 ?? Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs2();
        /// <summary>
        /// Same pattern for the third interface, which backs only SavesInProfile. A failure to
        /// obtain it appears on the first SavesInProfile access.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs3()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs3, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs3Methods.IID), null);
            return ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs3;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs3 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs3 ?? Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs3();
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>? _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>? _additionalTypeData;
    
        public static CoreWebView2PermissionRequestedEventArgs? FromAbi(nint thisPtr)
        {
            // A zero pointer maps to null without reaching the marshaler.
            if (thisPtr == default)
            {
                return null;
            }
    
            return global::WinRT.MarshalInspectable<CoreWebView2PermissionRequestedEventArgs>.FromAbi(thisPtr);
        }
        
        internal CoreWebView2PermissionRequestedEventArgs(global::WinRT.IObjectReference objRef)
        {
            // Narrows the incoming reference to the base interface. ThisPtr, equality and hashing
            // all use this pointer, not the second or third interface.
            _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgsMethods.IID);
        }
        
        /// <summary>
        /// Compares native base interface pointers. Two nulls are equal since both become zero. A
        /// null and a live wrapper differ while the wrapper's pointer is nonzero.
        /// </summary>
        public static bool operator ==(CoreWebView2PermissionRequestedEventArgs? x, CoreWebView2PermissionRequestedEventArgs? y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CoreWebView2PermissionRequestedEventArgs? x, CoreWebView2PermissionRequestedEventArgs? y) => !(x == y);
        public bool Equals(CoreWebView2PermissionRequestedEventArgs? other) => this == other;
        public override bool Equals(object? obj) => obj is CoreWebView2PermissionRequestedEventArgs that && this == that;
        /// <summary>
        /// Uses the same pointer as ==, so hashing agrees with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary stored by CompareExchange survives a race. Re-reading the
            // volatile field returns that stored dictionary to every caller.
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
        /// the Deferral object until after all notification events for this object
        /// have run to indicate that the app is handling the event. <span>
        /// <![CDATA["Handled" only has meaning in the non-SuppressDefaultAction
        /// case, so this method added in CoreWebView2PermissionRequestedEventArgs.]]></span></para>
        /// </summary>
        public global::Windows.Foundation.Deferral GetDeferral()
        {
            return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgsMethods.GetDeferral(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs);
        }
    
        /// <summary>
        /// <para>Gets or sets a value indicating whether the WebView will raise
        /// the event.</para>
        /// <para>If Handled is set to true, WebView treats the
        /// request as handled by the app and does not show the default permissions
        /// UI.</para>
        /// <para> If Handled is false and you do not have an event handler for
        /// the PermissionRequested event, WebView shows the default permissions UI
        /// for the profile.</para>
        /// <para>If Handled is set to false but you have an event handler
        /// for the PermissionRequested event, the event will keep being raised as
        /// there are multiple event handlers. However no default permission UI
        /// will be shown.</para>
        /// <para>Set a <code><see cref="Microsoft.Web.WebView2.Core.CoreWebView2Deferral" /></code>
        /// object from calling <code><see cref="Microsoft.Web.WebView2.Core.CoreWebView2PermissionRequestedEventArgs.GetDeferral" /></code>
        /// if you want to leave the request undecided and display the default permissions
        /// UI. The request decision must be
        /// made before the last <code><see cref="Microsoft.Web.WebView2.Core.CoreWebView2Deferral" /></code>
        /// object for this event is completed. Until then, the state is set to
        /// Default.</para>
        /// </summary>
        public bool Handled
        {
            get
            {
                // Read through the second interface, unlike State, which is on the base one.
                return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs2Methods.get_Handled(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs2);
            }
            set
            {
                ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs2Methods.set_Handled(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs2, value);
            }
        }
    
        /// <summary>
        /// <para>Value indicating whether the user intiated this request. </para>
        /// </summary>
        public bool IsUserInitiated
        {
            get
            {
                return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgsMethods.get_IsUserInitiated(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs);
            }
        }
    
        /// <summary>
        /// <para>The type of the permission that is requested.</para>
        /// </summary>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionKind PermissionKind
        {
            get
            {
                return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgsMethods.get_PermissionKind(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs);
            }
        }
    
        /// <summary>
        /// <para>A boolean value indicating whether the kind of the granted permission can be
        /// saved in the profile (<code>PermissionSaveState::Save</code>) and allowed or denied again automatically when
        /// site requesting the permission is same as the saved permission site.</para>
        /// <para>The <code>SavesInProfile</code> property only governs user's ability to save the
        /// selected permission state decision to the profile. The state selected by the user during o
        /// <code>PermissionRequested</code> event handling will be effective for the current session even
        /// when  <code>SavesInProfile</code> property is <code>false</code>.</para>
        /// </summary>
        public bool SavesInProfile
        {
            get
            {
                // Read and written through the third interface only.
                return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs3Methods.get_SavesInProfile(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs3);
            }
            set
            {
                ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs3Methods.set_SavesInProfile(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs3, value);
            }
        }
    
        /// <summary>
        /// <para>The state of the permission. If set to Default then a default
        /// permissions UI will be shown. Setting the state overrides the built-in
        /// behavior for the PermissionKind.</para>
        /// </summary>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionState State
        {
            get
            {
                return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgsMethods.get_State(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs);
            }
            set
            {
                // Writes straight to the native object. Nothing is cached here, so a later get
                // reflects whatever the native side holds.
                ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgsMethods.set_State(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs, value);
            }
        }
    
        /// <summary>
        /// <para>The Uri of top level document requesting for the permission. </para>
        /// </summary>
        public string Uri
        {
            get
            {
                return ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgsMethods.get_Uri(this._objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2PermissionRequestedEventArgs);
            }
        }
    
        private bool IsOverridableInterface(in Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
        {
            ppv = default;
        
            // IInspectable is left to the runtime's own implementation. IsOverridableInterface
            // always returns false, so IInspectable is the only interface not forwarded.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
        
            // Other interfaces are requested from the native object. Any non-negative HRESULT,
            // including S_FALSE, counts as success.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
