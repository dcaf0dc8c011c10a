/*
 * Wraps filter operations as calls through the injected ICallerBase. Each call builds a parameter
 * object and targets a /DispatchingFilter/<method name>/ route. Result types differ per call: an
 * int from SaveFilters, a bool from the save and delete calls, and a StateWindowFilter from
 * GetSingle2, each taken straight from RestCall. The class holds no state besides the caller.
 */
#region Using Directives
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class Filter : IFilter
    {
        private readonly ICallerBase _callerBase;

        public Filter(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Returns the int produced by RestCall&lt;int&gt;. SFI_Minutes is not range-checked, so
        /// zero or negative values are forwarded as they are.
        /// </summary>
        public int SaveFilters(int OFF_Id, string SFI_Name, int SFI_Minutes)
        {
            return _callerBase.RestCall<int>("/DispatchingFilter/SaveFilters/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FilterSaveFiltersParameter
                {
                    OFF_Id = OFF_Id, SFI_Name = SFI_Name, SFI_Minutes = SFI_Minutes
                });
        }

        /// <summary>
        /// Thirteen arguments map one to one onto same-named properties. The three SFS_REG_Id_
        /// values and the two SFS_HUB_Id_ values share the int type, so passing them in the wrong
        /// order would not be caught by the compiler.
        /// </summary>
        public bool SaveFilterSettings(int OFF_Id, int SFS_SFI_Id, int SFS_SFT_Id, int SFS_VHT_Id, int SFS_PST_Id, int SFS_PVT_Id, int SFS_REG_Id_Vehicle, int SFS_REG_Id_Driver, int SFS_REG_Id_Shipment, int SFS_TRA_Id, int SFS_HUB_Id_From, int SFS_HUB_Id_To, bool SFS_Checked)
        {
            return _callerBase.RestCall<bool>("/DispatchingFilter/SaveFilterSettings/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FilterSaveFilterSettingsParameter
                {
                    OFF_Id = OFF_Id, SFS_SFI_Id = SFS_SFI_Id, SFS_SFT_Id = SFS_SFT_Id, SFS_VHT_Id = SFS_VHT_Id, SFS_PST_Id = SFS_PST_Id, SFS_PVT_Id = SFS_PVT_Id, SFS_REG_Id_Vehicle = SFS_REG_Id_Vehicle, SFS_REG_Id_Driver = SFS_REG_Id_Driver, SFS_REG_Id_Shipment = SFS_REG_Id_Shipment, SFS_TRA_Id = SFS_TRA_Id, SFS_HUB_Id_From = SFS_HUB_Id_From, SFS_HUB_Id_To = SFS_HUB_Id_To, SFS_Checked = SFS_Checked
                });
        }

        /// <summary>
        /// Delete, GetSingle2 and Save carry no OFF_Id and send only the filter id or the filter
        /// model.
        /// </summary>
        public bool Delete(int SFI_Id)
        {
            return _callerBase.RestCall<bool>("/DispatchingFilter/Delete/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FilterDeleteParameter
                {
                    SFI_Id = SFI_Id
                });
        }

        public bool DeleteSelection(int OFF_Id, int SFS_Id)
        {
            return _callerBase.RestCall<bool>("/DispatchingFilter/DeleteSelection/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FilterDeleteSelectionParameter
                {
                    OFF_Id = OFF_Id, SFS_Id = SFS_Id
                });
        }

        public StateWindowFilter GetSingle2(int SFI_Id)
        {
            return _callerBase.RestCall<StateWindowFilter>("/DispatchingFilter/GetSingle2/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FilterGetSingle2Parameter
                {
                    SFI_Id = SFI_Id
                });
        }

        public bool Save(StateWindowFilter sfi)
        {
            return _callerBase.RestCall<bool>("/DispatchingFilter/Save/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.FilterSaveParameter
                {
                    sfi = sfi
                });
        }
    }
}
