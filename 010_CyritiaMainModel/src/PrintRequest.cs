using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// Marked Serializable so instances can be passed through serialization-based channels; every
    /// field type here is serializable.
    /// </summary>
    [Serializable]
    public class PrintRequest : ModelBase
    {
        #region Property(s)

        public int PRQ_Id { get; set; }
        public int PRQ_HUB_Id { get; set; }
        public int PRQ_DEL_Id { get; set; }
        public int PRQ_PAC_Id { get; set; }
        public int PRQ_UFS_Id { get; set; }
        public int PRQ_UPS_Id { get; set; }
        public int PRQ_ALI_Id { get; set; }
        public int PRQ_TPP_Id { get; set; }
        public int? PRQ_BatchId { get; set; }
        public int PRQ_Type { get; set; }

        /// <summary>
        /// Date and time when the request was created in the database
        /// </summary>
        public DateTime? PRQ_Created { get; set; }

        /// <summary>
        /// Date and time when the server started to handle the request. Remains null if not yet started.
        /// </summary>
        public DateTime? PRQ_Started { get; set; }

        /// <summary>
        /// Date and time when the server finished handling this request. If successful it was deleted and the server doesn't set this value. In case of failure it is set.
        /// </summary>
        public DateTime? PRQ_Handled { get; set; }

        /// <summary>
        /// PRQ_Type holds one of these values as a plain int, so casting an unknown number gives an
        /// enum value with no name rather than an error.
        /// </summary>
        public enum Type
        {
            None = 0,
            PackageLabel = 1,
            FreightBill = 2,
            SortLabel = 3,
            AssignmentList = 4,
        }

        #endregion Property(s)

        #region Constructor

        public PrintRequest()
        {
            PRQ_Id = 0;
        }

        #endregion Constructor

        /// <summary>
        /// Static and empty, so the call in Load sets nothing; each column Load needs is read in
        /// Load itself.
        /// </summary>
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        /// <summary>
        /// Returns this so a caller can load and use the instance in one expression.
        /// </summary>
        public PrintRequest Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            // OFF_Id, PRQ_Id, PRQ_HUB_Id, PRQ_Type and PRQ_Created are read with direct casts and
            // throw on DBNull, so those columns must always be filled.
            OFF_Id = (int)dr["OFF_Id"];
            PRQ_Id = (int)dr["PRQ_Id"];
            PRQ_HUB_Id = (int)dr["PRQ_HUB_Id"];
            PRQ_DEL_Id = Util.CheckForNullInteger(dr["PRQ_DEL_Id"]);
            PRQ_PAC_Id = Util.CheckForNullInteger(dr["PRQ_PAC_Id"]);
            PRQ_UFS_Id = Util.CheckForNullInteger(dr["PRQ_UFS_Id"]);
            PRQ_UPS_Id = Util.CheckForNullInteger(dr["PRQ_UPS_Id"]);
            PRQ_ALI_Id = Util.CheckForNullInteger(dr["PRQ_ALI_Id"]);
            PRQ_TPP_Id = Util.CheckForNullInteger(dr["PRQ_TPP_Id"]);
            // PRQ_BatchId keeps null apart from zero, while the other foreign ids go through
            // CheckForNullInteger and come back as plain ints.
            PRQ_BatchId = Util.CheckForNullableInteger(dr["PRQ_BatchId"]);
            PRQ_Type = (int)dr["PRQ_Type"];
            PRQ_Created = (DateTime)dr["PRQ_Created"];
            PRQ_Started = Util.CheckForNullableDate(dr["PRQ_Started"]);
            PRQ_Handled = Util.CheckForNullableDate(dr["PRQ_Handled"]);
            return this;
        }
    }
}
