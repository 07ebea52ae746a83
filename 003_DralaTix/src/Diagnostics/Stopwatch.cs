/*
 * Named timer that records DateTime.Now at Start and at Stop. It holds a
 * System.Diagnostics.Stopwatch only to report whether it is running. Elapsed is the difference of
 * the two wall-clock stamps, not the inner watch's measurement. Dispose calls Stop, so a using
 * block ends the timing.
 */
using System;
using System.Diagnostics;

namespace DralaTix.Diagnostics
{
    [DebuggerDisplay("{DebuggerDisplay}")]
    public class Stopwatch : IDisposable
    {
        #region 輔助欄位
        private string _Name = null;
        /// <summary>
        /// The name is fully qualified because this class shadows System.Diagnostics.Stopwatch.
        /// </summary>
        private System.Diagnostics.Stopwatch _Watch = null;
        private DateTime _BeginDateTime;
        private DateTime _EndDateTime;
        #endregion


        #region 輔助屬性
        public DateTime BeginDateTime {
            get {
                return _BeginDateTime;
            }
        }
        public DateTime EndDateTime {
            get {
                return _EndDateTime;
            }
        }
        /// <summary>
        /// Before Stop, _EndDateTime is still default(DateTime), so the value is a large negative
        /// span. A second Stop moves EndDateTime later and lengthens the span.
        /// </summary>
        public TimeSpan Elapsed {
            get {
                return (_EndDateTime - _BeginDateTime);
            }
        }
        public bool Running {
            get {
                return _Watch.IsRunning;
            }
        }
        public string Name {
            get {
                return this._Name;
            }
        }
        #endregion


        #region 輔助函式
        #endregion


        #region 輔助類別
        #endregion


        #region 輔助常數

        #endregion


        /// <summary>
        /// Shows the name, the elapsed span and both stamps with five fractional-second digits.
        /// </summary>
        internal virtual string DebuggerDisplay {
            get {
                string result = string.Format(
                    "[{0}] {1}({2}~{3})",
                    this.Name,
                    this.Elapsed.ToString(),
                    this.BeginDateTime.ToString("yyyy/MM/dd HH:mm:ss.fffff"),
                    this.EndDateTime.ToString("yyyy/MM/dd HH:mm:ss.fffff")
                    );

                return result;
            }
        }
        public Stopwatch(string ByName)
        {
            this._Name = ByName;
            this._Watch = new System.Diagnostics.Stopwatch();
        }
        public void Start()
        {
            // The begin stamp is taken just before the inner watch starts. Calling Start again
            // overwrites it.
            this._BeginDateTime = DateTime.Now;
            this._Watch.Start();
        }
        public virtual void Stop()
        {
            this._EndDateTime = DateTime.Now;
            this._Watch.Stop();
        }
        /// <summary>
        /// Stops unconditionally, so disposing an already stopped timer overwrites EndDateTime with
        /// the later moment.
        /// </summary>
        public virtual void Dispose()
        {
            this.Stop();
        }

    }    
}
