/*
 * Maps each projected CoreWebView2Profile object to a single EventSource for its Deleted event. A
 * lazily built static table holds these pairs. Get_Deleted2 fetches the object's entry or creates
 * one whose add and remove delegates point at the native add_Deleted and remove_Deleted vtable
 * slots.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using global::Microsoft.Web.WebView2.Core;

#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2Profile8Methods
    {
        /// <summary>
        /// Read from the projected ICoreWebView2Profile8 type's Type.GUID on each access.
        /// </summary>
        internal static global::System.Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2Profile8).GUID;
        /// <summary>
        /// Null until the first access to _Deleted; only MakeDeletedTable assigns it.
        /// </summary>
        private static volatile global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Profile, object>>> _Deleted_;
        /// <summary>
        /// Publishes a new table only if none is stored yet. Whichever caller finds null installs
        /// its table; any caller that loses the race returns the table already stored.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Profile, object>>> MakeDeletedTable() => 
            global::System.Threading.Interlocked.CompareExchange(ref _Deleted_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Profile, object>>>(), null) ?? _Deleted_;
        /// <summary>
        /// The common path is a single read of the field; the slower path runs only while it is
        /// still null.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Profile, object>>> _Deleted => _Deleted_ ?? MakeDeletedTable();
        /// <summary>
        /// A second call with the same _thisObj returns the cached EventSource even if a different
        /// _obj is passed, because the factory lambda runs only on a missing key.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Profile, object>> Get_Deleted2(global::WinRT.IObjectReference _obj, object _thisObj) { return _Deleted.GetValue(_thisObj, (key) => new ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Profile, object>>(_obj, new WinRT.Interop.delegate_EventSource_AddHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2Profile.Vftbl.add_Deleted), new WinRT.Interop.delegate_EventSource_RemoveHandler(ABI.Microsoft.Web.WebView2.Core.CoreWebView2Profile.Vftbl.remove_Deleted))); }
    }
}
