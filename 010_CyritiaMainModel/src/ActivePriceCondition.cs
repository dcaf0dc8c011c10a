/*
 * Records how one price condition is active, whether as a column or row header and whether
 * mandatory, and loads it from a data row. The PCC id and the flags are direct casts that throw on
 * DBNull, while the other three ids go through Util helpers.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;


namespace Cyritia.Main.Model
{
    public class ActivePriceCondition : ModelBase
    {
        #region Variables

        public int APC_Id { get; set; }
        public int APC_PCC_Id { get; set; }
        public int APC_GPC_Id { get; set; }
        public int APC_PCU_Id { get; set; }
        public bool APC_ColumnHeader { get; set; }
        public bool APC_RowHeader { get; set; }
        /// <summary>
        /// JsonIgnoreCondition.Never makes System.Text.Json always write this flag, even when false
        /// under options that drop default values, so readers see an explicit false.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool APC_Mandatory { get; set; }

        #endregion

        public ActivePriceCondition()
        {
            // Deserialization starts from this constructor, so JSON that lacks the property leaves
            // the condition mandatory.
            APC_Mandatory = true;
        }

        #region Load

        public void Load(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            APC_Id = Util.CheckForNullInteger(dr["APC_Id"]);
            APC_PCC_Id = (Int32)dr["APC_PCC_Id"];
            APC_GPC_Id = Util.CheckForNullInteger(dr["APC_GPC_Id"]);
            APC_PCU_Id = Util.CheckForNullInteger(dr["APC_PCU_Id"]);
            // APC_RowHeader is read from the row like the column header.
            APC_RowHeader = (bool)dr["APC_RowHeader"];
            APC_ColumnHeader = (bool)dr["APC_ColumnHeader"];
            APC_Mandatory = (bool)dr["APC_Mandatory"];
        }

        #endregion
    }

   
}
