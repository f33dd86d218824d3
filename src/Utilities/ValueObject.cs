using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldevik.ExtensibilityStudio.Deployment.Utilities
{
    /// <summary>
    /// Base for types compared by value: two objects of the same concrete type are equal when
    /// their equality components are equal, in order.
    /// </summary>
    public abstract class ValueObject
    {
        protected abstract IEnumerable<object> GetEqualityComponents();

        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            return GetEqualityComponents().SequenceEqual(((ValueObject)obj).GetEqualityComponents());
        }

        public override int GetHashCode()
        {
            var hash = new HashCode();

            foreach (var component in GetEqualityComponents())
            {
                hash.Add(component);
            }

            return hash.ToHashCode();
        }
    }
}
