/*
 * Holds the link between a delivery and a query, with an optional status and external Id, filled
 * from a DataRow.
 */
using Newtonsoft.Json;
using Cyritia.Main.Utility;
using System.ComponentModel.DataAnnotations;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryQuery : OrderModelBase
    {
        public override int Id
        {
            get => DQU_Id;
            set => DQU_Id = value;
        }
        public int DQU_Id { get; set; }
        public int DQU_QUE_Id { get; set; }
        public int DQU_QUS_Id { get; set; }
        public int DQU_DEL_Id { get; set; }
        public string DQU_ExternalId { get; set; }

        public DeliveryQuery() : base()
        {
            // Starts as an empty string for instances built in code. Load then replaces it through
            // CheckForNullString.
            DQU_ExternalId = "";
        }
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DQU_Id = (int)dr["" + nameof(DQU_Id) + ""];
            // Reads the literal column "DEL_Id", not nameof(DQU_DEL_Id).
            DQU_DEL_Id = (int)dr["DEL_Id"];
            DQU_QUE_Id = (int)dr["" + nameof(DQU_QUE_Id) + ""];
            // Only the status Id is optional. The query Id above is cast directly.
            DQU_QUS_Id = Util.CheckForNullInteger(dr["" + nameof(DQU_QUS_Id) + ""]);
            DQU_ExternalId = Util.CheckForNullString(dr["" + nameof(DQU_ExternalId) + ""]);
        }
    }
}
