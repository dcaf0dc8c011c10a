/*
 * Holds OFF_Id plus the ROU_Ids and AUD_Ids integer lists, which start as null.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAutoDispatchRulesParameter
    {
        public int OFF_Id { get; set; }
        public List<int> ROU_Ids { get; set; }
        public List<int> AUD_Ids { get; set; }

    }
}
