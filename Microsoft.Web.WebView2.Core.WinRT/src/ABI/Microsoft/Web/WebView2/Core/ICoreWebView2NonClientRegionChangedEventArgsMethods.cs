/*
 * Reads the region kind from slot 6 of the args type named by the composition controller's
 * NonClientRegionChanged closure.
 */
using System;
using WinRT;

namespace ABI.Microsoft.Web.WebView2.Core
{
    internal static class ICoreWebView2NonClientRegionChangedEventArgsMethods
    {
        internal static Guid IID => typeof(global::Microsoft.Web.WebView2.Core.ICoreWebView2NonClientRegionChangedEventArgs).GUID;

        internal static global::Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionKind get_RegionKind(IObjectReference _obj) => NativeCall.Get<global::Microsoft.Web.WebView2.Core.CoreWebView2NonClientRegionKind>(_obj, 6);
    }
}
