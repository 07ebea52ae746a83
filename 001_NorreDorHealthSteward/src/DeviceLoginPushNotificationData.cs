/*
 * A settable holder for a subject, content, optional latitude and longitude, and an account row
 * id; the coordinates may be null.
 */
namespace NorreDor.HealthSteward
{
    public class DeviceLoginPushNotificationData
    {
        public string Subject { get; set; }
        public string Content { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public string AccountRowId { get; set; }
    }
}
