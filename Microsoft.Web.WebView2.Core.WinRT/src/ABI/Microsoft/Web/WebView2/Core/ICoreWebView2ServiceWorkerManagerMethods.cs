/*
 * Gives each projected CoreWebView2ServiceWorkerManager object its own ServiceWorkerRegistered
 * EventSource, whose handlers take CoreWebView2ServiceWorkerRegisteredEventArgs. A static
 * ConditionalWeakTable, created on first use, links each object to its source.
 * Get_ServiceWorkerRegistered2 returns the stored source or builds one from the given object
 * reference and the native add and remove vtable entries for this event. Because entries are keyed
 * weakly, a source lives only as long as its object.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using global::Microsoft.Web.WebView2.Core;

#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2ServiceWorkerManagerMethods
    {
        /// <summary>
        /// Comes from Type.GUID of the projected ICoreWebView2ServiceWorkerManager interface.
        /// </summary>
        internal static global::System.Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerManager).GUID;
        /// <summary>
        /// Null until first needed. The table holds one entry per wrapper object that has asked for
        /// this event's source.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegisteredEventArgs>>> _ServiceWorkerRegistered_;
        /// <summary>
        /// Example: threads A and B both see null. A's CompareExchange returns null, so A returns
        /// the field, which is now A's table. B's call returns A's table, so B returns that too.
        /// Both threads use one table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegisteredEventArgs>>> MakeServiceWorkerRegisteredTable() => 
            global::System.Threading.Interlocked.CompareExchange(ref _ServiceWorkerRegistered_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegisteredEventArgs>>>(), null) ?? _ServiceWorkerRegistered_;
        /// <summary>
        /// Reads the field first and takes the compare-and-swap path only while no table exists.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegisteredEventArgs>>> _ServiceWorkerRegistered => _ServiceWorkerRegistered_ ?? MakeServiceWorkerRegisteredTable();
        /// <summary>
        /// GetValue finds or adds the entry for _thisObj as one step, so two racing calls for the
        /// same object get the same EventSource. The _obj captured by the lambda is used only when
        /// the entry is created.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegisteredEventArgs>> Get_ServiceWorkerRegistered2(global::WinRT.IObjectReference _obj, object _thisObj) { return _ServiceWorkerRegistered.GetValue(_thisObj, (key) => new ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerRegisteredEventArgs>>(_obj, new WinRT.Interop.delegate_EventSource_AddHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerManager.Vftbl.add_ServiceWorkerRegistered), new WinRT.Interop.delegate_EventSource_RemoveHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2ServiceWorkerManager.Vftbl.remove_ServiceWorkerRegistered))); }
    }
}
