/*
 * Declares an address-to-coordinate lookup that returns a DataSet, and a lookup that turns a
 * country name into an int id of the same type as the COU_Id argument.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Gis
{
    public interface IStreetData
    {
        System.Data.DataSet GetCoordinateForAddress(int OFF_Id, int COU_Id, string ADA_Street, string ADA_StreetNo, string ADA_Zipcode,
        string ADA_City, string ADA_Country);
        int GetCountryId(int OFF_Id, string COU_Name);
    }
}
