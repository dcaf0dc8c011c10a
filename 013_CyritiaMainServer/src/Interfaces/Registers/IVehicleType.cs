/*
 * Declares the operations on VehicleType records, addressed by VHT_Id. The members cover new,
 * single, search, save, delete, active flag, default and ordering.
 */
using Cyritia.Main.Model;


namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IVehicleType
    {
        VehicleType GetNew(int OFF_Id);
        List<VehicleType> SetDefault(int OFF_Id, int VHT_Id);
        bool SetActive(int OFF_Id, int VHT_Id, bool VHT_Active);
        bool CheckDelete(int OFF_Id, int VHT_Id);
        bool Delete(int OFF_Id, int VHT_Id);
        bool ChangeOrder(int OFF_Id, int VHT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<VehicleType> Search(int OFF_Id, bool activeOnly);
        /// <summary>
        /// This second listing filters by VHT_Name and VHT_Code. It takes includeInactive, the
        /// reverse sense of Search's activeOnly.
        /// </summary>
        List<VehicleType> GetAllVehicleTypes(int OFF_Id, string VHT_Name, string VHT_Code,
            bool includeInactive);
        VehicleType GetSingle(int OFF_Id, int VHT_Id);
        void Save(VehicleType? mod);
    }
}
