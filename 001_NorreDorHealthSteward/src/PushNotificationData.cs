/*
 * The non-generic base carries only the data type, and the generic subclass adds a typed Data
 * payload.
 */
namespace NorreDor.HealthSteward
{
    public class PushNotificationData
    {
        public PushNotificationDataType DataType { get; set; }
    }

    public class PushNotificationData<T> : PushNotificationData
    {
        public T Data { get; set; }
    }
}
