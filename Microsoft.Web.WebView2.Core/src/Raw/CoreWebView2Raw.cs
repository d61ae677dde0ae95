using System;
using System.Runtime.InteropServices;

namespace Microsoft.Web.WebView2.Core.Raw
{
    /// <summary>
    /// Release channels as the native interface carries them; each bit is the same as its
    /// CoreWebView2ReleaseChannels flag.
    /// </summary>
    [Flags]
    internal enum COREWEBVIEW2_RELEASE_CHANNELS
    {
        COREWEBVIEW2_RELEASE_CHANNELS_STABLE = 0x1,
        COREWEBVIEW2_RELEASE_CHANNELS_BETA = 0x2,
        COREWEBVIEW2_RELEASE_CHANNELS_DEV = 0x4,
        COREWEBVIEW2_RELEASE_CHANNELS_CANARY = 0x8,
    }

    internal enum COREWEBVIEW2_CHANNEL_SEARCH_KIND
    {
    }

    /// <summary>
    /// Options of a cluster environment. Booleans are integers, strings are BSTRs that the caller
    /// frees, and the vtable follows the declaration order below.
    /// </summary>
    [ComImport]
    [Guid("0F8D7B1E-3C5A-4E2B-9A61-7D2C4B8E5F30")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface ICoreWebView2ExperimentalClusterEnvironmentOptions
    {
        int EnableTrackingPrevention { get; set; }

        int PerHostProfileIsolation { get; set; }

        COREWEBVIEW2_RELEASE_CHANNELS ReleaseChannels { get; set; }

        string ClusterName { get; set; }

        string AdditionalBrowserArguments { get; set; }

        string Language { get; set; }

        int AllowSingleSignOnUsingOSPrimaryAccount { get; set; }

        int AreBrowserExtensionsEnabled { get; set; }

        COREWEBVIEW2_CHANNEL_SEARCH_KIND ChannelSearchKind { get; set; }

        /// <summary>
        /// Writes a CoTaskMem array of registration pointers to the cell at registrationsPtr; the
        /// caller frees the array and releases each pointer.
        /// </summary>
        void GetCustomSchemeRegistrations(out uint count, IntPtr registrationsPtr);

        void SetCustomSchemeRegistrations(uint count, ref ICoreWebView2CustomSchemeRegistration registration);
    }

    /// <summary>
    /// One custom scheme registration. Its scheme name is a BSTR; GetAllowedOrigins hands out a
    /// CoTaskMem array of CoTaskMem LPWSTRs. The caller frees each string and the array.
    /// </summary>
    [ComImport]
    [Guid("6A2E9C47-81D3-4B5F-A0E8-3F71C96D2B84")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface ICoreWebView2CustomSchemeRegistration
    {
        string SchemeName { get; }

        void GetAllowedOrigins(out uint allowedOriginsCount, out IntPtr allowedOrigins);

        int TreatAsSecure { get; }

        int HasAuthorityComponent { get; }
    }
}
