/*
 * Declares a read of all free vehicles for one office, returned as a DataSet.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

public interface IFreeVehicles
{
    DataSet GetAllFreeVehicles(int OFF_Id);
}
