using Cyritia.Main.Model.Location;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.Cache;
using Cyritia.Main.Utility.Context;

namespace Cyritia.Main.Model.Order
{
    /// <summary>
    /// Gives every order model a common integer key that maps onto its own table's Id column.
    /// </summary>
    public abstract class OrderModelBase : ModelBase
    {
        public abstract int Id { get; set; }

    }
}
