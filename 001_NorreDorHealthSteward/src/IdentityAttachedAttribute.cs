/*
 * An attribute that carries one IdentityType, set only through its constructor and read back
 * through Identity.
 */
using System;

namespace NorreDor.HealthSteward
{
    public class IdentityAttachedAttribute : Attribute
    {
        public IdentityType Identity { get; }

        public IdentityAttachedAttribute(IdentityType ByType)
        {
            Identity = ByType;
        }
    }
}
