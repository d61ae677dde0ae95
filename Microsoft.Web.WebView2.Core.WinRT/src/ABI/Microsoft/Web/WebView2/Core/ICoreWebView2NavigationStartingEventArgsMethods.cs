/*
 * Reads and writes navigation-starting args across three interfaces, each with its own IID and
 * slots counted from 6. The base interface holds the URI, two flags, the request headers, Cancel
 * and the id; ...2 holds the frame-ancestors string; ...3 holds the navigation kind. _obj must
 * reference the interface whose class is called.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2NavigationStartingEventArgsMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs).GUID;

        internal static string get_Uri(IObjectReference _obj) => NativeCall.GetString(_obj, 6);

        internal static bool get_IsUserInitiated(IObjectReference _obj) => NativeCall.GetBool(_obj, 7);

        internal static bool get_IsRedirected(IObjectReference _obj) => NativeCall.GetBool(_obj, 8);

        /// <summary>
        /// Returns the request headers as a projected object read from slot 9.
        /// </summary>
        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2HttpRequestHeaders get_RequestHeaders(IObjectReference _obj) => NativeCall.GetObject<global::Microsoft.Web.WebView2.Core.CoreWebView2HttpRequestHeaders>(_obj, 9);

        internal static bool get_Cancel(IObjectReference _obj) => NativeCall.GetBool(_obj, 10);

        /// <summary>
        /// Cancel is written at 11, one past its getter at 10.
        /// </summary>
        internal static void set_Cancel(IObjectReference _obj, bool value) => NativeCall.SetBool(_obj, 11, value);

        internal static ulong get_NavigationId(IObjectReference _obj) => NativeCall.Get<ulong>(_obj, 12);
    }

    internal static class ICoreWebView2NavigationStartingEventArgs2Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs2).GUID;

        internal static string get_AdditionalAllowedFrameAncestors(IObjectReference _obj) => NativeCall.GetString(_obj, 6);

        /// <summary>
        /// A string setter at 7, right after its getter at 6; SetString takes the managed string.
        /// </summary>
        internal static void set_AdditionalAllowedFrameAncestors(IObjectReference _obj, string value) => NativeCall.SetString(_obj, 7, value);
    }

    internal static class ICoreWebView2NavigationStartingEventArgs3Methods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs3).GUID;

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2NavigationKind get_NavigationKind(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2NavigationKind>(_obj, 6);
    }
}
