/*
 * Holds one address-zone match row: office, zone and selection ids plus a Matches value naming the
 * kind of match. Unlike the other cache items it has no base class and no property-change
 * notification; it is filled only through Load.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class AddressZone
    {        
        /// <summary>
        /// Country starts at 1, so the members run 1 to 6 in declared order; a Match column value
        /// of 0 still casts without error but names no member.
        /// </summary>
        public enum Matches
        {
            Country = 1,
            City,
            ZipCodeInterval,
            ZipCodeLike,
            ZipCodeIntervalAndCity,
            ZipCodeLikeAndCity
        }

       public int OFF_Id { get; set; }
       public int GZO_Id { get; set; }
       public int GZC_Id { get; set; }
       public int PZO_Id { get; set; }
       public int PZC_Id { get; set; }
       public int SEL_Id { get; set; }
       public Matches Match { get; set; }

       /// <summary>
       /// Every id column, GZC_Id included, is read with a null check. Only Match is cast directly and
       /// throws on DBNull.
       /// </summary>
       public void Load(DataRow dr)
       {
           OFF_Id = Util.CheckForNullInteger(dr["OFF_Id"]);
           GZO_Id = Util.CheckForNullInteger(dr["GZO_Id"]);
           GZC_Id = Util.CheckForNullInteger(dr["GZC_Id"]);
           PZO_Id = Util.CheckForNullInteger(dr["PZO_Id"]);
           PZC_Id = Util.CheckForNullInteger(dr["PZC_Id"]);
           SEL_Id = Util.CheckForNullInteger(dr["SEL_Id"]);
           Match = (Matches)(int)dr["Match"];
       }
    }
}
