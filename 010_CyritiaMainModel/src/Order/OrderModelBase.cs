/*
 * Adds an abstract Id that each order model maps to its own key column.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public abstract class OrderModelBase : ModelBase
    {
        public abstract int Id { get; set; }

    }
}
