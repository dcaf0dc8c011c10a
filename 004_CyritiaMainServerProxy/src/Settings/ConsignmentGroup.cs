/*
 * Proxies consignment group maintenance for an OFF_Id: a blank record, search, single load, save,
 * active switch, reordering and deletion. There is no SetDefault here. Each method tests
 * LocalCall. If it is set, the method calls Server.Settings.ConsignmentGroup directly through
 * ServerReference. Otherwise it fills a ConsignmentGroup…Parameter with its arguments under the
 * same names and sends it with RestCall to /SettingsConsignmentGroup/ plus the method name. Return
 * types are identical in both branches.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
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
    public class ConsignmentGroup : CallerBase, IEditorDataAccess, IConsignmentGroup
    {
        /// <summary>
        /// Cast on each access. It throws InvalidCastException if UntypedServerReference is not a
        /// Server.Settings.ConsignmentGroup.
        /// </summary>
        private Cyritia.Main.Server.Settings.ConsignmentGroup ServerReference { get => (Cyritia.Main.Server.Settings.ConsignmentGroup)UntypedServerReference; }

        /// <summary>
        /// Builds the in-process server object from ConnectionSettings and CyritiaLogger, of the
        /// type ServerReference casts to.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Settings.ConsignmentGroup(ConnectionSettings, CyritiaLogger);
        }

        public Model.ConsignmentGroup GetNew(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetNew(OFF_Id);
            }
            else
            {
                var parameter = new ConsignmentGroupGetNewParameter
                {
                    OFF_Id = OFF_Id,
                };
                return RestCall<Model.ConsignmentGroup>("/SettingsConsignmentGroup/GetNew/", parameter);
            }
        }

        /// <summary>
        /// CGR_Active is passed through unchanged, so the same call activates or deactivates. The
        /// bool comes from the server side.
        /// </summary>
        public bool SetActive(int OFF_Id, int CGR_Id, bool CGR_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, CGR_Id, CGR_Active);
            }
            else
            {
                var parameter = new ConsignmentGroupSetActiveParameter
                {
                    OFF_Id = OFF_Id,
                    CGR_Id = CGR_Id,
                    CGR_Active = CGR_Active,
                };
                return RestCall<bool>("/SettingsConsignmentGroup/SetActive/", parameter);
            }
        }

        /// <summary>
        /// CheckDelete and Delete are separate requests with the same arguments. Nothing here ties
        /// them together, so a caller that wants the check must call it before Delete.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int CGR_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, CGR_Id);
            }
            else
            {
                var parameter = new ConsignmentGroupCheckDeleteParameter
                {
                    OFF_Id = OFF_Id,
                    CGR_Id = CGR_Id,
                };
                return RestCall<bool>("/SettingsConsignmentGroup/CheckDelete/", parameter);
            }
        }

        public bool Delete(int OFF_Id, int CGR_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, CGR_Id);
            }
            else
            {
                var parameter = new ConsignmentGroupDeleteParameter
                {
                    OFF_Id = OFF_Id,
                    CGR_Id = CGR_Id,
                };
                return RestCall<bool>("/SettingsConsignmentGroup/Delete/", parameter);
            }
        }

        /// <summary>
        /// Up is forwarded without interpretation. The proxy does no reordering of its own.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int CGR_Id, bool Up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, CGR_Id, Up);
            }
            else
            {
                var parameter = new ConsignmentGroupChangeOrderParameter
                {
                    OFF_Id = OFF_Id,
                    CGR_Id = CGR_Id,
                    Up = Up,
                };
                return RestCall<bool>("/SettingsConsignmentGroup/ChangeOrder/", parameter);
            }
        }

        /// <summary>
        /// Takes no CGR_Id, only OFF_Id and falling, so the arguments name no single group.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrderAlpha(OFF_Id, falling);
            }
            else
            {
                var parameter = new ConsignmentGroupChangeOrderAlphaParameter
                {
                    OFF_Id = OFF_Id,
                    falling = falling,
                };
                return RestCall<bool>("/SettingsConsignmentGroup/ChangeOrderAlpha/", parameter);
            }
        }

        /// <summary>
        /// The remote branch depends on RestCall deserializing the response into
        /// List&lt;Model.ConsignmentGroup&gt;.
        /// </summary>
        public List<Model.ConsignmentGroup> Search(int OFF_Id, bool activeOnly)
        {
            if (LocalCall)
            {
                return ServerReference.Search(OFF_Id, activeOnly);
            }
            else
            {
                var parameter = new ConsignmentGroupSearchParameter
                {
                    OFF_Id = OFF_Id,
                    activeOnly = activeOnly,
                };
                return RestCall<List<Model.ConsignmentGroup>>("/SettingsConsignmentGroup/Search/", parameter);
            }
        }

        /// <summary>
        /// Both OFF_Id and CGR_Id are sent, and the model is returned as the server side builds it.
        /// </summary>
        public Model.ConsignmentGroup GetSingle(int OFF_Id, int CGR_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, CGR_Id);
            }
            else
            {
                var parameter = new ConsignmentGroupGetSingleParameter
                {
                    OFF_Id = OFF_Id,
                    CGR_Id = CGR_Id,
                };
                return RestCall<Model.ConsignmentGroup>("/SettingsConsignmentGroup/GetSingle/", parameter);
            }
        }

        public void Save(Model.ConsignmentGroup mod)
        {
            if (LocalCall)
            {
                ServerReference.Save(mod);
            }
            else
            {
                var parameter = new ConsignmentGroupSaveParameter
                {
                    mod = mod,
                };
                // The NoResult value from RestCall is discarded, matching the void local branch.
                RestCall<NoResult>("/SettingsConsignmentGroup/Save/", parameter);
            }
        }
    }
}
