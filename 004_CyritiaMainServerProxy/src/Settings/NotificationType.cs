/*
 * Proxies notification type maintenance for an OFF_Id. It offers the same operation set as the
 * terminal message proxy, SetDefault included. Every method checks LocalCall. If it is set, the
 * method calls Server.Settings.NotificationType through ServerReference. Otherwise it copies its
 * arguments into a NotificationType…Parameter whose property names match the arguments, and sends
 * it with RestCall to /SettingsNotificationType/ plus the method name. Each method returns the
 * same type by either route.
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
    public class NotificationType : CallerBase, IEditorDataAccess, INotificationType
    {
        /// <summary>
        /// The cast runs on each access. It throws InvalidCastException if UntypedServerReference
        /// is not a Server.Settings.NotificationType.
        /// </summary>
        private Cyritia.Main.Server.Settings.NotificationType ServerReference { get => (Cyritia.Main.Server.Settings.NotificationType)UntypedServerReference; }

        /// <summary>
        /// Constructs the server object from the inherited ConnectionSettings and CyritiaLogger.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Settings.NotificationType(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Sends only OFF_Id. The new model is whatever the server side builds.
        /// </summary>
        public Model.NotificationType GetNew(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetNew(OFF_Id);
            }
            else
            {
                var parameter = new NotificationTypeGetNewParameter
                {
                    OFF_Id = OFF_Id,
                };
                return RestCall<Model.NotificationType>("/SettingsNotificationType/GetNew/", parameter);
            }
        }

        /// <summary>
        /// Returns a List of NotificationType models rather than a bool. The remote branch requests
        /// that same List type from RestCall.
        /// </summary>
        public List<Model.NotificationType> SetDefault(int OFF_Id, int NOT_Id)
        {
            if (LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, NOT_Id);
            }
            else
            {
                var parameter = new NotificationTypeSetDefaultParameter
                {
                    OFF_Id = OFF_Id,
                    NOT_Id = NOT_Id,
                };
                return RestCall<List<Model.NotificationType>>("/SettingsNotificationType/SetDefault/", parameter);
            }
        }

        /// <summary>
        /// NOT_Active is forwarded unchanged, so one call serves both states. The bool result is
        /// the server's.
        /// </summary>
        public bool SetActive(int OFF_Id, int NOT_Id, bool NOT_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, NOT_Id, NOT_Active);
            }
            else
            {
                var parameter = new NotificationTypeSetActiveParameter
                {
                    OFF_Id = OFF_Id,
                    NOT_Id = NOT_Id,
                    NOT_Active = NOT_Active,
                };
                return RestCall<bool>("/SettingsNotificationType/SetActive/", parameter);
            }
        }

        /// <summary>
        /// CheckDelete and Delete carry the same ids but are unrelated calls. Delete does not
        /// consult CheckDelete, so the caller decides whether to check first.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int NOT_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, NOT_Id);
            }
            else
            {
                var parameter = new NotificationTypeCheckDeleteParameter
                {
                    OFF_Id = OFF_Id,
                    NOT_Id = NOT_Id,
                };
                return RestCall<bool>("/SettingsNotificationType/CheckDelete/", parameter);
            }
        }

        public bool Delete(int OFF_Id, int NOT_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, NOT_Id);
            }
            else
            {
                var parameter = new NotificationTypeDeleteParameter
                {
                    OFF_Id = OFF_Id,
                    NOT_Id = NOT_Id,
                };
                return RestCall<bool>("/SettingsNotificationType/Delete/", parameter);
            }
        }

        /// <summary>
        /// Up goes through as is. No ordering logic exists in this proxy.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int NOT_Id, bool Up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, NOT_Id, Up);
            }
            else
            {
                var parameter = new NotificationTypeChangeOrderParameter
                {
                    OFF_Id = OFF_Id,
                    NOT_Id = NOT_Id,
                    Up = Up,
                };
                return RestCall<bool>("/SettingsNotificationType/ChangeOrder/", parameter);
            }
        }

        /// <summary>
        /// Only OFF_Id and falling are sent. No NOT_Id is sent, so no single type is named.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrderAlpha(OFF_Id, falling);
            }
            else
            {
                var parameter = new NotificationTypeChangeOrderAlphaParameter
                {
                    OFF_Id = OFF_Id,
                    falling = falling,
                };
                return RestCall<bool>("/SettingsNotificationType/ChangeOrderAlpha/", parameter);
            }
        }

        /// <summary>
        /// The remote branch depends on RestCall to produce List&lt;Model.NotificationType&gt; from
        /// the response.
        /// </summary>
        public List<Model.NotificationType> Search(int OFF_Id, bool activeOnly)
        {
            if (LocalCall)
            {
                return ServerReference.Search(OFF_Id, activeOnly);
            }
            else
            {
                var parameter = new NotificationTypeSearchParameter
                {
                    OFF_Id = OFF_Id,
                    activeOnly = activeOnly,
                };
                return RestCall<List<Model.NotificationType>>("/SettingsNotificationType/Search/", parameter);
            }
        }

        /// <summary>
        /// Requires both ids and returns the server's model for that pair.
        /// </summary>
        public Model.NotificationType GetSingle(int OFF_Id, int NOT_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, NOT_Id);
            }
            else
            {
                var parameter = new NotificationTypeGetSingleParameter
                {
                    OFF_Id = OFF_Id,
                    NOT_Id = NOT_Id,
                };
                return RestCall<Model.NotificationType>("/SettingsNotificationType/GetSingle/", parameter);
            }
        }

        /// <summary>
        /// Void in both branches. The NoResult from RestCall is ignored.
        /// </summary>
        public void Save(Model.NotificationType mod)
        {
            if (LocalCall)
            {
                ServerReference.Save(mod);
            }
            else
            {
                var parameter = new NotificationTypeSaveParameter
                {
                    mod = mod,
                };
                RestCall<NoResult>("/SettingsNotificationType/Save/", parameter);
            }
        }
    }
}
