using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyritia.Main.Message.Server.Library
{
    public delegate void NewMessage(List<ModelBase> models);

    public interface IMessageServiceV2
    {
        /// <summary>
        /// REG_Ids may be null. Subscription hashing skips a null list, and SameAs ignores REG_Ids
        /// entirely.
        /// </summary>
        bool Subscribe(string OFF_Guid, MessageType messageType, NewMessage messageDelegate, object referenceObject, List<int> REG_Ids = null);
        bool Unsubscribe(object obj);
        bool Send(string OFF_Guid, MessageType messageType, ModelBase model, List<int> REG_Ids = null);
        bool Send(string OFF_Guid, MessageType messageType, List<ModelBase> models, List<int> REG_Ids = null);

        void MessengerLogoff();
        bool MessengerLogin(string OFF_Guid, string OFF_Name, string USR_Guid, string employeeName);
        bool MessengerOfficeMessage(string USR_Guid, string employeeName, string OFF_Guid_Receiver, string OFF_Name_Receiver, string message);
        bool MessengerGroupMessage(string USR_Guid, string employeeName, string OFF_Guid_Receiver, string OFF_Name_Receiver, string groupId, string GroupName, string message);
        bool MessengerUserMessage(string USR_Guid, string employeeName, string USR_Id_Receiver, string employeeName_Receiver, string message);
        /// <summary>
        /// StatusTypes starts at 1, so an unset status field holds 0, which is not a named status.
        /// </summary>
        bool MessengerSetStatus(string USR_Guid, string employeeName, StatusTypes status);


        //This method allows us to setup the message server with a referencing url and/or a cancellation
        //token.  We do not pass an authentication token - this ensures that this library can be used by downstream
        //clients that cannot access System.IdentityServer (net 4.5 dependent) while system that CAN do so
        //can provide this token as a delegate
        void Initialize(string url, Func<Task<string>> tokenProvider);

        //For websites: we want to be able to use this service w/o dispatch client,
        //but dispatch client maintains two caches (client-side and REST).  First we need this one to call updates via event delegate...
        bool RefreshData(string OFF_Guid, int OFF_Id, int XXX_Id, int parentId, Model.RefreshDataMessage.DataTypes dataType, bool delete);

        void ClearEvents();

        event EventHandler Connected;
        event EventHandler Disconnected;

        event EventHandler<ChatMessageEventArgs> ChatMessageReceived;
        event EventHandler<ChatUserEventArgs> ChatUserUpdateReceived;

        int OutputQueueCount { get; }
        Task DisconnectAsync(bool disconnect);
        void ForceDisconnect();
        bool IsConnected { get; }

        int CurrentRunningLocalCacheUpdateTasks { get; }

        bool DirectReceiveData { get; set; }
        event SignalRMessageService.MessageServerLog MessageServerLogEvent;
        bool LogMessageServer { get; set; }
    }
}
