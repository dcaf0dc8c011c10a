/*
 * Records a subscription's office, group, user, message type, callback, owner object and REG_Ids;
 * equality and hashing use only type, office, group, user and owner.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Message.Server.Library
{
    // Keep track of subscriptions for reconnects
    internal class Subscription
    {
        public string OfficeGuid { get; set; }
        public string GroupId { get; set; }
        public string UserId { get; set; }
        public MessageType SubscriptionType { get; set; }
        public NewMessage NewMessageDelegate { get; set; }
        public object ReferenceObject { get; set; }
        public List<int> REG_Ids { get; set; }

        public override bool Equals(object obj)
        {
            var s = obj as Subscription;

            if (s == null)
                return false;

            return SameAs(s);
        }

        public override int GetHashCode()
        {
            int hash = 23;
            hash = hash * 31 + SubscriptionType.GetHashCode();
            // Each step adds one of the fields SameAs compares by default, so equal subscriptions
            // hash alike; a null field makes the nullable sum null, which ?? turns into 0 before
            // the next field is added.
            hash = (hash * 31 + OfficeGuid?.GetHashCode()) ?? 0;
            hash = (hash * 31 + GroupId?.GetHashCode()) ?? 0;
            hash = (hash * 31 + UserId?.GetHashCode()) ?? 0;
            hash = (hash * 31 + ReferenceObject?.GetHashCode()) ?? 0;

            return hash;
        }

        /// <summary>
        /// With checkReferenceObject false, subscriptions from different owners match when type,
        /// office, group and user agree; strings compare by value, ReferenceObject by reference.
        /// </summary>
        public bool SameAs(Subscription s, bool checkReferenceObject = true)
        {
            //REG_IDs don't need to be the same for a subscription to be considered the same
            return SubscriptionType == s.SubscriptionType &&
                   OfficeGuid == s.OfficeGuid &&
                   GroupId == s.GroupId &&
                   UserId == s.UserId &&
                   ((!checkReferenceObject) || (ReferenceObject == s.ReferenceObject));
        }
    }
}
