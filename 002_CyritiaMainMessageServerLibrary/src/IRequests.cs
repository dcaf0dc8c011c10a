/*
 * Declares asynchronous subscribe, unsubscribe and send requests keyed by OFF_Guid and a message
 * type string; USR_Guid identifies the subscriber, and the second forms add REG_Ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyritia.Main.Message.Server.Library
{
    public interface IRequests
    {
        Task SubscribeAsync(string OFF_Guid, string USR_Guid, string messageType);
        Task UnsubscribeAsync(string OFF_Guid, string USR_Guid, string messageType);
        Task SendData(string OFF_Guid, string messageType, object data);


        //Added versions that support the REG_Ids (for client AD applications)
        Task SubscribeAsync2(string OFF_Guid, string USR_Guid, string messageType, List<int> REG_Ids);
        Task UnsubscribeAsync2(string OFF_Guid, string USR_Guid, string messageType, List<int> REG_Ids);
        /// <summary>
        /// REG_Ids come last here, whereas ReceiveData2 in IEvents takes them before the data.
        /// </summary>
        Task SendData2(string OFF_Guid, string messageType, object data, List<int> REG_Ids);
    }
}
