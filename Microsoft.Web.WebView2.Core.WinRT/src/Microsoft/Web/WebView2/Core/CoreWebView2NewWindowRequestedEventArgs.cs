/*
 * Wraps a native new-window request so managed handlers can see the requested address, features,
 * name and origin frame. Handlers can also supply their own window or mark the request handled,
 * and take a deferral. Each member reads or writes the native object directly through one of three
 * interface references. The base reference is held from construction, and the second and third are
 * queried on first use and then reused. Identity and hashing rest on the native interface pointer.
 * COM interface requests other than IInspectable are passed on to the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;
using WinRT.Interop;

namespace Microsoft.Web.WebView2.Core
{
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NewWindowRequestedEventArgs))]
    [global::ABI.Microsoft.Web.WebView2.Core.CoreWebView2NewWindowRequestedEventArgsRcwFactory]
    [ProjectedRuntimeClass(
      typeof(ICoreWebView2NewWindowRequestedEventArgs))]
    
    public sealed class CoreWebView2NewWindowRequestedEventArgs : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IEquatable<CoreWebView2NewWindowRequestedEventArgs>
    {
        /// <summary>
        /// Base interface reference from the constructor. It doubles as NativeObject and serves
        /// every member that needs no newer interface.
        /// </summary>
        private readonly WinRT.IObjectReference _inner;
        /// <summary>
        /// Second-interface reference, null until Name is first read. It is volatile so a non-null
        /// value seen by one thread is fully published.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs2;
        /// <summary>
        /// Third-interface reference, null until OriginalSourceFrameInfo is first read.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs3;
        /// <summary>
        /// Runtime-owned caches for interface casts and extra type data, built only when first
        /// asked for.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        
        /// <summary>
        /// A zero pointer maps to null. Other pointers go to the marshalling layer to obtain the
        /// managed wrapper.
        /// </summary>
        public static CoreWebView2NewWindowRequestedEventArgs FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : global::WinRT.MarshalInspectable<Microsoft.Web.WebView2.Core.CoreWebView2NewWindowRequestedEventArgs>.FromAbi(thisPtr);
        bool IWinRTObject.HasUnwrappableNativeObject => true;

        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs2()
        {
            // If two threads race, each runs the query, but CompareExchange keeps only the first
            // stored reference and both return it.
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs2, ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs2Methods.IID), null);
            return ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs2;
        }
        /// <summary>
        /// A plain field read on later calls; the query happens only while the field is null.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs2 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs2 ?? Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs2();

        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs3()
        {
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs3, ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs3Methods.IID), null);
            return ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs3;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs3 => ___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs3 ?? Make___objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs3();

        /// <summary>
        /// No query is needed because _inner is already the base interface.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs => _inner;
        /// <summary>
        /// Pointer that backs equality and GetHashCode.
        /// </summary>
        private IntPtr ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Queries objRef for the base interface and stores that result, not objRef itself.
        /// </summary>
        internal CoreWebView2NewWindowRequestedEventArgs(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgsMethods.IID);

        /// <summary>
        /// Null operands become IntPtr.Zero, so null equals null. Two separate wrappers around the
        /// same native interface pointer compare equal.
        /// </summary>
        public static bool operator ==(CoreWebView2NewWindowRequestedEventArgs x, CoreWebView2NewWindowRequestedEventArgs y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(CoreWebView2NewWindowRequestedEventArgs x, CoreWebView2NewWindowRequestedEventArgs y) => !(x == y);
        public bool Equals(CoreWebView2NewWindowRequestedEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CoreWebView2NewWindowRequestedEventArgs o && this == o;
        /// <summary>
        /// Hashing the same pointer used by equality keeps equal wrappers in the same hash bucket.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        global::WinRT.IObjectReference IWinRTObject.NativeObject => _inner;

        private System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publish-once pattern: if two threads create a dictionary at once, only one survives
            // and the other is dropped.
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

        /// <returns>Deferral</returns>
        public global::Windows.Foundation.Deferral GetDeferral()
        {
            // Obtained through the base interface. Each call asks the native object for a
            // deferral; nothing is cached on the wrapper.
            return global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgsMethods.GetDeferral(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs);
        }

        /// <returns>Boolean</returns>
        public bool Handled
        {
            // Reads and writes pass straight through, so the value seen is whatever was last
            // written on the native side by any handler.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgsMethods.get_Handled(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs);set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgsMethods.set_Handled(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs, value);
        }

        /// <returns>Boolean</returns>
        public bool IsUserInitiated
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgsMethods.get_IsUserInitiated(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs);
        }

        /// <returns>String</returns>
        public string Name
        {
            // The only member using the second interface, so reading it is what triggers that lazy
            // query.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs2Methods.get_Name(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs2);
        }

        /// <returns>CoreWebView2</returns>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2 NewWindow
        {
            // Both get and set go to the native object; the wrapper keeps no copy of the assigned
            // window.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgsMethods.get_NewWindow(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs);set => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgsMethods.set_NewWindow(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs, value);
        }

        /// <returns>CoreWebView2FrameInfo</returns>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2FrameInfo OriginalSourceFrameInfo
        {
            // The only member using the third interface, which is queried on its first read.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs3Methods.get_OriginalSourceFrameInfo(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs3);
        }

        /// <returns>String</returns>
        public string Uri
        {
            // Read-only; each read fetches the value from the native object.
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgsMethods.get_Uri(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs);
        }

        /// <returns>CoreWebView2WindowFeatures</returns>
        public global::Microsoft.Web.WebView2.Core.CoreWebView2WindowFeatures WindowFeatures
        {
            get => global::ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgsMethods.get_WindowFeatures(_objRef_global__Microsoft_Web_WebView2_Core_ICoreWebView2NewWindowRequestedEventArgs);
        }

        private bool IsOverridableInterface(Guid iid)
        {
            // Always false, so IInspectable is the only interface that GetInterface declines
            // without asking the native object.
            return false;
        }

        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            // Set to zero up front so every NotHandled path returns an empty pointer.
            ppv = IntPtr.Zero;
            // IInspectable requests are declined so the runtime's own handling answers them.
            if (IsOverridableInterface(iid) || iid == global::WinRT.Interop.IID.IID_IInspectable)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }

            // A result of zero or above is an HRESULT success. On success ppv holds the native
            // pointer for the requested interface.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }

            // When the native query fails, NotHandled lets the runtime fall back to its own
            // lookup.
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
