/*
 * Carries the RouteOptimizerSetting editing operations of IRouteOptimizerSetting and
 * IEditorDataAccess to an injected ICallerBase, using one route under
 * /SettingsRouteOptimizerSetting/ per method. Each method builds a fresh parameter object, copies
 * its arguments into it and returns the typed result of RestCall as is. Besides the usual calls
 * keyed by OFF_Id and ROS_Id, SaveColumn sends a separate group of ROO_ values and returns an int.
 * The instance holds nothing but the caller, so the methods may be used in any order.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class RouteOptimizerSetting : IEditorDataAccess, IRouteOptimizerSetting
    {
        /// <summary>
        /// This is the only field; no method reassigns it, and each method reads it once.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public RouteOptimizerSetting(ICallerBase callerBase)
        {
            // A null argument is accepted here, and the resulting NullReferenceException appears
            // only on the first call that uses it.
            _callerBase = callerBase;
        }

        public Cyritia.Main.Model.RouteOptimizerSetting GetNew(int OFF_Id)
        {
            RouteOptimizerSettingGetNewParameter parameters = new RouteOptimizerSettingGetNewParameter();
            parameters.OFF_Id = OFF_Id;
            
            // The model type is fully qualified because, inside this class, the bare name
            // RouteOptimizerSetting resolves to the proxy class itself.
            return _callerBase.RestCall<Cyritia.Main.Model.RouteOptimizerSetting>("/SettingsRouteOptimizerSetting/GetNew/", parameters);
        }

        public List<Cyritia.Main.Model.RouteOptimizerSetting> SetDefault(int OFF_Id, int ROS_Id)
        {
            RouteOptimizerSettingSetDefaultParameter parameters = new RouteOptimizerSettingSetDefaultParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.ROS_Id = ROS_Id;
            
            // This returns a List of RouteOptimizerSetting from the call rather than a bool; for
            // example, SetDefault(1, 3) sends OFF_Id 1 and ROS_Id 3.
            return _callerBase.RestCall<List<Cyritia.Main.Model.RouteOptimizerSetting>>("/SettingsRouteOptimizerSetting/SetDefault/", parameters);
        }

        public bool SetActive(int OFF_Id, int ROS_Id, bool ROS_Active)
        {
            RouteOptimizerSettingSetActiveParameter parameters = new RouteOptimizerSettingSetActiveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.ROS_Id = ROS_Id;
            parameters.ROS_Active = ROS_Active;
            
            // ROS_Active is passed through exactly as given, so repeating the current state still
            // triggers a call.
            return _callerBase.RestCall<bool>("/SettingsRouteOptimizerSetting/SetActive/", parameters);
        }

        public bool CheckDelete(int OFF_Id, int ROS_Id)
        {
            RouteOptimizerSettingCheckDeleteParameter parameters = new RouteOptimizerSettingCheckDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.ROS_Id = ROS_Id;
            
            return _callerBase.RestCall<bool>("/SettingsRouteOptimizerSetting/CheckDelete/", parameters);
        }

        public bool Delete(int OFF_Id, int ROS_Id)
        {
            RouteOptimizerSettingDeleteParameter parameters = new RouteOptimizerSettingDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.ROS_Id = ROS_Id;
            
            // Delete and CheckDelete are independent, and Delete does not call CheckDelete before
            // sending.
            return _callerBase.RestCall<bool>("/SettingsRouteOptimizerSetting/Delete/", parameters);
        }

        /// <summary>
        /// SaveColumn works on ROO_ values rather than a RouteOptimizerSetting model. Unlike Save,
        /// it returns an int, which comes straight from RestCall.
        /// </summary>
        public int SaveColumn(int OFF_Id, int ROO_Id, int ROO_ROC_Id, int ROO_ROS_Id, int ROO_Order, int ROO_Width)
        {
            RouteOptimizerSettingSaveColumnParameter parameters = new RouteOptimizerSettingSaveColumnParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.ROO_Id = ROO_Id;
            parameters.ROO_ROC_Id = ROO_ROC_Id;
            parameters.ROO_ROS_Id = ROO_ROS_Id;
            parameters.ROO_Order = ROO_Order;
            parameters.ROO_Width = ROO_Width;
            
            // Six ints are copied across, with none checked or defaulted, so ROO_Order and
            // ROO_Width arrive as given, including zero or negative values.
            return _callerBase.RestCall<int>("/SettingsRouteOptimizerSetting/SaveColumn/", parameters);
        }

        public bool ChangeOrder(int OFF_Id, int ROS_Id, bool Up)
        {
            RouteOptimizerSettingChangeOrderParameter parameters = new RouteOptimizerSettingChangeOrderParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.ROS_Id = ROS_Id;
            parameters.Up = Up;
            
            // Up is forwarded without a check against the first or last position.
            return _callerBase.RestCall<bool>("/SettingsRouteOptimizerSetting/ChangeOrder/", parameters);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            RouteOptimizerSettingChangeOrderAlphaParameter parameters = new RouteOptimizerSettingChangeOrderAlphaParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.falling = falling;
            
            // Only OFF_Id and falling are sent; no ROS_Id is involved.
            return _callerBase.RestCall<bool>("/SettingsRouteOptimizerSetting/ChangeOrderAlpha/", parameters);
        }

        public List<Cyritia.Main.Model.RouteOptimizerSetting> Search(int OFF_Id, bool activeOnly)
        {
            RouteOptimizerSettingSearchParameter parameters = new RouteOptimizerSettingSearchParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.activeOnly = activeOnly;
            
            // activeOnly is always sent, whether it is true or false.
            return _callerBase.RestCall<List<Cyritia.Main.Model.RouteOptimizerSetting>>("/SettingsRouteOptimizerSetting/Search/", parameters);
        }

        public Cyritia.Main.Model.RouteOptimizerSetting GetSingle(int OFF_Id, int ROS_Id)
        {
            RouteOptimizerSettingGetSingleParameter parameters = new RouteOptimizerSettingGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.ROS_Id = ROS_Id;
            
            // The object from RestCall is returned without any null or not-found handling here.
            return _callerBase.RestCall<Cyritia.Main.Model.RouteOptimizerSetting>("/SettingsRouteOptimizerSetting/GetSingle/", parameters);
        }

        public void Save(Cyritia.Main.Model.RouteOptimizerSetting mod)
        {
            RouteOptimizerSettingSaveParameter parameters = new RouteOptimizerSettingSaveParameter();
            parameters.mod = mod;
            
            // Typed to NoResult, with the value dropped, so Save returns nothing to its caller.
            _callerBase.RestCall<NoResult>("/SettingsRouteOptimizerSetting/Save/", parameters);
        }
    }
}
