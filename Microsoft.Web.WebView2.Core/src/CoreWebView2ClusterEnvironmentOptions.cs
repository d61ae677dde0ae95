/*
 * Wraps a WebView2 cluster environment options object so that managed callers can read and write
 * its settings through ordinary properties. Each public property goes through the lazily cast
 * native interface. It converts managed booleans and enums to and from the native integers and raw
 * enums, and turns wrong-thread and disposed-control failures into InvalidOperationException. The
 * public constructor backs the wrapper with the nested RawOptions class, a managed implementation
 * of the native interface that carries default values and the caller's custom scheme list; the
 * internal constructor wraps an existing native object instead. Custom scheme registrations travel
 * through a pointer-array protocol: GetCustomSchemeRegistrations allocates and fills a COM
 * task-memory array, and ReadCustomSchemeRegistrations reads and frees one, keeping the result as
 * a snapshot.
 */
using Microsoft.Web.WebView2.Core.Raw;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Web.WebView2.Core
{
    /// <summary>
    /// Additional options used to create WebView2 Environment.
    /// </summary>
    public class CoreWebView2ClusterEnvironmentOptions
    {
        /// <summary>
        /// Backing object for every property: either a RawOptions instance from the public
        /// constructor or the object passed to the internal constructor. It is used only through
        /// the cast in the interface property below and the type test in Initialize.
        /// </summary>
        internal object _rawNative;

        /// <summary>
        /// Cache for the interface cast; it stays null until the first successful get of the
        /// property below, after which the cast is not repeated.
        /// </summary>
        internal ICoreWebView2ExperimentalClusterEnvironmentOptions _nativeICoreWebView2ExperimentalClusterEnvironmentOptionsValue;

        // E_NOINTERFACE: the options object is accessed from a thread other than the UI thread.
        private const int WrongThreadHResult = unchecked((int)0x80004002);

        // HRESULT_FROM_WIN32(ERROR_INVALID_STATE): the control has been disposed.
        private const int InvalidStateHResult = unchecked((int)0x8007139F);

        /// <summary>
        /// Gets or sets underlying native interface. Throws if the underlying
        /// COM object doesn't implement ICoreWebView2ExperimentalClusterEnvironmentOptions.
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        internal ICoreWebView2ExperimentalClusterEnvironmentOptions _nativeICoreWebView2ExperimentalClusterEnvironmentOptions
        {
            // Casts on first use and caches the result, so every later property access reuses the
            // same interface reference. For a RawOptions backing object the cast succeeds because
            // the class implements the interface; for a COM object the cast performs a
            // QueryInterface, and a failure surfaces here.
            get
            {
                if (_nativeICoreWebView2ExperimentalClusterEnvironmentOptionsValue == null)
                {
                    try
                    {
                        _nativeICoreWebView2ExperimentalClusterEnvironmentOptionsValue = (Raw.ICoreWebView2ExperimentalClusterEnvironmentOptions)_rawNative;
                    }
                    catch (Exception exception)
                    {
                        // Any exception from the cast, not only InvalidCastException, is wrapped
                        // so callers see a NotImplementedException with the original as inner
                        // exception; the cache field stays null, so the next access tries the cast
                        // again.
                        throw new NotImplementedException($"Unable to cast to Microsoft.Web.WebView2.Core.Raw.ICoreWebView2ExperimentalClusterEnvironmentOptions.\n" +
                                                          $"This may happen if you are using an interface not supported by the version of the WebView2 Runtime you are using.\n" +
                                                          $"For instance, if you are using an experimental interface from an older SDK that has been modified or removed in a newer runtime.\n" +
                                                          $"Or, if you are using a public interface from a newer SDK that wasn't implemented in an older runtime.\n" +
                                                          $"For more information about WebView2 versioning please visit the following: https://docs.example/webview2/concepts/versioning",
                                                          exception);
                    }
                }

                return _nativeICoreWebView2ExperimentalClusterEnvironmentOptionsValue;
            }
            // Assigning replaces the cached interface directly and bypasses the cast, so a
            // non-null value is returned by the getter without touching _rawNative; assigning null
            // makes the next get cast _rawNative again.
            set
            {
                _nativeICoreWebView2ExperimentalClusterEnvironmentOptionsValue = value;
            }
        }

        /// <summary>
        /// Gets or sets additional command-line arguments that are passed to the
        /// browser process. For more information about using command-line switches
        /// with Chromium browser processes, navigate to [Run Chromium with Flags]
        /// (https://www.chromium.org/developers/how-tos/run-chromium-with-flags).
        /// </summary>
        public string AdditionalBrowserArguments
        {
            // The string goes to and from the interface unchanged; for an object built with the
            // public constructor it is null until set.
            get
            {
                try
                {
                    return _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.AdditionalBrowserArguments;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    // Only an InvalidCastException carrying the wrong-thread HRESULT is
                    // translated; other exceptions, including a NotImplementedException from the
                    // lazy cast, pass through unchanged.
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    // The translated exception keeps the COMException as its inner exception, so
                    // the HRESULT stays available to callers; COMExceptions with any other HRESULT
                    // propagate as they are.
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }

            set
            {
                try
                {
                    // Writes are guarded by the same two HRESULT filters as reads, so a setter on
                    // the wrong thread or after disposal fails the same way a getter does.
                    _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.AdditionalBrowserArguments = value;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether Single Sign On using the OS primary account is allowed.
        /// </summary>
        public bool AllowSingleSignOnUsingOSPrimaryAccount
        {
            get
            {
                try
                {
                    // The native value is an int used as a boolean: any nonzero value reads as
                    // true, so a stored 2 reads as true and only 0 reads as false. RawOptions
                    // starts this at 0, so a new object from the public constructor reports false.
                    return _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.AllowSingleSignOnUsingOSPrimaryAccount != 0;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }

            set
            {
                try
                {
                    // Writes are normalised to exactly 1 or 0, so after setting true the native
                    // side holds 1 whatever nonzero value it held before.
                    _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.AllowSingleSignOnUsingOSPrimaryAccount = value ? 1 : 0;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether browser extensions are enabled.
        /// </summary>
        public bool AreBrowserExtensionsEnabled
        {
            get
            {
                try
                {
                    // Same nonzero-is-true rule; a RawOptions-backed object reports false until
                    // set, since its int starts at 0.
                    return _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.AreBrowserExtensionsEnabled != 0;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }

            set
            {
                try
                {
                    // True becomes 1 and false becomes 0, matching the integer form RawOptions
                    // stores.
                    _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.AreBrowserExtensionsEnabled = value ? 1 : 0;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
        }

        /// <summary>
        /// Gets or sets how the runtime searches for an installed WebView2 channel.
        /// </summary>
        public CoreWebView2ChannelSearchKind ChannelSearchKind
        {
            get
            {
                try
                {
                    // Converts the raw enum to the public one by numeric value without checking
                    // that the value is a defined member, so a raw value with no matching public
                    // name is still returned as a plain number. With RawOptions it starts at the
                    // enum's zero value.
                    return (CoreWebView2ChannelSearchKind)_nativeICoreWebView2ExperimentalClusterEnvironmentOptions.ChannelSearchKind;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }

            set
            {
                try
                {
                    // The reverse numeric cast passes any public value, defined or not, straight
                    // to the native side; no validation happens here.
                    _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.ChannelSearchKind = (Raw.COREWEBVIEW2_CHANNEL_SEARCH_KIND)value;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the cluster the browser processes are isolated into.
        /// </summary>
        public string ClusterName
        {
            get
            {
                try
                {
                    // Returns whatever string the native side holds; for a RawOptions-backed
                    // object this is null until assigned.
                    return _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.ClusterName;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }

            set
            {
                try
                {
                    // Null and empty strings are passed through as given; this wrapper applies no
                    // check.
                    _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.ClusterName = value;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
        }

        private const CoreWebView2ReleaseChannels kAllChannelsFlag = CoreWebView2ReleaseChannels.Stable | CoreWebView2ReleaseChannels.Beta | CoreWebView2ReleaseChannels.Dev | CoreWebView2ReleaseChannels.Canary;

        /// <summary>
        /// Gets or sets whether tracking prevention is enabled.
        /// </summary>
        public bool EnableTrackingPrevention
        {
            get
            {
                try
                {
                    // Unlike the other boolean options, RawOptions starts this at 1, so a new
                    // object created with the public constructor reports true.
                    return _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.EnableTrackingPrevention != 0;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }

            set
            {
                try
                {
                    // Stored as 1 or 0, the same integer encoding as the other boolean options.
                    _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.EnableTrackingPrevention = value ? 1 : 0;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
        }

        /// <summary>
        /// The default display language for WebView.
        /// The value string follows language tags, such as "en-US".
        /// For more information see [IETF BCP47 language tags]
        /// (https://datatracker.ietf.org/doc/html/rfc5646).
        /// </summary>
        public string Language
        {
            get
            {
                try
                {
                    // Passed through as is; nothing here checks that the string is a well-formed
                    // language tag.
                    return _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.Language;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }

            set
            {
                try
                {
                    // A null value is forwarded unchanged, and for RawOptions it simply resets the
                    // property to its initial state.
                    _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.Language = value;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether profiles are isolated per host.
        /// </summary>
        public bool PerHostProfileIsolation
        {
            get
            {
                try
                {
                    // RawOptions also starts this at 1, so the public-constructor default reads as
                    // true.
                    return _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.PerHostProfileIsolation != 0;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }

            set
            {
                try
                {
                    _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.PerHostProfileIsolation = value ? 1 : 0;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
        }

        /// <summary>
        /// `ReleaseChannels` is used to specify the channels your application
        /// works with. Default is all channels (STABLE|BETA|DEV|CANARY).
        ///</summary>
        public CoreWebView2ReleaseChannels ReleaseChannels
        {
            get
            {
                try
                {
                    // The flags value is cast numerically, so combined bits survive with the bit
                    // pattern unchanged; the RawOptions default of four raw channel bits is
                    // returned as the matching combination.
                    return (CoreWebView2ReleaseChannels)_nativeICoreWebView2ExperimentalClusterEnvironmentOptions.ReleaseChannels;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
            set
            {
                try
                {
                    // Any combination of flags, including no flags at all, is written through
                    // unchanged.
                    _nativeICoreWebView2ExperimentalClusterEnvironmentOptions.ReleaseChannels = (Raw.COREWEBVIEW2_RELEASE_CHANNELS)value;
                }
                catch (InvalidCastException exception) when (exception.HResult == WrongThreadHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.", exception);
                }
                catch (COMException exception) when (exception.HResult == InvalidStateHResult)
                {
                    throw new InvalidOperationException("CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.", exception);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the CoreWebView2ClusterEnvironmentOptions class.
        /// </summary>
        /// <param name="customSchemeRegistrations">A list of custom scheme registrations.</param>
        public CoreWebView2ClusterEnvironmentOptions(
            System.Collections.Generic.List<CoreWebView2CustomSchemeRegistration> customSchemeRegistrations = null)
        {
            // The managed RawOptions serves as the options object, so the wrapper works before any
            // COM object exists. It receives the same list reference that is stored in
            // _customSchemeRegistrations, so later changes to the caller's list are seen through
            // both. Initialize is not called on this path because the list is assigned directly.
            _rawNative = new RawOptions
            {
                CustomSchemeRegistrations = customSchemeRegistrations
            };
            // Null passes through here too, in which case CustomSchemeRegistrations returns null
            // and GetCustomSchemeRegistrations reports a count of zero.
            _customSchemeRegistrations = customSchemeRegistrations;
        }

        /// <summary>
        /// Managed implementation of the native options interface that holds plain auto-properties;
        /// the cast in the interface property succeeds on it without a COM QueryInterface. Its
        /// initial values are the defaults of an options object built with the public constructor.
        /// </summary>
        private class RawOptions : Raw.ICoreWebView2ExperimentalClusterEnvironmentOptions
        {
            /// <summary>
            /// Booleans are held as ints to match the native interface, with 1 for true and 0 for
            /// false.
            /// </summary>
            public int EnableTrackingPrevention { get; set; } = 1;

            public int PerHostProfileIsolation { get; set; } = 1;

            /// <summary>
            /// All four channel bits are set, matching the documented default of ReleaseChannels.
            /// </summary>
            public Raw.COREWEBVIEW2_RELEASE_CHANNELS ReleaseChannels { get; set; } = Raw.COREWEBVIEW2_RELEASE_CHANNELS.COREWEBVIEW2_RELEASE_CHANNELS_STABLE |
                                                                                  Raw.COREWEBVIEW2_RELEASE_CHANNELS.COREWEBVIEW2_RELEASE_CHANNELS_BETA |
                                                                                  Raw.COREWEBVIEW2_RELEASE_CHANNELS.COREWEBVIEW2_RELEASE_CHANNELS_DEV |
                                                                                  Raw.COREWEBVIEW2_RELEASE_CHANNELS.COREWEBVIEW2_RELEASE_CHANNELS_CANARY;

            /// <summary>
            /// Null until assigned, as are the other two strings below.
            /// </summary>
            public string ClusterName { get; set; }

            public string AdditionalBrowserArguments { get; set; }

            public string Language { get; set; }

            /// <summary>
            /// Zero by default, so this and the next option read as false on a new object.
            /// </summary>
            public int AllowSingleSignOnUsingOSPrimaryAccount { get; set; }

            public int AreBrowserExtensionsEnabled { get; set; }

            /// <summary>
            /// No initializer is given, so this starts at the enum's zero value.
            /// </summary>
            public Raw.COREWEBVIEW2_CHANNEL_SEARCH_KIND ChannelSearchKind { get; set; }

            /// <summary>
            /// Internal and not part of the interface; GetCustomSchemeRegistrations reads it and
            /// Initialize copies it into the wrapper's field.
            /// </summary>
            internal System.Collections.Generic.List<CoreWebView2CustomSchemeRegistration> CustomSchemeRegistrations { get; set; }

            /// <summary>
            /// Implements the out-array side of the protocol. registrationsPtr is the address of a
            /// pointer-sized slot supplied by the caller; on success the slot receives the address
            /// of a newly allocated array of native registration pointers, which the caller then
            /// owns and frees with FreeCoTaskMem.
            /// </summary>
            public void GetCustomSchemeRegistrations(
                out uint count,
                IntPtr registrationsPtr)
            {
                // Null and empty lists are treated alike: count becomes 0 and the caller's slot is
                // left unwritten, which is why ReadCustomSchemeRegistrations zeroes it before
                // calling.
                if (CustomSchemeRegistrations == null || CustomSchemeRegistrations.Count == 0)
                {
                    count = 0;
                    return;
                }
                count = (uint)CustomSchemeRegistrations.Count;
                // One pointer-sized entry per registration; with three registrations in a 64-bit
                // process that is 3 * 8 = 24 bytes. CoTaskMem is used so the caller can release
                // the array with FreeCoTaskMem.
                IntPtr outerPointer = Marshal.AllocCoTaskMem((int)count * Marshal.SizeOf<IntPtr>());
                for (int i = 0; i < count; i++)
                {
                    // Entry i sits at byte offset i * pointer size, so in a 64-bit process the
                    // third registration goes at offset 16. Each entry is whatever GetNative
                    // returns for that registration.
                    Marshal.WriteIntPtr(outerPointer + (i * Marshal.SizeOf<IntPtr>()), CustomSchemeRegistrations[i].GetNative());
                }
                // Write the address of the allocated array to the registrationsPtr.
                Marshal.WriteIntPtr(registrationsPtr, outerPointer);
            }

            public void SetCustomSchemeRegistrations(
                uint count,
                ref Raw.ICoreWebView2CustomSchemeRegistration registration)
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Snapshot taken at construction: the public constructor stores the caller's list, and
        /// Initialize stores either the RawOptions list or the result of reading the native object.
        /// Nothing updates it afterwards, so the CustomSchemeRegistrations property never re-reads
        /// the native side.
        /// </summary>
        System.Collections.Generic.List<CoreWebView2CustomSchemeRegistration> _customSchemeRegistrations = null;

        /// <summary>
        ///  <c>CustomSchemeRegistrations</c> holds the custom scheme registrations
        ///  this options object was created with or read from the native options.
        /// </summary>
        public System.Collections.Generic.List<CoreWebView2CustomSchemeRegistration> CustomSchemeRegistrations => _customSchemeRegistrations;

        /// <summary>
        /// Reads CoreWebView2CustomScheme list from a native ICoreWebView2ExperimentalClusterEnvironmentOptions object.
        /// </summary>
        /// <param name="native">The native ICoreWebView2ExperimentalClusterEnvironmentOptions COM interface.</param>
        static System.Collections.Generic.List<CoreWebView2CustomSchemeRegistration> ReadCustomSchemeRegistrations(
                                                                                            ICoreWebView2ExperimentalClusterEnvironmentOptions native)
        {
            // The pointer-sized slot whose address is passed as registrationsPtr; it lives only
            // for this call and is freed in the outer finally.
            nint registrationsPtr = Marshal.AllocHGlobal(IntPtr.Size);
            try
            {
                // Zeroing the slot first matters because an implementation may return without
                // writing it, as GetCustomSchemeRegistrations does for an empty list; the slot
                // then reads back as zero instead of leftover memory.
                Marshal.WriteIntPtr(registrationsPtr, IntPtr.Zero);
                native.GetCustomSchemeRegistrations(out uint count, registrationsPtr);
                nint pp = Marshal.ReadIntPtr(registrationsPtr);
                // Either a zero count or a null array yields null rather than an empty list, so
                // CustomSchemeRegistrations is null whenever the native object reports no
                // registrations.
                if (count == 0 || pp == IntPtr.Zero)
                {
                    return null;
                }
                try
                {
                    // Capacity is set from count so the list does not grow while it is filled.
                    var registrations = new System.Collections.Generic.List<CoreWebView2CustomSchemeRegistration>((int)count);
                    for (int i = 0; i < count; ++i)
                    {
                        // Reads entry i at offset i * pointer size, the same layout
                        // GetCustomSchemeRegistrations writes.
                        nint ip = Marshal.ReadIntPtr(pp, i * Marshal.SizeOf<IntPtr>());
                        // GetObjectForIUnknown gives the runtime callable wrapper its own
                        // reference to the object, so the reference carried in the array is
                        // released right after, leaving the wrapper as the holder.
                        object registration = Marshal.GetObjectForIUnknown(ip);
                        Marshal.Release(ip);
                        // Each COM object is wrapped in the managed registration type, preserving
                        // the order of the native array.
                        registrations.Add(new CoreWebView2CustomSchemeRegistration(registration));
                    }
                    return registrations;
                }
                finally
                {
                    // The array was allocated by the callee with CoTaskMem and is freed here even
                    // if wrapping an entry throws; only the array is freed, not the objects its
                    // entries pointed to.
                    Marshal.FreeCoTaskMem(pp);
                }
            }
            finally
            {
                // FreeHGlobal matches the AllocHGlobal above and runs on every path, including the
                // early null return.
                Marshal.FreeHGlobal(registrationsPtr);
            }
        }

        /// <summary>
        /// Wraps an existing options object and loads its custom scheme registrations once, during
        /// construction.
        /// </summary>
        internal CoreWebView2ClusterEnvironmentOptions(object rawCoreWebView2ClusterEnvironmentOptions)
        {
            _rawNative = rawCoreWebView2ClusterEnvironmentOptions;
            // Initialize must run after _rawNative is set, because both of its branches read from
            // it.
            Initialize();
        }

        /// <summary>
        /// Fills _customSchemeRegistrations from whatever backs the wrapper; the internal
        /// constructor is its only caller.
        /// </summary>
        void Initialize()
        {
            // RawOptions already holds the registrations passed to the public constructor, so they
            // are taken from it without a native round trip.
            if (_rawNative is RawOptions rawOptions)
            {
                _customSchemeRegistrations = rawOptions.CustomSchemeRegistrations;
                return;
            }
            // For a COM object this goes through the lazy cast, so an object lacking the interface
            // throws NotImplementedException here and construction fails; the wrong-thread and
            // disposed translations of the public properties do not apply on this path.
            _customSchemeRegistrations = ReadCustomSchemeRegistrations(_nativeICoreWebView2ExperimentalClusterEnvironmentOptions);
        }
    }
}
