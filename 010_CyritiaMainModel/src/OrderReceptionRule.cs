/*
 * Holds one order-reception rule and fills it from an ADO.NET DataRow. LoadAsSearchResult reads
 * the owner id, key, name and customer code, and Load adds the remaining ids and customer names.
 * Apart from the two ints in the search subset, every column goes through a Util null-checking
 * helper, so those columns may be DBNull. The constructor sets nothing, so strings stay null until
 * a load assigns them.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// Each customer role has an id and a matching name column that Load reads separately from the
    /// same row.
    /// </summary>
    public class OrderReceptionRule: ModelBase
    {
        public int ORU_Id { get; set; }
        public int ORU_OSE_Id { get; set; }
        public int ORU_CUS_Id_Reference_Trigger { get; set; }
        public int ORU_CUS_Id_From_Trigger { get; set; }
        public int ORU_CUS_Id_To_Trigger { get; set; }
        public int ORU_CUS_Id_From { get; set; }
        public int ORU_CUS_Id_To { get; set; }
        public int ORU_CUS_Id_Payer { get; set; }
        public int ORU_PLI_Id { get; set; }
        public int ORU_PST_Id { get; set; }
        public int ORU_PVT_Id { get; set; }

        public string ORU_CUS_Name_Reference_Trigger { get; set; }
        public string ORU_CUS_Name_From_Trigger { get; set; }
        public string ORU_CUS_Name_To_Trigger { get; set; }
        public string ORU_CUS_Name_From { get; set; }
        public string ORU_CUS_Name_To { get; set; }
        public string ORU_CUS_Name_Payer { get; set; }
        public string ORU_Name { get; set; }
        public string ORU_CUS_Code { get; set; }

        /// <summary>
        /// Unlike the other model classes, no defaults are set here, so a new rule has null strings
        /// and zero ids until loaded.
        /// </summary>
        public OrderReceptionRule()
        {

        }
        /// <summary>
        /// Only OFF_Id and ORU_Id are cast directly and must be non-null; the name and code pass
        /// through Util.CheckForNullString.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ORU_Id = (int)dr["ORU_Id"];
            ORU_Name = Util.CheckForNullString(dr["ORU_Name"]);
            ORU_CUS_Code = Util.CheckForNullString(dr["ORU_CUS_Code"]);
        }

        /// <summary>
        /// Calls the search loader first, then reads every id and then every customer name.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            // Each id goes through Util.CheckForNullInteger rather than an (int) cast, so a DBNull
            // here does not reach a cast.
            ORU_OSE_Id = Util.CheckForNullInteger(dr["ORU_OSE_Id"]);
            ORU_CUS_Id_Reference_Trigger = Util.CheckForNullInteger(dr["ORU_CUS_Id_Reference_Trigger"]);
            ORU_CUS_Id_From_Trigger = Util.CheckForNullInteger(dr["ORU_CUS_Id_From_Trigger"]);
            ORU_CUS_Id_To_Trigger = Util.CheckForNullInteger(dr["ORU_CUS_Id_To_Trigger"]);
            ORU_CUS_Id_From = Util.CheckForNullInteger(dr["ORU_CUS_Id_From"]);
            ORU_CUS_Id_To = Util.CheckForNullInteger(dr["ORU_CUS_Id_To"]);
            ORU_CUS_Id_Payer = Util.CheckForNullInteger(dr["ORU_CUS_Id_Payer"]);
            ORU_PLI_Id = Util.CheckForNullInteger(dr["ORU_PLI_Id"]);
            ORU_PST_Id = Util.CheckForNullInteger(dr["ORU_PST_Id"]);
            ORU_PVT_Id = Util.CheckForNullInteger(dr["ORU_PVT_Id"]);

            // Names are read through Util.CheckForNullString, so a DBNull in these columns does
            // not reach a (string) cast.
            ORU_CUS_Name_Reference_Trigger = Util.CheckForNullString(dr["ORU_CUS_Name_Reference_Trigger"]);
            ORU_CUS_Name_From_Trigger = Util.CheckForNullString(dr["ORU_CUS_Name_From_Trigger"]);
            ORU_CUS_Name_To_Trigger = Util.CheckForNullString(dr["ORU_CUS_Name_To_Trigger"]);
            ORU_CUS_Name_From = Util.CheckForNullString(dr["ORU_CUS_Name_From"]);
            ORU_CUS_Name_To = Util.CheckForNullString(dr["ORU_CUS_Name_To"]);
            ORU_CUS_Name_Payer = Util.CheckForNullString(dr["ORU_CUS_Name_Payer"]);
        }
    }
}
