/*
 * Holds one delivery correction row together with two child lists. The constructor creates empty
 * lists and an empty comment, so a new instance can be used without null checks. Load fills only
 * the scalar columns and leaves CorrectionCreditingUnits and Prices as they are, so anything that
 * fills them must do so separately. Load ends with SetOriginalValues after all the scalar columns
 * are set.
 */
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryCorrection : OrderModelBase
    {
        public override int Id
        {
            get => DCO_Id;
            set => DCO_Id = value;
        }

        public int DCO_Id { get; set; }
        public int DCO_CTY_Id { get; set; }
        public int DCO_DEL_Id { get; set; }
        public int DCO_INR_Id { get; set; }
        public int DCO_DIS_Id { get; set; }
        public int DCO_USR_Id { get; set; }
        public int DCO_CRE_Id { get; set; }
        public int DCO_CCT_Id { get; set; }
        public int DCO_TAX_Id { get; set; }
        public int DCO_CUR_Id { get; set; }
        public bool DCO_PunishResource { get; set; }
        public bool DCO_NoFuelExtra { get; set; }
        public bool DCO_NoCurrencyExtra { get; set; }
        public DateTime DCO_CreateTime { get; set; }
        public decimal DCO_PriceFactor { get; set; }
        public decimal? DCO_ManualPrice { get; set; }
        public string DCO_Comment { get; set; }
        public bool DCO_Pending { get; set; }
        /// <summary>
        /// Load does not touch this list or Prices, so after a load they still hold what the
        /// constructor or earlier code put there.
        /// </summary>
        public List<CorrectionCreditingUnit> CorrectionCreditingUnits { get; set; }
        public List<Price> Prices { get; set; }

        public DeliveryCorrection()
        {
            DCO_Comment = "";
            CorrectionCreditingUnits = new List<CorrectionCreditingUnit>();
            Prices = new List<Price>();
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DCO_Id = (int)dr["" + nameof(DCO_Id) + ""];
            DCO_CTY_Id = (int)dr["" + nameof(DCO_CTY_Id) + ""];
            DCO_DEL_Id = (int)dr["" + nameof(DCO_DEL_Id) + ""];
            // Columns read with a plain cast throw InvalidCastException on DBNull: CTY, DEL, DIS,
            // the three flags, create time, price factor, comment and pending. These Id columns
            // instead go through Util.CheckForNullInteger.
            DCO_INR_Id = Util.CheckForNullInteger(dr["" + nameof(DCO_INR_Id) + ""]);
            DCO_DIS_Id = (int)dr["" + nameof(DCO_DIS_Id) + ""];
            DCO_USR_Id = Util.CheckForNullInteger(dr["" + nameof(DCO_USR_Id) + ""]);
            DCO_CRE_Id = Util.CheckForNullInteger(dr["" + nameof(DCO_CRE_Id) + ""]);
            DCO_CCT_Id = Util.CheckForNullInteger(dr["" + nameof(DCO_CCT_Id) + ""]);
            DCO_TAX_Id = Util.CheckForNullInteger(dr["" + nameof(DCO_TAX_Id) + ""]);
            DCO_CUR_Id = Util.CheckForNullInteger(dr["" + nameof(DCO_CUR_Id) + ""]);
            DCO_PunishResource = (bool)dr["" + nameof(DCO_PunishResource) + ""];
            DCO_NoFuelExtra = (bool)dr["" + nameof(DCO_NoFuelExtra) + ""];
            DCO_NoCurrencyExtra = (bool)dr["" + nameof(DCO_NoCurrencyExtra) + ""];
            DCO_CreateTime = (DateTime)dr["" + nameof(DCO_CreateTime) + ""];
            DCO_PriceFactor = (decimal)dr["" + nameof(DCO_PriceFactor) + ""];
            // DCO_ManualPrice is the only nullable numeric and is read through
            // CheckForNullableDecimal. DCO_PriceFactor above is cast directly and must be present.
            DCO_ManualPrice = Util.CheckForNullableDecimal(dr["" + nameof(DCO_ManualPrice) + ""]);
            // The comment is cast directly, so a DBNull here throws. The constructor's empty
            // default applies only to instances not loaded from a row.
            DCO_Comment = (string)dr["" + nameof(DCO_Comment) + ""];
            DCO_Pending = (bool)dr["" + nameof(DCO_Pending) + ""];
            this.SetOriginalValues<DeliveryCorrection>(null);
        }
    }
}
