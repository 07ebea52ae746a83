/*
 * A plain settable holder for a subject, text content, a row id and a video URL; it has no
 * behaviour.
 */
namespace NorreDor.HealthSteward
{
    public class ComNewsPushNotificationData
    {
        public string Subject { get; set; }
        public string TextContent { get; set; }
        public string RowId { get; set; }
        public string VideoUrl { get; set; }
    }
}
