// A stand-in for the Xamarin.Essentials package's MainThread, written for this project: this machine
// keeps no separate UI thread for Essentials, so every thread counts as the main one and an action
// handed to it runs at once.
using System;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static bool IsMainThread
        {
            get { return true; }
        }

        public static void BeginInvokeOnMainThread(Action action)
        {
            action();
        }
    }
}
