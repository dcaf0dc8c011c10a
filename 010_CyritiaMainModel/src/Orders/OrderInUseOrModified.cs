/*
 * Holds a user id and name, a time stamp, a page hash code and an Operation value. [Serializable]
 * allows runtime serialization, which also needs ModelBase to be serializable.
 */
namespace Cyritia.Main.Model.Orders {
    using System;

    [Serializable]
    public class OrderInUseOrModified: ModelBase {
        public int Id { get; set; } = 0; //UserId
        public DateTime TimeStamp { get; set; } = DateTime.MinValue;
        public string Username { get; set; }
        public int OrderPageHashCode { get; set; } = 0;
        public Operation Operation { get; set; }

        public OrderInUseOrModified() {
        }
    }
}
