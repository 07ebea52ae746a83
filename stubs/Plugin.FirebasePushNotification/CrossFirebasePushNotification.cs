// A stand-in for the Plugin.FirebasePushNotification package, written for this project. No push
// service reaches this machine: the token is a per-install value kept in the file push-token.txt in
// the app-data folder, and a notification is opened when the host's push command calls one of the
// Raise methods of FirebasePushNotificationImplementation (CrossFirebasePushNotification.Current
// cast to it). None arrives unopened: OnNotificationReceived is never raised.
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Essentials;

namespace Plugin.FirebasePushNotification
{
    public static class CrossFirebasePushNotification
    {
        public static IFirebasePushNotification Current { get; } = new FirebasePushNotificationImplementation();
    }

    public interface IFirebasePushNotification
    {
        string Token { get; }

        event FirebasePushNotificationDataEventHandler OnNotificationReceived;

        event FirebasePushNotificationResponseEventHandler OnNotificationOpened;

        event FirebasePushNotificationResponseEventHandler OnNotificationAction;
    }

    public delegate void FirebasePushNotificationDataEventHandler(object source, FirebasePushNotificationDataEventArgs e);

    public delegate void FirebasePushNotificationResponseEventHandler(object source, FirebasePushNotificationResponseEventArgs e);

    public enum NotificationCategoryType
    {
        Default,
        Custom
    }

    public class FirebasePushNotificationDataEventArgs : EventArgs
    {
        public FirebasePushNotificationDataEventArgs(IDictionary<string, object> data)
        {
            Data = data;
        }

        public IDictionary<string, object> Data { get; }
    }

    public class FirebasePushNotificationResponseEventArgs : EventArgs
    {
        public FirebasePushNotificationResponseEventArgs(IDictionary<string, object> data, string identifier, NotificationCategoryType type)
        {
            Data = data;
            Identifier = identifier;
            Type = type;
        }

        public IDictionary<string, object> Data { get; }

        public string Identifier { get; }

        public NotificationCategoryType Type { get; }
    }

    public class FirebasePushNotificationImplementation : IFirebasePushNotification
    {
        private static readonly object Gate = new object();

        public event FirebasePushNotificationDataEventHandler OnNotificationReceived;

        public event FirebasePushNotificationResponseEventHandler OnNotificationOpened;

        public event FirebasePushNotificationResponseEventHandler OnNotificationAction;

        /// <summary>
        /// Made on first use and kept for this install.
        /// </summary>
        public string Token
        {
            get
            {
                lock (Gate)
                {
                    var FilePath = Path.Combine(FileSystem.AppDataDirectory, "push-token.txt");
                    if (!File.Exists(FilePath))
                    {
                        File.WriteAllText(FilePath, Guid.NewGuid().ToString("N"));
                    }
                    return File.ReadAllText(FilePath).Trim();
                }
            }
        }

        /// <summary>
        /// The user taps the notification; data holds its payload (the app reads the "data" entry).
        /// </summary>
        public void RaiseNotificationOpened(IDictionary<string, object> data)
        {
            OnNotificationOpened?.Invoke(this, new FirebasePushNotificationResponseEventArgs(data, string.Empty, NotificationCategoryType.Default));
        }

        /// <summary>
        /// The user taps one of the notification's action buttons, named by identifier.
        /// </summary>
        public void RaiseNotificationAction(string identifier, IDictionary<string, object> data)
        {
            OnNotificationAction?.Invoke(this, new FirebasePushNotificationResponseEventArgs(data, identifier, NotificationCategoryType.Custom));
        }
    }
}
