namespace DralaTix
{
    /// <summary>
    /// Identifies a property that an IExtendableObject holds beside its own members. The first
    /// commit only passes it around as a key, so it carries no members of its own.
    /// </summary>
    public sealed class ExtendableProperty
    {
    }
}
