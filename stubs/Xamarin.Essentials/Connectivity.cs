// Stand-in for Xamarin.Essentials' Connectivity, ConnectionProfile and ConnectivityChangedEventArgs:
// on a phone the platform reports the network profiles and raises the change event; here the phone
// stand-in switches Wi-Fi with Connectivity.SetWiFi. Members are those MainPage.cs uses (:36, :195-198,
// :306), plus SetWiFi for the phone stand-in.
using System;
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Only the profile MainPage.cs:198 compares; the name and value are chosen.
    /// </summary>
    public enum ConnectionProfile
    {
        WiFi
    }

    /// <summary>
    /// MainPage.cs:306 reads nothing of it.
    /// </summary>
    public class ConnectivityChangedEventArgs : EventArgs
    {
    }

    public static class Connectivity
    {
        // Chosen: the phone starts on Wi-Fi.
        private static bool mWiFi = true;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>
        /// WiFi while Wi-Fi is on, else no profile.
        /// </summary>
        public static IEnumerable<ConnectionProfile> ConnectionProfiles
        {
            get { return mWiFi ? new[] { ConnectionProfile.WiFi } : new ConnectionProfile[0]; }
        }

        /// <summary>
        /// For the phone stand-in: turns Wi-Fi on or off and, when that changes the state, raises
        /// ConnectivityChanged on the calling thread.
        /// </summary>
        public static void SetWiFi(bool aOn)
        {
            if (mWiFi != aOn)
            {
                mWiFi = aOn;
                ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs());
            }
        }
    }
}
