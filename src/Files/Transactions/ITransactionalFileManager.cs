namespace Veldevik.ExtensibilityStudio.Deployment.Files.Transactions
{
    /// <summary>
    /// Writes files within the caller's transaction; the caller supplies the implementation and
    /// owns the transaction.
    /// </summary>
    public interface ITransactionalFileManager
    {
        void WriteAllText(string path, string contents);
    }
}
