/*
 * Maps a target row of a state window from a DataRow and copies it with a cleared id and the Save
 * action; every loaded target is marked checked.
 */
using System.Data;

namespace Cyritia.Main.Model.Settings.DispatchSettings
{
    public class StateWindowWindowTarget : ModelBase
    {
        #region Properties
        public int SWA_Id { get; set; }
        public string? SWA_Name { get; set; }
        public int SWA_SWW_Id { get; set; }
        public int SWA_STS_Id { get; set; }
        /// <summary>
        /// Load always sets this to true, while the empty constructor leaves it false.
        /// </summary>
        public bool Checked { get; set; }
        #endregion

        #region Constructors
        public StateWindowWindowTarget()
        {
        }
        public StateWindowWindowTarget(DataRow dr) : this()
        {
            Load(dr);
        }
        #endregion

        #region Methods Void
        /// <summary>
        /// Static and empty; Load reads OFF_Id itself after calling it.
        /// </summary>
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            SWA_Id = (int)dr["SWA_Id"];
            SWA_SWW_Id = (int)dr["SWA_SWW_Id"];
            SWA_STS_Id = (int)dr["SWA_STS_Id"];
            Checked = true;
        }
        #endregion

        #region Methods Function
        public StateWindowWindowTarget Copy()
        {
            StateWindowWindowTarget stateWindowWindowTarget = this.Clone<StateWindowWindowTarget>();
            // Only SWA_Id is cleared; SWA_SWW_Id is reset by the window's PostCopy.
            stateWindowWindowTarget.SWA_Id = 0;
            stateWindowWindowTarget.SaveAction = ModelBase.SaveActions.Save;
            return stateWindowWindowTarget;
        }

        #endregion
    }
}
