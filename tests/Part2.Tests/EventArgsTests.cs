/*
 * Tests that WebView2 event-argument wrappers read values from a HostObject and write handler
 * decisions back into it. Each test builds a HostObject with the interface names it should answer
 * for and seeds it with named property values. It then wraps the host's Pointer with FromAbi and
 * checks each getter against the seeded value. Where the test sets a property, it checks both the
 * host's stored entry and the getter's read-back. Object-valued properties are compared with a
 * second FromAbi over the same pointer, so those checks rest on wrappers of one native object
 * comparing equal. Deferral tests expect DeferralCompleted to be recorded only once Complete runs.
 */
using Microsoft.Web.WebView2.Core;
using WinRTHost;
using Xunit;

namespace Part2.Tests
{
    public class EventArgsTests
    {
        [Fact]
        public void NavigationStartingReadsTheNavigationAndWritesTheHandlersDecision()
        {
            // Inspectable() supplies a bare object whose pointer serves as the RequestHeaders
            // value; only its identity is checked, not any header content.
            var requestHeaders = HostObject.Inspectable();
            // The later-numbered interface names let the wrapper reach members such as
            // NavigationKind and AdditionalAllowedFrameAncestors, which are not on the first
            // interface.
            var host = new HostObject("ICoreWebView2NavigationStartingEventArgs", "ICoreWebView2NavigationStartingEventArgs2", "ICoreWebView2NavigationStartingEventArgs3")
            {
                ["Uri"] = "https://example.test/start",
                ["IsUserInitiated"] = true,
                ["IsRedirected"] = false,
                ["NavigationId"] = 42UL,
                ["RequestHeaders"] = requestHeaders,
                ["NavigationKind"] = 2,
            };

            // FromAbi wraps the host's raw COM pointer in the managed projection type.
            var args = CoreWebView2NavigationStartingEventArgs.FromAbi(host.Pointer);

            Assert.Equal("https://example.test/start", args.Uri);
            Assert.True(args.IsUserInitiated);
            Assert.False(args.IsRedirected);
            // The seed uses a ulong literal, so the stored value already has NavigationId's 64-bit
            // unsigned type.
            Assert.Equal(42UL, args.NavigationId);
            // This passes only because two wrappers over the same native pointer compare equal;
            // the wrappers are not the same instance.
            Assert.Equal(CoreWebView2HttpRequestHeaders.FromAbi(requestHeaders.Pointer), args.RequestHeaders);
            // Casting the enum back to int checks that the seeded 2 passes through unchanged,
            // without giving that value a name.
            Assert.Equal(2, (int)args.NavigationKind);
            // The setters run after every read, so the checks below test the write path and then
            // the getter's read-back of the written value.
            args.Cancel = true;
            args.AdditionalAllowedFrameAncestors = "https://parent.test";
            // The host indexer returns a boxed object, so the expected value is compared as a
            // boxed bool.
            Assert.Equal(true, host["Cancel"]);
            Assert.Equal("https://parent.test", host["AdditionalAllowedFrameAncestors"]);
            Assert.True(args.Cancel);
            Assert.Equal("https://parent.test", args.AdditionalAllowedFrameAncestors);
        }

        [Fact]
        public void NavigationCompletedReadsTheOutcome()
        {
            // The second interface name is included because HttpStatusCode is reached through it.
            var host = new HostObject("ICoreWebView2NavigationCompletedEventArgs", "ICoreWebView2NavigationCompletedEventArgs2")
            {
                ["IsSuccess"] = false,
                ["NavigationId"] = 9UL,
                ["WebErrorStatus"] = 7,
                ["HttpStatusCode"] = 404,
            };

            var args = CoreWebView2NavigationCompletedEventArgs.FromAbi(host.Pointer);

            Assert.False(args.IsSuccess);
            Assert.Equal(9UL, args.NavigationId);
            // WebErrorStatus is seeded as a plain int 7 and must come back as that number through
            // the enum type.
            Assert.Equal(7, (int)args.WebErrorStatus);
            Assert.Equal(404, args.HttpStatusCode);
        }

        [Fact]
        public void NewWindowRequestedHandsTheHostTheNewWindowAndADeferral()
        {
            var features = HostObject.Inspectable();
            var frame = HostObject.Inspectable();
            // This is a full HostObject that answers for ICoreWebView2, so it can be wrapped with
            // CoreWebView2.FromAbi and assigned as NewWindow.
            var newWebView = new HostObject("ICoreWebView2");
            var host = new HostObject("ICoreWebView2NewWindowRequestedEventArgs", "ICoreWebView2NewWindowRequestedEventArgs2", "ICoreWebView2NewWindowRequestedEventArgs3")
            {
                ["Uri"] = "https://example.test/popup",
                ["IsUserInitiated"] = true,
                ["Name"] = "popup",
                ["WindowFeatures"] = features,
                ["OriginalSourceFrameInfo"] = frame,
            };

            var args = CoreWebView2NewWindowRequestedEventArgs.FromAbi(host.Pointer);

            Assert.Equal("https://example.test/popup", args.Uri);
            Assert.True(args.IsUserInitiated);
            Assert.Equal("popup", args.Name);
            Assert.Equal(CoreWebView2WindowFeatures.FromAbi(features.Pointer), args.WindowFeatures);
            Assert.Equal(CoreWebView2FrameInfo.FromAbi(frame.Pointer), args.OriginalSourceFrameInfo);
            // The deferral is taken before NewWindow and Handled are set, which is the order a
            // handler uses when it finishes its work later.
            var deferral = args.GetDeferral();
            args.NewWindow = CoreWebView2.FromAbi(newWebView.Pointer);
            args.Handled = true;
            // The test expects the indexer to return null for a name never set, proving that
            // taking the deferral alone does not mark it completed.
            Assert.Null(host["DeferralCompleted"]);
            deferral.Complete();

            // Assert.Same requires the host to have received the very HostObject behind
            // newWebView, not just an equal value.
            Assert.Same(newWebView, host["NewWindow"]);
            Assert.Equal(CoreWebView2.FromAbi(newWebView.Pointer), args.NewWindow);
            Assert.Equal(true, host["Handled"]);
            Assert.Equal(true, host["DeferralCompleted"]);
        }

        [Fact]
        public void PermissionRequestedReadsTheRequestAndWritesTheDecision()
        {
            var host = new HostObject("ICoreWebView2PermissionRequestedEventArgs", "ICoreWebView2PermissionRequestedEventArgs2", "ICoreWebView2PermissionRequestedEventArgs3")
            {
                ["Uri"] = "https://example.test/camera",
                ["PermissionKind"] = 1,
                ["IsUserInitiated"] = true,
            };

            var args = CoreWebView2PermissionRequestedEventArgs.FromAbi(host.Pointer);
            // The state is cast from 2 so the test checks only that the value round-trips, not
            // what the value means.
            args.State = (CoreWebView2PermissionState)2;
            args.Handled = true;
            args.SavesInProfile = true;
            // The deferral is taken and completed at once; this is still expected to set
            // DeferralCompleted on the host.
            args.GetDeferral().Complete();

            Assert.Equal("https://example.test/camera", args.Uri);
            Assert.Equal(1, (int)args.PermissionKind);
            Assert.True(args.IsUserInitiated);
            // The host is expected to store the value typed as CoreWebView2PermissionState, so a
            // boxed int 2 would not compare equal here.
            Assert.Equal((CoreWebView2PermissionState)2, host["State"]);
            Assert.Equal((CoreWebView2PermissionState)2, args.State);
            Assert.Equal(true, host["Handled"]);
            Assert.True(args.Handled);
            Assert.Equal(true, host["SavesInProfile"]);
            Assert.True(args.SavesInProfile);
            Assert.Equal(true, host["DeferralCompleted"]);
        }

        [Fact]
        public void PermissionSettingReadsWhatTheHostGives()
        {
            // The seeds are plain ints, which the getters must surface as the enum types
            // PermissionKind and PermissionState.
            var host = new HostObject("ICoreWebView2PermissionSetting") { ["PermissionKind"] = 3, ["PermissionOrigin"] = "https://example.test", ["PermissionState"] = 1 };

            var setting = CoreWebView2PermissionSetting.FromAbi(host.Pointer);

            Assert.Equal(3, (int)setting.PermissionKind);
            Assert.Equal("https://example.test", setting.PermissionOrigin);
            Assert.Equal(1, (int)setting.PermissionState);
        }

        [Fact]
        public void BasicAuthenticationFillsTheHostsResponse()
        {
            // The response is a separate host object; writes through args.Response must land in
            // it, not in the event-args host.
            var response = new HostObject("ICoreWebView2BasicAuthenticationResponse");
            var host = new HostObject("ICoreWebView2BasicAuthenticationRequestedEventArgs")
            {
                ["Uri"] = "https://example.test/private",
                ["Challenge"] = "Basic realm=\"test\"",
                ["Response"] = response,
            };

            var args = CoreWebView2BasicAuthenticationRequestedEventArgs.FromAbi(host.Pointer);
            // Each access to args.Response wraps the pointer held in the host's Response entry, so
            // the setters reach the response host object.
            args.Response.UserName = "user";
            args.Response.Password = "secret";
            args.Cancel = true;
            args.GetDeferral().Complete();

            Assert.Equal("https://example.test/private", args.Uri);
            Assert.Equal("Basic realm=\"test\"", args.Challenge);
            Assert.Equal("user", response["UserName"]);
            Assert.Equal("secret", response["Password"]);
            // Reading UserName through args.Response again shows that a later access sees the
            // value the earlier setter wrote.
            Assert.Equal("user", args.Response.UserName);
            Assert.Equal(true, host["Cancel"]);
            Assert.True(args.Cancel);
            Assert.Equal(true, host["DeferralCompleted"]);
        }

        [Fact]
        public void LaunchingExternalUriSchemeCanBeCancelled()
        {
            var host = new HostObject("ICoreWebView2LaunchingExternalUriSchemeEventArgs")
            {
                ["Uri"] = "mailto:someone@example.test",
                ["InitiatingOrigin"] = "https://example.test",
                ["IsUserInitiated"] = true,
            };

            // Cancel is set before the deferral completes, and both outcomes are checked
            // independently below.
            var args = CoreWebView2LaunchingExternalUriSchemeEventArgs.FromAbi(host.Pointer);
            args.Cancel = true;
            args.GetDeferral().Complete();

            Assert.Equal("mailto:someone@example.test", args.Uri);
            Assert.Equal("https://example.test", args.InitiatingOrigin);
            Assert.True(args.IsUserInitiated);
            Assert.Equal(true, host["Cancel"]);
            Assert.True(args.Cancel);
            Assert.Equal(true, host["DeferralCompleted"]);
        }

        [Fact]
        public void NotificationReceivedWrapsTheHostsNotification()
        {
            var notification = new HostObject("ICoreWebView2Notification");
            // Notification is seeded with a HostObject so that the wrapper's Notification getter
            // has a native pointer to wrap.
            var host = new HostObject("ICoreWebView2NotificationReceivedEventArgs") { ["SenderOrigin"] = "https://example.test", ["Notification"] = notification };

            var args = CoreWebView2NotificationReceivedEventArgs.FromAbi(host.Pointer);
            args.Handled = true;
            args.GetDeferral().Complete();

            Assert.Equal("https://example.test", args.SenderOrigin);
            // The equality holds because both sides wrap the notification host's pointer.
            Assert.Equal(CoreWebView2Notification.FromAbi(notification.Pointer), args.Notification);
            Assert.Equal(true, host["Handled"]);
            Assert.True(args.Handled);
            Assert.Equal(true, host["DeferralCompleted"]);
        }

        [Fact]
        public void AcceleratorKeyPressedReadsTheKeyAndWritesHandling()
        {
            // PhysicalKeyStatus is a struct, so the later Assert.Equal compares it field by field;
            // its flag fields take numbers, here 1.
            var status = new CoreWebView2PhysicalKeyStatus { RepeatCount = 2, ScanCode = 30, IsExtendedKey = 1, IsMenuKeyDown = 1, WasKeyDown = 1, IsKeyReleased = 1 };
            // KeyEventLParam is seeded through an unchecked cast because the constant exceeds
            // int.MaxValue; it is stored as a negative int, which the getter must return as-is.
            var host = new HostObject("ICoreWebView2AcceleratorKeyPressedEventArgs", "ICoreWebView2AcceleratorKeyPressedEventArgs2")
            {
                ["KeyEventKind"] = 1,
                ["VirtualKey"] = 0x41u,
                ["KeyEventLParam"] = unchecked((int)0xC01E0002),
                ["PhysicalKeyStatus"] = status,
            };

            var args = CoreWebView2AcceleratorKeyPressedEventArgs.FromAbi(host.Pointer);
            args.Handled = true;
            // Writing false rather than leaving the entry unset makes the host assertion
            // distinguish a stored false from a missing entry, which would read as null.
            args.IsBrowserAcceleratorKeyEnabled = false;

            Assert.Equal(1, (int)args.KeyEventKind);
            Assert.Equal(0x41u, args.VirtualKey);
            Assert.Equal(unchecked((int)0xC01E0002), args.KeyEventLParam);
            Assert.Equal(status, args.PhysicalKeyStatus);
            Assert.Equal(true, host["Handled"]);
            Assert.True(args.Handled);
            Assert.Equal(false, host["IsBrowserAcceleratorKeyEnabled"]);
            Assert.False(args.IsBrowserAcceleratorKeyEnabled);
        }

        [Fact]
        public void MoveFocusRequestedReadsTheReasonAndWritesHandled()
        {
            // The reason is seeded as a plain int and read back through the enum-typed Reason
            // property.
            var host = new HostObject("ICoreWebView2MoveFocusRequestedEventArgs") { ["Reason"] = 2 };

            var args = CoreWebView2MoveFocusRequestedEventArgs.FromAbi(host.Pointer);
            args.Handled = true;

            Assert.Equal(2, (int)args.Reason);
            Assert.Equal(true, host["Handled"]);
            Assert.True(args.Handled);
        }

        [Fact]
        public void NonClientRegionChangedReadsTheRegionKind()
        {
            var host = new HostObject("ICoreWebView2NonClientRegionChangedEventArgs") { ["RegionKind"] = 2 };

            // RegionKind is read directly from a wrapper that is never stored, showing that a
            // single getter call needs no other setup.
            Assert.Equal(2, (int)CoreWebView2NonClientRegionChangedEventArgs.FromAbi(host.Pointer).RegionKind);
        }
    }
}
