/*
 * Proxies terminal message operations for an OFF_Id: creating a blank record, searching, loading,
 * saving, switching active state, choosing a default, reordering and deleting. Each method checks
 * LocalCall. If it is set, the method calls Server.Registers.TerminalMessage directly through
 * ServerReference. Otherwise it wraps its arguments in the matching TerminalMessage…Parameter and
 * sends it with RestCall to /RegistersTerminalMessage/ plus the method name. The class declares no
 * fields, so whatever state exists lives in CallerBase or on the server side.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Registers;
using Cyritia.Main.ServerProxy.Interfaces.Registers;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Models;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class TerminalMessage : CallerBase, IEditorDataAccess, ITerminalMessage
    {
        /// <summary>
        /// The cast runs on every access. It throws InvalidCastException if UntypedServerReference
        /// holds any other type than Server.Registers.TerminalMessage, which is the type built
        /// below.
        /// </summary>
        private Cyritia.Main.Server.Registers.TerminalMessage ServerReference { get => (Cyritia.Main.Server.Registers.TerminalMessage)UntypedServerReference; }

        /// <summary>
        /// Constructs the server-side TerminalMessage from the inherited ConnectionSettings and
        /// CyritiaLogger.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Registers.TerminalMessage(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Only OFF_Id is sent. The returned model comes entirely from the server side in both
        /// branches.
        /// </summary>
        public Model.TerminalMessage GetNew(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetNew(OFF_Id);
            }
            else
            {
                var parameter = new TerminalMessageGetNewParameter
                {
                    OFF_Id = OFF_Id,
                };
                return RestCall<Model.TerminalMessage>("/RegistersTerminalMessage/GetNew/", parameter);
            }
        }

        /// <summary>
        /// Returns a list of TerminalMessage models rather than a flag. The remote branch asks
        /// RestCall for the same List type, so callers get a list either way.
        /// </summary>
        public List<Model.TerminalMessage> SetDefault(int OFF_Id, int TME_Id)
        {
            if (LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, TME_Id);
            }
            else
            {
                var parameter = new TerminalMessageSetDefaultParameter
                {
                    OFF_Id = OFF_Id,
                    TME_Id = TME_Id,
                };
                return RestCall<List<Model.TerminalMessage>>("/RegistersTerminalMessage/SetDefault/", parameter);
            }
        }

        /// <summary>
        /// TME_Active is forwarded unchanged, so this one call covers both switching on and
        /// switching off. The bool result is whatever the server side returns.
        /// </summary>
        public bool SetActive(int OFF_Id, int TME_Id, bool TME_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, TME_Id, TME_Active);
            }
            else
            {
                var parameter = new TerminalMessageSetActiveParameter
                {
                    OFF_Id = OFF_Id,
                    TME_Id = TME_Id,
                    TME_Active = TME_Active,
                };
                return RestCall<bool>("/RegistersTerminalMessage/SetActive/", parameter);
            }
        }

        /// <summary>
        /// CheckDelete and Delete take the same two ids and are independent calls. Delete does not
        /// run CheckDelete first, so any check before deleting is up to the caller.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int TME_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, TME_Id);
            }
            else
            {
                var parameter = new TerminalMessageCheckDeleteParameter
                {
                    OFF_Id = OFF_Id,
                    TME_Id = TME_Id,
                };
                return RestCall<bool>("/RegistersTerminalMessage/CheckDelete/", parameter);
            }
        }

        public bool Delete(int OFF_Id, int TME_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, TME_Id);
            }
            else
            {
                var parameter = new TerminalMessageDeleteParameter
                {
                    OFF_Id = OFF_Id,
                    TME_Id = TME_Id,
                };
                return RestCall<bool>("/RegistersTerminalMessage/Delete/", parameter);
            }
        }

        /// <summary>
        /// Up is forwarded as is and is not interpreted here. The result is the server's bool.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int TME_Id, bool Up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, TME_Id, Up);
            }
            else
            {
                var parameter = new TerminalMessageChangeOrderParameter
                {
                    OFF_Id = OFF_Id,
                    TME_Id = TME_Id,
                    Up = Up,
                };
                return RestCall<bool>("/RegistersTerminalMessage/ChangeOrder/", parameter);
            }
        }

        /// <summary>
        /// Carries no TME_Id, only OFF_Id and falling, so the arguments name no single message.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrderAlpha(OFF_Id, falling);
            }
            else
            {
                var parameter = new TerminalMessageChangeOrderAlphaParameter
                {
                    OFF_Id = OFF_Id,
                    falling = falling,
                };
                return RestCall<bool>("/RegistersTerminalMessage/ChangeOrderAlpha/", parameter);
            }
        }

        /// <summary>
        /// activeOnly goes through unchanged. The remote branch relies on RestCall to turn the
        /// response into List&lt;Model.TerminalMessage&gt;.
        /// </summary>
        public List<Model.TerminalMessage> Search(int OFF_Id, bool activeOnly)
        {
            if (LocalCall)
            {
                return ServerReference.Search(OFF_Id, activeOnly);
            }
            else
            {
                var parameter = new TerminalMessageSearchParameter
                {
                    OFF_Id = OFF_Id,
                    activeOnly = activeOnly,
                };
                return RestCall<List<Model.TerminalMessage>>("/RegistersTerminalMessage/Search/", parameter);
            }
        }

        /// <summary>
        /// Both ids are required. The model returned is whatever the server side produces for that
        /// pair.
        /// </summary>
        public Model.TerminalMessage GetSingle(int OFF_Id, int TME_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, TME_Id);
            }
            else
            {
                var parameter = new TerminalMessageGetSingleParameter
                {
                    OFF_Id = OFF_Id,
                    TME_Id = TME_Id,
                };
                return RestCall<Model.TerminalMessage>("/RegistersTerminalMessage/GetSingle/", parameter);
            }
        }

        /// <summary>
        /// Save returns nothing. Locally it calls the server Save. Remotely it posts the model and
        /// requests NoResult, and that result is discarded.
        /// </summary>
        public void Save(Model.TerminalMessage mod)
        {
            if (LocalCall)
            {
                ServerReference.Save(mod);
            }
            else
            {
                var parameter = new TerminalMessageSaveParameter
                {
                    mod = mod,
                };
                RestCall<NoResult>("/RegistersTerminalMessage/Save/", parameter);
            }
        }
    }
}
