/*
 * Reads the basic-authentication event args in slot order 6 to 11: two strings, the response
 * object, the Cancel flag and a deferral.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2BasicAuthenticationRequestedEventArgsMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgs).GUID;

        internal static string get_Uri(IObjectReference _obj) => NativeCall.GetString(_obj, 6);

        internal static string get_Challenge(IObjectReference _obj) => NativeCall.GetString(_obj, 7);

        /// <summary>
        /// The returned response's UserName and Password are set through
        /// ICoreWebView2BasicAuthenticationResponseMethods.
        /// </summary>
        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationResponse get_Response(IObjectReference _obj) => NativeCall.GetObject<global::Microsoft.Web.WebView2.Core.CoreWebView2BasicAuthenticationResponse>(_obj, 8);

        internal static bool get_Cancel(IObjectReference _obj) => NativeCall.GetBool(_obj, 9);

        internal static void set_Cancel(IObjectReference _obj, bool value) => NativeCall.SetBool(_obj, 10, value);

        /// <summary>
        /// A method, but read like a getter through GetObject because it takes no arguments.
        /// </summary>
        internal static global::Windows.Foundation.Deferral GetDeferral(IObjectReference _obj) => NativeCall.GetObject<global::Windows.Foundation.Deferral>(_obj, 11);
    }
}
