/*
 * Declares transaction control and calls on rows keyed by PVT_Id or grouped by SEL_Id, with an
 * allow list that pairs a PVT_Id with PST_Id values. Reads return DataSet; writes return bool, or
 * int for Save and Copy.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IPriceVehicleType
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool SetName(int OFF_Id, int PVT_Id, string PVT_Name);
        DataSet GetAllSingle(int OFF_Id, int PVT_Id);
        DataSet GetSingle(int OFF_Id, int PVT_Id);
        /// <summary>
        /// Save mixes required ints, such as PVT_Color, PVT_TEV_Id and PVT_EMC_Id, with int?
        /// weights, axle count and dimensions that may be null. Adjacent int? values of the same
        /// type compile in any order, so their positions must be matched exactly.
        /// </summary>
        int Save(int OFF_Id, int PVT_Id, int PVT_SEL_Id, string PVT_Code, string PVT_Name, string PVT_Descr,
            string PVT_VehicleProfile, int PVT_Color, int PVT_BackgroundColor, bool PVT_AvailInternet,
            int PVT_TEV_Id, int PVT_EMC_Id, int? PVT_TotalWeight, int? PVT_AxleWeight,
            int? PVT_NumberOfAxles, int? PVT_Height, int? PVT_Length, int? PVT_Width, int? PVT_CylinderCapacity,
            int? PVT_HeightAboveFrontAxle, bool PVT_ParticleFilterInstalled, int? PVT_ServiceTimeFirstStopSeconds,
            int? PVT_ServiceTimeAdditionalStopSeconds);

        bool CheckDelete(int OFF_Id, int PVT_Id);
        bool Delete(int OFF_Id, int PVT_Id);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int PVT_Id, bool Up);
        bool SetActive(int OFF_Id, int PVT_Id, bool PVT_Active);
        bool SetDefault(int OFF_Id, int PVT_Id);
        int Copy(int OFF_Id, int PVT_Id, int SEL_Id_To);
        /// <summary>
        /// This is the PVT_Id-side counterpart of IPriceServiceType.SetAllowedVehicleType; both
        /// take the same PST_Id and PVT_Id pair with an Allow flag.
        /// </summary>
        bool SetAllowedServiceType(int OFF_Id, int PVT_Id, int PST_Id, bool Allow);
        DataSet GetAllowedServiceTypes(int OFF_Id, int PVT_Id);
        DataSet GetAllServiceTypes(int OFF_Id, int SEL_Id);
        DataSet GetAll(int OFF_Id, int SEL_Id);
        bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To);
        bool ChangeOrderDrag(int OFF_Id, int PVT_Id_Move, int PVT_Id_Target);
        
    }
}
