/*
 * Summary groups a driver summary's Shipment list with a list of Delivery objects, and both lists
 * start empty. SummaryRow is a flat row of quantities, totals and per-hour figures loaded from one
 * DataRow, with its code and name merged into a single display text.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.DriverSummary
{
    public class Summary : ModelBase
    {
        /// <summary>
        /// Both lists are created with the instance, so an empty summary enumerates as zero items
        /// rather than null.
        /// </summary>
        public List<Shipment> Shipments { get; set; } = new List<Shipment>();
        public List<Delivery> Deliveries { get; set; } = new List<Delivery>();
    }

    public class SummaryRow : ModelBase
    {
        public int      XXX_Id                  {get; set;}
        public string   CodeAndName             {get; set;}
        public int      Quantity                {get; set;}
        public decimal  AdjustedQuantity        {get; set;}
        public decimal  Percentage              {get; set;}
        public decimal  Cost                    {get; set;}
        public decimal  ResourceValue           {get; set;}
        public decimal  ActualWorkTime          {get; set;}
        public decimal  CostPerHour             {get; set;}
        public decimal  ResourceValuePerHour    {get; set;}

        public void Load(DataRow dr)
        {
            OFF_Id                   = (int   )dr["OFF_Id"               ]    ;
            XXX_Id                   = (int   )dr["XXX_Id"               ]    ;
            // XXX_Code and XXX_Name are cast directly, so a DBNull throws here; only an empty or
            // whitespace code reaches the blank check below.
            string temp              = (string)dr["XXX_Code"             ]    ;
            CodeAndName              = (string)dr["XXX_Name"             ]    ;
            // Prefixes the code only when it is not blank and differs from the name. Code T1 with
            // name Van gives "T1 - Van", code Van with name Van gives "Van", and a whitespace code
            // leaves the name alone.
            if (!string.IsNullOrWhiteSpace(temp) && temp != CodeAndName) CodeAndName = temp + " - " + CodeAndName;
            // Quantity and the decimal figures go through Util helpers instead of casts, unlike
            // the id, code and name columns.
            Quantity                 = Util.IntegerOrZero(dr["Quantity"]);
            
            Percentage               = Util.CheckForNullDecimal(dr["Percentage"                 ]);
            AdjustedQuantity         = Util.CheckForNullDecimal(dr["AdjustedQuantity"           ]);

            Cost                     = Util.CheckForNullDecimal(dr["Cost"                       ]);
            ResourceValue            = Util.CheckForNullDecimal(dr["ResourceValue"              ]);
            ActualWorkTime           = Util.CheckForNullDecimal(dr["ActualWorkTime"             ]);
            CostPerHour              = Util.CheckForNullDecimal(dr["CostPerHour"                ]);   
            ResourceValuePerHour     = Util.CheckForNullDecimal(dr["ResourceValuePerHour"       ]);
        }
    }
}
