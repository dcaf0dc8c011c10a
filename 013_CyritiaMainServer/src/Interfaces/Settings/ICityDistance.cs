/*
 * Declares city and distance access keyed by OFF_Id, with the read methods returning ADO.NET
 * DataSets rather than model objects. Cities and distances are saved and deleted through separate
 * calls.
 */
using System.Data;
using Cyritia.Main.Model.Settings;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface ICityDistance
{
    DataSet GetAll(int OFF_Id, string searchText, CityDistance.SearchMode mode);
    DataSet GetAllSingle(int OFF_Id, int CIT_Id);
    DataSet GetSingle(int OFF_Id, int CIT_Id);

    int SaveCity(int OFF_Id, int CIT_Id, string CIT_Name, string CIT_ZipCode);
    bool DeleteDistance(int OFF_Id, int CDI_Id);

    /// <summary>
    /// CDI_UserDistance is nullable, so a distance can be saved without a value.
    /// </summary>
    bool SaveDistance(int OFF_Id, int CDI_Id, int CDI_CIT_Id_From, int CDI_CIT_Id_To, decimal? CDI_UserDistance);
    bool DeleteCity(int OFF_Id, int CIT_Id);

}
