/*
 * Tracks two events for each projected CoreWebView2ServiceWorkerRegistration object.
 * ServiceWorkerActivated carries CoreWebView2ServiceWorkerActivatedEventArgs, and Unregistering
 * carries a plain object. Each event has a separate static ConditionalWeakTable, created on first
 * read through a compare-and-swap so racing threads end up with one table. Each getter then finds
 * or creates that object's EventSource, wired to the matching native add and remove vtable
 * entries. The two tables are independent: a lookup for one event never touches or creates the
 * other.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using global::Microsoft.Web.WebView2.Core;

#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2ServiceWorkerRegistrationMethods
    {
        /// <summary>
        /// Taken from the projected ICoreWebView2ServiceWorkerRegistration type's Type.GUID.
        /// </summary>
        internal static global::System.Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerRegistration).GUID;
        /// <summary>
        /// ServiceWorkerActivated sources per wrapper object; null until first access.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerActivatedEventArgs>>> _ServiceWorkerActivated_;
        /// <summary>
        /// Unregistering sources per wrapper object; created and filled independently of the
        /// activation table.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, object>>> _Unregistering_;
        /// <summary>
        /// CompareExchange sets the field only while it is null and returns what was there before.
        /// A null result means this call's table was stored, so the field is read back; otherwise
        /// the stored table is returned.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerActivatedEventArgs>>> MakeServiceWorkerActivatedTable() => 
            global::System.Threading.Interlocked.CompareExchange(ref _ServiceWorkerActivated_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerActivatedEventArgs>>>(), null) ?? _ServiceWorkerActivated_;
        /// <summary>
        /// Returns the stored table directly once it exists; only early callers reach the creator.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerActivatedEventArgs>>> _ServiceWorkerActivated => _ServiceWorkerActivated_ ?? MakeServiceWorkerActivatedTable();
        /// <summary>
        /// Gets the activation source for _thisObj, building it on a miss from _obj and the native
        /// add_ServiceWorkerActivated and remove_ServiceWorkerActivated slots. Later calls for the
        /// same object reuse it. The weak key means the table does not keep _thisObj alive.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerActivatedEventArgs>> Get_ServiceWorkerActivated2(global::WinRT.IObjectReference _obj, object _thisObj) { return _ServiceWorkerActivated.GetValue(_thisObj, (key) => new ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerActivatedEventArgs>>(_obj, new WinRT.Interop.delegate_EventSource_AddHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration.Vftbl.add_ServiceWorkerActivated), new WinRT.Interop.delegate_EventSource_RemoveHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration.Vftbl.remove_ServiceWorkerActivated))); }
        /// <summary>
        /// Applies the same publish-once step to the Unregistering field, so concurrent first
        /// readers share one table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, object>>> MakeUnregisteringTable() => 
            global::System.Threading.Interlocked.CompareExchange(ref _Unregistering_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, object>>>(), null) ?? _Unregistering_;
        /// <summary>
        /// Single field read on the common path; the creator runs only before the table is set.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, object>>> _Unregistering => _Unregistering_ ?? MakeUnregisteringTable();
        /// <summary>
        /// Looks up or creates the Unregistering source for _thisObj with add_Unregistering and
        /// remove_Unregistering. The _obj of the first call for that object is the one the source
        /// keeps.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, object>> Get_Unregistering2(global::WinRT.IObjectReference _obj, object _thisObj) { return _Unregistering.GetValue(_thisObj, (key) => new ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration, object>>(_obj, new WinRT.Interop.delegate_EventSource_AddHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration.Vftbl.add_Unregistering), new WinRT.Interop.delegate_EventSource_RemoveHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegistration.Vftbl.remove_Unregistering))); }
    }
}
