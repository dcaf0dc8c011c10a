/*
 * Value struct that ties a route id to its from and to hub ids and to a ROG_Id.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.AutoDispatch
{
    public struct RouteGroup
    {
        public int ROU_Id             { get; set; }
        public int HUB_Id_From        { get; set; }
        public int HUB_Id_To          { get; set; }
        public int ROG_Id             { get; set; }
    }
}
