/*
 * Holds OFF_Id plus the PLI_Ids and PLS_Ids integer lists, both null unless assigned.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceListServiceListsParameter
    {
        public int OFF_Id { get; set; }
        public List<int> PLI_Ids { get; set; }
        public List<int> PLS_Ids { get; set; }

    }
}
