/*
 * Checks that targets compare by moniker alone, with matching hash codes, and what
 * MonikerWithoutPlatform yields for the Windows set.
 */
using System.Linq;

using Veldevik.ExtensibilityStudio.Deployment.NuGet.Packages;

using Xunit;

namespace Veldevik.ExtensibilityStudio.Deployment.Tests
{
    /// <summary>
    /// Target identity by moniker.
    /// </summary>
    public class TargetFrameworkTests
    {
        [Fact]
        public void TargetsWithTheSameMonikerAreEqualWhateverTheirNames()
        {
            var first = new TargetFramework("net8.0", "first");
            var second = new TargetFramework("net8.0", "second");

            Assert.Equal(first, second);
            // Distinct relies on hash codes as well as Equals, so both must agree for the single
            // result below.
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
            Assert.Single(new[] { first, second }.Distinct());
        }

        [Fact]
        public void TargetsWithTheSameNameButOtherMonikersDiffer()
        {
            Assert.NotEqual(TargetFrameworks.DotNetCore8_0, TargetFrameworks.DotNetCore8_0_Windows);
        }

        [Fact]
        public void MonikerWithoutPlatformDropsWindows()
        {
            var monikers = TargetFrameworkSets.AllDotNetCoreWindows.Select(x => x.MonikerWithoutPlatform);

            // Select keeps repeats: the six targets give the three monikers twice, in this order.
            Assert.Equal(new[] { "net8.0", "net9.0", "net10.0", "net8.0", "net9.0", "net10.0" }, monikers);
        }
    }
}
