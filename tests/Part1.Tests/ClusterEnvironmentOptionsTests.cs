/*
 * Tests the cluster environment options class in three roles: a plain managed object whose
 * defaults and setters are checked directly, a COM object that HostOptions reads the way the
 * runtime would, and a wrapper over a native options object the runtime hands in. The COM tests
 * pass pointers through Marshal.GetIUnknownForObject and GetObjectForIUnknown and release each
 * IUnknown they obtain. The failure tests check two things: an object without the options
 * interface fails when the wrapper is constructed, and chosen HRESULTs surface as
 * InvalidOperationException with fixed messages.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ClassicComHost;
using Microsoft.Web.WebView2.Core;
using Xunit;

namespace Part1.Tests
{
    public class ClusterEnvironmentOptionsTests
    {
        /// <summary>
        /// All four channel flags combined; new options report this value, and the runtime later
        /// reads it as the int of the same flags.
        /// </summary>
        private const CoreWebView2ReleaseChannels AllChannels = CoreWebView2ReleaseChannels.Stable | CoreWebView2ReleaseChannels.Beta | CoreWebView2ReleaseChannels.Dev | CoreWebView2ReleaseChannels.Canary;

        [Fact]
        public void NewOptionsHaveTheDefaultsAndKeepEachOptionSet()
        {
            var options = new CoreWebView2ClusterEnvironmentOptions();

            Assert.True(options.EnableTrackingPrevention);
            Assert.True(options.PerHostProfileIsolation);
            Assert.Equal(AllChannels, options.ReleaseChannels);
            Assert.False(options.AllowSingleSignOnUsingOSPrimaryAccount);
            Assert.False(options.AreBrowserExtensionsEnabled);
            // The search kind is compared as an int, so the check names no enum member; the
            // default is zero.
            Assert.Equal(0, (int)options.ChannelSearchKind);
            Assert.Null(options.ClusterName);
            Assert.Null(options.AdditionalBrowserArguments);
            Assert.Null(options.Language);
            Assert.Null(options.CustomSchemeRegistrations);

            options.EnableTrackingPrevention = false;
            options.PerHostProfileIsolation = false;
            options.ReleaseChannels = CoreWebView2ReleaseChannels.Beta | CoreWebView2ReleaseChannels.Canary;
            options.AllowSingleSignOnUsingOSPrimaryAccount = true;
            options.AreBrowserExtensionsEnabled = true;
            options.ChannelSearchKind = (CoreWebView2ChannelSearchKind)1;
            options.ClusterName = "cluster";
            options.AdditionalBrowserArguments = "--flag";
            options.Language = "en-US";

            Assert.False(options.EnableTrackingPrevention);
            Assert.False(options.PerHostProfileIsolation);
            Assert.Equal(CoreWebView2ReleaseChannels.Beta | CoreWebView2ReleaseChannels.Canary, options.ReleaseChannels);
            Assert.True(options.AllowSingleSignOnUsingOSPrimaryAccount);
            Assert.True(options.AreBrowserExtensionsEnabled);
            Assert.Equal(1, (int)options.ChannelSearchKind);
            Assert.Equal("cluster", options.ClusterName);
            Assert.Equal("--flag", options.AdditionalBrowserArguments);
            Assert.Equal("en-US", options.Language);
        }

        [Fact]
        public void TheRuntimeReadsTheOptionsAndTheirRegistrationsThroughCom()
        {
            // TreatAsSecure is set as an int and HasAuthorityComponent as a bool, yet the runtime
            // sees both as 1 below.
            var first = new CoreWebView2CustomSchemeRegistration("app") { TreatAsSecure = 1, HasAuthorityComponent = true };
            first.AllowedOrigins.Add("https://a.example");
            first.AllowedOrigins.Add("https://b.example");
            var second = new CoreWebView2CustomSchemeRegistration("data-ext");
            var options = new CoreWebView2ClusterEnvironmentOptions(new List<CoreWebView2CustomSchemeRegistration> { first, second })
            {
                ClusterName = "shared",
                AreBrowserExtensionsEnabled = true,
            };
            // The constructor keeps the registrations it is given, in the order given.
            Assert.Equal(new[] { first, second }, options.CustomSchemeRegistrations);

            // The IUnknown taken from the COM-visible object carries one reference. It is released
            // only after HostOptions has read it and it has been wrapped again.
            IntPtr unknown = Marshal.GetIUnknownForObject(options._rawNative);
            Dictionary<string, object> values = HostOptions.Read(unknown, out List<HostRegistration> registrations);
            // Wrapping the same pointer again gives back both registrations in order.
            var handedBack = new CoreWebView2ClusterEnvironmentOptions(Marshal.GetObjectForIUnknown(unknown));
            Marshal.Release(unknown);
            Assert.Equal(new[] { first, second }, handedBack.CustomSchemeRegistrations);

            Assert.Equal("shared", values["ClusterName"]);
            // Booleans reach the runtime as 1 or 0. This holds for the flag set above and for
            // tracking prevention, which keeps its default.
            Assert.Equal(1, values["AreBrowserExtensionsEnabled"]);
            Assert.Equal(1, values["EnableTrackingPrevention"]);
            Assert.Equal((int)AllChannels, values["ReleaseChannels"]);
            Assert.Equal(2, registrations.Count);
            Assert.Equal("app", registrations[0].SchemeName);
            Assert.Equal(new[] { "https://a.example", "https://b.example" }, registrations[0].AllowedOrigins);
            Assert.Equal(1, registrations[0].TreatAsSecure);
            Assert.Equal(1, registrations[0].HasAuthorityComponent);
            Assert.Equal("data-ext", registrations[1].SchemeName);
            // The second registration was built with only a name, so the runtime sees no origins
            // and 0 for both flags.
            Assert.Empty(registrations[1].AllowedOrigins);
            Assert.Equal(0, registrations[1].TreatAsSecure);
            Assert.Equal(0, registrations[1].HasAuthorityComponent);

            // Options made without registrations expose none through COM either.
            unknown = Marshal.GetIUnknownForObject(new CoreWebView2ClusterEnvironmentOptions()._rawNative);
            HostOptions.Read(unknown, out registrations);
            Marshal.Release(unknown);
            Assert.Empty(registrations);
        }

        [Fact]
        public void OptionsFromTheRuntimeReadTheirRegistrationsOnceInOrder()
        {
            var host = new HostOptions();
            host.Values["ClusterName"] = "from-runtime";
            host.Registrations.Add(new HostRegistration { SchemeName = "first", AllowedOrigins = new[] { "https://x.example" }, TreatAsSecure = 1 });
            host.Registrations.Add(new HostRegistration { SchemeName = "second", HasAuthorityComponent = 1 });

            var options = new CoreWebView2ClusterEnvironmentOptions(Marshal.GetObjectForIUnknown(host.Pointer));
            // The list is cleared after construction, yet both registrations still appear below,
            // so they were read while the wrapper was built.
            host.Registrations.Clear();

            Assert.Equal(new[] { "first", "second" }, options.CustomSchemeRegistrations.ConvertAll(r => r.SchemeName));
            Assert.Equal(new[] { "https://x.example" }, options.CustomSchemeRegistrations[0].AllowedOrigins);
            Assert.Equal(1, options.CustomSchemeRegistrations[0].TreatAsSecure);
            Assert.False(options.CustomSchemeRegistrations[0].HasAuthorityComponent);
            Assert.True(options.CustomSchemeRegistrations[1].HasAuthorityComponent);
            // Reading CustomSchemeRegistrations several times above did not make the host read
            // them again.
            Assert.Equal(1, host.RegistrationReads);
            Assert.Equal("from-runtime", options.ClusterName);
            // Setters write through to the host object's named values.
            options.Language = "fr";
            Assert.Equal("fr", host.Values["Language"]);
        }

        [Fact]
        public void AnObjectWithoutTheOptionsInterfaceFailsOnFirstUse()
        {
            object native = Marshal.GetObjectForIUnknown(HostOptions.CreateObjectWithoutOptions());

            // Construction itself throws: a NotImplementedException wrapping the
            // InvalidCastException from the failed cast.
            var exception = Assert.Throws<NotImplementedException>(() => new CoreWebView2ClusterEnvironmentOptions(native));
            Assert.IsType<InvalidCastException>(exception.InnerException);
        }

        /// <summary>
        /// Each case pairs a host HRESULT with its message: E_NOINTERFACE gives the UI-thread
        /// message, and E_INVALID_STATE gives the disposed message.
        /// </summary>
        [Theory]
        [InlineData(HostOptions.E_NOINTERFACE, "CoreWebView2ClusterEnvironmentOptions members can only be accessed from the UI thread.")]
        [InlineData(HostOptions.E_INVALID_STATE, "CoreWebView2ClusterEnvironmentOptions members cannot be accessed after the WebView2 control is disposed.")]
        public void RuntimeFailuresBecomeInvalidOperationException(int hresult, string message)
        {
            var host = new HostOptions();
            var options = new CoreWebView2ClusterEnvironmentOptions(Marshal.GetObjectForIUnknown(host.Pointer));
            // The failure is switched on only after construction, so the constructor's calls
            // succeed, and the getter and setter below both fail.
            host.FailWith = hresult;

            Assert.Equal(message, Assert.Throws<InvalidOperationException>(() => options.ClusterName).Message);
            Assert.Equal(message, Assert.Throws<InvalidOperationException>(() => options.EnableTrackingPrevention = true).Message);
        }
    }
}
