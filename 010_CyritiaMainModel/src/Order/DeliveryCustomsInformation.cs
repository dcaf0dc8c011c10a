/*
 * Holds the customs details of one delivery, filled from a DataRow. The string properties start as
 * empty strings for instances built in code, and Load overwrites each of them before calling
 * SetOriginalValues.
 */
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryCustomsInformation : OrderModelBase
    {
        public override int Id
        {
            get => DCI_Id;
            set => DCI_Id = value;
        }
        public int DCI_Id { get; set; }
        public int DCI_DEL_Id { get; set; }
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DCI_Id = (int)dr["" + nameof(DCI_Id) + ""];
            // Reads the column "DEL_Id" by a literal name, not nameof(DCI_DEL_Id), so renaming the
            // property does not change this lookup.
            DCI_DEL_Id = (int)dr["DEL_Id"];
            // Every string column is cast with (string), so a DBNull in any of them throws
            // InvalidCastException. The empty-string initializers below do not protect against it.
            DCI_Agent = (string)dr["" + nameof(DCI_Agent) + ""];
            DCI_Passage = (string)dr["" + nameof(DCI_Passage) + ""];
            DCI_EORI = (string)dr["" + nameof(DCI_EORI) + ""];
            DCI_Transporter = (string)dr["" + nameof(DCI_Transporter) + ""];
            DCI_City = (string)dr["" + nameof(DCI_City) + ""];
            DCI_CustomsNumber = (string)dr["" + nameof(DCI_CustomsNumber) + ""];
            DCI_Terms = (string)dr["" + nameof(DCI_Terms) + ""];
            DCI_RegNo = (string)dr["" + nameof(DCI_RegNo) + ""];
            DCI_Phone = (string)dr["" + nameof(DCI_Phone) + ""];
            DCI_Nationality = (string)dr["" + nameof(DCI_Nationality) + ""];
            DCI_DriverName = (string)dr["" + nameof(DCI_DriverName) + ""];
            this.SetOriginalValues<DeliveryCustomsInformation>(null);
        }

        public string DCI_Agent { get; set; } = "";
        public string DCI_Passage { get; set; } = "";
        public string DCI_EORI { get; set; } = "";
        public string DCI_Transporter { get; set; } = "";
        public string DCI_City { get; set; } = "";
        public string DCI_CustomsNumber { get; set; } = "";
        public string DCI_Terms { get; set; } = "";
        public string DCI_RegNo { get; set; } = "";
        public string DCI_Phone { get; set; } = "";
        public string DCI_Nationality { get; set; } = "";
        public string DCI_DriverName { get; set; } = "";
    }
}
