using System;
using Microsoft.Web.WebView2.Core;
using WinRTHost;

// The host's part, played by the stand-in in stubs/WinRTHost: a native controller and the args of
// one key press.
var hostController = new HostObject("ICoreWebView2Controller");
var hostKeyArgs = new HostObject("ICoreWebView2AcceleratorKeyPressedEventArgs") { ["VirtualKey"] = 0x74u, ["KeyEventKind"] = 1 };

// The application's part: wrap the controller the runtime hands over and handle its key presses.
var controller = CoreWebView2Controller.FromAbi(hostController.Pointer);
controller.AcceleratorKeyPressed += (sender, args) =>
{
    Console.WriteLine($"Handler read: virtual key 0x{args.VirtualKey:X2}, kind {(int)args.KeyEventKind}");
    args.Handled = true;
};

hostController.Raise("AcceleratorKeyPressed", hostKeyArgs);
Console.WriteLine($"Host got back: Handled = {hostKeyArgs["Handled"]}");

// Response headers: append two, then enumerate them.
var headers = CoreWebView2HttpResponseHeaders.FromAbi(HostObject.ResponseHeaders().Pointer);
headers.AppendHeader("Content-Type", "text/html");
headers.AppendHeader("Cache-Control", "no-store");
foreach (var header in headers)
{
    Console.WriteLine($"{header.Key}: {header.Value}");
}
