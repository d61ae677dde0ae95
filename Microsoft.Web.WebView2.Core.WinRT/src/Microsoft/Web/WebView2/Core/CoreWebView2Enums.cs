namespace Microsoft.Web.WebView2.Core
{
    // Enums that the projected interfaces and runtime classes name. Their values cross the native
    // boundary as numbers; no member is named by the code.
    public enum CoreWebView2BoundsMode { }
    public enum CoreWebView2BrowserProcessExitKind { }
    public enum CoreWebView2CapturePreviewImageFormat { }
    public enum CoreWebView2ClientCertificateKind { }
    public enum CoreWebView2ContextMenuItemKind { }
    public enum CoreWebView2ContextMenuTargetKind { }
    public enum CoreWebView2CookieSameSiteKind { }
    public enum CoreWebView2DownloadInterruptReason { }
    public enum CoreWebView2DownloadState { }
    public enum CoreWebView2FileSystemHandleKind { }
    public enum CoreWebView2FileSystemHandlePermission { }
    public enum CoreWebView2KeyEventKind { }
    public enum CoreWebView2MouseEventKind { }
    public enum CoreWebView2MouseEventVirtualKeys { }
    public enum CoreWebView2MoveFocusReason { }
    public enum CoreWebView2NavigationKind { }
    public enum CoreWebView2NonClientRegionKind { }
    public enum CoreWebView2PermissionKind { }
    public enum CoreWebView2PermissionState { }
    public enum CoreWebView2PointerEventKind { }
    public enum CoreWebView2ScrollbarStyle { }
    public enum CoreWebView2WebErrorStatus { }
    public enum CoreWebView2WebResourceContext { }

    /// <summary>
    /// The physical key state of a key message, the fields that its lParam carries packed.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
    public struct CoreWebView2PhysicalKeyStatus
    {
        public uint RepeatCount;
        public uint ScanCode;
        public int IsExtendedKey;
        public int IsMenuKeyDown;
        public int WasKeyDown;
        public int IsKeyReleased;
    }
}
