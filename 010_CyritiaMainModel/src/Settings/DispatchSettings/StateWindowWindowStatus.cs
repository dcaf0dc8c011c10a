/*
 * Maps a status entry of a state window from a DataRow, with a list of selections that Load leaves
 * empty. Copy clones the entry with a zero id and the Save action, then appends copies of those
 * selections not marked Delete.
 */
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.DispatchSettings
{
    public class StateWindowWindowStatus : ModelBase
    {
        #region Properties
        public int SWT_Id { get; set; }
        public int SWT_OFF_Id { get; set; }
        public int SWT_SWW_Id { get; set; }
        public string? SWT_Name { get; set; }
        /// <summary>
        /// Past and Present default to true and are never-ignored in JSON, so a false value is
        /// written out and not replaced by the constructor default when read back.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SWT_Past { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SWT_Present { get; set; }
        public bool SWT_Future { get; set; }
        public bool SWT_IncludeIncompleteDeliveryOptions { get; set; }
        public bool SWT_Exclude { get; set; }
        
        public List<StateWindowWindowStatusSelection> Selections { get; set; }
        #endregion

        #region Constructors
        public StateWindowWindowStatus()
        {
            SWT_Name = string.Empty;
            SWT_Past = true;
            SWT_Present = true;

            Selections = new List<StateWindowWindowStatusSelection>();
        }
        /// <summary>
        /// Chains the default constructor so that Selections exists before Load runs.
        /// </summary>
        public StateWindowWindowStatus(DataRow dr) : this()
        {
            Load(dr);
        }
        #endregion

        #region Methods Void
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }
        public void Load(DataRow dr)
        {
            // Sets the base OFF_Id; SWT_OFF_Id is then read from its own column.
            LoadAsSearchResult(dr);
            SWT_Id = (int)dr["SWT_Id"];
            SWT_OFF_Id = (int)dr["SWT_OFF_Id"];
            SWT_SWW_Id = (int)dr["SWT_SWW_Id"];
            SWT_Name = (string)dr["SWT_Name"];
            SWT_Past = (bool)dr["SWT_Past"];
            SWT_Present = (bool)dr["SWT_Present"];
            SWT_Future = (bool)dr["SWT_Future"];
            SWT_IncludeIncompleteDeliveryOptions = (bool)dr["SWT_IncludeIncompleteDeliveryOptions"];
            SWT_Exclude = (bool)dr["SWT_Exclude"];
        }
        #endregion

        #region Methods Function
        public StateWindowWindowStatus Copy()
        {
            StateWindowWindowStatus copy = this.Clone<StateWindowWindowStatus>();
            copy.SWT_Id = 0;
            copy.SaveAction = ModelBase.SaveActions.Save;
            // Each selection's Copy clears its own id, while SWB_SWT_Id is reset only by the
            // window's PostCopy.
            foreach (StateWindowWindowStatusSelection selection in Selections)
            {
                // Selections marked Delete are left out of the copy.
                if (selection.SaveAction != ModelBase.SaveActions.Delete)
                {
                    copy.Selections.Add(selection.Copy());
                }
            }
            return copy;
        }
        #endregion
    }
}
