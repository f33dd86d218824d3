/*
 * Describes a target framework by a short moniker and a longer name, compared as a value by
 * moniker alone.
 */
using Veldevik.ExtensibilityStudio.Deployment.Utilities;

using System.Collections.Generic;

namespace Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages
{
    public class TargetFramework : ValueObject
    {
        public TargetFramework(string moniker, string name)
        {
            Moniker = moniker;
            Name = name;
        }

        public string Moniker { get; }

        /// <summary>
        /// Removes "-windows" from the moniker, so "net8.0-windows" becomes "net8.0".
        /// </summary>
        public string MonikerWithoutPlatform { get { return this.Moniker.Replace("-windows", ""); } }

        public string Name { get; }

        /// <summary>
        /// Name is not yielded, so two frameworks with the same moniker but different names count
        /// as equal.
        /// </summary>
        protected override IEnumerable<object> GetEqualityComponents()
        {
            // Using a yield return statement to return each element one at a time
            yield return Moniker;
        }
    }
}
