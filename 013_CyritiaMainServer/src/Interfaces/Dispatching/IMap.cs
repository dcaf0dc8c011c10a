/*
 * Declares history reads for one employee or one vehicle over a time range. Each also takes a user
 * id and returns a DataSet.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

public interface IMap
{
    DataSet GetEmployeeHistory(int OFF_Id, int EMP_Id, int USR_Id, DateTime dateFrom, DateTime dateTo);
    DataSet GetVehicleHistory(int OFF_Id, int VHC_Id, int USR_Id, DateTime dateFrom, DateTime dateTo);
}
