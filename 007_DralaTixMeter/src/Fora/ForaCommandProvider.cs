/*
 * Maps each device operation to the byte frame that requests it by forwarding to the static
 * builders in ForaCommands. Every method is virtual, so a per-model subclass can replace a single
 * frame without touching the others. Callers get a new array on each call, filled in as
 * ForaCommands lays it out.
 */
namespace DralaTix.Meter.Fora
{
    public class ForaCommandProvider
    {
        public virtual byte[] GetReadDeviceClockTime()
        {
            return ForaCommands.CreateTransmitCommand0x23();
        }

        public virtual byte[] GetReadDeviceModel()
        {
            return ForaCommands.CreateTransmitCommand0x24();
        }

        /// <summary>
        /// ForaCommands takes the index first and the user second, so the arguments are swapped
        /// here to match that signature.
        /// </summary>
        public virtual byte[] GetReadStorageDataPart1(byte ByUser, short ByIndex)
        {
            return ForaCommands.CreateTransmitCommand0x25(ByIndex, ByUser);
        }

        public virtual byte[] GetReadStorageDataPart2(byte ByUser, short ByIndex)
        {
            return ForaCommands.CreateTransmitCommand0x26(ByIndex, ByUser);
        }

        /// <summary>
        /// Builds the seven-byte 0x71 frame, which carries only an index and no user byte.
        /// </summary>
        public virtual byte[] GetReadData(short ByIndex)
        {
            return ForaCommands.CreateTransmitCommand0x71(ByIndex);
        }

        public virtual byte[] GetReadDeviceSerialNumberPart1()
        {
            return ForaCommands.CreateTransmitCommand0x27();
        }

        public virtual byte[] GetReadDeviceSerialNumberPart2()
        {
            return ForaCommands.CreateTransmitCommand0x28();
        }

        /// <summary>
        /// The user byte goes into the first data slot of the frame, not the last one as in the
        /// storage-data reads.
        /// </summary>
        public virtual byte[] GetReadStorageNumberOfData(byte ByUser)
        {
            return ForaCommands.CreateTransmitCommand0x2B(ByUser);
        }

        public virtual byte[] GetWriteDeviceClockTime()
        {
            return ForaCommands.CreateTransmitCommand0x33();
        }

        public virtual byte[] GetStartBloodPressureMeasurement()
        {
            return ForaCommands.CreateTransmitCommand0x43();
        }

        public virtual byte[] GetTurnOffTheDevice()
        {
            return ForaCommands.CreateTransmitCommand0x50();
        }

        public virtual byte[] GetClearOrDeleteAllMemory(byte ByUser)
        {
            return ForaCommands.CreateTransmitCommand0x52(ByUser);
        }
    }
}
