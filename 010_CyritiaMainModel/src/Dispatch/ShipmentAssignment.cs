using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Dispatch
{
    /// <summary>
    /// Represents a ShipmentAssignment.
    /// </summary>
    [Serializable]
    public class ShipmentAssignment : ModelBase
    {
        #region Public Properties

        /// <summary>
        /// Identifier SAS_ShipmentAssignmentId of the shipment assignment.
        /// </summary>
        public int SAS_Id { get; set; }
        /// <summary>
        /// Identifier SAS_SHI_Id of the shipment.
        /// </summary>
        public int SAS_SHI_Id { get; set; }
        /// <summary>
        /// Identifier SAS_OFF_Id_Resource of the shipment resource which contains the driver or collie vehicle and is locked for the shipment assignment.
        /// </summary>
        public int SAS_OFF_Id_Resource { get; set; }
        /// <summary>
        /// Identifier SAS_VHC_Id of the collie vehicle in the shipment resource.
        /// </summary>
        public int SAS_VHC_Id { get; set; }
        /// <summary>
        /// Identifier SAS_EMP_Id of the employee (driver) in the shipment resource.
        /// </summary>
        public int SAS_EMP_Id { get; set; }
        /// <summary>
        /// The short assignment id that tells the order of the shipment in the tour. Used for tours with mixed assignments in combined trips or strings.
        /// </summary>
        public int SAS_ShortId { get; set; }
        /// <summary>
        /// True if the driver has confirmed the assignment.
        /// </summary>
        public bool SAS_Confirmed { get; set; }
        /// <summary>
        /// True if the shipment has been revoked from the driver.
        /// </summary>
        public bool SAS_Revoked { get; set; }
        /// <summary>
        /// True if the revokation from the driver has been confirmed by him.
        /// </summary>
        public bool SAS_RevokedConfirmed { get; set; }
        /// <summary>
        /// The date and time when this assignment was created.
        /// </summary>
        public DateTime SAS_Created { get; set; }
        /// <summary>
        /// The last change date and time.
        /// </summary>
        public DateTime SAS_Changed { get; set; }

        #endregion Public Properties

        /// <summary>
        /// True if this is loaded by link/unlink methods with the parameter for resource change.
        /// </summary>
        public bool LoadWithResourceChange { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ShipmentAssignment()
        {
        }

        /// <summary>
        /// Loads as search result.
        /// </summary>
        /// <param name="dr">The dr.</param>
        public void LoadAsSearchResult(DataRow dr)
        {
            // Reads only the branch id. A search-result row needs no other column.
            OFF_Id = (int)dr["OFF_Id"];
        }

        /// <summary>
        /// Loads this instance.
        /// </summary>
        /// <param name="dr">The dr.</param>
        public void Load(DataRow dr)
        {
            // Runs the search-result part first, so a full row must also satisfy it. OFF_Id is
            // then set again from the same column, with the same result.
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            // Assignment, shipment and locked resource ids are required. Vehicle and employee are
            // null-tolerant, since a resource may hold only one of them.
            SAS_Id = (int)dr["SAS_Id"];
            SAS_SHI_Id = (int)dr["SAS_SHI_Id"];
            SAS_OFF_Id_Resource = (int)dr["SAS_OFF_Id_Resource"];
            SAS_VHC_Id = Util.CheckForNullInteger(dr["SAS_VHC_Id"]);
            SAS_EMP_Id = Util.CheckForNullInteger(dr["SAS_EMP_Id"]);
            // The short id orders the shipment within the tour and must be non-null.
            SAS_ShortId = (int)dr["SAS_ShortId"];
            // Confirmation and revocation flags are non-null bits. Revoked-confirmed is meaningful
            // only together with revoked.
            SAS_Confirmed = (bool)dr["SAS_Confirmed"];
            SAS_Revoked = (bool)dr["SAS_Revoked"];
            SAS_RevokedConfirmed = (bool)dr["SAS_RevokedConfirmed"];
            SAS_Created = (DateTime)dr["SAS_Created"];
            SAS_Changed = Util.CheckForNullDate(dr["SAS_Changed"]);
            // LoadWithResourceChange is not a table column, so the query feeding this row must add
            // it explicitly, or the indexer throws.
            LoadWithResourceChange = (bool)dr["LoadWithResourceChange"];
        }
    }
}
