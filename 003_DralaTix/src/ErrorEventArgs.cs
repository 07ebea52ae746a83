/*
 * Carries an exception to an event handler. Because it derives from HandledEventArgs, a handler
 * can set Handled to true to report that the error has been dealt with.
 */
using System;
using System.ComponentModel;

namespace DralaTix
{
    /// <summary>
    /// 提供處理事件時所發生異常的資料
    /// </summary>
    public class ErrorEventArgs : HandledEventArgs
    {

        #region Declaration

        private Exception _Error;

        #endregion

        #region Properties

        /// <summary>
        /// 發生異常的物件
        /// </summary>
        public Exception Error
        {
            get { return _Error; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Starts with Handled set to false.
        /// </summary>
        public ErrorEventArgs(Exception ByError)
            : this(ByError, false) { }

        public ErrorEventArgs(Exception ByError, bool Handled)
            : base(Handled)
        {
            _Error = ByError;
        }

        #endregion
    }
}
