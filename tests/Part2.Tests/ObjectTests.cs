/*
 * Tests WebView2 wrapper objects apart from their events, using HostObject instances as the native
 * side. The cases cover header collection behaviour, async actions, round-tripping of many
 * property types, wrapper equality, and the mapping of a failed HRESULT to an exception. Values
 * written through a wrapper are checked twice: in the host's stored entries and through the
 * wrapper's getters. Equality checks use separate wrapper instances over the same or different
 * pointers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Windows.Foundation;
using WinRT;
using WinRTHost;
using Xunit;

namespace Part2.Tests
{
    public class ObjectTests
    {
        [Fact]
        public void ResponseHeadersAppendLookUpAndEnumerateInOrder()
        {
            // ResponseHeaders() returns a host prepared to act as a header collection that keeps
            // appended pairs in order.
            var host = HostObject.ResponseHeaders();
            var headers = CoreWebView2HttpResponseHeaders.FromAbi(host.Pointer);

            headers.AppendHeader("Set-Cookie", "a=1");
            headers.AppendHeader("Content-Type", "text/html");
            // Set-Cookie is appended a second time to show that duplicate names are kept as
            // separate entries rather than merged or replaced.
            headers.AppendHeader("Set-Cookie", "b=2");

            Assert.True(headers.Contains("Set-Cookie"));
            Assert.True(headers.Contains("Content-Type"));
            Assert.False(headers.Contains("Location"));
            Assert.Equal("text/html", headers.GetHeader("Content-Type"));
            // GetHeaders returns a projected iterator. Casting it to IWinRTObject reaches
            // NativeObject.ThisPtr, and HostObject.From maps that pointer back to the host object
            // so its Items entry can be inspected directly.
            var iterator = HostObject.From(((IWinRTObject)headers.GetHeaders("Set-Cookie")).NativeObject.ThisPtr);
            // Items must hold only the two Set-Cookie pairs, in the order they were appended.
            Assert.Equal(new[] { "a=1", "b=2" }, ((List<KeyValuePair<string, string>>)iterator["Items"]).Select(header => header.Value));
            // Enumerating the headers yields all three pairs in append order, with the duplicate
            // name in both of its original positions.
            Assert.Equal(
                new[] { KeyValuePair.Create("Set-Cookie", "a=1"), KeyValuePair.Create("Content-Type", "text/html"), KeyValuePair.Create("Set-Cookie", "b=2") },
                headers.ToList());
        }

        [Fact]
        public async Task BrowserExtensionActionsCompleteAfterTheHostsWork()
        {
            var host = new HostObject("ICoreWebView2BrowserExtension") { ["Id"] = "ext-1", ["Name"] = "Example", ["IsEnabled"] = true };
            var extension = CoreWebView2BrowserExtension.FromAbi(host.Pointer);

            Assert.Equal("ext-1", extension.Id);
            Assert.Equal("Example", extension.Name);
            Assert.True(extension.IsEnabled);
            // After the await, IsEnabled is read again and must reflect the host's updated value,
            // so the task completes only after the host's work is done.
            await extension.EnableAsync(false);
            Assert.False(extension.IsEnabled);
            await extension.RemoveAsync();
            // The test expects RemoveAsync to leave a Removed entry on the host once the await
            // returns.
            Assert.Equal(true, host["Removed"]);
        }

        [Fact]
        public void PointerInfoKeepsEveryPropertySet()
        {
            var host = new HostObject("ICoreWebView2PointerInfo");
            var info = CoreWebView2PointerInfo.FromAbi(host.Pointer);

            // The negative values for ButtonChangeKind, InputData and PenTiltX check that these
            // signed properties keep their sign.
            info.ButtonChangeKind = -1;
            info.DisplayRect = new Rect { X = 1, Y = 2, Width = 3, Height = 4 };
            info.FrameId = 5;
            info.HimetricLocation = new Point { X = 6, Y = 7 };
            info.HimetricLocationRaw = new Point { X = 8, Y = 9 };
            info.HistoryCount = 10;
            info.InputData = -11;
            info.KeyStates = 12;
            info.PenFlags = 13;
            info.PenMask = 14;
            info.PenPressure = 15;
            info.PenRotation = 16;
            info.PenTiltX = -17;
            info.PenTiltY = 18;
            // 1UL << 40 is 1,099,511,627,776, which needs more than 32 bits, so any narrowing to
            // 32 bits would fail the read-back.
            info.PerformanceCount = 1UL << 40;
            // The fractional 19.5 checks that the Point coordinates keep non-integer values.
            info.PixelLocation = new Point { X = 19.5f, Y = 20 };
            info.PixelLocationRaw = new Point { X = 21, Y = 22 };
            info.PointerDeviceRect = new Rect { X = 23, Y = 24, Width = 25, Height = 26 };
            info.PointerFlags = 27;
            info.PointerId = 28;
            info.PointerKind = 29;
            info.Time = 30;
            info.TouchContact = new Rect { X = 31, Y = 32, Width = 33, Height = 34 };
            info.TouchContactRaw = new Rect { X = 35, Y = 36, Width = 37, Height = 38 };
            info.TouchFlags = 39;
            info.TouchMask = 40;
            info.TouchOrientation = 41;
            info.TouchPressure = 42;

            // There are 28 assignments above and each stores one entry, so a count of 28 means no
            // property shares or drops a host entry.
            Assert.Equal(28, host.Values.Count);
            Assert.Equal(new Point { X = 19.5f, Y = 20 }, host["PixelLocation"]);
            Assert.Equal(-1, info.ButtonChangeKind);
            Assert.Equal(new Rect { X = 1, Y = 2, Width = 3, Height = 4 }, info.DisplayRect);
            // Unsigned literals are used wherever the getter returns uint, so Assert.Equal
            // compares values of the same type.
            Assert.Equal(5u, info.FrameId);
            Assert.Equal(new Point { X = 6, Y = 7 }, info.HimetricLocation);
            Assert.Equal(new Point { X = 8, Y = 9 }, info.HimetricLocationRaw);
            Assert.Equal(10u, info.HistoryCount);
            Assert.Equal(-11, info.InputData);
            Assert.Equal(12u, info.KeyStates);
            Assert.Equal(13u, info.PenFlags);
            Assert.Equal(14u, info.PenMask);
            Assert.Equal(15u, info.PenPressure);
            Assert.Equal(16u, info.PenRotation);
            Assert.Equal(-17, info.PenTiltX);
            Assert.Equal(18, info.PenTiltY);
            Assert.Equal(1UL << 40, info.PerformanceCount);
            Assert.Equal(new Point { X = 19.5f, Y = 20 }, info.PixelLocation);
            Assert.Equal(new Point { X = 21, Y = 22 }, info.PixelLocationRaw);
            Assert.Equal(new Rect { X = 23, Y = 24, Width = 25, Height = 26 }, info.PointerDeviceRect);
            Assert.Equal(27u, info.PointerFlags);
            Assert.Equal(28u, info.PointerId);
            Assert.Equal(29u, info.PointerKind);
            Assert.Equal(30u, info.Time);
            Assert.Equal(new Rect { X = 31, Y = 32, Width = 33, Height = 34 }, info.TouchContact);
            Assert.Equal(new Rect { X = 35, Y = 36, Width = 37, Height = 38 }, info.TouchContactRaw);
            Assert.Equal(39u, info.TouchFlags);
            Assert.Equal(40u, info.TouchMask);
            Assert.Equal(41u, info.TouchOrientation);
            Assert.Equal(42u, info.TouchPressure);
        }

        [Fact]
        public void WrappersOfOneNativeObjectAreEqual()
        {
            var host = new HostObject("ICoreWebView2PermissionSetting");
            var other = new HostObject("ICoreWebView2PermissionSetting");

            var first = CoreWebView2PermissionSetting.FromAbi(host.Pointer);
            var second = CoreWebView2PermissionSetting.FromAbi(host.Pointer);
            var third = CoreWebView2PermissionSetting.FromAbi(other.Pointer);

            // The two wrappers are distinct instances, yet ==, both Equals overloads and
            // GetHashCode must all treat them as equal because they share one native pointer.
            Assert.NotSame(first, second);
            Assert.True(first == second);
            Assert.True(first.Equals(second));
            Assert.True(first.Equals((object)second));
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
            Assert.True(first != third);
            Assert.False(first.Equals(third));
            // Comparisons with null must not throw, and two nulls must compare equal through the
            // wrapper's == operator.
            Assert.False(first == null);
            Assert.True((CoreWebView2PermissionSetting)null == null);
            // A zero pointer yields null rather than a wrapper.
            Assert.Null(CoreWebView2PermissionSetting.FromAbi(IntPtr.Zero));
        }

        [Fact]
        public void AFailedHResultBecomesTheMappedException()
        {
            var host = new HostObject("ICoreWebView2PermissionSetting") { ["PermissionOrigin"] = "https://example.test" };
            // Failures makes the host return this HRESULT for PermissionOrigin even though a value
            // is seeded; the test expects it to surface as NotImplementedException.
            host.Failures["PermissionOrigin"] = unchecked((int)0x80004001);

            var setting = CoreWebView2PermissionSetting.FromAbi(host.Pointer);

            Assert.Throws<NotImplementedException>(() => setting.PermissionOrigin);
            // The host answers only for ICoreWebView2PermissionSetting, so wrapping it as pointer
            // info is expected to fail inside FromAbi itself with InvalidCastException.
            Assert.Throws<InvalidCastException>(() => CoreWebView2PointerInfo.FromAbi(host.Pointer));
        }
    }
}
