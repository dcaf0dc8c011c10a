/*
 * Declares a coordinate lookup for a street address, returned as a DataSet, and a lookup of a
 * country id by name. That int has the same type as the COU_Id the coordinate call takes.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Gis
{
    #region Namespace Using
    using System.Data;
    #endregion

    public interface IStreetData
    {
        #region Interface functions
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetCoordinateForAddress(int OFF_Id, int COU_Id, string ADA_Street, string ADA_StreetNo, string ADA_Zipcode, string ADA_City, string ADA_Country);
        int GetCountryId(int OFF_Id, string COU_Name);
        #endregion
    }
}
