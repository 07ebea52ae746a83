namespace DralaTix.Security
{
    /// <summary>
    /// The mode a SymmetricAlgorithm is created with.
    /// </summary>
    public enum SymmetricAlgorithmMode
    {
        EBK,
    }

    /// <summary>
    /// The hash a SymmetricAlgorithm uses.
    /// </summary>
    public enum HashAlgorithmMode
    {
        SHA256,
    }
}
