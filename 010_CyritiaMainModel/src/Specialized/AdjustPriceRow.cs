/*
 * A plain data holder for a price-adjustment row. It has no loader, so callers fill it property by
 * property.
 */
using Cyritia.Main.Utility;

using System.Data.Common;

namespace Cyritia.Main.Model.Specialized
{
    public class AdjustPriceRow : ModelBase
    {
        public int PCC_Id { get; set; }
        public int PAP_Id { get; set; }
        public int PAT_Id { get; set; }
        public int PLI_Id { get; set; }
        public string Services { get; set; }
        public int CurrentPriceCount { get; set; }
        public string PCC_Name { get; set; }
        public bool PCC_ManualSelection { get; set; }
        public bool PCC_UsePriceFactor { get; set; }

        /// <summary>
        /// The two strings start empty rather than null. The ids, count and flags keep their
        /// defaults of 0 and false.
        /// </summary>
        public AdjustPriceRow()
        {
            Services = "";
            PCC_Name = "";
        }
    }
}
