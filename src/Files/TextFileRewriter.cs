using System;
using System.IO;
using System.Linq;

using Veldevik.ExtensibilityStudio.Deployment.Files.Transactions;

namespace Veldevik.ExtensibilityStudio.Deployment.Files
{
    /// <summary>
    /// Rewrites a text file line by line through a transform, or checks whether the transform
    /// would change any line.
    /// </summary>
    internal static class TextFileRewriter
    {
        public static void Rewrite(ITransactionalFileManager transactionalFileManager, FileInfo file, Func<string, string> processLine)
        {
            var lines = File.ReadAllLines(file.FullName).Select(processLine);

            transactionalFileManager.WriteAllText(file.FullName, string.Join(Environment.NewLine, lines) + Environment.NewLine);
        }

        public static bool CheckRewriteCouldMakeChanges(FileInfo file, Func<string, string> processLine)
        {
            return File.ReadAllLines(file.FullName).Any(x => processLine(x) != x);
        }
    }
}
