using System;
using Xamarin.Forms;

namespace NorreDor.HealthStewardApp.Control
{
    /// <summary>
    /// 欲知更多觸控動作資訊
    /// 這裡面寫的註解大部份節錄自
    /// https://stackoverflow.com/questions/35990232/how-to-distinguish-touches-in-skiasharp-quickie-touch-effect-problem
    /// </summary>
    public class TouchActionEventArgs : EventArgs
    {
        /// <summary>
        /// Identificator for the _touch. 
        /// Essential to distinct finger movements on multitouch
        /// </summary>
        public long Id { get; }

        /// <summary>
        /// Current interaction type
        /// </summary>
        public TouchActionType Type { get; }

        /// <summary>
        /// click/touch location
        /// </summary>
        public Point Location { get; }

        /// <summary>
        /// Informs if the interaction is in contact with the screen.
        /// It's false when releasing the finger from the screen.
        /// </summary>
        public bool IsInContact { get; }

        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ById">Touch ID, Zero if using a mouse</param>
        /// <param name="ByActionType">觸控類型</param>
        /// <param name="ByLocation">觸控位置</param>
        /// <param name="IsInContact">Is the touch still in contact?</param>
        public TouchActionEventArgs(long ById, TouchActionType ByActionType, Point ByLocation, bool IsInContact)
        {
            // Id tells apart fingers touching at the same time. Per the parameter note, it is zero
            // for a mouse.
            Id = ById;
            Type = ByActionType;
            Location = ByLocation;
            // The this prefix is required because the parameter has the property's name. Without
            // it, the parameter would be assigned to itself and the property would stay false.
            this.IsInContact = IsInContact;
        }
    }
}
