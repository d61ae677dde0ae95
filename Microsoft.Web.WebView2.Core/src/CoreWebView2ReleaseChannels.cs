using System;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// The release channels an application works with; each flag keeps the bit of its native
    /// COREWEBVIEW2_RELEASE_CHANNELS counterpart.
    /// </summary>
    [Flags]
    public enum CoreWebView2ReleaseChannels
    {
        Stable = 0x1,
        Beta = 0x2,
        Dev = 0x4,
        Canary = 0x8,
    }

    /// <summary>
    /// How the runtime searches for an installed channel; values cross to the native side as numbers.
    /// </summary>
    public enum CoreWebView2ChannelSearchKind
    {
    }
}
