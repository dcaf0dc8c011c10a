/*
 * Maps a terminology row and stores its default flag in ModelBase's IsDefault.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SimpleTerminologyData : ModelBase
    {
        public int DTT_Id { get; set; }
        public string DTT_Name { get; set; }
        public bool DTT_Default { get { return IsDefault; } set { IsDefault = value; } }

        public void Load(DataRow dr)
        {
            DTT_Id = (int)dr["DTT_Id"];
            // Only the name goes through Util.CheckForNullString. The id and the default flag are
            // cast directly and throw on DBNull.
            DTT_Name = Util.CheckForNullString(dr["DTT_Name"]);
            DTT_Default = (bool)dr["DTT_Default"];
        }
    }
}
