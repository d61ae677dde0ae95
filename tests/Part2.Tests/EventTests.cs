/*
 * Tests that events on WebView2 wrapper objects are wired through the host object. A handler added
 * with += must run when the HostObject raises the event of that name. Each handler receives a
 * wrapper over the host as sender, plus args wrapped from the object passed to Raise. It must stop
 * running once it is removed with -=. Handlers append to a shared list, so each test can assert
 * the order and count of calls in one comparison. HandlerCount reports how many registrations the
 * host still holds for a name, which shows that a removal reached the host.
 */
using System.Collections.Generic;
using Microsoft.Web.WebView2.Core;
using Windows.Foundation;
using WinRTHost;
using Xunit;

namespace Part2.Tests
{
    public class EventTests
    {
        [Fact]
        public void ControllerEventsReachTheirHandlersUntilRemoved()
        {
            // ICoreWebView2Controller3 is listed so that the wrapper can reach
            // RasterizationScaleChanged, which is not on the first controller interface.
            var host = new HostObject("ICoreWebView2Controller", "ICoreWebView2Controller3");
            var controller = CoreWebView2Controller.FromAbi(host.Pointer);
            // These args hosts are passed to Raise, and the handlers write Handled back into them,
            // as checked after the raises.
            var keyArgs = new HostObject("ICoreWebView2AcceleratorKeyPressedEventArgs") { ["VirtualKey"] = 0x0Du };
            var focusArgs = new HostObject("ICoreWebView2MoveFocusRequestedEventArgs") { ["Reason"] = 1 };
            var seen = new List<string>();
            TypedEventHandler<CoreWebView2Controller, CoreWebView2AcceleratorKeyPressedEventArgs> onKey = (sender, args) =>
            {
                // VirtualKey is seeded as 0x0D and interpolates in decimal, which yields the
                // expected entry "key 13".
                seen.Add($"key {args.VirtualKey}");
                args.Handled = true;
            };
            TypedEventHandler<CoreWebView2Controller, CoreWebView2MoveFocusRequestedEventArgs> onMoveFocus = (sender, args) =>
            {
                seen.Add($"focus {(int)args.Reason}");
                args.Handled = true;
            };
            // One handler with object args serves the four events that carry no data. Because ==
            // on wrappers compares native pointers, the test records "controller" whenever the
            // sender wraps the same host.
            TypedEventHandler<CoreWebView2Controller, object> onOther = (sender, args) => seen.Add(sender == controller ? "controller" : "other sender");
            controller.AcceleratorKeyPressed += onKey;
            controller.MoveFocusRequested += onMoveFocus;
            controller.GotFocus += onOther;
            controller.LostFocus += onOther;
            controller.ZoomFactorChanged += onOther;
            controller.RasterizationScaleChanged += onOther;

            host.Raise("AcceleratorKeyPressed", keyArgs);
            host.Raise("MoveFocusRequested", focusArgs);
            // These four events are raised with no args object.
            foreach (string name in new[] { "GotFocus", "LostFocus", "ZoomFactorChanged", "RasterizationScaleChanged" })
            {
                host.Raise(name);
            }

            // There is one entry per raise, in raise order: the typed handlers first, then the
            // shared handler once for each of the four events.
            Assert.Equal(new[] { "key 13", "focus 1", "controller", "controller", "controller", "controller" }, seen);
            Assert.Equal(true, keyArgs["Handled"]);
            Assert.Equal(true, focusArgs["Handled"]);

            // Each removal passes the same delegate instance that was added for that event.
            controller.AcceleratorKeyPressed -= onKey;
            controller.MoveFocusRequested -= onMoveFocus;
            controller.GotFocus -= onOther;
            controller.LostFocus -= onOther;
            controller.ZoomFactorChanged -= onOther;
            controller.RasterizationScaleChanged -= onOther;
            seen.Clear();
            // After removal, every event is raised again, even with keyArgs for those that take
            // none. No handler may run, and the host must report zero registrations, so each -=
            // must unregister on the host side.
            foreach (string name in new[] { "AcceleratorKeyPressed", "MoveFocusRequested", "GotFocus", "LostFocus", "ZoomFactorChanged", "RasterizationScaleChanged" })
            {
                host.Raise(name, keyArgs);
                Assert.Equal(0, host.HandlerCount(name));
            }
            Assert.Empty(seen);
        }

        [Fact]
        public void CompositionControllerEventsReachTheirHandlers()
        {
            // The fourth interface name is listed so that NonClientRegionChanged can be subscribed
            // alongside CursorChanged.
            var host = new HostObject("ICoreWebView2CompositionController", "ICoreWebView2CompositionController4");
            var controller = CoreWebView2CompositionController.FromAbi(host.Pointer);
            var seen = new List<string>();
            controller.CursorChanged += (sender, args) => seen.Add(sender == controller ? "cursor" : "other sender");
            controller.NonClientRegionChanged += (sender, args) => seen.Add($"region {(int)args.RegionKind}");

            host.Raise("CursorChanged");
            // The args host is created inline; the handler reads RegionKind from it, yielding
            // "region 2".
            host.Raise("NonClientRegionChanged", new HostObject("ICoreWebView2NonClientRegionChangedEventArgs") { ["RegionKind"] = 2 });

            Assert.Equal(new[] { "cursor", "region 2" }, seen);
        }

        [Fact]
        public void ContextMenuItemSelectionReachesTheHandler()
        {
            var host = new HostObject("ICoreWebView2ContextMenuItem");
            var item = CoreWebView2ContextMenuItem.FromAbi(host.Pointer);
            CoreWebView2ContextMenuItem selected = null;
            // The sender is captured so that the assertion can check, through pointer equality,
            // that it wraps this item's host.
            item.CustomItemSelected += (sender, args) => selected = sender;

            host.Raise("CustomItemSelected");

            Assert.Equal(item, selected);
        }

        [Fact]
        public void TheReceivedNotificationReportsCloseRequested()
        {
            var notification = new HostObject("ICoreWebView2Notification");
            var received = new HostObject("ICoreWebView2NotificationReceivedEventArgs") { ["Notification"] = notification };
            var closed = new List<CoreWebView2Notification>();
            // The handler is attached through a Notification wrapper obtained from the event args,
            // so a raise on the notification host must reach a subscription made through that
            // path.
            CoreWebView2NotificationReceivedEventArgs.FromAbi(received.Pointer).Notification.CloseRequested += (sender, args) => closed.Add(sender);

            notification.Raise("CloseRequested");

            // The expected single sender is a fresh wrapper over the notification pointer, and it
            // compares equal by pointer.
            Assert.Equal(new[] { CoreWebView2Notification.FromAbi(notification.Pointer) }, closed);
        }

        [Fact]
        public void ProfileDeletedReachesTheHandler()
        {
            var host = new HostObject("ICoreWebView2Profile8");
            var profile = CoreWebView2Profile.FromAbi(host.Pointer);
            CoreWebView2Profile deleted = null;
            profile.Deleted += (sender, args) => deleted = sender;

            host.Raise("Deleted");

            Assert.Equal(profile, deleted);
        }

        [Fact]
        public void WorkerEventsReachTheirHandlersWithTheirArgs()
        {
            var serviceManager = new HostObject("ICoreWebView2ServiceWorkerManager");
            var registration = new HostObject("ICoreWebView2ServiceWorkerRegistration");
            var serviceWorker = new HostObject("ICoreWebView2ServiceWorker");
            var sharedManager = new HostObject("ICoreWebView2SharedWorkerManager");
            var sharedWorker = new HostObject("ICoreWebView2SharedWorker");
            var registered = HostObject.Inspectable();
            var activated = HostObject.Inspectable();
            var message = HostObject.Inspectable();
            var created = HostObject.Inspectable();
            // The list holds objects because some handlers record their args and others record
            // their sender; the assertion checks both kinds in raise order.
            var seen = new List<object>();
            CoreWebView2ServiceWorkerManager.FromAbi(serviceManager.Pointer).ServiceWorkerRegistered += (sender, args) => seen.Add(args);
            var registrationWrapper = CoreWebView2ServiceWorkerRegistration.FromAbi(registration.Pointer);
            registrationWrapper.ServiceWorkerActivated += (sender, args) => seen.Add(args);
            // Unregistering and Destroying carry no data, so these handlers record the sender
            // instead.
            registrationWrapper.Unregistering += (sender, args) => seen.Add(sender);
            var serviceWorkerWrapper = CoreWebView2ServiceWorker.FromAbi(serviceWorker.Pointer);
            serviceWorkerWrapper.Destroying += (sender, args) => seen.Add(sender);
            serviceWorkerWrapper.WebMessageReceived += (sender, args) => seen.Add(args);
            CoreWebView2SharedWorkerManager.FromAbi(sharedManager.Pointer).SharedWorkerCreated += (sender, args) => seen.Add(args);
            CoreWebView2SharedWorker.FromAbi(sharedWorker.Pointer).Destroying += (sender, args) => seen.Add(sender);

            serviceManager.Raise("ServiceWorkerRegistered", registered);
            registration.Raise("ServiceWorkerActivated", activated);
            registration.Raise("Unregistering");
            serviceWorker.Raise("Destroying");
            serviceWorker.Raise("WebMessageReceived", message);
            sharedManager.Raise("SharedWorkerCreated", created);
            sharedWorker.Raise("Destroying");

            // Each expected args entry is a fresh FromAbi wrapper over the object passed to Raise.
            // The last entry is a fresh wrapper compared against the sender, so every match relies
            // on pointer equality.
            Assert.Equal(
                new object[]
                {
                    CoreWebView2ServiceWorkerRegisteredEventArgs.FromAbi(registered.Pointer),
                    CoreWebView2ServiceWorkerActivatedEventArgs.FromAbi(activated.Pointer),
                    registrationWrapper,
                    serviceWorkerWrapper,
                    CoreWebView2WebMessageReceivedEventArgs.FromAbi(message.Pointer),
                    CoreWebView2SharedWorkerCreatedEventArgs.FromAbi(created.Pointer),
                    CoreWebView2SharedWorker.FromAbi(sharedWorker.Pointer),
                },
                seen);
        }

        [Fact]
        public void TwoHandlersBothRunAndRemovingOneLeavesTheOther()
        {
            var host = new HostObject("ICoreWebView2Profile8");
            var profile = CoreWebView2Profile.FromAbi(host.Pointer);
            var seen = new List<string>();
            TypedEventHandler<CoreWebView2Profile, object> first = (sender, args) => seen.Add("first");
            TypedEventHandler<CoreWebView2Profile, object> second = (sender, args) => seen.Add("second");
            // Both handlers subscribe to the same event; the expected list requires them to run in
            // subscription order.
            profile.Deleted += first;
            profile.Deleted += second;

            host.Raise("Deleted");
            // After the first handler is removed, the second raise must call only the remaining
            // handler, which gives three entries in all.
            profile.Deleted -= first;
            host.Raise("Deleted");

            Assert.Equal(new[] { "first", "second", "second" }, seen);
        }
    }
}
