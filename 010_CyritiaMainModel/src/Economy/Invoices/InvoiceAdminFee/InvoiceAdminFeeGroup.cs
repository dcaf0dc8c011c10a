/*
 * Holds one admin-fee group: its name, active and default flags, two ids and an AdminFees list.
 * LoadAsSearchResult reads OFF_Id, the id, the name and both flags, and Load adds the two
 * remaining ids through Util helpers. A new instance starts active with an empty name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee
{
    public class InvoiceAdminFeeGroup : ModelBase
    {
        public  int                             IAG_Id              { get; set; }
        public  int                             IAG_CUR_Id          { get; set; }
        public  int                             IAG_TAX_Id          { get; set; }
        public  string                          IAG_Name            { get; set; }
        /// <summary>
        /// Starts empty, and neither load method fills it, so it stays empty after loading unless
        /// items are added to it.
        /// </summary>
        public  List<Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFee> AdminFees { get; set; } = new List<InvoiceAdminFee>();

        public InvoiceAdminFeeGroup()
        {
            IAG_Name = string.Empty;
            IsActive = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id              = (int)dr["OFF_Id"];
            IAG_Id              = (int)dr["IAG_Id"];                    
            IAG_Name            = (string)dr["IAG_Name"];                    
            IsActive            = (bool)dr["IAG_Active"];
            // Convert.ToBoolean accepts a bool, a number (0 gives false, any other value true) or
            // the text True or False, while IAG_Active above must be a real bool column.
            IsDefault           = Convert.ToBoolean(dr["IAG_Default"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            IAG_CUR_Id          = Util.CheckForNullInteger(dr["IAG_CUR_Id"]);
            IAG_TAX_Id          = Util.CheckForNullInteger(dr["IAG_TAX_Id"]);
        }
    }
}
