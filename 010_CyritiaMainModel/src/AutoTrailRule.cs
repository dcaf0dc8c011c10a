/*
 * Describes a rule that ties a country, zip code, city and street to a TRA id, together with a
 * sender flag, and loads it from a data row. The text fields start empty. Load reads them and the
 * country id through Util helpers, while the office, rule and TRA ids and the flag are direct
 * casts that throw on DBNull.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;
using Newtonsoft.Json;

namespace Cyritia.Main.Model
{
    public class AutoTrailRule : ModelBase
    {
        #region Variables

        public int ATR_Id { get; set; }
        public int ATR_TRA_Id { get; set; }
        public int ATR_COU_Id { get; set; }
        public string ATR_ZipCode { get; set; }
        public string ATR_City { get; set; }
        public string ATR_Street { get; set; }
        public bool ATR_Sender { get; set; }
        #endregion

        public AutoTrailRule()
        {
            ATR_ZipCode = "";
            ATR_City = "";
            ATR_Street = "";
        }

        #region Load

        public void Load(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            ATR_Id = (Int32)dr["ATR_Id"];
            ATR_TRA_Id = (Int32)dr["ATR_TRA_Id"];
            ATR_COU_Id = Util.CheckForNullInteger(dr["ATR_COU_Id"]);
            ATR_ZipCode = Util.CheckForNullString(dr["ATR_ZipCode"]);
            ATR_City = Util.CheckForNullString(dr["ATR_City"]);
            ATR_Street = Util.CheckForNullString(dr["ATR_Street"]);
            ATR_Sender = (bool)dr["ATR_Sender"];
        }

        #endregion
    }
}
