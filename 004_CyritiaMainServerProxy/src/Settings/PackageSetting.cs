/*
 * Proxies the PackageSetting operations through the injected ICallerBase, one literal route per
 * method under /SettingsPackageSetting/. Each method copies its arguments into a matching
 * parameter type and returns the RestCall reply in the declared type. This proxy differs from the
 * other settings proxies in three ways: SetDefault returns a bool, column data goes through
 * SaveColumn, and the single lookup is GetSingleNEW, whose route also ends in GetSingleNEW. The
 * caller is the only state held.
 */
using System.Collections.Generic;
using System.Net.Http.Json;
using System.Text.Json;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class PackageSetting : IEditorDataAccess, IPackageSetting
    {
        /// <summary>
        /// Set once from the constructor and used by every call.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// A null caller is stored without complaint and only fails when a method first uses it.
        /// </summary>
        public PackageSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Qualified with Model. because the unqualified name would mean this proxy class.
        /// </summary>
        public Model.PackageSetting GetNew(int OFF_Id)
        {
            PackageSettingGetNewParameter parm = new PackageSettingGetNewParameter() { OFF_Id = OFF_Id };
            return _callerBase.RestCall<Model.PackageSetting>("/SettingsPackageSetting/GetNew/" + "", parm, null);
        }
        public bool SetActive(int OFF_Id, int PGS_Id, bool PGS_Active)
        {
            PackageSettingSetActiveParameter parm = new PackageSettingSetActiveParameter() { OFF_Id = OFF_Id, PGS_Id = PGS_Id, PGS_Active = PGS_Active };
            return _callerBase.RestCall<bool>("/SettingsPackageSetting/SetActive/" + "", parm, null);
        }
        public bool CheckDelete(int OFF_Id, int PGS_Id)
        {
            PackageSettingCheckDeleteParameter parm = new PackageSettingCheckDeleteParameter() { OFF_Id = OFF_Id, PGS_Id = PGS_Id };
            return _callerBase.RestCall<bool>("/SettingsPackageSetting/CheckDelete/" + "", parm, null);
        }
        public bool Delete(int OFF_Id, int PGS_Id)
        {
            PackageSettingDeleteParameter parm = new PackageSettingDeleteParameter() { OFF_Id = OFF_Id, PGS_Id = PGS_Id };
            return _callerBase.RestCall<bool>("/SettingsPackageSetting/Delete/" + "", parm, null);
        }
        public bool SetDefault(int OFF_Id, int PGS_Id)
        {
            PackageSettingSetDefaultParameter parm = new PackageSettingSetDefaultParameter() { OFF_Id = OFF_Id, PGS_Id = PGS_Id };
            // Unlike the POD and price item proxies, this SetDefault reads a bool reply, not a
            // list.
            return _callerBase.RestCall<bool>("/SettingsPackageSetting/SetDefault/" + "", parm, null);
        }
        public int SaveColumn(int OFF_Id, int PGO_Id, int PGO_PGC_Id, int PGO_PGS_Id, int PGO_Order, int PGO_Width, bool PGO_Visible)
        {
            PackageSettingSaveColumnParameter parm = new PackageSettingSaveColumnParameter() { OFF_Id = OFF_Id, PGO_Id = PGO_Id, PGO_PGC_Id = PGO_PGC_Id, PGO_PGS_Id = PGO_PGS_Id, PGO_Order = PGO_Order, PGO_Width = PGO_Width, PGO_Visible = PGO_Visible };
            // All seven PGO values, including PGO_Visible, are sent, and the int reply is returned
            // unchanged.
            return _callerBase.RestCall<int>("/SettingsPackageSetting/SaveColumn/" + "", parm, null);
        }
        public bool ChangeOrder(int OFF_Id, int PGS_Id, bool Up)
        {
            PackageSettingChangeOrderParameter parm = new PackageSettingChangeOrderParameter() { OFF_Id = OFF_Id, PGS_Id = PGS_Id, Up = Up };
            return _callerBase.RestCall<bool>("/SettingsPackageSetting/ChangeOrder/" + "", parm, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            PackageSettingChangeOrderAlphaParameter parm = new PackageSettingChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling };
            // Only OFF_Id and falling are sent, so no PGS_Id takes part.
            return _callerBase.RestCall<bool>("/SettingsPackageSetting/ChangeOrderAlpha/" + "", parm, null);
        }
        public List<Model.PackageSetting> Search(int OFF_Id, bool activeOnly)
        {
            PackageSettingSearchParameter parm = new PackageSettingSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly };
            // activeOnly is only forwarded, and the list is returned as the reply gives it.
            return _callerBase.RestCall<List<Model.PackageSetting>>("/SettingsPackageSetting/Search/" + "", parm, null);
        }
        public Model.PackageSetting GetSingleNEW(int OFF_Id, int PGS_Id)
        {
            PackageSettingGetSingleNEWParameter parm = new PackageSettingGetSingleNEWParameter() { OFF_Id = OFF_Id, PGS_Id = PGS_Id };
            // The route keeps the NEW suffix, so the method name and the route string must stay in
            // step by hand.
            return _callerBase.RestCall<Model.PackageSetting>("/SettingsPackageSetting/GetSingleNEW/" + "", parm, null);
        }
        public void Save(Model.PackageSetting mod)
        {
            PackageSettingSaveParameter parm = new PackageSettingSaveParameter() { mod = mod };
            // The NoResult reply is dropped.
            _callerBase.RestCall<NoResult>("/SettingsPackageSetting/Save/" + "", parm, null);
        }
    }
}
