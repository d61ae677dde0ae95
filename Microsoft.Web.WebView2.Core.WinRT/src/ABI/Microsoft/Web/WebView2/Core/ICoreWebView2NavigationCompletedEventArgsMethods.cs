/*
 * Reads a finished navigation's result: the success flag, error status and id from the base
 * interface at slots 6 to 8, and the HTTP status code from the ...2 interface at 6.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2NavigationCompletedEventArgsMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgs).GUID;

        internal static bool get_IsSuccess(IObjectReference _obj) => NativeCall.GetBool(_obj, 6);

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus get_WebErrorStatus(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus>(_obj, 7);

        /// <summary>
        /// A 64-bit unsigned id, the same type that the NavigationStarting get_NavigationId reads
        /// at its slot 12.
        /// </summary>
        internal static ulong get_NavigationId(IObjectReference _obj) => NativeCall.Get<ulong>(_obj, 8);
    }

    internal static class ICoreWebView2NavigationCompletedEventArgs2Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgs2).GUID;

        internal static int get_HttpStatusCode(IObjectReference _obj) => NativeCall.Get<int>(_obj, 6);
    }
}
