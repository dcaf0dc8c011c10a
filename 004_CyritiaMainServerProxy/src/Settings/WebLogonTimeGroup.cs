/*
 * Proxies web logon time group maintenance for an OFF_Id: blank record, active switch, reordering,
 * delete check, deletion, search, single load and save. Each method checks LocalCall. If it is
 * set, the method calls Server.Settings.WebLogonTimeGroup through ServerReference. Otherwise it
 * fills a WebLogonTimeGroup…Parameter and posts it with RestCall to /SettingsWebLogonTimeGroup/
 * plus the method name. The id appears as wlg_Id in most methods and as WLG_Id in ChangeOrder. The
 * parameter classes use the same spelling as each method.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using System.Threading.Tasks; using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Settings;
using Cyritia.Main.ServerProxy.Interfaces.Settings;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class WebLogonTimeGroup : CallerBase, IEditorDataAccess, IWebLogonTimeGroup
    {
        /// <summary>
        /// Cast on every access. It throws InvalidCastException if UntypedServerReference holds any
        /// type other than Server.Settings.WebLogonTimeGroup.
        /// </summary>
        private Cyritia.Main.Server.Settings.WebLogonTimeGroup ServerReference { get => (Cyritia.Main.Server.Settings.WebLogonTimeGroup)UntypedServerReference; }

        /// <summary>
        /// Builds the server object from ConnectionSettings and CyritiaLogger. It is the type
        /// ServerReference expects.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Settings.WebLogonTimeGroup(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Only OFF_Id is sent. The returned model comes from the server side.
        /// </summary>
        public Model.WebLogonTimeGroup GetNew(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetNew(OFF_Id);
            }
            else
            {
                var parameter = new WebLogonTimeGroupGetNewParameter
                {
                    OFF_Id = OFF_Id,
                };
                return RestCall<Model.WebLogonTimeGroup>("/SettingsWebLogonTimeGroup/GetNew/", parameter);
            }
        }

        /// <summary>
        /// wlg_Active is forwarded unchanged, so the call both enables and disables. The result is
        /// the server's bool.
        /// </summary>
        public bool SetActive(int OFF_Id, int wlg_Id, bool wlg_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, wlg_Id, wlg_Active);
            }
            else
            {
                var parameter = new WebLogonTimeGroupSetActiveParameter
                {
                    OFF_Id = OFF_Id,
                    wlg_Id = wlg_Id,
                    wlg_Active = wlg_Active,
                };
                return RestCall<bool>("/SettingsWebLogonTimeGroup/SetActive/", parameter);
            }
        }

        /// <summary>
        /// The parameter property here is WLG_Id, in capitals, unlike the wlg_Id used by the other
        /// parameter classes in this proxy. Up is forwarded without interpretation.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int WLG_Id, bool Up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, WLG_Id, Up);
            }
            else
            {
                var parameter = new WebLogonTimeGroupChangeOrderParameter
                {
                    OFF_Id = OFF_Id,
                    WLG_Id = WLG_Id,
                    Up = Up,
                };
                return RestCall<bool>("/SettingsWebLogonTimeGroup/ChangeOrder/", parameter);
            }
        }

        /// <summary>
        /// Sends OFF_Id and falling only. No group id is sent.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrderAlpha(OFF_Id, falling);
            }
            else
            {
                var parameter = new WebLogonTimeGroupChangeOrderAlphaParameter
                {
                    OFF_Id = OFF_Id,
                    falling = falling,
                };
                return RestCall<bool>("/SettingsWebLogonTimeGroup/ChangeOrderAlpha/", parameter);
            }
        }

        /// <summary>
        /// CheckDelete and Delete below take the same arguments and run independently. Delete does
        /// not call CheckDelete.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int wlg_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, wlg_Id);
            }
            else
            {
                var parameter = new WebLogonTimeGroupCheckDeleteParameter
                {
                    OFF_Id = OFF_Id,
                    wlg_Id = wlg_Id,
                };
                return RestCall<bool>("/SettingsWebLogonTimeGroup/CheckDelete/", parameter);
            }
        }

        public bool Delete(int OFF_Id, int wlg_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, wlg_Id);
            }
            else
            {
                var parameter = new WebLogonTimeGroupDeleteParameter
                {
                    OFF_Id = OFF_Id,
                    wlg_Id = wlg_Id,
                };
                return RestCall<bool>("/SettingsWebLogonTimeGroup/Delete/", parameter);
            }
        }

        /// <summary>
        /// The remote branch relies on RestCall to build List&lt;Model.WebLogonTimeGroup&gt; from
        /// the response.
        /// </summary>
        public List<Model.WebLogonTimeGroup> Search(int OFF_Id, bool activeOnly)
        {
            if (LocalCall)
            {
                return ServerReference.Search(OFF_Id, activeOnly);
            }
            else
            {
                var parameter = new WebLogonTimeGroupSearchParameter
                {
                    OFF_Id = OFF_Id,
                    activeOnly = activeOnly,
                };
                return RestCall<List<Model.WebLogonTimeGroup>>("/SettingsWebLogonTimeGroup/Search/", parameter);
            }
        }

        /// <summary>
        /// Both ids are sent, and the model is returned exactly as the server side produces it.
        /// </summary>
        public Model.WebLogonTimeGroup GetSingle(int OFF_Id, int wlg_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, wlg_Id);
            }
            else
            {
                var parameter = new WebLogonTimeGroupGetSingleParameter
                {
                    OFF_Id = OFF_Id,
                    wlg_Id = wlg_Id,
                };
                return RestCall<Model.WebLogonTimeGroup>("/SettingsWebLogonTimeGroup/GetSingle/", parameter);
            }
        }

        /// <summary>
        /// Nothing is returned. The remote branch requests NoResult and discards it.
        /// </summary>
        public void Save(Model.WebLogonTimeGroup mod)
        {
            if (LocalCall)
            {
                ServerReference.Save(mod);
            }
            else
            {
                var parameter = new WebLogonTimeGroupSaveParameter
                {
                    mod = mod,
                };
                RestCall<NoResult>("/SettingsWebLogonTimeGroup/Save/", parameter);
            }
        }
    }
}
