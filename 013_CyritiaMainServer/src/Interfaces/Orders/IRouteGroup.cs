/*
 * Declares the route group register, with the same shape as the route register but without
 * exports: blank model, default and active flags, guarded deletion, ordering, search by active
 * state, single fetch and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IRouteGroup
    {
        RouteGroup GetNew(int OFF_Id);
        /// <summary>
        /// Returns the list of route groups rather than a bool.
        /// </summary>
        List<RouteGroup> SetDefault(int OFF_Id, int ROG_Id);
        bool SetActive(int OFF_Id, int ROG_Id, bool ROG_Active);
        bool CheckDelete(int OFF_Id, int ROG_Id);
        bool Delete(int OFF_Id, int ROG_Id);
        bool ChangeOrder(int OFF_Id, int ROG_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<RouteGroup> Search(int OFF_Id, bool activeOnly);
        RouteGroup GetSingle(int OFF_Id, int ROG_Id);
        void Save(RouteGroup mod);
    }
}
