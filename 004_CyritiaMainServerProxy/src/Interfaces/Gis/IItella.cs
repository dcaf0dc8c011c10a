/*
 * Declares a single distance lookup between two zip codes for an OFF_Id, plus the transaction
 * trio. The result is decimal?, so a caller must handle null.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Gis
{
    #region Namespace Using
    #endregion

    public interface IItella
    {
        #region Interface functions
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        decimal? DistanceBetween(int OFF_Id, string ZID_ZipCodeFrom, string ZID_ZipCodeTo);
        #endregion
    }
}
