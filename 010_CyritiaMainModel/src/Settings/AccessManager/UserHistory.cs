using System.Data;

namespace Cyritia.Main.Model.Settings.AccessManager
{
    /// <summary>
    /// User history item
    /// </summary>
    public class UserHistory : ModelBase
    {
        /// <summary>
        /// Access to IdentityId, to reuse functions from ModelBase
        /// </summary>
        public int USH_Id
        {
            // USH_Id is the table key exposed over IdentityId, so reading or writing it changes
            // the identity that ModelBase works with.
            get { return IdentityId; }
            set { IdentityId = value; }
        }
        /// <summary>
        /// USR Id
        /// </summary>
        public int USH_USR_Id { get; set; }
        /// <summary>
        /// USR Guid
        /// </summary>
        public Guid USH_USR_Guid { get; set; }
        /// <summary>
        /// Changed by, Id
        /// </summary>
        public int USH_USR_Id_ChangedBy { get; set; }
        /// <summary>
        /// Changed by, guid
        /// </summary>
        public Guid USH_USR_Guid_ChangedBy { get; set; }
        /// <summary>
        /// Changes stored as JSON
        /// </summary>
        public string USH_JSON { get; set; }
        /// <summary>
        /// Timestamp
        /// </summary>
        public DateTime USH_Timestamp { get; set; }
        /// <summary>
        /// If operation was successful
        /// </summary>
        public bool USH_Success { get; set; }
        /// <summary>
        /// Changes as a data structure
        /// </summary>
        public UserChanges? Changes { get; set; }
        /// <summary>
        /// Load from DataRow.
        /// </summary>
        /// <param name="dr"></param>
        public void Load(DataRow dr)
        {
            // Every column is cast directly, so a missing column throws ArgumentException and a
            // DBNull value throws InvalidCastException; the row must carry all eight columns
            // non-null.
            USH_Id = (int)dr["USH_Id"];
            USH_USR_Id = (int)dr["USH_USR_Id"];
            USH_USR_Guid = (Guid)dr["USH_USR_Guid"];
            USH_USR_Id_ChangedBy = (int)dr["USH_USR_Id_ChangedBy"];
            USH_USR_Guid_ChangedBy = (Guid)dr["USH_USR_Guid_ChangedBy"];
            // Only the raw JSON text is loaded; Changes is not filled here and stays as it was.
            USH_JSON = (string)dr["USH_JSON"];
            USH_Timestamp = (DateTime)dr["USH_Timestamp"];
            USH_Success = (bool)dr["USH_Success"];
            // Runs after all columns are set, so the values just loaded become the baseline and
            // are not seen as changes.
            this.SetOriginalValues<UserHistory>();
        }
    }
}
