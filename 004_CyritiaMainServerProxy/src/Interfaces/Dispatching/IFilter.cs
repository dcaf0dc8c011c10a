/*
 * Declares storage of state-window filters: creating a named filter with a minute span, saving its
 * selection rows, and reading, saving or deleting a whole StateWindowFilter.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IFilter
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        int SaveFilters(int OFF_Id, string SFI_Name, int SFI_Minutes);
        bool SaveFilterSettings(int OFF_Id, int SFS_SFI_Id, int SFS_SFT_Id, int SFS_VHT_Id, int SFS_PST_Id, int SFS_PVT_Id, int SFS_REG_Id_Vehicle, int SFS_REG_Id_Driver, int SFS_REG_Id_Shipment, int SFS_TRA_Id, int SFS_HUB_Id_From, int SFS_HUB_Id_To, bool SFS_Checked);

        /// <summary>
        /// Delete and GetSingle2 are keyed by SFI_Id alone, with no OFF_Id, unlike the selection
        /// members.
        /// </summary>
        bool Delete(int SFI_Id);
        bool DeleteSelection(int OFF_Id, int SFS_Id);
        StateWindowFilter GetSingle2(int SFI_Id);
        bool Save(StateWindowFilter sfi);
    }
}
