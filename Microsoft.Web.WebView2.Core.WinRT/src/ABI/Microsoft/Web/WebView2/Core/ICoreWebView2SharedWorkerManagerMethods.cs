/*
 * Keeps one SharedWorkerCreated EventSource per projected CoreWebView2SharedWorkerManager object,
 * with handlers that receive CoreWebView2SharedWorkerCreatedEventArgs. The static table that holds
 * these is built on first use, and a compare-and-swap makes sure racing threads share one table.
 * Get_SharedWorkerCreated2 returns the object's source or builds one from the given reference and
 * the native add and remove vtable slots for the event. Entries are weakly keyed and vanish with
 * their objects.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using global::Microsoft.Web.WebView2.Core;

#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2SharedWorkerManagerMethods
    {
        /// <summary>
        /// GUID of the projected ICoreWebView2SharedWorkerManager interface, read through
        /// Type.GUID.
        /// </summary>
        internal static global::System.Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorkerManager).GUID;
        /// <summary>
        /// Starts null; only MakeSharedWorkerCreatedTable writes it, and only once.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerCreatedEventArgs>>> _SharedWorkerCreated_;
        /// <summary>
        /// When two threads race, the one whose CompareExchange sees null has its table stored and
        /// returns it by reading the field. The other gets that stored table as the return value
        /// and drops its own.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerCreatedEventArgs>>> MakeSharedWorkerCreatedTable() => 
            global::System.Threading.Interlocked.CompareExchange(ref _SharedWorkerCreated_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerCreatedEventArgs>>>(), null) ?? _SharedWorkerCreated_;
        /// <summary>
        /// Skips the creator once the field is set, so steady-state access is one read.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerCreatedEventArgs>>> _SharedWorkerCreated => _SharedWorkerCreated_ ?? MakeSharedWorkerCreatedTable();
        /// <summary>
        /// If _thisObj already has an entry, its EventSource is returned and this call's _obj is
        /// not used. Otherwise a new source is built with add_SharedWorkerCreated and
        /// remove_SharedWorkerCreated and stored for that object.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerCreatedEventArgs>> Get_SharedWorkerCreated2(global::WinRT.IObjectReference _obj, object _thisObj) { return _SharedWorkerCreated.GetValue(_thisObj, (key) => new ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerManager, global::Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerCreatedEventArgs>>(_obj, new WinRT.Interop.delegate_EventSource_AddHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerManager.Vftbl.add_SharedWorkerCreated), new WinRT.Interop.delegate_EventSource_RemoveHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2SharedWorkerManager.Vftbl.remove_SharedWorkerCreated))); }
    }
}
