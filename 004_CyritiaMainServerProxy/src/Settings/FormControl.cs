/*
 * Proxies form control settings. The read methods return DataSets and the write methods return an
 * int or a bool. Each method either calls Server.Settings.FormControl through ServerReference when
 * LocalCall is set, or builds a FormControl…Parameter with identically named properties and sends
 * it through RestCall to /SettingsFormControl/ plus the method name. The reads are keyed by FOR_Id
 * or FOS_Id. The writes take FOS_ and FUC_ prefixed values.
 */
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Settings;
using Cyritia.Main.ServerProxy.Interfaces.Settings;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Models;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class FormControl : CallerBase, IFormControl
    {
        /// <summary>
        /// Cast on every access. It throws InvalidCastException if UntypedServerReference holds
        /// something other than Server.Settings.FormControl.
        /// </summary>
        private Cyritia.Main.Server.Settings.FormControl ServerReference { get => (Cyritia.Main.Server.Settings.FormControl)UntypedServerReference; }

        /// <summary>
        /// Builds the server object from ConnectionSettings and CyritiaLogger. It is the same type
        /// that ServerReference casts to.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Settings.FormControl(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Returns a DataSet in both branches. The remote branch relies on RestCall deserializing
        /// into DataSet.
        /// </summary>
        public DataSet GetAll(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id);
            }
            else
            {
                var parameter = new FormControlGetAllParameter
                {
                    OFF_Id = OFF_Id,
                };
                return RestCall<DataSet>("/SettingsFormControl/GetAll/", parameter);
            }
        }

        /// <summary>
        /// Returns a DataSet, not a model, for the OFF_Id and FOR_Id pair.
        /// </summary>
        public DataSet GetSingle(int OFF_Id, int FOR_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, FOR_Id);
            }
            else
            {
                var parameter = new FormControlGetSingleParameter
                {
                    OFF_Id = OFF_Id,
                    FOR_Id = FOR_Id,
                };
                return RestCall<DataSet>("/SettingsFormControl/GetSingle/", parameter);
            }
        }

        /// <summary>
        /// Keyed by FOS_Id, while GetSingle and GetDefaultControlsForForm take FOR_Id. Passing one
        /// id where the other belongs still compiles, because both are int.
        /// </summary>
        public DataSet GetAllControlsForSetting(int OFF_Id, int FOS_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllControlsForSetting(OFF_Id, FOS_Id);
            }
            else
            {
                var parameter = new FormControlGetAllControlsForSettingParameter
                {
                    OFF_Id = OFF_Id,
                    FOS_Id = FOS_Id,
                };
                return RestCall<DataSet>("/SettingsFormControl/GetAllControlsForSetting/", parameter);
            }
        }

        /// <summary>
        /// Takes FOR_Id, the same argument that ResetControls below takes.
        /// </summary>
        public DataSet GetDefaultControlsForForm(int OFF_Id, int FOR_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetDefaultControlsForForm(OFF_Id, FOR_Id);
            }
            else
            {
                var parameter = new FormControlGetDefaultControlsForFormParameter
                {
                    OFF_Id = OFF_Id,
                    FOR_Id = FOR_Id,
                };
                return RestCall<DataSet>("/SettingsFormControl/GetDefaultControlsForForm/", parameter);
            }
        }

        /// <summary>
        /// Returns the server's int in either branch. All four arguments go through unchanged,
        /// including a null FOS_Name.
        /// </summary>
        public int Save(int OFF_Id, int FOS_Id, int FOS_FOR_Id, string FOS_Name)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, FOS_Id, FOS_FOR_Id, FOS_Name);
            }
            else
            {
                var parameter = new FormControlSaveParameter
                {
                    OFF_Id = OFF_Id,
                    FOS_Id = FOS_Id,
                    FOS_FOR_Id = FOS_FOR_Id,
                    FOS_Name = FOS_Name,
                };
                return RestCall<int>("/SettingsFormControl/Save/", parameter);
            }
        }

        /// <summary>
        /// Ten arguments, five int and five bool, are copied one for one into the local call and
        /// into the parameter object. Transposing two of the same type would still compile, so both
        /// lists must stay in the same order as this signature.
        /// </summary>
        public bool SaveUserControl(
            int OFF_Id,
            int FUC_Id,
            int FUC_FOS_Id,
            int FUC_FOC_Id,
            int FUC_Order,
            bool FUC_Mandatory,
            bool FUC_MajorStop,
            bool FUC_CasingUpper,
            bool FUC_Visible,
            bool FUC_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SaveUserControl(
                    OFF_Id,
                    FUC_Id,
                    FUC_FOS_Id,
                    FUC_FOC_Id,
                    FUC_Order,
                    FUC_Mandatory,
                    FUC_MajorStop,
                    FUC_CasingUpper,
                    FUC_Visible,
                    FUC_Active);
            }
            else
            {
                var parameter = new FormControlSaveUserControlParameter
                {
                    OFF_Id = OFF_Id,
                    FUC_Id = FUC_Id,
                    FUC_FOS_Id = FUC_FOS_Id,
                    FUC_FOC_Id = FUC_FOC_Id,
                    FUC_Order = FUC_Order,
                    FUC_Mandatory = FUC_Mandatory,
                    FUC_MajorStop = FUC_MajorStop,
                    FUC_CasingUpper = FUC_CasingUpper,
                    FUC_Visible = FUC_Visible,
                    FUC_Active = FUC_Active,
                };
                return RestCall<bool>("/SettingsFormControl/SaveUserControl/", parameter);
            }
        }

        /// <summary>
        /// Sends OFF_Id and FOR_Id and returns the server's bool unchanged.
        /// </summary>
        public bool ResetControls(int OFF_Id, int FOR_Id)
        {
            if (LocalCall)
            {
                return ServerReference.ResetControls(OFF_Id, FOR_Id);
            }
            else
            {
                var parameter = new FormControlResetControlsParameter
                {
                    OFF_Id = OFF_Id,
                    FOR_Id = FOR_Id,
                };
                return RestCall<bool>("/SettingsFormControl/ResetControls/", parameter);
            }
        }
    }
}
