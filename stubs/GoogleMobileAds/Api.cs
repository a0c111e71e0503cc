// Stand-in for the Google Mobile Ads plugin's API types, which can't be had here: the members that the game's
// GoogleMobileAds files read.
// Built into src/Game.csproj beside the plugin's Gender, which the game's files hold.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public List<string> Keywords { get; } = new List<string>();
        public List<string> TestDevices { get; } = new List<string>();
        public DateTime? Birthday { get; set; }
        public Gender? Gender { get; set; }
        public bool? TagForChildDirectedTreatment { get; set; }
        public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();
    }

    public class AdSize { }

    public class AdFailedToLoadEventArgs : EventArgs { }
}
