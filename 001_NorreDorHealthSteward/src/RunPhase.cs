namespace NorreDor.HealthSteward
{
    /// <summary>
    /// Gaps group environments by stage: 1 develop, 11 alpha, 21 and 22 customer testing, 31
    /// production.
    /// </summary>
    public enum RunPhase
    {
        Custom = 0,
        Develop = 1, // 開發環境
        Alpha = 11, // 開發公司測試環境
        Beta = 21, // 客戶測試環境
        Verify = 22, // 客戶驗收確認環境
        Production = 31 // 營運環境
    }
}
