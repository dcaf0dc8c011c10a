/*
 * Loads one scheduled resource position. It carries employee, vehicle and SCO references, a WOT
 * reference, a start and stop time, and a longitude/latitude pair. The three resource ids pass
 * through Util.CheckForNullInteger, while everything else is cast directly.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class ResourcePositionSchedule : CacheItemModelBase
    {
        public int RES_EMP_Id { get; set; }
        public int RES_VHC_Id { get; set; }
        public int RES_SCO_Id { get; set; }
        public int RES_WOT_Id { get; set; }
        public DateTime RES_StartDateTime { get; set; }
        public DateTime RES_StopDateTime { get; set; }
        public decimal RES_Longitude { get; set; }
        public decimal RES_Latitude { get; set; }


        public ResourcePositionSchedule()
        {

        }

        public ResourcePositionSchedule(DataRow dr)
        {
            this.Load(dr);
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["RES_Id"];
            this.RES_EMP_Id = Util.CheckForNullInteger(dr["RES_EMP_Id"]);
            this.RES_VHC_Id = Util.CheckForNullInteger(dr["RES_VHC_Id"]);
            this.RES_SCO_Id = Util.CheckForNullInteger(dr["RES_SCO_Id"]);
            // Unlike the three resource ids above, RES_WOT_Id is unboxed directly, so a null here
            // throws InvalidCastException.
            this.RES_WOT_Id = (int)dr["RES_WOT_Id"];
            this.RES_StartDateTime = (DateTime)dr["RES_StartDateTime"];
            this.RES_StopDateTime = (DateTime)dr["RES_StopDateTime"];
            // The decimal casts require columns stored as decimal; a float or double column fails
            // to unbox even when it holds a valid number.
            this.RES_Longitude = (decimal)dr["RES_Longitude"];
            this.RES_Latitude = (decimal)dr["RES_Latitude"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
