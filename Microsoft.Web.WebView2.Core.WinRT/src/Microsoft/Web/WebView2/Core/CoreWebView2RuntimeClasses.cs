/*
 * Declares empty sealed classes in the WebView2 core namespace so that other signatures can refer
 * to these type names. None has a field, an interface or a member of its own, so each gets only
 * the implicit public parameterless constructor.
 */
namespace Microsoft.Web.WebView2.Core
{
    // Runtime classes that the projected interfaces name and nothing here calls.
    public sealed class CoreWebView2BrowserProcessExitedEventArgs { }
    /// <summary>
    /// Unlike the wrapper classes beside them, these hold no native reference. An instance made
    /// with new carries no native object, and Equals falls back to reference identity.
    /// </summary>
    public sealed class CoreWebView2ClientCertificate { }
    public sealed class CoreWebView2ContentLoadingEventArgs { }
    public sealed class CoreWebView2ContextMenuTarget { }
    public sealed class CoreWebView2ControllerOptions { }
    public sealed class CoreWebView2ControllerWindowReference { }
    public sealed class CoreWebView2Cookie { }
    public sealed class CoreWebView2DOMContentLoadedEventArgs { }
    public sealed class CoreWebView2DedicatedWorker { }
    public sealed class CoreWebView2DedicatedWorkerCreatedEventArgs { }
    public sealed class CoreWebView2DevToolsProtocolEventReceivedEventArgs { }
    public sealed class CoreWebView2DevToolsProtocolEventReceiver { }
    public sealed class CoreWebView2DownloadOperation { }
    public sealed class CoreWebView2Environment { }
    public sealed class CoreWebView2EnvironmentOptions { }
    public sealed class CoreWebView2FileSystemHandle { }
    public sealed class CoreWebView2Find { }
    public sealed class CoreWebView2FindOptions { }
    public sealed class CoreWebView2Frame { }
    public sealed class CoreWebView2PrintSettings { }
    public sealed class CoreWebView2ProcessExtendedInfo { }
    public sealed class CoreWebView2ProcessFailedEventArgs { }
    public sealed class CoreWebView2ProcessInfo { }
    public sealed class CoreWebView2ScriptDialogOpeningEventArgs { }
    public sealed class CoreWebView2ScriptException { }
    public sealed class CoreWebView2Settings { }
    public sealed class CoreWebView2SharedBuffer { }
    public sealed class CoreWebView2SourceChangedEventArgs { }
    public sealed class CoreWebView2WebResourceRequest { }
    public sealed class CoreWebView2WebResourceRequestedEventArgs { }
    /// <summary>
    /// Being sealed, none of these types can be subclassed to add state.
    /// </summary>
    public sealed class CoreWebView2WebResourceResponse { }
}
