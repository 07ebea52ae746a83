namespace DralaTix.MaterialDesign
{
    /// <summary>
    /// 提供字體類別相關操作方法與屬性
    /// </summary>
    public static class MaterialTypographys
    {
        // 字體大小縮放因子
        private static double _Scale;

        /// <summary>
        /// 取得字體大小縮放因子
        /// </summary>
        public static double Scale
        {
            // Reads 1.0 until Init is called.
            get
            {
                return _Scale;
            }
        }

        // 建構函式
        static MaterialTypographys()
        {
            // 初始化縮放因子為 1
            _Scale = 1.0F;
        }

        /// <summary>
        /// 使用指定的字體大小縮放因子進行初始化
        /// </summary>
        /// <param name="ByScale">指定字體大小縮放因子</param>
        public static void Init(double ByScale)
        {
            // 設定並覆寫縮放因子
            _Scale = ByScale;
        }
    }
}
