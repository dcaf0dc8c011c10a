/*
 * Holds one row of ids and flags linking addresses, filled by Load from a DataRow. Every column
 * except IsShipmentSenderAddress is read by a direct cast, so the row must supply non-null values
 * of exactly the matching types.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch
{
    public class ConsignmentAddress : ModelBase
    {
        public int CAR_Id { get; set; }
        public int CAR_DEL_Id { get; set; }
        public int CAR_ADR_Id_Child { get; set; }
        public int CAR_ADR_Id_Consignment { get; set; }
        public int CAR_SHI_Id { get; set; }
        public bool CAR_ManuallyAssigned { get; set; }
        public bool IsShipmentSenderAddress { get; set; }
        public int ShipmentOrder { get; set; }
        public int DEL_Id_Child { get; set; }

        public ConsignmentAddress()
        {
        }

        public static void LoadAsSearchResult(DataRow dr)
        {

        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            CAR_Id = (int)dr["CAR_Id"];
            CAR_DEL_Id = (int)dr["CAR_DEL_Id"];
            CAR_ADR_Id_Child = (int)dr["CAR_ADR_Id_Child"];
            CAR_ADR_Id_Consignment = (int)dr["CAR_ADR_Id_Consignment"];
            CAR_SHI_Id = (int)dr["CAR_SHI_Id"];
            CAR_ManuallyAssigned = (bool)dr["CAR_ManuallyAssigned"];
            // The helper's result is taken with .Value, so if it comes back without a value,
            // Nullable.Value throws InvalidOperationException instead of falling back to false.
            IsShipmentSenderAddress = Util.CheckForNullableBool(dr["IsShipmentSenderAddress"]).Value;
            ShipmentOrder = (int)dr["ShipmentOrder"];
            DEL_Id_Child = (int)dr["DEL_Id_Child"];
        }
    }
}
