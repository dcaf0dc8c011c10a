/*
 * Holds the invoice header, invoice part and invoice row fields tied to a delivery, read from one
 * joined DataRow. Id is fixed at zero, so the invoice is identified through INH_Id rather than Id.
 * Header and part columns are cast directly, while the optional row links go through Util helpers.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class  DeliveryInvoiceInformation : OrderModelBase
    {
        /// <summary>
        /// The getter always returns 0 and the setter discards its value.
        /// </summary>
        public override int Id { get => 0; set { } }
        public int INH_Id { get; set; }
        public int INH_USR_Id { get; set; }
        public int INH_InvoiceNo { get; set; }
        public string? INH_ExternalInvoiceNo { get; set; }
        public string? INH_OCRNumber { get; set; }
        public LocalDate INH_InvoiceDate { get; set; }
        public DateTime INH_CreateDate { get; set; }
        public bool INP_Complete { get; set; }
        public int INP_IPT_Id { get; set; }
        public int INR_DCO_Id { get; set; }
        public int INR_DEX_Id { get; set; }
        public int INR_PAS_Id { get; set; }
        public int INR_PIT_Id { get; set; }
        public int INR_PEX_Id { get; set; }


        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            INH_Id = (int)dr["" + nameof(INH_Id) + ""];
            INH_USR_Id = (int)dr["" + nameof(INH_USR_Id) + ""];
            INH_InvoiceNo = (int)dr["" + nameof(INH_InvoiceNo) + ""];
            // Declared as nullable strings but read through Util.CheckForNullString.
            INH_ExternalInvoiceNo = Util.CheckForNullString(dr["" + nameof(INH_ExternalInvoiceNo) + ""]);
            INH_OCRNumber = Util.CheckForNullString(dr["" + nameof(INH_OCRNumber) + ""]);
            // The invoice date is a NodaTime LocalDate, converted by Util.CheckForNullLocalDate
            // into a property that is not nullable.
            INH_InvoiceDate = Util.CheckForNullLocalDate(dr["" + nameof(INH_InvoiceDate) + ""]);
            INH_CreateDate = (DateTime)dr["" + nameof(INH_CreateDate) + ""];
            INP_Complete = (bool)dr["" + nameof(INP_Complete) + ""];
            INP_IPT_Id = (int)dr["" + nameof(INP_IPT_Id) + ""];
            // The five INR_ links are read with CheckForNullInteger. The INH_ and INP_ columns
            // above use plain casts and throw on DBNull.
            INR_DCO_Id = Util.CheckForNullInteger(dr["" + nameof(INR_DCO_Id) + ""]);
            INR_DEX_Id = Util.CheckForNullInteger(dr["" + nameof(INR_DEX_Id) + ""]);
            INR_PAS_Id = Util.CheckForNullInteger(dr["" + nameof(INR_PAS_Id) + ""]);
            INR_PIT_Id = Util.CheckForNullInteger(dr["" + nameof(INR_PIT_Id) + ""]);
            INR_PEX_Id = Util.CheckForNullInteger(dr["" + nameof(INR_PEX_Id) + ""]);
        }
    }
}
