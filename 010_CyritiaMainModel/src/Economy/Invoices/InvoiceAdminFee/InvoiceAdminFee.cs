/*
 * Holds one admin-fee row: its group id, a net value and a fee amount, read from a DataRow either
 * by the DataRow constructor or by Load. Load first runs LoadAsSearchResult for OFF_Id and IAF_Id
 * and then reads the rest. Every column is read by a direct cast that throws on DBNull.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee
{
    public class InvoiceAdminFee : ModelBase
    {
        public  int                             IAF_Id              { get; set; }
        public  int                             IAF_IAG_Id          { get; set; }
        public  decimal                         IAF_NetValueFrom    { get; set; }
        public  decimal                         IAF_Fee             { get; set; }

        public InvoiceAdminFee()
        {

        }
        /// <summary>
        /// Chains to the parameterless constructor and then runs Load, so a row missing any of the
        /// five columns makes construction itself throw.
        /// </summary>
        public InvoiceAdminFee(DataRow dr) : this()
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id              = (int)dr["OFF_Id"];
            IAF_Id              = (int)dr["IAF_Id"];                    
        }

        /// <summary>
        /// Reads the ids, the group id IAF_IAG_Id and the amounts from the row.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            IAF_IAG_Id          = (int)dr["IAF_IAG_Id"];

            IAF_NetValueFrom    = (decimal)dr["IAF_NetValueFrom"];                    
            IAF_Fee             = (decimal)dr["IAF_Fee"];                    
        }
    }
}
