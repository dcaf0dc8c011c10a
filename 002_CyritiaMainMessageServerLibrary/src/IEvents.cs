/*
 * Declares four asynchronous callbacks: a connection notice, a user array refresh, and data
 * delivery by OFF_Guid and message type, whose second form also carries REG_Ids.
 */
using Newtonsoft.Json.Converters;
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyritia.Main.Message.Server.Library
{
    public interface IEvents
    {
        Task Connected();
        Task RefreshCurrentUserList(User[] usrs);
        Task ReceiveData(string OFF_Guid, string messageType, object data);  //For compatibility reasons, we need to maintain existing messages
        Task ReceiveData2(string OFF_Guid, string messageType, List<int> REG_Ids, object data);
    }
}
