/*
 * Declares the Windows Runtime interfaces that C#/WinRT uses to reach WebView2 objects. They cover
 * custom scheme registration, dedicated workers, DevTools protocol events, a host-object dispatch
 * adapter, downloads, the environment with its options and static entry points, script results,
 * files and file-system handles, find-in-page, and frames. Each interface only declares members;
 * the marshaling across the native boundary belongs to the ABI helper type named in its attribute.
 * Objects pass from one interface to another: environment methods create options, buffers, handles
 * and find options that other interfaces here take as arguments. Events deliver a sender plus an
 * args object, which is read through the args interfaces below.
 */
using System.Runtime.InteropServices;
using WinRT;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Every interface below carries the same three attributes. The WindowsRuntimeType string names
    /// the metadata namespace the type belongs to, and the Guid is the interface ID used when a
    /// native object is queried for this interface. The helper-type attribute links the interface
    /// to its ABI counterpart, which does the marshaling. The Guid must match the native interface
    /// exactly, or the query for the interface fails at run time.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("309DDDFA-FF3E-5D8D-A18A-C1341F325EA7")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CustomSchemeRegistrationFactory))]
    internal interface ICoreWebView2CustomSchemeRegistrationFactory
    {
        /// <summary>
        /// This factory's CreateInstance takes the scheme name as its only input and returns a
        /// registration object. That object's SchemeName and AllowedOrigins are exposed as
        /// read-only properties on the interface that follows.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2CustomSchemeRegistration CreateInstance(string schemeName);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("074FF15C-7D7F-5101-A02E-C077C5E21C41")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2CustomSchemeRegistration_Manual))]
    internal interface ICoreWebView2CustomSchemeRegistration_Manual
    {
        /// <summary>
        /// AllowedOrigins has only a getter, so this interface gives no way to assign a new list.
        /// Any change to the origins has to go through the returned IList&lt;string&gt; itself.
        /// </summary>
        global::System.Collections.Generic.IList<string> AllowedOrigins
        {
            get;
        }
        string SchemeName
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("C474D0A3-24AC-59FC-B78B-DA7562A6A052")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2DOMContentLoadedEventArgs))]
    internal interface ICoreWebView2DOMContentLoadedEventArgs
    {
        /// <summary>
        /// NavigationId is an unsigned 64-bit value, so store and compare it as ulong. Narrowing it
        /// to int or long can truncate it, or turn large values negative.
        /// </summary>
        ulong NavigationId
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("223AADF7-1B62-5D45-AF25-827BAA0D732B")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2DedicatedWorker))]
    internal interface ICoreWebView2DedicatedWorker
    {
        /// <summary>
        /// Two posting methods differ only in the form of their argument: one takes text that is
        /// already JSON, the other takes a plain string. This interface converts neither, so
        /// callers pick the method that matches their payload.
        /// </summary>
        void PostWebMessageAsJson(string webMessageAsJson);
        void PostWebMessageAsString(string webMessageAsString);
        /// <summary>
        /// ScriptUri is read-only here, so a worker's script address cannot be changed through this
        /// interface.
        /// </summary>
        string ScriptUri
        {
            get;
        }
        /// <summary>
        /// A worker raises DedicatedWorkerCreated itself, and the args' Worker property returns
        /// another CoreWebView2DedicatedWorker. A handler attached to each new worker therefore
        /// also sees the workers that worker creates.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2DedicatedWorker, global::Microsoft.Web.WebView2.Core.CoreWebView2DedicatedWorkerCreatedEventArgs> DedicatedWorkerCreated;
        /// <summary>
        /// Destroying uses object as its args type, like several events below, so the handler gets
        /// nothing typed beyond the sender worker.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2DedicatedWorker, object> Destroying;
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2DedicatedWorker, global::Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("E8E78C42-7605-58F8-9221-11B6BB9A42C2")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2DedicatedWorkerCreatedEventArgs))]
    internal interface ICoreWebView2DedicatedWorkerCreatedEventArgs
    {
        /// <summary>
        /// OriginalSourceFrameInfo returns a CoreWebView2FrameInfo, a different type from the
        /// CoreWebView2Frame used by the frame interfaces later in this file.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2FrameInfo OriginalSourceFrameInfo
        {
            get;
        }
        global::Microsoft.Web.WebView2.Core.CoreWebView2DedicatedWorker Worker
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("B6A4B41D-FD18-59FA-923A-C57555D960CE")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2DevToolsProtocolEventReceivedEventArgs))]
    internal interface ICoreWebView2DevToolsProtocolEventReceivedEventArgs
    {
        /// <summary>
        /// The event parameters arrive as one JSON string, so the caller does any parsing and must
        /// handle the failures.
        /// </summary>
        string ParameterObjectAsJson
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("221728BA-635E-50D2-BD3C-FD22F4113978")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2DevToolsProtocolEventReceivedEventArgs2))]
    internal interface ICoreWebView2DevToolsProtocolEventReceivedEventArgs2
    {
        /// <summary>
        /// SessionId is on a separate interface with its own IID. Reading it requires the args
        /// object to implement that interface as well; an object that implements only the first
        /// args interface cannot be cast to this one.
        /// </summary>
        string SessionId
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("B2A2BE79-65FC-5537-8715-3D92BF31090B")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2DevToolsProtocolEventReceiver))]
    internal interface ICoreWebView2DevToolsProtocolEventReceiver
    {
        /// <summary>
        /// This event's sender is a CoreWebView2 rather than the receiver object, and its payload
        /// is read through the two args interfaces above.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2, global::Microsoft.Web.WebView2.Core.CoreWebView2DevToolsProtocolEventReceivedEventArgs> DevToolsProtocolEventReceived;
    }

    /// <summary>
    /// This is the only public interface in this file, so code outside the assembly can implement
    /// it or call it; every other interface here is internal.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("7888A42D-18F3-5966-80CB-8CC25351BD0A")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2DispatchAdapter))]
    public interface ICoreWebView2DispatchAdapter
    {
        /// <summary>
        /// Both wrap methods take a second adapter of this same interface type, so an
        /// implementation can hand nested values on to another adapter or back to itself.
        /// </summary>
        object WrapNamedObject(string name, ICoreWebView2DispatchAdapter adapter);
        object WrapObject(object unwrapped, ICoreWebView2DispatchAdapter adapter);
        /// <summary>
        /// UnwrapObject takes and returns plain object, so the compiler does not check the types
        /// going in or coming out; callers cast the result.
        /// </summary>
        object UnwrapObject(object wrapped);
        void Clean();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("AFE73E6B-E760-5A06-9BF6-1E743C13CD2D")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2DownloadOperation))]
    internal interface ICoreWebView2DownloadOperation
    {
        /// <summary>
        /// Cancel, Pause and Resume return nothing. Progress after any of them is observed through
        /// State, BytesReceived and the three change events at the end of this interface.
        /// </summary>
        void Cancel();
        void Pause();
        void Resume();
        /// <summary>
        /// BytesReceived and TotalBytesToReceive are signed 64-bit values. Code that computes
        /// progress must check that TotalBytesToReceive is greater than zero before dividing: 512
        /// received of 2048 gives 0.25, while a total of 0 would divide by zero.
        /// </summary>
        long BytesReceived
        {
            get;
        }
        /// <summary>
        /// Check CanResume before calling Resume above, because this property is what the interface
        /// offers to tell whether resuming is possible.
        /// </summary>
        bool CanResume
        {
            get;
        }
        string ContentDisposition
        {
            get;
        }
        /// <summary>
        /// EstimatedEndTime is exposed as text, not a date type. Any conversion is up to the
        /// caller, who must handle text that does not parse; EstimatedEndTimeChanged signals when
        /// it changes.
        /// </summary>
        string EstimatedEndTime
        {
            get;
        }
        /// <summary>
        /// InterruptReason and State are enums. StateChanged below tells handlers when to read
        /// State again.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2DownloadInterruptReason InterruptReason
        {
            get;
        }
        string MimeType
        {
            get;
        }
        string ResultFilePath
        {
            get;
        }
        global::Microsoft.Web.WebView2.Core.CoreWebView2DownloadState State
        {
            get;
        }
        long TotalBytesToReceive
        {
            get;
        }
        string Uri
        {
            get;
        }
        /// <summary>
        /// All three change events carry object args with no value. Handlers get the new value by
        /// reading the matching property on the sender operation.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2DownloadOperation, object> BytesReceivedChanged;
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2DownloadOperation, object> EstimatedEndTimeChanged;
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2DownloadOperation, object> StateChanged;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("45D982BA-9256-5B35-B023-26A438599110")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2DownloadStartingEventArgs))]
    internal interface ICoreWebView2DownloadStartingEventArgs
    {
        /// <summary>
        /// GetDeferral returns a Windows.Foundation.Deferral. A handler that has to finish its work
        /// asynchronously takes the deferral, sets Cancel, Handled or ResultFilePath, and then
        /// calls Complete on the deferral.
        /// </summary>
        global::Windows.Foundation.Deferral GetDeferral();
        /// <summary>
        /// This is the only event-args interface in this file whose properties have setters.
        /// Handlers steer the starting download by assigning Cancel, Handled and ResultFilePath.
        /// </summary>
        bool Cancel
        {
            get; set;
        }
        /// <summary>
        /// The DownloadOperation returned here is the object controlled and observed through the
        /// download-operation interface above.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2DownloadOperation DownloadOperation
        {
            get;
        }
        bool Handled
        {
            get; set;
        }
        string ResultFilePath
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("D8CC7831-B783-556B-B9CE-899C1E95D585")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment))]
    internal interface ICoreWebView2Environment
    {
        /// <summary>
        /// The controller is returned through IAsyncOperation, so it exists only once the operation
        /// completes. An overload that also takes controller options is declared in the environment
        /// _Manual interface below.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller> CreateCoreWebView2ControllerAsync(global::Microsoft.Web.WebView2.Core.CoreWebView2ControllerWindowReference ParentWindow);
        /// <summary>
        /// The response body is passed as an IRandomAccessStream. The status code is an int, and
        /// the reason phrase and headers are each passed as a single string.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2WebResourceResponse CreateWebResourceResponse(global::Windows.Storage.Streams.IRandomAccessStream Content, int StatusCode, string ReasonPhrase, string Headers);
        string BrowserVersionString
        {
            get;
        }
        /// <summary>
        /// NewBrowserVersionAvailable uses object args, so handlers learn nothing from the args
        /// beyond the sender environment.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Environment, object> NewBrowserVersionAvailable;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("C224E69C-1EFD-5ECC-ADC8-2B52E7B97CE5")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment10))]
    internal interface ICoreWebView2Environment10
    {
        /// <summary>
        /// The options object created here is the extra argument taken by both controller-creation
        /// methods in the environment _Manual interface below.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2ControllerOptions CreateCoreWebView2ControllerOptions();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("DA23D64C-8B61-5B6C-8581-F6A688ABD7CD")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment11))]
    internal interface ICoreWebView2Environment11
    {
        /// <summary>
        /// FailureReportFolderPath has only a getter, so the path cannot be changed through this
        /// interface.
        /// </summary>
        string FailureReportFolderPath
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("82531DDB-BE63-5254-812F-880D9F0EC54E")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment12))]
    internal interface ICoreWebView2Environment12
    {
        /// <summary>
        /// The buffer size is an unsigned 64-bit value. The buffer returned is the type that the
        /// frame's PostSharedBufferToScript takes.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2SharedBuffer CreateSharedBuffer(ulong Size);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("22C97F2F-8A28-5794-941C-A25BCC3CF47E")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment13))]
    internal interface ICoreWebView2Environment13
    {
        /// <summary>
        /// This asynchronous list of extended process information differs from GetProcessInfos on
        /// the Environment8 interface, which returns its list synchronously.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Web.WebView2.Core.CoreWebView2ProcessExtendedInfo>> GetProcessExtendedInfosAsync();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("39F9505F-0D1F-5284-9FA9-9DBD818973FA")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment14))]
    internal interface ICoreWebView2Environment14
    {
        /// <summary>
        /// Both file-system factories take a path and a permission. The handle each returns exposes
        /// Kind, Path and Permission as read-only properties through the file-system handle
        /// interface below.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandle CreateWebFileSystemFileHandle(string Path, global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandlePermission Permission);
        global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandle CreateWebFileSystemDirectoryHandle(string Path, global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandlePermission Permission);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("37B49C50-B262-5563-A5ED-AE60182495C0")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment15))]
    internal interface ICoreWebView2Environment15
    {
        /// <summary>
        /// The find options created here are the argument that the find interface's StartAsync
        /// expects.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2FindOptions CreateFindOptions();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("0B634668-1017-5FC7-9921-F1F51866A8C0")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment2))]
    internal interface ICoreWebView2Environment2
    {
        /// <summary>
        /// The request body is an IRandomAccessStream and the headers are one string, mirroring the
        /// parameters of CreateWebResourceResponse above.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2WebResourceRequest CreateWebResourceRequest(string uri, string Method, global::Windows.Storage.Streams.IRandomAccessStream postData, string Headers);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("5E33F46C-C0B9-5126-8840-17F9C11B3A8A")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment3))]
    internal interface ICoreWebView2Environment3
    {
        /// <summary>
        /// This creates a composition controller, the counterpart of
        /// CreateCoreWebView2ControllerAsync; like that method, it has an overload that takes
        /// options in the _Manual interface.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController> CreateCoreWebView2CompositionControllerAsync(global::Microsoft.Web.WebView2.Core.CoreWebView2ControllerWindowReference ParentWindow);
        global::Microsoft.Web.WebView2.Core.CoreWebView2PointerInfo CreateCoreWebView2PointerInfo();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("F33399AF-E4D3-59DC-AC38-8397AADCEDB1")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment5))]
    internal interface ICoreWebView2Environment5
    {
        /// <summary>
        /// BrowserProcessExited is one of the few environment events with typed args, so handlers
        /// receive details rather than a bare object.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Environment, global::Microsoft.Web.WebView2.Core.CoreWebView2BrowserProcessExitedEventArgs> BrowserProcessExited;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("965D538F-5958-5D98-8972-F622021DF402")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment6))]
    internal interface ICoreWebView2Environment6
    {
        global::Microsoft.Web.WebView2.Core.CoreWebView2PrintSettings CreatePrintSettings();
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("E1F44FE2-FC54-5383-A383-C87E1DA96B83")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment7))]
    internal interface ICoreWebView2Environment7
    {
        /// <summary>
        /// UserDataFolder has only a getter. The only member in this file that takes a user data
        /// folder is CreateWithOptionsAsync on the statics interface.
        /// </summary>
        string UserDataFolder
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("DB67C807-D0DB-5980-A3A9-75EF8F63D6F6")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment8))]
    internal interface ICoreWebView2Environment8
    {
        /// <summary>
        /// GetProcessInfos returns a read-only list. ProcessInfosChanged carries object args, so
        /// handlers call GetProcessInfos again to get the current list.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Web.WebView2.Core.CoreWebView2ProcessInfo> GetProcessInfos();
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Environment, object> ProcessInfosChanged;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("C8213EC7-7DC9-5468-A88B-15C6B7144478")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment9))]
    internal interface ICoreWebView2Environment9
    {
        /// <summary>
        /// A context menu item is built from a label, an icon stream and a kind; there is no
        /// separate step to attach the icon.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItem CreateContextMenuItem(string Label, global::Windows.Storage.Streams.IRandomAccessStream iconStream, global::Microsoft.Web.WebView2.Core.CoreWebView2ContextMenuItemKind Kind);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("25D6DC39-0062-5735-8B09-A6F535F19E97")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentOptions))]
    internal interface ICoreWebView2EnvironmentOptions
    {
        /// <summary>
        /// Environment options are spread across several interfaces, each with its own IID.
        /// Properties on the numbered and _Manual option interfaces can be reached only if the
        /// options object implements that interface.
        /// </summary>
        string AdditionalBrowserArguments
        {
            get; set;
        }
        bool AllowSingleSignOnUsingOSPrimaryAccount
        {
            get; set;
        }
        string Language
        {
            get; set;
        }
        string TargetCompatibleBrowserVersion
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("E77350FB-77A1-56F7-BE95-EB7F8A7A3072")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentOptions2))]
    internal interface ICoreWebView2EnvironmentOptions2
    {
        /// <summary>
        /// This and the other single-bool option interfaces that follow each add one settable flag
        /// under their own IID.
        /// </summary>
        bool ExclusiveUserDataFolderAccess
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("48AB919D-2444-5E8C-A6F6-ABA840D6C5FF")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentOptions3))]
    internal interface ICoreWebView2EnvironmentOptions3
    {
        bool IsCustomCrashReportingEnabled
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("36B1CA6C-E06C-5050-8EF9-247C5A7AA9C9")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentOptions5))]
    internal interface ICoreWebView2EnvironmentOptions5
    {
        bool EnableTrackingPrevention
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("EB5B14C2-6F05-514E-B19A-76744D1CE684")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentOptions6))]
    internal interface ICoreWebView2EnvironmentOptions6
    {
        bool AreBrowserExtensionsEnabled
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("7447B9ED-A60D-5AF8-AB2A-56C544BC356A")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentOptions7))]
    internal interface ICoreWebView2EnvironmentOptions7
    {
        /// <summary>
        /// ChannelSearchKind and ReleaseChannels are both enum-typed and settable on the same
        /// options interface, so they are read and written together through one cast.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2ChannelSearchKind ChannelSearchKind
        {
            get; set;
        }
        global::Microsoft.Web.WebView2.Core.CoreWebView2ReleaseChannels ReleaseChannels
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("F143E9D2-2669-5B6A-8F88-7B05C9E1EF4D")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentOptions8))]
    internal interface ICoreWebView2EnvironmentOptions8
    {
        global::Microsoft.Web.WebView2.Core.CoreWebView2ScrollbarStyle ScrollBarStyle
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("665E9C11-CA1B-5255-A6F5-D741AC39E18F")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentOptions_Manual3))]
    internal interface ICoreWebView2EnvironmentOptions_Manual3
    {
        /// <summary>
        /// CustomSchemeRegistrations has both a getter and a setter. Its entries are
        /// CoreWebView2CustomSchemeRegistration objects, which the factory interface at the top of
        /// this file creates from a scheme name.
        /// </summary>
        global::System.Collections.Generic.IList<global::Microsoft.Web.WebView2.Core.CoreWebView2CustomSchemeRegistration> CustomSchemeRegistrations
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("0E33F804-F20B-5635-8491-162AAA27517B")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentStatics))]
    internal interface ICoreWebView2EnvironmentStatics
    {
        /// <summary>
        /// Members of a statics interface are called on the runtime class's activation factory, not
        /// on an instance, so none of them needs an existing environment. CreateAsync takes no
        /// arguments, while CreateWithOptionsAsync takes a browser folder, a user data folder and
        /// options.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Microsoft.Web.WebView2.Core.CoreWebView2Environment> CreateAsync();
        global::Windows.Foundation.IAsyncOperation<global::Microsoft.Web.WebView2.Core.CoreWebView2Environment> CreateWithOptionsAsync(string browserExecutableFolder, string userDataFolder, global::Microsoft.Web.WebView2.Core.CoreWebView2EnvironmentOptions options);

        /// <summary>
        /// The Windows Runtime ABI needs distinct method names, so each C# overload of
        /// GetAvailableBrowserVersionString is mapped to its own name through OverloadAttribute.
        /// Any new overload would need another unique name.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("GetAvailableBrowserVersionString")]
        string GetAvailableBrowserVersionString();

        /// <summary>
        /// This is the second overload, which takes a browser executable folder and is mapped to
        /// its own distinct ABI name.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("GetAvailableBrowserVersionString2")]
        string GetAvailableBrowserVersionString(string browserExecutableFolder);
        int CompareBrowserVersionString(string browserVersionString1, string browserVersionString2);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("DCBA13E4-EE49-5860-8499-C49161A7D8CE")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2EnvironmentStatics2))]
    internal interface ICoreWebView2EnvironmentStatics2
    {
        /// <summary>
        /// The third overload, which adds environment options, lives on Statics2 with its own IID
        /// and its own distinct ABI name.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("GetAvailableBrowserVersionStringWithOptions")]
        string GetAvailableBrowserVersionString(string browserExecutableFolder, global::Microsoft.Web.WebView2.Core.CoreWebView2EnvironmentOptions options);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("F51CFABE-73AD-5635-A935-6386AEF9238E")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Environment_Manual))]
    internal interface ICoreWebView2Environment_Manual
    {
        /// <summary>
        /// These overloads add CoreWebView2ControllerOptions to the two controller-creation
        /// methods. Both still return IAsyncOperation, so the controller is ready only when the
        /// operation completes.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<global::Microsoft.Web.WebView2.Core.CoreWebView2Controller> CreateCoreWebView2ControllerAsync(global::Microsoft.Web.WebView2.Core.CoreWebView2ControllerWindowReference ParentWindow, global::Microsoft.Web.WebView2.Core.CoreWebView2ControllerOptions options);
        global::Windows.Foundation.IAsyncOperation<global::Microsoft.Web.WebView2.Core.CoreWebView2CompositionController> CreateCoreWebView2CompositionControllerAsync(global::Microsoft.Web.WebView2.Core.CoreWebView2ControllerWindowReference ParentWindow, global::Microsoft.Web.WebView2.Core.CoreWebView2ControllerOptions options);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("9BEF80F9-580C-56A0-8DB9-75EC792C8421")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ExecuteScriptResult))]
    internal interface ICoreWebView2ExecuteScriptResult
    {
        /// <summary>
        /// The script result is exposed as three getters: an exception object, a JSON string and a
        /// success flag.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2ScriptException Exception
        {
            get;
        }
        string ResultAsJson
        {
            get;
        }
        bool Succeeded
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("5931BC73-376C-5BA7-BCBB-3CAEC6D1FF5B")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2ExecuteScriptResult_Manual))]
    internal interface ICoreWebView2ExecuteScriptResult_Manual
    {
        /// <summary>
        /// The string comes back through the out parameter, separate from the int return value.
        /// </summary>
        int TryGetResultAsString(out string stringResult);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("CAB45512-9594-50F1-AC3C-9CC103B574A3")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2File))]
    internal interface ICoreWebView2File
    {
        /// <summary>
        /// Path is the only member of this interface and has only a getter.
        /// </summary>
        string Path
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("241CB4C8-0021-5F72-8BF2-E141DCE4C151")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FileSystemHandle))]
    internal interface ICoreWebView2FileSystemHandle
    {
        /// <summary>
        /// All three handle properties are getters, so a handle's kind, path and permission cannot
        /// be changed through this interface once the handle exists.
        /// </summary>
        global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandleKind Kind
        {
            get;
        }
        string Path
        {
            get;
        }
        global::Microsoft.Web.WebView2.Core.CoreWebView2FileSystemHandlePermission Permission
        {
            get;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("D9AFBD37-AEB2-5109-BB8F-6FF27CF9D279")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Find))]
    internal interface ICoreWebView2Find
    {
        /// <summary>
        /// StartAsync returns an IAsyncAction, which carries no value. Match counts are reported
        /// through MatchCount, ActiveMatchIndex and their change events instead.
        /// </summary>
        global::Windows.Foundation.IAsyncAction StartAsync(global::Microsoft.Web.WebView2.Core.CoreWebView2FindOptions options);
        void FindNext();
        void FindPrevious();
        void Stop();
        int ActiveMatchIndex
        {
            get;
        }
        int MatchCount
        {
            get;
        }
        /// <summary>
        /// Both change events carry object args, so handlers read ActiveMatchIndex or MatchCount
        /// from the sender find object.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object> ActiveMatchIndexChanged;
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Find, object> MatchCountChanged;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("157B920B-E1DC-5792-8A21-26A1C882C3F6")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2FindOptions))]
    internal interface ICoreWebView2FindOptions
    {
        /// <summary>
        /// FindTerm plus four bool settings make up the whole options object that StartAsync
        /// receives.
        /// </summary>
        string FindTerm
        {
            get; set;
        }
        bool IsCaseSensitive
        {
            get; set;
        }
        bool ShouldHighlightAllMatches
        {
            get; set;
        }
        bool ShouldMatchWord
        {
            get; set;
        }
        bool SuppressDefaultFindDialog
        {
            get; set;
        }

    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("02FFCBF9-19E7-5BB8-8273-346420FB1503")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Frame))]
    internal interface ICoreWebView2Frame
    {
        /// <summary>
        /// Host objects are removed by the name string alone.
        /// </summary>
        void RemoveHostObjectFromScript(string name);
        int IsDestroyed();
        string Name
        {
            get;
        }
        /// <summary>
        /// Destroyed and NameChanged use object args. After NameChanged, handlers read Name from
        /// the sender frame to get the new value.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object> Destroyed;
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, object> NameChanged;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("33DBC9C9-A103-56E3-B722-363814200320")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Frame2))]
    internal interface ICoreWebView2Frame2
    {
        /// <summary>
        /// ExecuteScriptAsync returns the script result as a plain string once the operation
        /// completes, rather than as the ExecuteScriptResult type declared above.
        /// </summary>
        global::Windows.Foundation.IAsyncOperation<string> ExecuteScriptAsync(string javaScript);
        void PostWebMessageAsJson(string webMessageAsJson);
        void PostWebMessageAsString(string webMessageAsString);
        /// <summary>
        /// Every frame event uses CoreWebView2Frame as its sender. DOMContentLoaded delivers the
        /// args interface declared above, which carries the ulong NavigationId.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, global::Microsoft.Web.WebView2.Core.CoreWebView2ContentLoadingEventArgs> ContentLoading;
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, global::Microsoft.Web.WebView2.Core.CoreWebView2DOMContentLoadedEventArgs> DOMContentLoaded;
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, global::Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, global::Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, global::Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("6545DAC4-1666-50A5-BBE8-EC04842A466F")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Frame3))]
    internal interface ICoreWebView2Frame3
    {
        /// <summary>
        /// PermissionRequested is declared on its own interface, Frame3, so subscribing to it
        /// requires the frame to implement that IID.
        /// </summary>
        event global::Windows.Foundation.TypedEventHandler<global::Microsoft.Web.WebView2.Core.CoreWebView2Frame, global::Microsoft.Web.WebView2.Core.CoreWebView2PermissionRequestedEventArgs> PermissionRequested;
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("D46CD758-64B9-543E-A7B8-CAC9B4C059A7")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Frame4))]
    internal interface ICoreWebView2Frame4
    {
        /// <summary>
        /// The shared buffer passed here is the type created by the environment's
        /// CreateSharedBuffer. The access value and an additional JSON string travel with it.
        /// </summary>
        void PostSharedBufferToScript(global::Microsoft.Web.WebView2.Core.CoreWebView2SharedBuffer sharedBuffer, global::Microsoft.Web.WebView2.Core.CoreWebView2SharedBufferAccess access, string additionalDataAsJson);
    }

    [WindowsRuntimeType("Microsoft.Web.WebView2.Core")]
    [Guid("27C4803D-9A7F-599A-BF72-07E8DC964A5B")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(ABI.Microsoft.Web.WebView2.Core.ICoreWebView2Frame5))]
    internal interface ICoreWebView2Frame5
    {
        /// <summary>
        /// FrameId is an unsigned 32-bit value, so keep it as uint when storing or comparing it.
        /// </summary>
        uint FrameId
        {
            get;
        }
    }

}
