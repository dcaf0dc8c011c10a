namespace Cyritia.Main.ServerProxy.Interfaces
{
    /// <summary>
    /// Permission and transaction checks that callers can run around changes.
    /// </summary>
    public interface IAccessCheck
    {
        /// <summary>
        /// Begin and commit report success as a bool, while rollback returns nothing.
        /// </summary>
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// Kontrolliert ob der aktuelle User die notwendigen Rechte zum Bearbeiten hat.
        /// </summary>
        /// <returns>Operation erlaubt.</returns>
        bool CheckAlterPermission(int OFF_Id);
    }
}
