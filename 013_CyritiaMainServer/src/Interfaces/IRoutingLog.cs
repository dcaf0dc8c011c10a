/*
 * Declares save, get by id and search of routing logs. The search filters by vehicle, employee,
 * two nullable flags and a time range.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces;

public interface IRoutingLog
{
    void Save(Model.RoutingLog model);

    Model.RoutingLog GetRoutingLog(int OFF_Id, int ROL_Id);

    List<Model.RoutingLog> Search(int OFF_Id, int VHC_Id, int EMP_Id, bool? ROL_Manual, bool? ROL_IsMulti, DateTime from, DateTime to);
}
