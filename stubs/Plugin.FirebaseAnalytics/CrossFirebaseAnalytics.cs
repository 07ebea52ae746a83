// A stand-in for the Plugin.FirebaseAnalytics package, written for this project: no analytics
// service is reached; each screen and event it is told of is printed to standard output.
using System;
using System.Linq;

namespace Plugin.FirebaseAnalytics
{
    public static class CrossFirebaseAnalytics
    {
        public static IFirebaseAnalytics Current { get; } = new FirebaseAnalyticsImplementation();
    }

    public interface IFirebaseAnalytics
    {
        void SetCurrentScreen(string screenName, string screenClass);

        void LogEvent(string name);

        void LogEvent(string name, params Parameter[] parameters);
    }

    public class Parameter
    {
        public Parameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    public class FirebaseAnalyticsImplementation : IFirebaseAnalytics
    {
        public void SetCurrentScreen(string screenName, string screenClass)
        {
            Console.WriteLine("[Analytics] screen " + screenName + " (" + screenClass + ")");
        }

        public void LogEvent(string name)
        {
            LogEvent(name, new Parameter[0]);
        }

        public void LogEvent(string name, params Parameter[] parameters)
        {
            Console.WriteLine("[Analytics] event " + name + string.Concat(parameters.Select(x => " " + x.Name + "=" + x.Value)));
        }
    }
}
