namespace Cyritia.Main.ServerProxy.Interfaces
{
    /// <summary>
    /// The transaction calls the settings contracts share; CallerBase implements them.
    /// </summary>
    public interface ICommonTransaction
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
    }
}
