/*
 * Maps a driver row setting from a DataRow and makes copies of it. Load reads the office column
 * twice, once into the base OFF_Id and once into SDD_OFF_Id. Copy returns a clone with a zero id
 * and SaveAction set to Save.
 */
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.DispatchSettings
{
    public class StateWindowUserDriverRow : ModelBase
    {
        /// <summary>
        /// Never-ignore keeps this value in JSON even when it equals the type default, so a 0 is
        /// written out and not replaced by the constructor's 1 on deserialization.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SDD_OFF_Id { get; set; }
        public int SDD_Id { get; set; }
        public int SDD_SWG_Id { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SDD_Row { get; set; }
        public int SDD_STS_Id { get; set; }

        #region Constructors
        public StateWindowUserDriverRow()
        {
            SDD_Row = 1;
            SDD_OFF_Id = 1;
            SDD_STS_Id = 0;
        }
        public StateWindowUserDriverRow(DataRow dr) : this()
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
            LoadAsSearchResult(dr);
            SDD_OFF_Id = (int)dr["OFF_Id"];
            SDD_Id = (int)dr["SDD_Id"];
            SDD_SWG_Id = (int)dr["SDD_SWG_Id"];
            SDD_Row = (int)dr["SDD_Row"];
            // Read through Util.CheckForNullInteger rather than a direct cast, which would throw
            // InvalidCastException on DBNull.
            SDD_STS_Id = Util.CheckForNullInteger(dr["SDD_STS_Id"]);
        }
        #endregion

        #region Methods Function
        public StateWindowUserDriverRow Copy()
        {
            StateWindowUserDriverRow swudr = this.Clone<StateWindowUserDriverRow>();
            swudr.SDD_Id = 0;
            swudr.SaveAction = SaveActions.Save;
            return swudr;
        }

        #endregion
    }
}
