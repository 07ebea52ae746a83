/*
 * Sends screen names and events to Firebase Analytics through one plugin instance that the static
 * constructor fetches once and every method then shares.
 */
using Plugin.FirebaseAnalytics;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp
{
    public static class GoogleAnalyticsManager
    {
        private static IFirebaseAnalytics _Analytics;
        static GoogleAnalyticsManager()
        {
            _Analytics = CrossFirebaseAnalytics.Current;
        }
        public static void Initialize()
        {

        }
        public static void SetCurrentScreen(string ByName) 
        {
            // The same name is passed as both the screen name and the screen class.
            _Analytics.SetCurrentScreen(ByName, ByName);
        }
        public static void LogEvent(string ByName)
        {
            _Analytics.LogEvent(ByName);
        }
        public static void LogEvent(string ByName, IDictionary<string, string> ByData)
        {
            // Each dictionary entry becomes one Parameter in enumeration order; a null dictionary
            // throws on Count.
            var Parameters = new Parameter[ByData.Count];
            int Index = 0;
            foreach (var LoopData in ByData)
            {
                var Parameter = new Parameter(LoopData.Key, LoopData.Value);
                Parameters[Index] = Parameter;
                Index++;
            }
            _Analytics.LogEvent(ByName, Parameters);
        }        
    }
}
