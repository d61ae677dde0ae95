/*
 * Calls the browser-extension interface at slots 6 to 10: two calls that return IAsyncAction, then
 * the id, enabled flag and name.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2BrowserExtensionMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2BrowserExtension).GUID;

        internal static global::Windows.Foundation.IAsyncAction RemoveAsync(IObjectReference _obj) => NativeCall.GetObject<global::Windows.Foundation.IAsyncAction>(_obj, 6);

        /// <summary>
        /// The bool crosses as a byte, 1 for true and 0 for false, and ObjectFromAbi wraps the
        /// returned pointer as an IAsyncAction.
        /// </summary>
        internal static global::Windows.Foundation.IAsyncAction EnableAsync(IObjectReference _obj, bool IsEnabled) => NativeCall.ObjectFromAbi<global::Windows.Foundation.IAsyncAction>(NativeCall.Call<byte, IntPtr>(_obj, 7, (byte)(IsEnabled ? 1 : 0)));

        internal static string get_Id(IObjectReference _obj) => NativeCall.GetString(_obj, 8);

        internal static bool get_IsEnabled(IObjectReference _obj) => NativeCall.GetBool(_obj, 9);

        internal static string get_Name(IObjectReference _obj) => NativeCall.GetString(_obj, 10);
    }
}
