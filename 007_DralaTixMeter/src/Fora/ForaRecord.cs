/*
 * Base for every decoded meter record. It wraps one or two raw byte arrays as ForaDataFrame
 * objects and exposes the first frame's command and checksum. Subclass constructors decode their
 * fields after this constructor has set the frames. DebuggerDisplay is virtual, so each subclass
 * can supply its own debugger text.
 */
using System.Diagnostics;
namespace DralaTix.Meter.Fora
{
    /// <summary>
    /// Fora記錄
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay}")]
    public class ForaRecord
    {
        private ForaDataFrame _Frame1;
        /// <summary>
        /// Null unless the two-array constructor is used; subclasses test it before reading
        /// second-frame fields.
        /// </summary>
        private ForaDataFrame _Frame2;

        /// <summary>
        /// Debugger顯示
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                string _Result = "Frame1 " + _Frame1.ToString();
                if (_Frame2 != null)
                {
                    _Result += "\r" + "\n" + "Frame2 " + _Frame2.ToString();
                }

                return _Result;
            }
        }

        /// <summary>
        /// 指令
        /// </summary>
        public byte Command
        {
            // Command and CheckSum always come from Frame1, even for two-frame records.
            get { return _Frame1.Command; }
        }
        /// <summary>
        /// 總和校驗
        /// </summary>
        public byte CheckSum
        {
            get { return _Frame1.CheckSum; }
        }
        /// <summary>
        /// 數據封包
        /// </summary>
        public ForaDataFrame Frame1
        {
            get { return _Frame1; }
        }

        /// <summary>
        /// 數據封包2
        /// </summary>
        public ForaDataFrame Frame2
        {
            get { return _Frame2; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ByFrame"></param>
        public ForaRecord(byte[] ByFrame)
        {
            // Base constructors run before derived constructor bodies, so Frame1 and Frame2 are
            // already set when a subclass's Initialize decodes them.
            _Frame1 = new ForaDataFrame(ByFrame);
            Initialize();
        }

        /// <summary>
        /// Consturctor
        /// </summary>
        /// <param name="ByFrame1"></param>
        /// <param name="ByFrame2"></param>
        public ForaRecord(byte[] ByFrame1, byte[] ByFrame2)
        {
            _Frame1 = new ForaDataFrame(ByFrame1);
            _Frame2 = new ForaDataFrame(ByFrame2);
            Initialize();
        }

        private void Initialize()
        {

        }
    }
}
