using System.IO;

using Veldevik.ExtensibilityStudio.Deployment.Files.Transactions;

namespace Veldevik.ExtensibilityStudio.Deployment.Tests
{
    /// <summary>
    /// The tests' own file manager: it writes straight to disk.
    /// </summary>
    internal class DiskFileManager : ITransactionalFileManager
    {
        public void WriteAllText(string path, string contents)
        {
            File.WriteAllText(path, contents);
        }
    }
}
