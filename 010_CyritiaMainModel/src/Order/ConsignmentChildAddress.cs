/*
 * Extends Address with two columns read after base.Load. Convert.ToBoolean accepts any convertible
 * flag value but still throws on DBNull.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class ConsignmentChildAddress : Address
    {
        public int SHI_Id_Child { get; set; }
        public bool IsShipmentSenderAddress { get; set; }

        public override void Load(DataRow dr)
        {
            base.Load(dr);
            this.SHI_Id_Child = (int)dr["SHI_Id_Child"];
            this.IsShipmentSenderAddress = Convert.ToBoolean(dr["IsShipmentSenderAddress"]);
        }
    }
}
