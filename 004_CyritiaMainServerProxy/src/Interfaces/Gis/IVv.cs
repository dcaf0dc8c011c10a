/*
 * Declares one distance lookup between two places given by city and zip code, plus the transaction
 * trio. The result is decimal?, so null must be handled.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Gis
{
    #region Namespace Using
    #endregion

    public interface IVv
    {
        #region Interface functions
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        decimal? DistanceBetween(int OFF_Id, string cityFrom, string cityTo, string zipCodeFrom, string zipCodeTo);
        #endregion
    }
}
