// Stand-in for the iOS native ad plugin, which can't be had here: GADUCreateRequest gives a handle to a small
// in-memory request, and each GADU call stores its values there.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GoogleMobileAds.iOS
{
    /// <summary>What the native side holds for one ad request.</summary>
    public class NativeAdRequest
    {
        public List<string> Keywords { get; } = new List<string>();
        public List<string> TestDevices { get; } = new List<string>();
        public (int Year, int Month, int Day)? Birthday { get; internal set; }
        public int? Gender { get; internal set; }
        public bool? ChildDirected { get; internal set; }
        public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();
        public string RequestAgent { get; internal set; }

        public static NativeAdRequest From(IntPtr handle) => (NativeAdRequest)GCHandle.FromIntPtr(handle).Target;
    }

    public static class Externs
    {
        public static IntPtr GADUCreateRequest() => GCHandle.ToIntPtr(GCHandle.Alloc(new NativeAdRequest()));

        public static void GADUAddKeyword(IntPtr request, string keyword) => NativeAdRequest.From(request).Keywords.Add(keyword);

        public static void GADUAddTestDevice(IntPtr request, string deviceId) => NativeAdRequest.From(request).TestDevices.Add(deviceId);

        public static void GADUSetBirthday(IntPtr request, int year, int month, int day) => NativeAdRequest.From(request).Birthday = (year, month, day);

        public static void GADUSetGender(IntPtr request, int genderCode) => NativeAdRequest.From(request).Gender = genderCode;

        public static void GADUTagForChildDirectedTreatment(IntPtr request, bool childDirectedTreatment) => NativeAdRequest.From(request).ChildDirected = childDirectedTreatment;

        public static void GADUSetExtra(IntPtr request, string key, string value) => NativeAdRequest.From(request).Extras[key] = value;

        public static void GADUSetRequestAgent(IntPtr request, string requestAgent) => NativeAdRequest.From(request).RequestAgent = requestAgent;
    }
}
