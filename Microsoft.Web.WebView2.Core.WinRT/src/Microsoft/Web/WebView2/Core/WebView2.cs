/*
 * Declares the C# side of a set of Windows Runtime types in the WebView2 core namespace: four
 * enums whose integer values cross the interop boundary, and a series of internal interfaces. Each
 * interface is tied by its Guid to a native interface ID and by WindowsRuntimeHelperType to a type
 * in the ABI namespace. The interfaces declare members only and hold no code. Numbered interfaces,
 * such as the 2, 3 and 4 variants, declare further members under the same base name, each with its
 * own Guid. Events use TypedEventHandler, with object as the argument type where an event passes
 * no data of its own.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Collections;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// WindowsRuntimeType places the enum in the WinRT namespace given as the string.
    /// WinRTExposedType registers EnumTypeDetails for it with the C#/WinRT projection, so the enum
    /// can also be passed where an object is expected.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WinRTExposedType(typeof(EnumTypeDetails<CoreWebView2SharedBufferAccess>))]
    public enum CoreWebView2SharedBufferAccess : int
    {
        /// <summary>
        /// These int values are what the native side receives, so renumbering them changes their
        /// meaning across the boundary. ReadOnly is 0, so an unassigned field of this type reads as
        /// ReadOnly.
        /// </summary>
        ReadOnly = 0,
        ReadWrite = 1,
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WinRTExposedType(typeof(EnumTypeDetails<CoreWebView2TextDirectionKind>))]
    public enum CoreWebView2TextDirectionKind : int
    {
        /// <summary>
        /// Default is 0, so default(CoreWebView2TextDirectionKind) and a zero received from native
        /// code both mean Default rather than either explicit direction.
        /// </summary>
        Default = 0,
        LeftToRight = 1,
        RightToLeft = 2,
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WinRTExposedType(typeof(EnumTypeDetails<CoreWebView2TrackingPreventionLevel>))]
    public enum CoreWebView2TrackingPreventionLevel : int
    {
        /// <summary>
        /// None is 0 and the default value. The levels rise in steps of one up to Strict at 3, so a
        /// numeric test such as level &gt;= Balanced is true for exactly Balanced and Strict.
        /// </summary>
        None = 0,
        Basic = 1,
        Balanced = 2,
        Strict = 3,
    }

    /// <summary>
    /// Because of Flags and the uint base, kinds combine bitwise. Document | ServiceWorker is 1 | 4
    /// = 5, and ToString on 5 yields "Document, ServiceWorker" because no single member equals 5.
    /// </summary>
    [Flags]
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WinRTExposedType(typeof(EnumTypeDetails<CoreWebView2WebResourceRequestSourceKinds>))]
    public enum CoreWebView2WebResourceRequestSourceKinds : uint
    {
        /// <summary>
        /// None is 0, so HasFlag(None) returns true for every value. A test for "no kinds" has to
        /// compare the value to None directly.
        /// </summary>
        None = 0u,
        Document = 1u,
        SharedWorker = 2u,
        ServiceWorker = 4u,
        /// <summary>
        /// All sets all 32 bits, not only the three named ones, so (All &amp; x) == x holds for any
        /// x. ToString on All returns "All" because it matches that member exactly.
        /// </summary>
        All = uint.MaxValue,
    }

    /// <summary>
    /// The Guid is the interface ID that the native object is queried for; a value that does not
    /// match the native interface makes that query fail. WindowsRuntimeHelperType names the ABI
    /// type that pairs with this interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgs))]
    [Guid("41A56100-92A5-59D1-9E71-9222E33AE38B")]
    interface ICoreWebView2AcceleratorKeyPressedEventArgs
    {
        CoreWebView2KeyEventKind KeyEventKind { get; }
        /// <summary>
        /// KeyEventLParam is an int, and VirtualKey is a uint.
        /// </summary>
        int KeyEventLParam { get; }
        CoreWebView2PhysicalKeyStatus PhysicalKeyStatus { get; }
        /// <summary>
        /// Handled is the only member here with a setter, so it is the one way a handler on this
        /// interface writes a result back.
        /// </summary>
        bool Handled { get; set; }
        uint VirtualKey { get; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2AcceleratorKeyPressedEventArgs2))]
    [Guid("4D03AA18-806D-5F10-9AD8-CF5D327A58FB")]
    interface ICoreWebView2AcceleratorKeyPressedEventArgs2
    {
        /// <summary>
        /// This separate interface, with its own Guid, adds one read-write flag next to the base
        /// accelerator key arguments.
        /// </summary>
        bool IsBrowserAcceleratorKeyEnabled { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationRequestedEventArgs))]
    [Guid("4B16330C-4CA5-555E-AF21-164334405F63")]
    interface ICoreWebView2BasicAuthenticationRequestedEventArgs
    {
        string Uri { get; }
        string Challenge { get; }
        /// <summary>
        /// Response is read-only, but the object it returns has settable UserName and Password. A
        /// handler fills in credentials through that object instead of replacing it.
        /// </summary>
        CoreWebView2BasicAuthenticationResponse Response { get; }
        bool Cancel { get; set; }
        /// <summary>
        /// Returns a Windows.Foundation.Deferral, which lets a handler return before it has
        /// finished. The handler calls Complete on the deferral once Response or Cancel has been
        /// set.
        /// </summary>
        Deferral GetDeferral();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BasicAuthenticationResponse))]
    [Guid("08DF33B9-6E38-5962-9FFD-CAAB3C30FBC1")]
    interface ICoreWebView2BasicAuthenticationResponse
    {
        string UserName { get; set; }
        string Password { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BrowserExtension))]
    [Guid("BF991443-EE4F-57B8-BF2C-81CD6DBE1153")]
    interface ICoreWebView2BrowserExtension
    {
        /// <summary>
        /// Both methods return IAsyncAction, which carries no result value. Awaiting it, or
        /// attaching a Completed handler, is how a caller learns whether the call finished or
        /// failed. The IsEnabled and Name properties are read-only, so EnableAsync is the only
        /// member that changes the enabled state.
        /// </summary>
        IAsyncAction RemoveAsync();
        IAsyncAction EnableAsync(bool IsEnabled);
        string Id { get; }
        bool IsEnabled { get; }
        string Name { get; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2BrowserProcessExitedEventArgs))]
    [Guid("79963F77-1484-5A46-B91F-DFC5C1A0CE14")]
    interface ICoreWebView2BrowserProcessExitedEventArgs
    {
        /// <summary>
        /// Gives the exit kind together with the process id as a uint, so a handler can tell which
        /// browser process ended and in what way.
        /// </summary>
        CoreWebView2BrowserProcessExitKind BrowserProcessExitKind { get; }
        uint BrowserProcessId { get; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ClientCertificate))]
    [Guid("091B39F2-68DF-52B4-8FB0-FD3561AF41F2")]
    interface ICoreWebView2ClientCertificate
    {
        string DerEncodedSerialNumber { get; }
        string DisplayName { get; }
        string Issuer { get; }
        CoreWebView2ClientCertificateKind Kind { get; }
        /// <summary>
        /// The issuer chain is a read-only list of strings, while ToPemEncoding is a method that
        /// returns this certificate's own encoding as a single string.
        /// </summary>
        IReadOnlyList<string> PemEncodedIssuerCertificateChain { get; }
        string Subject { get; }
        /// <summary>
        /// ValidFrom and ValidTo are doubles; both are read-only.
        /// </summary>
        double ValidFrom { get; }
        double ValidTo { get; }
        string ToPemEncoding();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ClientCertificateRequestedEventArgs))]
    [Guid("93287B55-31F9-55A0-B68B-D9841D7E1BF4")]
    interface ICoreWebView2ClientCertificateRequestedEventArgs
    {
        IReadOnlyList<string> AllowedCertificateAuthorities { get; }
        /// <summary>
        /// Cancel, Handled and SelectedCertificate are the settable members here and form the
        /// handler's reply. Everything else describes the request.
        /// </summary>
        bool Cancel { get; set; }
        bool Handled { get; set; }
        string Host { get; }
        bool IsProxy { get; }
        /// <summary>
        /// The elements have the same runtime class type as SelectedCertificate, so one of them can
        /// be assigned to it directly.
        /// </summary>
        IReadOnlyList<CoreWebView2ClientCertificate> MutuallyTrustedCertificates { get; }
        int Port { get; }
        CoreWebView2ClientCertificate SelectedCertificate { get; set; }
        /// <summary>
        /// Deferral works as in the authentication args: complete it after setting the reply if the
        /// choice is made asynchronously.
        /// </summary>
        Deferral GetDeferral();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CompositionController))]
    [Guid("31BBB153-11B2-58E8-9BEB-69F5C8E14420")]
    interface ICoreWebView2CompositionController
    {
        /// <summary>
        /// mouseData is an unsigned extra value and point is a Windows.Foundation.Point, which
        /// carries double coordinates.
        /// </summary>
        void SendMouseInput(CoreWebView2MouseEventKind eventKind, CoreWebView2MouseEventVirtualKeys virtualKeys, uint mouseData, Windows.Foundation.Point point);
        void SendPointerInput(CoreWebView2PointerEventKind eventKind, CoreWebView2PointerInfo pointerInfo);
        /// <summary>
        /// Cursor is read-only. The CursorChanged event below passes object as its argument, so a
        /// handler reads this property to get the new cursor.
        /// </summary>
        Windows.UI.Core.CoreCursor Cursor { get; }
        /// <summary>
        /// DragEnter and DragOver take the drag info plus a UI override and return the
        /// DataPackageOperation to report to the drag source. Drop takes only the drag info.
        /// </summary>
        Windows.ApplicationModel.DataTransfer.DataPackageOperation DragEnter(Windows.ApplicationModel.DataTransfer.DragDrop.Core.CoreDragInfo dragInfo, Windows.ApplicationModel.DataTransfer.DragDrop.Core.CoreDragUIOverride dragUIOverride);
        Windows.ApplicationModel.DataTransfer.DataPackageOperation DragOver(Windows.ApplicationModel.DataTransfer.DragDrop.Core.CoreDragInfo dragInfo, Windows.ApplicationModel.DataTransfer.DragDrop.Core.CoreDragUIOverride dragUIOverride);
        Windows.ApplicationModel.DataTransfer.DataPackageOperation Drop(Windows.ApplicationModel.DataTransfer.DragDrop.Core.CoreDragInfo dragInfo);
        /// <summary>
        /// RootVisualTarget is typed as object, so any visual target passes through without
        /// compile-time checking of its type.
        /// </summary>
        object RootVisualTarget { get; set; }
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2CompositionController, object> CursorChanged;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CompositionController3))]
    [Guid("BBBECDCF-0F03-50F0-8F85-9CBF6C9BBE10")]
    interface ICoreWebView2CompositionController3
    {
        /// <summary>
        /// DragLeave sits in this numbered interface rather than beside DragEnter, DragOver and
        /// Drop, so the drag sequence spans two interfaces.
        /// </summary>
        void DragLeave();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CompositionController4))]
    [Guid("C950CB84-2648-5AD5-BADD-BFE659682FB6")]
    interface ICoreWebView2CompositionController4
    {
        /// <summary>
        /// Hit-tests a single point and returns its region kind, while QueryNonClientRegion returns
        /// every rectangle of a given kind. NonClientRegionChanged signals when those rectangles
        /// may differ from an earlier query.
        /// </summary>
        CoreWebView2NonClientRegionKind GetNonClientRegionAtPoint(Windows.Foundation.Point point);
        IReadOnlyList<Windows.Foundation.Rect> QueryNonClientRegion(CoreWebView2NonClientRegionKind Kind);
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2CompositionController, CoreWebView2NonClientRegionChangedEventArgs> NonClientRegionChanged;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ContentLoadingEventArgs))]
    [Guid("6CF95373-946C-5DAE-9B3E-0FE23D5AA29F")]
    interface ICoreWebView2ContentLoadingEventArgs
    {
        bool IsErrorPage { get; }
        /// <summary>
        /// NavigationId is a ulong and is read-only on these arguments.
        /// </summary>
        ulong NavigationId { get; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ContextMenuItem))]
    [Guid("2A65706F-941A-52CD-8651-A165586B0ABF")]
    interface ICoreWebView2ContextMenuItem
    {
        /// <summary>
        /// Children is an IList rather than a read-only list, so a menu is a tree of items that can
        /// be changed in place. IsChecked and IsEnabled are the only settable members on an item.
        /// </summary>
        IList<CoreWebView2ContextMenuItem> Children { get; }
        int CommandId { get; }
        /// <summary>
        /// Icon is exposed as an IRandomAccessStream, not as a decoded image.
        /// </summary>
        Windows.Storage.Streams.IRandomAccessStream Icon { get; }
        bool IsChecked { get; set; }
        bool IsEnabled { get; set; }
        CoreWebView2ContextMenuItemKind Kind { get; }
        string Label { get; }
        string Name { get; }
        string ShortcutKeyDescription { get; }
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2ContextMenuItem, object> CustomItemSelected;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ContextMenuRequestedEventArgs))]
    [Guid("D77BDD8C-9B3E-596E-AE80-320C0DF4ECBC")]
    interface ICoreWebView2ContextMenuRequestedEventArgs
    {
        CoreWebView2ContextMenuTarget ContextMenuTarget { get; }
        /// <summary>
        /// Handled, SelectedCommandId and the mutable MenuItems list are how a handler shapes or
        /// answers the menu. SelectedCommandId is an int, the same type as an item's CommandId.
        /// </summary>
        bool Handled { get; set; }
        Windows.Foundation.Point Location { get; }
        IList<CoreWebView2ContextMenuItem> MenuItems { get; }
        int SelectedCommandId { get; set; }
        /// <summary>
        /// As with the other argument types, the Deferral lets the menu be answered after the
        /// handler returns.
        /// </summary>
        Deferral GetDeferral();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ContextMenuTarget))]
    [Guid("41E24E6A-4612-5BD9-8E61-E9280615205E")]
    interface ICoreWebView2ContextMenuTarget
    {
        string FrameUri { get; }
        /// <summary>
        /// Four Has flags pair with four strings: HasLinkText with LinkText, HasLinkUri with
        /// LinkUri, HasSelection with SelectionText, and HasSourceUri with SourceUri. All members
        /// are read-only.
        /// </summary>
        bool HasLinkText { get; }
        bool HasLinkUri { get; }
        bool HasSelection { get; }
        bool HasSourceUri { get; }
        bool IsEditable { get; }
        bool IsRequestedForMainFrame { get; }
        CoreWebView2ContextMenuTargetKind Kind { get; }
        string LinkText { get; }
        string LinkUri { get; }
        string PageUri { get; }
        string SelectionText { get; }
        string SourceUri { get; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerOptions2))]
    [Guid("41B69E93-CC17-5C7D-A0C8-FA21C27AADB6")]
    interface ICoreWebView2ControllerOptions2
    {
        /// <summary>
        /// ScriptLocale is a read-write string on this options version.
        /// </summary>
        string ScriptLocale { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerOptions3))]
    [Guid("D8DE3799-3BD3-5656-A9FE-EF2CB8879239")]
    interface ICoreWebView2ControllerOptions3
    {
        /// <summary>
        /// This has the same name and type as DefaultBackgroundColor on ICoreWebView2Controller2.
        /// Here it is set on the options object rather than on a controller.
        /// </summary>
        Windows.UI.Color DefaultBackgroundColor { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerOptions4))]
    [Guid("650FCF6C-966D-542E-86E5-8889D6C734A5")]
    interface ICoreWebView2ControllerOptions4
    {
        /// <summary>
        /// AllowHostInputProcessing is a single read-write flag added by this options version.
        /// </summary>
        bool AllowHostInputProcessing { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerWindowReference))]
    [Guid("0FEDDAD4-48A3-5CC4-9F61-E7ADFD1E9C76")]
    interface ICoreWebView2ControllerWindowReference
    {
        Windows.UI.Core.CoreWindow CoreWindow { get; }
        /// <summary>
        /// WindowHandle is a ulong, which can hold a pointer-sized handle in both 32-bit and 64-bit
        /// processes.
        /// </summary>
        ulong WindowHandle { get; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerWindowReferenceStatics))]
    [Guid("DDF6EBF1-EBC6-5A34-9008-661C3A2EB767")]
    interface ICoreWebView2ControllerWindowReferenceStatics
    {
        /// <summary>
        /// These two factories match the two properties of the window reference: one builds it from
        /// a numeric window handle and the other from a CoreWindow.
        /// </summary>
        CoreWebView2ControllerWindowReference CreateFromWindowHandle(ulong windowHandle);
        CoreWebView2ControllerWindowReference CreateFromCoreWindow(Windows.UI.Core.CoreWindow coreWindow);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Cookie))]
    [Guid("52F670FE-8CA2-5AAD-AEDB-25F7903B7038")]
    interface ICoreWebView2Cookie
    {
        /// <summary>
        /// Domain, Name, Path and IsSession are read-only. Expires, IsHttpOnly, IsSecure, SameSite
        /// and Value can be changed on an existing cookie.
        /// </summary>
        string Domain { get; }
        double Expires { get; set; }
        bool IsHttpOnly { get; set; }
        bool IsSecure { get; set; }
        bool IsSession { get; }
        string Name { get; }
        string Path { get; }
        CoreWebView2CookieSameSiteKind SameSite { get; set; }
        string Value { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CrashReport))]
    [Guid("F64F1E46-C697-5E39-AF5D-3F47DAB454E8")]
    interface ICoreWebView2CrashReport
    {
        string BucketId { get; }
        string CrashReportId { get; }
        /// <summary>
        /// ExceptionCode is a uint, and FaultOffset and ReportTime are ulongs; every member of the
        /// crash report is read-only.
        /// </summary>
        uint ExceptionCode { get; }
        ulong FaultOffset { get; }
        string FaultingModuleName { get; }
        string FaultingModuleVersion { get; }
        ulong ReportTime { get; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CustomSchemeRegistration))]
    [Guid("16DC60D9-DDEC-5C3D-BC1F-4408D1875AF1")]
    interface ICoreWebView2CustomSchemeRegistration
    {
        bool HasAuthorityComponent { get; set; }
        /// <summary>
        /// TreatAsSecure is an int, while HasAuthorityComponent next to it is a bool.
        /// </summary>
        int TreatAsSecure { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CookieManager_Manual))]
    [Guid("9BCCA0EA-7225-577A-BB23-C7C98023154E")]
    interface ICoreWebView2CookieManager_Manual
    {
        /// <summary>
        /// Returns an async operation whose result is a read-only list of cookies for the given uri
        /// string. The list is available only after the operation completes.
        /// </summary>
        IAsyncOperation<IReadOnlyList<CoreWebView2Cookie>> GetCookiesAsync(string uri);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Controller))]
    [Guid("A588121C-53BF-590E-80E5-29D729CBD743")]
    interface ICoreWebView2Controller
    {
        /// <summary>
        /// ZoomFactor and Bounds each have a setter, and SetBoundsAndZoomFactor below sets both
        /// values in a single call.
        /// </summary>
        double ZoomFactor { get; set; }
        Windows.Foundation.Rect Bounds { get; set; }
        void SetBoundsAndZoomFactor(Windows.Foundation.Rect Bounds, double ZoomFactor);
        void MoveFocus(CoreWebView2MoveFocusReason reason);
        bool IsVisible { get; set; }
        CoreWebView2 CoreWebView2 { get; }
        /// <summary>
        /// ParentWindow is settable. NotifyParentWindowPositionChanged is a separate call and takes
        /// no arguments.
        /// </summary>
        CoreWebView2ControllerWindowReference ParentWindow { get; set; }
        void NotifyParentWindowPositionChanged();
        void Close();
        /// <summary>
        /// Each controller event names CoreWebView2Controller as its sender type. The focus and
        /// zoom events pass object because they carry no arguments of their own.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2Controller, CoreWebView2AcceleratorKeyPressedEventArgs> AcceleratorKeyPressed;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2Controller, object> GotFocus;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2Controller, object> LostFocus;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2Controller, CoreWebView2MoveFocusRequestedEventArgs> MoveFocusRequested;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2Controller, object> ZoomFactorChanged;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Controller2))]
    [Guid("0069C40B-2E8A-513F-9D9D-E0C2B64F7200")]
    interface ICoreWebView2Controller2
    {
        Windows.UI.Color DefaultBackgroundColor { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Controller3))]
    [Guid("E5BAE214-791A-5D13-9B76-A257D9FDA2AC")]
    interface ICoreWebView2Controller3
    {
        /// <summary>
        /// RasterizationScale has its own RasterizationScaleChanged event, declared in the same
        /// interface.
        /// </summary>
        double RasterizationScale { get; set; }
        CoreWebView2BoundsMode BoundsMode { get; set; }
        bool ShouldDetectMonitorScaleChanges { get; set; }
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2Controller, object> RasterizationScaleChanged;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Controller4))]
    [Guid("94E2862D-4638-54BA-92CF-E31A31499B78")]
    interface ICoreWebView2Controller4
    {
        /// <summary>
        /// AllowExternalDrop is a single read-write flag added by this controller version.
        /// </summary>
        bool AllowExternalDrop { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ControllerOptions))]
    [Guid("3337E821-3606-5A0E-8E2F-0C1E57D743F7")]
    interface ICoreWebView2ControllerOptions
    {
        /// <summary>
        /// These two members form the base options interface; ScriptLocale, DefaultBackgroundColor
        /// and AllowHostInputProcessing are declared in the numbered options interfaces above.
        /// </summary>
        string ProfileName { get; set; }
        bool IsInPrivateModeEnabled { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2))]
    [Guid("3A3F559A-E5E9-5338-BB67-4EB0504A4F14")]
    interface ICoreWebView2
    {
        string Source { get; }
        void Navigate(string uri);
        void NavigateToString(string htmlContent);
        /// <summary>
        /// ExecuteScriptAsync and AddScriptToExecuteOnDocumentCreatedAsync take script text and
        /// return string operations. The result is available only once each operation completes.
        /// </summary>
        IAsyncOperation<string> ExecuteScriptAsync(string javaScript);
        IAsyncOperation<string> AddScriptToExecuteOnDocumentCreatedAsync(string javaScript);
        void RemoveScriptToExecuteOnDocumentCreated(string id);
        /// <summary>
        /// Takes the destination stream from the caller rather than returning one, and returns an
        /// IAsyncAction with no result.
        /// </summary>
        IAsyncAction CapturePreviewAsync(CoreWebView2CapturePreviewImageFormat imageFormat, Windows.Storage.Streams.IRandomAccessStream imageStream);
        void Reload();
        /// <summary>
        /// There are two posting methods, one taking a JSON string and one taking a plain string.
        /// </summary>
        void PostWebMessageAsJson(string webMessageAsJson);
        void PostWebMessageAsString(string webMessageAsString);
        uint BrowserProcessId { get; }
        bool CanGoBack { get; }
        bool CanGoForward { get; }
        /// <summary>
        /// CallDevToolsProtocolMethodAsync takes the method name and its parameters as a JSON
        /// string, and returns a string operation.
        /// </summary>
        IAsyncOperation<string> CallDevToolsProtocolMethodAsync(string methodName, string parametersAsJson);
        void GoBack();
        void GoForward();
        CoreWebView2DevToolsProtocolEventReceiver GetDevToolsProtocolEventReceiver(string eventName);
        void Stop();
        bool ContainsFullScreenElement { get; }
        string DocumentTitle { get; }
        /// <summary>
        /// Host objects are added and removed by the same name string, and rawObject is typed as
        /// object.
        /// </summary>
        void AddHostObjectToScript(string name, object rawObject);
        void RemoveHostObjectFromScript(string name);
        void OpenDevToolsWindow();
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, object> ContainsFullScreenElementChanged;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2ContentLoadingEventArgs> ContentLoading;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, object> DocumentTitleChanged;
        /// <summary>
        /// Frame and top-level navigation events share the same starting and completed argument
        /// types.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2NavigationCompletedEventArgs> FrameNavigationCompleted;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2NavigationStartingEventArgs> FrameNavigationStarting;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, object> HistoryChanged;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2PermissionRequestedEventArgs> PermissionRequested;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2ProcessFailedEventArgs> ProcessFailed;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2ScriptDialogOpeningEventArgs> ScriptDialogOpening;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2SourceChangedEventArgs> SourceChanged;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;
        /// <summary>
        /// WindowCloseRequested and HistoryChanged pass object because they carry no data of their
        /// own.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2, object> WindowCloseRequested;
        CoreWebView2Settings Settings { get; }
        /// <summary>
        /// The add and remove filter methods take the same uri and ResourceContext pair.
        /// </summary>
        void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext ResourceContext);
        void RemoveWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext ResourceContext);
    }
}
