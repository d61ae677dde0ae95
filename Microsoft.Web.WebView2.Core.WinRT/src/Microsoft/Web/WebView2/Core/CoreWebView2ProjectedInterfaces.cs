/*
 * Declares the managed shapes, internal since none carries an access modifier, for native
 * event-args, header, permission-setting, pointer-info, notification, profile and worker
 * interfaces. Each Guid attribute gives the interface ID the shape stands for, and
 * WindowsRuntimeHelperType names the ABI type that carries its calls across. Members with only a
 * getter read native state, while a setter lets a handler write a decision back, as with Cancel,
 * Handled or State. Numbered variants such as NavigationStartingEventArgs2 and 3 have Guids of
 * their own, so each one needs its own interface query and can be missing while the base is
 * present.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    // Projected interfaces that the runtime classes and the ABI call and that WebView2.cs does not
    // declare. Their slots follow the declaration order, as for the interfaces there.
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2HttpResponseHeaders))]
    [Guid("3909AB92-483B-484D-BF05-1BD6745655E5")]
    interface ICoreWebView2HttpResponseHeaders
    {
        /// <summary>
        /// AppendHeader is the only member here that writes; the other three take a header name and
        /// only read.
        /// </summary>
        void AppendHeader(string name, string value);
        bool Contains(string name);
        string GetHeader(string name);
        /// <summary>
        /// Returns the iterator wrapper, whose equality uses the IUnknown pointer, so two calls
        /// compare equal only when the native side returns the same object.
        /// </summary>
        CoreWebView2HttpHeadersCollectionIterator GetHeaders(string name);
    }

    /// <summary>
    /// Cancel is the only member with a setter, so a handler's decision flows back through it; Uri,
    /// InitiatingOrigin and IsUserInitiated are read-only.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2LaunchingExternalUriSchemeEventArgs))]
    [Guid("8C59676E-DB3F-4674-ACB6-771E2AED6984")]
    interface ICoreWebView2LaunchingExternalUriSchemeEventArgs
    {
        string Uri { get; }
        string InitiatingOrigin { get; }
        bool IsUserInitiated { get; }
        bool Cancel { get; set; }
        /// <summary>
        /// Returns a Windows.Foundation.Deferral; a handler that finishes its work later keeps it
        /// and calls Complete when that work is done.
        /// </summary>
        Deferral GetDeferral();
    }

    /// <summary>
    /// Reason is read-only and Handled is the one value a handler can set.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2MoveFocusRequestedEventArgs))]
    [Guid("80F998CC-CCE1-4EE2-A7DE-4137F6F4B2EC")]
    interface ICoreWebView2MoveFocusRequestedEventArgs
    {
        CoreWebView2MoveFocusReason Reason { get; }
        bool Handled { get; set; }
    }

    /// <summary>
    /// IsSuccess, WebErrorStatus and NavigationId are all read-only; HttpStatusCode lives on the
    /// separate interface below, under its own Guid.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgs))]
    [Guid("9210A4AA-4E36-4712-BA02-6C0994AF9C82")]
    interface ICoreWebView2NavigationCompletedEventArgs
    {
        bool IsSuccess { get; }
        CoreWebView2WebErrorStatus WebErrorStatus { get; }
        ulong NavigationId { get; }
    }

    /// <summary>
    /// Reading HttpStatusCode needs its own query for this Guid, which fails on a native args
    /// object that lacks this interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationCompletedEventArgs2))]
    [Guid("97E5AFF9-3366-47E8-B688-4A305789CC26")]
    interface ICoreWebView2NavigationCompletedEventArgs2
    {
        int HttpStatusCode { get; }
    }

    /// <summary>
    /// Cancel is the only setter; RequestHeaders returns the request-headers wrapper, which
    /// compares by IUnknown pointer.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs))]
    [Guid("67B02D92-48B4-44C6-B509-B750BC33A08B")]
    interface ICoreWebView2NavigationStartingEventArgs
    {
        string Uri { get; }
        bool IsUserInitiated { get; }
        bool IsRedirected { get; }
        CoreWebView2HttpRequestHeaders RequestHeaders { get; }
        bool Cancel { get; set; }
        ulong NavigationId { get; }
    }

    /// <summary>
    /// AdditionalAllowedFrameAncestors can be both read and written, and it sits under its own
    /// Guid, so setting it needs a query beyond the base args interface.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs2))]
    [Guid("D378EC99-516E-4594-8E5D-4C3FCB430A82")]
    interface ICoreWebView2NavigationStartingEventArgs2
    {
        string AdditionalAllowedFrameAncestors { get; set; }
    }

    /// <summary>
    /// NavigationKind is read-only and is reached through a query for this third Guid.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NavigationStartingEventArgs3))]
    [Guid("826A3604-0AAC-4E52-B93A-81EB6CC85212")]
    interface ICoreWebView2NavigationStartingEventArgs3
    {
        CoreWebView2NavigationKind NavigationKind { get; }
    }

    /// <summary>
    /// NewWindow and Handled have setters; NewWindow takes a CoreWebView2 wrapper, whose
    /// NativeObject is the ICoreWebView2 reference kept by its constructor.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs))]
    [Guid("1A4A71EF-31D6-47C4-9438-18DA26B0AD07")]
    interface ICoreWebView2NewWindowRequestedEventArgs
    {
        string Uri { get; }
        CoreWebView2 NewWindow { get; set; }
        bool Handled { get; set; }
        bool IsUserInitiated { get; }
        /// <summary>
        /// Same deferral pattern as the external-scheme args: keep the Deferral and call Complete
        /// once the new window is decided.
        /// </summary>
        Deferral GetDeferral();
        CoreWebView2WindowFeatures WindowFeatures { get; }
    }

    /// <summary>
    /// Name is read-only and needs a query for this second Guid.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs2))]
    [Guid("3BC9A47E-F915-489C-BD0C-D85BF024FC16")]
    interface ICoreWebView2NewWindowRequestedEventArgs2
    {
        string Name { get; }
    }

    /// <summary>
    /// OriginalSourceFrameInfo returns the frame-info wrapper, which compares by IUnknown pointer,
    /// so two reads that return one native frame give equal wrappers.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NewWindowRequestedEventArgs3))]
    [Guid("A77D6FE9-D4C8-46A8-95F8-22975C43FA6D")]
    interface ICoreWebView2NewWindowRequestedEventArgs3
    {
        CoreWebView2FrameInfo OriginalSourceFrameInfo { get; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NonClientRegionChangedEventArgs))]
    [Guid("EE012DDC-F7D2-4557-B65E-3570C3B896B1")]
    interface ICoreWebView2NonClientRegionChangedEventArgs
    {
        CoreWebView2NonClientRegionKind RegionKind { get; }
    }

    /// <summary>
    /// Notification returns the CoreWebView2Notification wrapper, whose CloseRequested event is
    /// also declared on ICoreWebView2Notification below.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2NotificationReceivedEventArgs))]
    [Guid("93AF228C-C0EC-4FF3-B79D-6E867D11F14D")]
    interface ICoreWebView2NotificationReceivedEventArgs
    {
        string SenderOrigin { get; }
        CoreWebView2Notification Notification { get; }
        /// <summary>
        /// Handled is the only setter besides none on SenderOrigin and Notification, which are
        /// read-only.
        /// </summary>
        bool Handled { get; set; }
        Deferral GetDeferral();
    }

    /// <summary>
    /// State is the one setter here, so a handler decides by writing a CoreWebView2PermissionState;
    /// Handled and SavesInProfile come through the 2 and 3 interfaces, each queried separately.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs))]
    [Guid("B380B78A-0D81-4F1A-9784-CB8000A2E8A2")]
    interface ICoreWebView2PermissionRequestedEventArgs
    {
        string Uri { get; }
        CoreWebView2PermissionKind PermissionKind { get; }
        bool IsUserInitiated { get; }
        CoreWebView2PermissionState State { get; set; }
        Deferral GetDeferral();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs2))]
    [Guid("F6803C6A-BBF9-4D6F-9294-2225F12B601F")]
    interface ICoreWebView2PermissionRequestedEventArgs2
    {
        bool Handled { get; set; }
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionRequestedEventArgs3))]
    [Guid("69510F8D-58C3-4478-ADB5-A5C14EC0AF42")]
    interface ICoreWebView2PermissionRequestedEventArgs3
    {
        bool SavesInProfile { get; set; }
    }

    /// <summary>
    /// All three members are read-only; unlike the permission-requested args, this interface
    /// exposes no setter and no deferral.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PermissionSetting))]
    [Guid("CB880555-AF46-417B-935B-FFEE4975BEA3")]
    interface ICoreWebView2PermissionSetting
    {
        CoreWebView2PermissionKind PermissionKind { get; }
        string PermissionOrigin { get; }
        CoreWebView2PermissionState PermissionState { get; }
    }

    /// <summary>
    /// Every member has both a getter and a setter, unlike the event-args interfaces above, so a
    /// caller can fill each field of this object.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2PointerInfo))]
    [Guid("36A6097E-5886-4632-B4C6-A50D7B721BDB")]
    interface ICoreWebView2PointerInfo
    {
        /// <summary>
        /// Apart from PerformanceCount (ulong) and the Rect and Point members, every value here is
        /// a 32-bit int or uint.
        /// </summary>
        int ButtonChangeKind { get; set; }
        Windows.Foundation.Rect DisplayRect { get; set; }
        uint FrameId { get; set; }
        Windows.Foundation.Point HimetricLocation { get; set; }
        Windows.Foundation.Point HimetricLocationRaw { get; set; }
        uint HistoryCount { get; set; }
        int InputData { get; set; }
        uint KeyStates { get; set; }
        uint PenFlags { get; set; }
        uint PenMask { get; set; }
        uint PenPressure { get; set; }
        uint PenRotation { get; set; }
        int PenTiltX { get; set; }
        int PenTiltY { get; set; }
        ulong PerformanceCount { get; set; }
        Windows.Foundation.Point PixelLocation { get; set; }
        Windows.Foundation.Point PixelLocationRaw { get; set; }
        Windows.Foundation.Rect PointerDeviceRect { get; set; }
        uint PointerFlags { get; set; }
        uint PointerId { get; set; }
        uint PointerKind { get; set; }
        uint Time { get; set; }
        Windows.Foundation.Rect TouchContact { get; set; }
        Windows.Foundation.Rect TouchContactRaw { get; set; }
        uint TouchFlags { get; set; }
        uint TouchMask { get; set; }
        uint TouchOrientation { get; set; }
        uint TouchPressure { get; set; }
    }

    /// <summary>
    /// CoreWebView2Notification's own CloseRequested subscribes through
    /// ICoreWebView2NotificationMethods on the reference it keeps.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Notification))]
    [Guid("02E88A9C-3CB6-45F0-AD44-23905885A37E")]
    interface ICoreWebView2Notification
    {
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2Notification, object> CloseRequested;
    }

    /// <summary>
    /// CoreWebView2Profile narrows its whole reference to ICoreWebView2Profile8Methods.IID and
    /// routes Deleted through it, so that class depends on this interface even for equality.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Profile8))]
    [Guid("FF59F55D-8484-4B8F-B8B8-DD1DD5C4DB18")]
    interface ICoreWebView2Profile8
    {
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2Profile, object> Deleted;
    }

    /// <summary>
    /// Both events name CoreWebView2ServiceWorker as sender; Destroying has object args, while
    /// WebMessageReceived carries CoreWebView2WebMessageReceivedEventArgs.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorker))]
    [Guid("51C87973-EA70-4C8C-A8A4-18B5DAAF6681")]
    interface ICoreWebView2ServiceWorker
    {
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2ServiceWorker, object> Destroying;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2ServiceWorker, CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;
    }

    /// <summary>
    /// The manager, registration and shared-worker interfaces from here on each declare only
    /// events, with no properties or methods.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerManager))]
    [Guid("4C3AA60B-5290-482B-B10C-D6113AD0F260")]
    interface ICoreWebView2ServiceWorkerManager
    {
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2ServiceWorkerManager, CoreWebView2ServiceWorkerRegisteredEventArgs> ServiceWorkerRegistered;
    }

    /// <summary>
    /// ServiceWorkerActivated carries typed args, while Unregistering carries plain object args.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ServiceWorkerRegistration))]
    [Guid("BF5D0233-94D1-409D-939D-CDDF10757DE7")]
    interface ICoreWebView2ServiceWorkerRegistration
    {
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2ServiceWorkerRegistration, CoreWebView2ServiceWorkerActivatedEventArgs> ServiceWorkerActivated;
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2ServiceWorkerRegistration, object> Unregistering;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorker))]
    [Guid("B878AD41-0EFB-4823-9707-E0B3FEAB7E29")]
    interface ICoreWebView2SharedWorker
    {
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2SharedWorker, object> Destroying;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2SharedWorkerManager))]
    [Guid("AD331D37-970C-4669-958B-0112B5CEC51E")]
    interface ICoreWebView2SharedWorkerManager
    {
        /// <summary>
        /// Like every event in these interfaces, SharedWorkerCreated is typed as TypedEventHandler
        /// with the declaring class as sender.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<CoreWebView2SharedWorkerManager, CoreWebView2SharedWorkerCreatedEventArgs> SharedWorkerCreated;
    }
}
