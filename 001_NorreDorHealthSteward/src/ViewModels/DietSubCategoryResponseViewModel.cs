using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    //飲食子類別資料 食物名稱顯示用
    public class DietSubCategoryResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// 飲食類型
        /// </summary>
        [DataMember]
        public string CategoryName { get; set; }

        /// <summary>
        /// 飲食子類別名稱
        /// </summary>
        [DataMember]
        public string Name { get; set; } // 食物名稱

        /// <summary>
        /// 飲食類型RowId
        /// </summary>
        [DataMember]
        public string CategoryRowId { get; set; }
    
        /// <summary>
        /// 飲食子類別RowId
        /// </summary>
        [DataMember]
        public string RowId { get; set; }// 飲食子類別RowId
        /// <summary>
        /// 單位重量
        /// </summary>
        [DataMember]
        public int Weight { get; set; }//單位重量 
        /// <summary>
        /// 單位重量總卡路理
        /// </summary>
        [DataMember]
        public int Calorie { get; set; }//單位重量總卡路理 
        /// <summary>
        /// 單位卡路里
        /// </summary>
        [DataMember]
        public int UnitCalorie { get; set; }//單位卡路里 
    }
}
