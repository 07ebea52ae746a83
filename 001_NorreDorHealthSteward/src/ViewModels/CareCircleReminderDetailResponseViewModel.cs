/*
 * Carries a reminder's detail view: the member's picture, name, age, sex code and a list of
 * reminder body entries, with MemberSexText turning the stored code into display text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    public class CareCircleReminderDetailResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// 大頭貼
        /// </summary>
        [DataMember]
        public string ProfilePicture { get; set; }
        /// <summary>
        /// 會員姓名
        /// </summary>
        [DataMember]
        public string MemberName { get; set; }
        /// <summary>
        /// 年齡
        /// </summary>
        [DataMember]
        public int Aget { get; set; }
        /// <summary>
        /// 性別
        /// </summary>
        [DataMember]
        public string MemberSex { get; set; }
        /// <summary>
        /// 性別顯示文字       
        /// </summary>
        [DataMember]
        public string MemberSexText
        {
            // Null or empty MemberSex yields an empty string; "1" yields 男, "2" yields 女, and any
            // other code, such as "3", is returned unchanged. It is computed on every read and has
            // no setter.
            get
            {
                var t = "";
                if (!string.IsNullOrEmpty(MemberSex))
                {
                    t = MemberSex;
                    if (MemberSex == "1")
                        t = "男";
                    if (MemberSex == "2")
                        t = "女";
                }

                return t;
            }
        }
        /// <summary>
        /// 量測區塊
        /// </summary>
        [DataMember]
        public List<HealthReminderContentBodyViewModel> DetailList { get; set; }
    }
}
