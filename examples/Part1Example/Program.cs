/*
 * Uses the options and registration classes only through their public constructors, setters and
 * getters, as an application would.
 */
using System;
using System.Collections.Generic;
using Microsoft.Web.WebView2.Core;

// Builds cluster environment options with one custom scheme registration, sets a few options and
// prints what the options read back.
var registration = new CoreWebView2CustomSchemeRegistration("app") { TreatAsSecure = 1, HasAuthorityComponent = true };
// The origin goes into the registration's own list, which starts empty.
registration.AllowedOrigins.Add("https://example.test");

// The registration list is passed to the constructor, and the object initializer then sets the
// remaining options through their setters.
var options = new CoreWebView2ClusterEnvironmentOptions(new List<CoreWebView2CustomSchemeRegistration> { registration })
{
    ClusterName = "example-cluster",
    Language = "en-US",
    AreBrowserExtensionsEnabled = true,
    ReleaseChannels = CoreWebView2ReleaseChannels.Stable | CoreWebView2ReleaseChannels.Beta,
};

Console.WriteLine($"ClusterName: {options.ClusterName}");
Console.WriteLine($"Language: {options.Language}");
Console.WriteLine($"AreBrowserExtensionsEnabled: {options.AreBrowserExtensionsEnabled}");
// This option is never set here, so the line shows whatever value the options object returns by
// default.
Console.WriteLine($"EnableTrackingPrevention: {options.EnableTrackingPrevention}");
// ReleaseChannels is a flags enum, so a read-back of Stable | Beta (3) prints as "Stable, Beta".
Console.WriteLine($"ReleaseChannels: {options.ReleaseChannels}");
foreach (var scheme in options.CustomSchemeRegistrations)
{
    // TreatAsSecure prints as an integer, HasAuthorityComponent as True or False, and the origins
    // are joined with commas.
    Console.WriteLine($"Scheme: {scheme.SchemeName} (secure {scheme.TreatAsSecure}, authority {scheme.HasAuthorityComponent}, origins {string.Join(", ", scheme.AllowedOrigins)})");
}
