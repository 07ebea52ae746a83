// A stand-in for the Android API, written for this project: the app's context, its activity, and
// the results and intents that activities hand each other. There is no Android runtime here: the
// host (stubs/Platform) makes one Activity and hands it to the code that asks for the current one.
namespace Android.Content
{
    public class Context
    {
    }

    public class Intent
    {
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// On the phone this renumbers a library's resource ids to the app's; this machine builds no
        /// Android resources, so the ids stay as the library's designer file gives them.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
