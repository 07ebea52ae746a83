using System;

namespace DralaTix
{
    /// <summary>
    /// What ImplementorHelper keeps for one interface: the class that implements it and the shared
    /// instance that Get creates on first use.
    /// </summary>
    internal class ImplementorData
    {
        public ImplementorData(Type ByImplementorType)
        {
            ImplementorType = ByImplementorType;
        }

        public Type ImplementorType { get; }

        public object GlobalInstance { get; set; }
    }
}
