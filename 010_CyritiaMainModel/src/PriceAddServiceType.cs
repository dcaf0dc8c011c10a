/*
 * Describes a service type with a name, a description, an order and flags for menu, internet and
 * mobile-device availability. LoadAsSearchResult reads the keys, the name and the default and
 * active flags into ModelBase, and Load adds the remaining columns. Neither load fills the
 * PriceServiceAddServices list or AccountingRules.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceAddServiceType : ModelBase
    {
        public int PAT_Id { get; set; }

        public int PAT_SEL_Id { get; set; }

        public int PAT_Order { get; set; }

        public string PAT_Name { get; set; }

        public string PAT_Descr { get; set; }

        public bool PAT_DisplayInMenu { get; set; }

        public bool PAT_AvailInternet { get; set; }

        public bool PAT_AvailableInMobileDevice { get; set; }

        public List<PriceServiceAddService> PriceServiceAddServices { get; set; }

        public AccountingRuleGroup AccountingRules { get; set; }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public PriceAddServiceType()
        {
            this.PAT_Name = string.Empty;
            this.PAT_Descr = string.Empty;
            // A new type starts active with an empty service list, and AccountingRules stays null
            // until assigned.
            this.IsActive = true;
            this.PriceServiceAddServices = [];
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PAT_Id = (int)dr["PAT_Id"];
            this.PAT_SEL_Id = (int)dr["PAT_SEL_Id"];
            this.PAT_Name = (string)dr["PAT_Name"];
            // This class has no PAT_Default or PAT_Active property, so those columns land in
            // ModelBase.IsDefault and IsActive.
            this.IsDefault = (bool)dr["PAT_Default"];
            this.IsActive = (bool)dr["PAT_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            this.PAT_Order = (int)dr["PAT_Order"];
            this.PAT_Descr = (string)dr["PAT_Descr"];
            this.PAT_DisplayInMenu = (bool)dr["PAT_DisplayInMenu"];
            this.PAT_AvailInternet = (bool)dr["PAT_AvailInternet"];
            this.PAT_AvailableInMobileDevice = (bool)dr["PAT_AvailableInMobileDevice"];
        }
    }
}
