namespace DralaTix.Security
{
    /// <summary>
    /// A symmetric cipher of a mode, with the hash that it uses. Its callers (NorreDor's
    /// Commons.CreateSymmetricAlgorithm) only create it and set HashMode, so it holds just those.
    /// </summary>
    public class SymmetricAlgorithm
    {
        public SymmetricAlgorithm(SymmetricAlgorithmMode ByMode)
        {
            Mode = ByMode;
        }

        public SymmetricAlgorithmMode Mode { get; }

        public HashAlgorithmMode HashMode { get; set; }
    }
}
