/*
 * Holds one receipt paid against a delivery, with its receipt-row links, read from a joined
 * DataRow. Load fills the Ids, amount and dates but not the Delivery reference.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class  DeliveryReceiptInformation : OrderModelBase
    {
        /// <summary>
        /// Id reads and writes REC_Id.
        /// </summary>
        public override int Id { get => REC_Id; set => REC_Id = value; }

        /// <summary>
        /// Load never assigns Delivery. Only DEL_Id comes from the row.
        /// </summary>
        public Delivery Delivery { get; set; }
        public int DEL_Id { get; set; }
        public int REC_Id { get; set; }
        public int REC_BAA_Id { get; set; }
        public decimal REC_Amount { get; set; }
        public DateTime REC_CreateDate { get; set; }
        public LocalDate REC_PaymentDate { get; set; }
        public int RRO_Id { get; set; }
        public int RRO_PAS_Id { get; set; }
        public int RRO_PEX_Id { get; set; }
        public int RRO_DEX_Id { get; set; }
        public int RRO_PIT_Id { get; set; }


        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DEL_Id = (int)dr["" + nameof(DEL_Id) + ""];
            REC_Id = (int)dr["" + nameof(REC_Id) + ""];
            // The amount and create date are cast directly and throw on DBNull.
            REC_Amount = (decimal)dr["" + nameof(REC_Amount) + ""];
            REC_CreateDate = (DateTime)dr["" + nameof(REC_CreateDate) + ""];
            // The payment date is a NodaTime LocalDate, converted through
            // Util.CheckForNullLocalDate.
            REC_PaymentDate = Util.CheckForNullLocalDate(dr["" + nameof(REC_PaymentDate) + ""]);
            // RRO_Id is required, while the four RRO_ links and REC_BAA_Id go through
            // CheckForNullInteger.
            RRO_Id = (int)dr["" + nameof(RRO_Id) + ""];
            RRO_PAS_Id = Util.CheckForNullInteger(dr["" + nameof(RRO_PAS_Id) + ""]);
            RRO_PEX_Id = Util.CheckForNullInteger(dr["" + nameof(RRO_PEX_Id) + ""]);
            RRO_DEX_Id = Util.CheckForNullInteger(dr["" + nameof(RRO_DEX_Id) + ""]);
            RRO_PIT_Id = Util.CheckForNullInteger(dr["" + nameof(RRO_PIT_Id) + ""]);
            REC_BAA_Id = Util.CheckForNullInteger(dr["" + nameof(REC_BAA_Id) + ""]);
        }
    }
}
