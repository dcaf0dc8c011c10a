/*
 * Maps a state window view row from a DataRow and makes copies of it. The search variant reads
 * office, id and name. The full load adds the nullable SOS_Id, the office name and SOP_OFF_Id,
 * which repeats the OFF_Id column.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.DispatchSettings
{
    public class StateWindowView : ModelBase
    {
        #region Properties
        public int SOP_Id { get; set; }
        public int SOP_OFF_Id { get; set; }
        public int? SOS_Id { get; set; }
        public string? SOP_Name { get; set; }
        public string? OFF_Name { get; set; }

        #endregion

        #region Constructors
        public StateWindowView()
        {

        }
        /// <summary>
        /// Chains the empty constructor, then fills every field from the row.
        /// </summary>
        public StateWindowView(DataRow dr) : this()
        {
            Load(dr);
        }

        #endregion

        #region Methods Void
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SOP_Id = (int)dr["SOP_Id"];
            SOP_Name = (string)dr["SOP_Name"];
        }
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            SOS_Id = Util.CheckForNullableInteger(dr["SOS_Id"]);
            OFF_Name = (string)dr["OFF_Name"];
            SOP_OFF_Id = (int)dr["OFF_Id"];
        }
        #endregion

        #region Methods Function
        public StateWindowView Copy()
        {
            StateWindowView stateWindowView = this.Clone<StateWindowView>();
            // Only SOP_Id is cleared; the office and SOS_Id carry over from the clone.
            stateWindowView.SOP_Id = 0;
            stateWindowView.SaveAction = ModelBase.SaveActions.Save;
            return stateWindowView;
        }

        #endregion
    }
}
