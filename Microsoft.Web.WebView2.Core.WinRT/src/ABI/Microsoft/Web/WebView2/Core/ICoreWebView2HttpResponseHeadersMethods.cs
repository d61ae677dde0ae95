/*
 * Edits and queries HTTP response headers by name. Each string argument reaches the native call
 * from inside a NativeCall.WithString callback.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2HttpResponseHeadersMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2HttpResponseHeaders).GUID;

        /// <summary>
        /// The value's WithString is nested inside the name's, so both are in scope for the single
        /// call at slot 6. The true only gives the callback a result, and AppendHeader discards it.
        /// </summary>
        internal static void AppendHeader(IObjectReference _obj, string name, string value) => NativeCall.WithString(name, nameString => NativeCall.WithString(value, valueString =>
        {
            NativeCall.Call(_obj, 6, nameString, valueString);
            return true;
        }));

        /// <summary>
        /// Slot 7 answers with a byte, so 1 gives true and 0 gives false.
        /// </summary>
        internal static bool Contains(IObjectReference _obj, string name) => NativeCall.WithString(name, hstring => NativeCall.Call<IntPtr, byte>(_obj, 7, hstring)) != 0;

        /// <summary>
        /// StringFromAbi converts the pointer that WithString hands back, after the callback has
        /// returned.
        /// </summary>
        internal static string GetHeader(IObjectReference _obj, string name) => NativeCall.StringFromAbi(NativeCall.WithString(name, hstring => NativeCall.Call<IntPtr, IntPtr>(_obj, 8, hstring)));

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2HttpHeadersCollectionIterator GetHeaders(IObjectReference _obj, string name) => NativeCall.ObjectFromAbi<global::Microsoft.Web.WebView2.Core.CoreWebView2HttpHeadersCollectionIterator>(NativeCall.WithString(name, hstring => NativeCall.Call<IntPtr, IntPtr>(_obj, 9, hstring)));
    }
}
