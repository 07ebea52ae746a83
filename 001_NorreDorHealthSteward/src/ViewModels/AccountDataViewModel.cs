using System.Collections.Generic;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 帳號基本資料檢視模型
    /// </summary>
    public class AccountDataViewModel : ViewModelBase, IAccountDataViewModel
    {
        /// <summary>
        /// 帳號
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// 帳號識別碼
        /// </summary>
        public string AccountRowId { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 遠距會員與否
        /// </summary>
        public bool LongDistanceMember { get; set; }
        /// <summary>
        /// 關懷會員與否
        /// </summary>
        public bool CareMember { get; set; }
        /// <summary>
        /// 是否送申請關懷會員
        /// </summary>
        public bool HasApplyCareMember { get; set; }
        
        /// <summary>
        /// 是否有填email
        /// </summary>
        public bool HasEmail { get; set; }
        /// <summary>
        /// 帳號綁定類型
        /// </summary>
        public AccountBindingType BindingType { get; set; }
        /// <summary>
        /// 帳號綁定類型清單
        /// </summary>
        public List<AccountBindingType> BindingTypes { get; set; }
        /// <summary>
        /// 頭貼圖檔識別碼
        /// </summary>
        public string HeadImageRowId { get; set; }
        /// <summary>
        /// 頭貼圖片
        /// </summary>
        public byte[] HeadImage { get; set; }
    }
}
