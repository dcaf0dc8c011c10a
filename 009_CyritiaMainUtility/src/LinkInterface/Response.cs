/*
 * Data contracts for link messages. One carries a message's id, sender, receiver and payload text.
 * The other is the reply to a send, saying whether the call was answered directly, the message was
 * stored, or an error occurred.
 */
using System.Runtime.Serialization;

namespace Cyritia.Main.Utility.LinkInterface
{
    [DataContract]
    public class MessageData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Sender { get; set; }

        [DataMember]
        public string Receiver { get; set; }

        [DataMember]
        public string Data { get; set; }
    }

    [DataContract]
    public class SendMessageResponseData
    {
        [DataMember]
        public ActionTypes Action { get; set; }

        [DataMember]
        public string Response { get; set; }

        public enum ActionTypes
        {
            DirectCallWithResponse = 1,
            MessageStored = 2,
            Error = 3,
        }
    }
}
