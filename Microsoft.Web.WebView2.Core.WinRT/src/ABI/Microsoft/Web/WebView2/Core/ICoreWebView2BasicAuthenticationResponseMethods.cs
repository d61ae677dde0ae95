/*
 * Gets and sets the user name and password of a basic-authentication response, each getter and
 * setter in consecutive slots from 6 to 9.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2BasicAuthenticationResponseMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationResponse).GUID;

        internal static string get_UserName(IObjectReference _obj) => NativeCall.GetString(_obj, 6);

        /// <summary>
        /// In both pairs here the setter slot is the getter slot plus one, here 6 and 7.
        /// </summary>
        internal static void set_UserName(IObjectReference _obj, string value) => NativeCall.SetString(_obj, 7, value);

        internal static string get_Password(IObjectReference _obj) => NativeCall.GetString(_obj, 8);

        internal static void set_Password(IObjectReference _obj, string value) => NativeCall.SetString(_obj, 9, value);
    }
}
