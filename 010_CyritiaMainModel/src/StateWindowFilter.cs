/*
 * Holds a named, ordered filter with a minutes value and a list of settings. Load fills only the
 * scalar columns and leaves StateWindowFilterSettings for the caller to populate.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class StateWindowFilter : ModelBase
    {
        public int SFI_Id { get; set; }
        public int SFI_Order { get; set; }
        public string SFI_Name { get; set; }
        public int SFI_Minutes { get; set; }
        public List<StateWindowFilterSetting> StateWindowFilterSettings { get; set; }

        public StateWindowFilter()
        {
            // Starting with an empty list lets settings be added without a null check.
            StateWindowFilterSettings = new List<StateWindowFilterSetting>();
        }

        public void Load(DataRow dr)
        {
            SFI_Id = (int)dr["SFI_Id"];
            SFI_Order = (int)dr["SFI_Order"];
            SFI_Name = (string)dr["SFI_Name"];
            SFI_Minutes = (int)dr["SFI_Minutes"];
        }
    }
}
