/*
 * Turns walking data and body measurements into calorie figures. GetDistance converts a step count
 * and a height into kilometres, and GetExercisedCalorie turns hours, distance and weight into
 * calories burned. GetStandardCalorieGoal reads a BMI band through GetBMIStatus and picks a
 * per-kilogram factor to get a suggested intake. GetResult checks a calorie total against that
 * target with a band of 300 on each side. Every method is static and keeps no state.
 */
namespace NorreDor.HealthSteward
{
    public static class CalorieUtility
    {
        /// <summary>
        /// 運動消耗熱量(GM) = 代謝當量(METs) X 運動時間(小時) X 體重(公斤) X 消耗普通走路步距次數
        /// </summary>
        /// <param name="ByWalkHours">步行時間，單位 : 小時</param>
        /// <param name="ByDistance">步行距離，單位 : 公里</param>
        /// <param name="ByWeight">體重，單位 : 公斤</param>
        public static double GetExercisedCalorie(double ByWalkHours, double ByDistance, double ByWeight)
        {
            // 消耗普通走路步距次數
            double Count = ByDistance / 4;

            // 以 3.5 代表代謝當量，查表所得
            return 3.5 * ByWalkHours * ByWeight * Count;
        }

        /// <summary>
        /// 系統換算使用者行走平均每一單位步數，單位 : 公里
        /// [平均步距(單位: 公分) = 身高(CM) X 0.45]
        /// [總距離(單位: 公里) = 平均每一單位步數(公里) * 總步數]
        /// </summary>
        /// <param name="ByTotalSteps">總步數，單位 : 步</param>
        /// <param name="ByHeight">身高，單位 : 公分</param>
        public static double GetDistance(long ByTotalSteps, double ByHeight)
        {
            // Stride is 0.45 × height in centimetres, and dividing by 100000 turns centimetres
            // into kilometres. For example, 10000 steps at 170 cm gives 10000 × 0.45 × 170 /
            // 100000 = 7.65 km.
            return ByTotalSteps * 0.45 * ByHeight / 100000;
        }

        /// <summary>
        /// BMI = 體重(kg) / 身高平方(m2), 過輕 ＜   18.5 ;  正常 18.5 ~ 24 ;  過重 24 ~ 27 ; 輕度肥胖27 ~ 30 ; 中度肥胖 30 ~ 35 ; 重度肥胖 ≧  35
        /// 建議攝取熱量 = 體重(公斤) X 係數 : 過輕 40、正常 35、過重(含肥胖) 30 (卡/公斤)
        /// </summary>
        /// <param name="ByHeight">身高(公分)</param>
        /// <param name="ByWeight">體重(公斤) </param>
        public static int GetStandardCalorieGoal(decimal? ByHeight, decimal? ByWeight)
        {
            // If either value is missing the method returns 0 and does no division.
            if (ByHeight.HasValue == false || ByWeight.HasValue == false)
            {
                return 0;
            }

            int Factor = 0;
            // Height goes from centimetres to metres, so Weight / Height / Height is in kg/m². For
            // example, 170 cm and 65 kg give 65 / 1.7 / 1.7 ≈ 22.49, which is Normal, so the goal
            // is 35 × 65 = 2275.
            decimal Height = ByHeight.Value / 100;
            decimal Weight = ByWeight.Value;
            // A height of zero makes this decimal division throw DivideByZeroException.
            BMIStatus Status = GetBMIStatus(Weight / Height / Height);
            switch (Status)
            {
                case BMIStatus.UnderWeight:
                    Factor = 40;
                    break;
                case BMIStatus.Normal:
                    Factor = 35;
                    break;
                case BMIStatus.OverWeight:
                case BMIStatus.MildObesity:
                case BMIStatus.ModerateObesity:
                case BMIStatus.SevereObesity:
                    Factor = 30;
                    break;
            }

            // The cast truncates toward zero. For example, 62.5 kg at factor 35 is 2187.5, which
            // is returned as 2187.
            return (int)(Factor * Weight);
        }

        private static BMIStatus GetBMIStatus(decimal ByBMI)
        {
            // Each band includes its lower edge and excludes its upper edge, so a BMI of exactly
            // 24 is OverWeight and 23.99 is Normal. Together the branches cover every decimal
            // value.
            if (ByBMI < 18.5M)
            {
                return BMIStatus.UnderWeight;
            }
            else if (18.5M <= ByBMI && ByBMI < 24)
            {
                return BMIStatus.Normal;
            }
            else if (24 <= ByBMI && ByBMI < 27)
            {
                return BMIStatus.OverWeight;
            }
            else if (27 <= ByBMI && ByBMI < 30)
            {
                return BMIStatus.MildObesity;
            }
            else if (30 <= ByBMI && ByBMI < 35)
            {
                return BMIStatus.ModerateObesity;
            }
            else if (ByBMI >= 35)
            {
                return BMIStatus.SevereObesity;
            }

            return default;
        }

        /// <summary>
        /// 依使用者消耗熱量判斷結果
        /// 上限 =  標準消耗熱量 + 300
        /// 下限 =  標準消耗熱量 - 300
        /// 超過上限 = 過高
        /// 設定範圍內 = 剛剛好
        /// 低於下限 = 過低
        /// </summary>
        public static CalorieResult GetResult(int ByTotalCalorie, decimal? ByHeight, decimal? ByWeight)
        {
            // Missing height or weight gives default(CalorieResult). This check runs before
            // GetStandardCalorieGoal, which would otherwise return 0 and judge the total against
            // that.
            if (ByHeight.HasValue == false || ByWeight.HasValue == false)
            {
                return default;
            }

            int StandardCalorie = GetStandardCalorieGoal(ByHeight, ByWeight);
            // Both bounds count as Normal. With a target of 2275 the band is 1975 to 2575, so 2575
            // is Normal, 2576 is High and 1974 is Low.
            int UpperBound = StandardCalorie + 300;
            int LowerBound = StandardCalorie - 300;

            if (ByTotalCalorie < LowerBound)
            {
                return CalorieResult.Low;
            }
            else if (LowerBound <= ByTotalCalorie && ByTotalCalorie <= UpperBound)
            {
                return CalorieResult.Normal;
            }
            else if (UpperBound < ByTotalCalorie)
            {
                return CalorieResult.High;
            }

            return default;
        }
    }
}
