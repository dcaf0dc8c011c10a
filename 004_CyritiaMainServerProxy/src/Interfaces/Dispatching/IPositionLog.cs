/*
 * Declares writing one position sample tied to a working session, employee, vehicle and shipment,
 * and reading polygon zones as a DataSet.
 */
using Cyritia.Main.Model.Dispatch;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IPositionLog
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// Coordinates, altitude, direction and speed are non-nullable decimals, so a value must be
        /// given for each.
        /// </summary>
        DataContainer UpdatePosition(int OFF_Id, int POL_Id, int POL_WSE_Id, int POL_EMP_Id, int POL_VHC_Id, int POL_SHI_Id, int POL_GZO_Id, decimal POL_Longitude, decimal POL_Latitude, decimal POL_Altitude, decimal POL_Direction, decimal POL_Speed, System.DateTime POL_Time);
        DataSet GetPolygonZones(int OFF_Id);
    }
}
