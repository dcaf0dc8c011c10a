using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    /// <summary>
    /// Partner code, default and export flag for a query set within an order agreement.
    /// </summary>
    public class OrderAgreementQuerySet : ModelBase {

        /// <summary>
        /// id och för agreement
        /// </summary>
        public int OAQ_OAG_Id { get; set; }

        /// <summary>
        /// id för queryset
        /// </summary>
        public int OAQ_QUS_Id { get; set; }

        /// <summary>
        /// Kod
        /// </summary>
        public string OAQ_Code { get; set; }

        /// <summary>
        /// Standard
        /// </summary>
        public bool OAQ_Default { get { return IsDefault; } set { IsDefault = value; } }

        /// <summary>
        /// Ingen export
        /// </summary>
        public bool OAQ_NoExport { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public OrderAgreementQuerySet() : base() {
            OAQ_Code = string.Empty;
        }

        /// <summary>
        /// Laddar ett entry med tillhörande values i den givna data raden
        /// </summary>
        /// <param name="dr">Den data rad i vilken värden för entryn att laddas finns</param>
        public void Load(DataRow dr) {
            // A DBNull in any of the three id columns makes the int cast throw.
            OFF_Id = (int)dr["OFF_Id"];
            OAQ_OAG_Id = (int)dr["OAQ_OAG_Id"];
            OAQ_QUS_Id = (int)dr["OAQ_QUS_Id"];
            // Without an OAQ_Id, the code stays string.Empty and both flags stay false.
            if (dr["OAQ_Id"] != DBNull.Value)
            {
                // These are direct casts, so a DBNull in any of the three columns throws when the
                // mapping exists.
                OAQ_Code = (string)dr["OAQ_Code"];
                OAQ_Default = (bool)dr["OAQ_Default"];
                OAQ_NoExport = (bool)dr["OAQ_NoExport"];
            }
        }
    }
}
