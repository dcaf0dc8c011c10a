/*
 * Maps an office row onto ModelBase's OFF_Id, IsDefault and IsActive, and exposes the last two
 * under OFF_ names.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class SimpleOfficeData : ModelBase
    {
        public string OFF_Name { get; set; }
        public bool OFF_Default { get { return IsDefault; } set { IsDefault = value; } }
        public bool OFF_Active { get { return IsActive; } set { IsActive = value; } }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            OFF_Name = (string)dr["OFF_Name"];
            OFF_Default = (bool)dr["OFF_Default"];

            // Reading a column the row lacks throws ArgumentException. A query without OFF_Active
            // therefore still loads, and the office counts as active.
            try
            {
                OFF_Active = (bool)dr["OFF_Active"];
            }
            catch (ArgumentException)
            {   //in case OFF_Active were not loaded from database
                OFF_Active = true;
            }
        }
    }
}
