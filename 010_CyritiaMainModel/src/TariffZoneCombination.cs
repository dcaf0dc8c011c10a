/*
 * Fills a tariff zone combination from a single DataRow. OFF_Id is read with a cast, which throws
 * on DBNull, while the four id columns go through Util.CheckForNullInteger.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TariffZoneCombination : ModelBase
    {
        public int TZC_Id { get; set; }
        public int TZC_PZO_Id_From { get; set; }
        public int TZC_PZO_Id_To { get; set; }
        public int TZC_TAR_Id { get; set; }

        /// <summary>
        /// There is no separate search load and no constructor, so the ids stay 0 until this runs.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.TZC_Id = Util.CheckForNullInteger(dr["TZC_Id"]);
            this.TZC_PZO_Id_From = Util.CheckForNullInteger(dr["TZC_PZO_Id_From"]);
            this.TZC_PZO_Id_To = Util.CheckForNullInteger(dr["TZC_PZO_Id_To"]);
            this.TZC_TAR_Id = Util.CheckForNullInteger(dr["TZC_TAR_Id"]);
        }
    }
}
