// A stand-in for the Plugin.Permissions package, written for this project: the user grants every
// permission the app asks for.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
    }

    public class PermissionsImplementation
    {
        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(PermissionStatus.Granted);
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            return Task.FromResult(permissions.Distinct().ToDictionary(x => x, x => PermissionStatus.Granted));
        }
    }
}

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Camera,
        LocationWhenInUse,
        Photos,
        Storage
    }

    /// <summary>
    /// Denied comes first, as the default of a status not yet read.
    /// </summary>
    public enum PermissionStatus
    {
        Denied,
        Granted
    }
}
