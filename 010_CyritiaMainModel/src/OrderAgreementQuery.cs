using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    /// <summary>
    /// Partner code for a query within an order agreement. It has no Default flag.
    /// </summary>
    public class OrderAgreementQuery : ModelBase {

        /// <summary>
        /// id av agreement
        /// </summary>
        public int OQU_OAG_Id { get; set; }

        /// <summary>
        /// id för query
        /// </summary>
        public int OQU_QUE_Id { get; set; }

        /// <summary>
        /// Kod
        /// </summary>
        public string OQU_Code { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public OrderAgreementQuery() : base() {
            OQU_Code = string.Empty;
        }

        /// <summary>
        /// Laddar ett entry med tillhörande values i den givna data raden
        /// </summary>
        /// <param name="dr">Den data rad i vilken värden för entryn att laddas finns</param>
        public void Load(DataRow dr) {
            // A DBNull in any of the three id columns makes the int cast throw.
            OFF_Id = (int)dr["OFF_Id"];
            OQU_OAG_Id = (int)dr["OQU_OAG_Id"];
            OQU_QUE_Id = (int)dr["OQU_QUE_Id"];
            // Without an OQU_Id, the code stays string.Empty.
            if (dr["OQU_Id"] != DBNull.Value)
            {
                // A direct cast, with no null helper, so a DBNull code throws even when OQU_Id is
                // present.
                OQU_Code = (string)dr["OQU_Code"];
            }
        }
    }
}
