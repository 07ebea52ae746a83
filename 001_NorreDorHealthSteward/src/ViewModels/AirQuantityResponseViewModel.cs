using System.Runtime.Serialization;

namespace NorreDor.HealthSteward.ViewModels
{
    /// <summary>
    /// 空氣品質
    /// </summary>
    public class AirQuantityResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// 指標值
        /// </summary>
        [DataMember]
        public double Value { get; set; }
        /// <summary>
        /// 指標
        /// </summary>
        [DataMember]
        public string Pollutant { get; set; }
        /// <summary>
        /// 狀態
        /// </summary>
        [DataMember]
        public string Status { get; set; }
        /// <summary>
        /// 二氧化硫
        /// </summary>
        [DataMember]
        public double So2 { get; set; }
        /// <summary>
        /// 一氧化碳
        /// </summary>
        [DataMember]
        public double CO { get; set; }
        /// <summary>
        /// 8小時一氧化碳平均值
        /// </summary>
        [DataMember]
        public double CO8Hr { get; set; }
        /// <summary>
        /// 臭氧
        /// </summary>
        [DataMember]
        public double O3 { get; set; }
        /// <summary>
        /// 8小時臭氧平均值
        /// </summary>
        [DataMember]
        public double O38Hr { get; set; }
        /// <summary>
        /// 懸浮微粒
        /// </summary>
        [DataMember]
        public double PM10 { get; set; }
        /// <summary>
        /// 微細懸浮微粒
        /// </summary>
        [DataMember]
        public double PM25 { get; set; }
        /// <summary>
        /// 二氧化氮
        /// </summary>
        [DataMember]
        public double NO2 { get; set; }
        /// <summary>
        /// 氮氧化物
        /// </summary>
        [DataMember]
        public double Nox { get; set; }
        /// <summary>
        /// 一氧化氮
        /// </summary>
        [DataMember]
        public double NO { get; set; }
        /// <summary>
        /// 風速
        /// </summary>
        [DataMember]
        public double WindSpeed { get; set; }
        /// <summary>
        /// 風向
        /// </summary>
        [DataMember]
        public double WindDirec { get; set; }
        /// <summary>
        /// PM2.5小時平均值
        /// </summary>
        [DataMember]
        public double PM25AVG { get; set; }
        /// <summary>
        /// PM10小時平均值
        /// </summary>
        [DataMember]
        public double PM10AVG { get; set; }
        /// <summary>
        /// 二氧化硫小時平均值
        /// </summary>
        [DataMember]
        public double SO2AVG { get; set; }
        /// <summary>
        /// 緯度
        /// </summary>
        [DataMember]
        public double Latitude { get; set; }
        /// <summary>
        /// 經度
        /// </summary>
        [DataMember]
        public double Longitude { get; set; }
    }
}
