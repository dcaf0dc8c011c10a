/*
 * Turns each PriceItemSetting operation into a RestCall on the injected ICallerBase, using a
 * literal route under /SettingsPriceItemSetting/ named after the method. Arguments go into a
 * matching parameter object, and the reply is returned in the method's declared type, or ignored
 * in the case of Save. Besides the usual operations, it carries a SaveColumn that sends a
 * double-check flag. The only field is the caller, so no call order is required.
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
    public class PriceItemSetting : IEditorDataAccess, IPriceItemSetting
    {
        /// <summary>
        /// This is the sole dependency, fixed at construction.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// There is no guard against null, so a missing caller surfaces at the first request as a
        /// NullReferenceException.
        /// </summary>
        public PriceItemSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The Model. qualification separates the model type from this proxy class of the same
        /// name.
        /// </summary>
        public Model.PriceItemSetting GetNew(int OFF_Id)
        {
            PriceItemSettingGetNewParameter parm = new PriceItemSettingGetNewParameter() { OFF_Id = OFF_Id };
            return _callerBase.RestCall<Model.PriceItemSetting>("/SettingsPriceItemSetting/GetNew/" + "", parm, null);
        }
        public List<Model.PriceItemSetting> SetDefault(int OFF_Id, int PIS_Id)
        {
            PriceItemSettingSetDefaultParameter parm = new PriceItemSettingSetDefaultParameter() { OFF_Id = OFF_Id, PIS_Id = PIS_Id };
            // Reads the reply as a list of PriceItemSetting, not a bool.
            return _callerBase.RestCall<List<Model.PriceItemSetting>>("/SettingsPriceItemSetting/SetDefault/" + "", parm, null);
        }
        public bool SetActive(int OFF_Id, int PIS_Id, bool PIS_Active)
        {
            PriceItemSettingSetActiveParameter parm = new PriceItemSettingSetActiveParameter() { OFF_Id = OFF_Id, PIS_Id = PIS_Id, PIS_Active = PIS_Active };
            return _callerBase.RestCall<bool>("/SettingsPriceItemSetting/SetActive/" + "", parm, null);
        }
        public bool CheckDelete(int OFF_Id, int PIS_Id)
        {
            PriceItemSettingCheckDeleteParameter parm = new PriceItemSettingCheckDeleteParameter() { OFF_Id = OFF_Id, PIS_Id = PIS_Id };
            // CheckDelete and Delete are separate requests with the same ids, and nothing here
            // runs one before the other.
            return _callerBase.RestCall<bool>("/SettingsPriceItemSetting/CheckDelete/" + "", parm, null);
        }
        public bool Delete(int OFF_Id, int PIS_Id)
        {
            PriceItemSettingDeleteParameter parm = new PriceItemSettingDeleteParameter() { OFF_Id = OFF_Id, PIS_Id = PIS_Id };
            return _callerBase.RestCall<bool>("/SettingsPriceItemSetting/Delete/" + "", parm, null);
        }
        public bool ChangeOrder(int OFF_Id, int PIS_Id, bool Up)
        {
            PriceItemSettingChangeOrderParameter parm = new PriceItemSettingChangeOrderParameter() { OFF_Id = OFF_Id, PIS_Id = PIS_Id, Up = Up };
            // Up is forwarded unchanged, with no local check on the item's current position.
            return _callerBase.RestCall<bool>("/SettingsPriceItemSetting/ChangeOrder/" + "", parm, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            PriceItemSettingChangeOrderAlphaParameter parm = new PriceItemSettingChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling };
            // No PIS_Id is sent, only OFF_Id and falling.
            return _callerBase.RestCall<bool>("/SettingsPriceItemSetting/ChangeOrderAlpha/" + "", parm, null);
        }
        public List<Model.PriceItemSetting> Search(int OFF_Id, bool activeOnly)
        {
            PriceItemSettingSearchParameter parm = new PriceItemSettingSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly };
            return _callerBase.RestCall<List<Model.PriceItemSetting>>("/SettingsPriceItemSetting/Search/" + "", parm, null);
        }
        public Model.PriceItemSetting GetSingle(int OFF_Id, int PIS_Id)
        {
            PriceItemSettingGetSingleParameter parm = new PriceItemSettingGetSingleParameter() { OFF_Id = OFF_Id, PIS_Id = PIS_Id };
            return _callerBase.RestCall<Model.PriceItemSetting>("/SettingsPriceItemSetting/GetSingle/" + "", parm, null);
        }
        public void Save(Model.PriceItemSetting mod)
        {
            PriceItemSettingSaveParameter parm = new PriceItemSettingSaveParameter() { mod = mod };
            // The reply, typed as NoResult, is thrown away.
            _callerBase.RestCall<NoResult>("/SettingsPriceItemSetting/Save/" + "", parm, null);
        }
        public int SaveColumn(int OFF_Id, int PIO_Id, int PIO_PIC_Id, int PIO_PIS_Id, int PIO_Order, int PIO_Width, bool PIO_DoubleCheck)
        {
            PriceItemSettingSaveColumnParameter parm = new PriceItemSettingSaveColumnParameter() { OFF_Id = OFF_Id, PIO_Id = PIO_Id, PIO_PIC_Id = PIO_PIC_Id, PIO_PIS_Id = PIO_PIS_Id, PIO_Order = PIO_Order, PIO_Width = PIO_Width, PIO_DoubleCheck = PIO_DoubleCheck };
            // Seven values, including PIO_DoubleCheck, are copied one to one into the parameter
            // object, and the int reply is returned unchanged.
            return _callerBase.RestCall<int>("/SettingsPriceItemSetting/SaveColumn/" + "", parm, null);
        }
    }
}
