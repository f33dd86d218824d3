using System.IO;

using Veldevik.ExtensibilityStudio.Deployment.Files.Transactions;

namespace Example
{
    /// <summary>
    /// The plainest file manager: it writes straight to disk, with no transaction.
    /// </summary>
    internal class DiskFileManager : ITransactionalFileManager
    {
        public void WriteAllText(string path, string contents)
        {
            File.WriteAllText(path, contents);
        }
    }
}
