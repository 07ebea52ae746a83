using System.Reflection;

namespace DralaTix.Meter
{
    /// <summary>
    /// The meters' way to DralaTix.Environments: their bare "Environments" names this class.
    /// </summary>
    internal static class Environments
    {
        public static byte[] GetManifestResource(Assembly ByAssembly, string ByPath)
        {
            return DralaTix.Environments.GetManifestResource(ByAssembly, ByPath);
        }
    }
}
