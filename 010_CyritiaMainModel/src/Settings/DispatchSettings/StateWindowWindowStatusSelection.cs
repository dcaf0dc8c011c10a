/*
 * Maps one selection of a status entry from a DataRow and copies it with a cleared id. Apart from
 * the office, id and parent status id, every column goes through Util helpers rather than direct
 * casts. The office-scoped ids use the nullable helper and int? properties.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.DispatchSettings
{
    public class StateWindowWindowStatusSelection : ModelBase
    {
        #region Properties
        public int SWB_Id { get; set; }
        public int SWB_SWT_Id { get; set; }
        public int SWB_STS_Id { get; set; }
        public int SWB_STS_Id_Delivery { get; set; }
        public int SWB_STY_Id { get; set; }
        public int SWB_PVT_Id { get; set; }
        public int SWB_PST_Id { get; set; }
        public int SWB_REG_Id { get; set; }
        public int SWB_TRA_Id { get; set; }
        public int SWB_CUS_Id { get; set; }
        public int? SWB_SCO_OFF_Id { get; set; }
        public int SWB_SCO_Id { get; set; }
        public int? SWB_HUB_OFF_Id_From { get; set; }
        public int SWB_HUB_Id_From { get; set; }
        public int? SWB_HUB_OFF_Id_To { get; set; }
        public int SWB_HUB_Id_To { get; set; }
        public int? SWB_HUB_OFF_Id_Any { get; set; }
        public int SWB_HUB_Id_Any { get; set; }
        public int SWB_DEO_Id { get; set; }
        #endregion

        #region Constructors
        public StateWindowWindowStatusSelection()
        {
        }
        /// <summary>
        /// Does not chain the empty constructor, but that constructor sets nothing, so the result
        /// is the same.
        /// </summary>
        public StateWindowWindowStatusSelection(DataRow dr)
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
            // OFF_Id, SWB_Id and SWB_SWT_Id are cast directly, so each must hold an int; a DBNull
            // in any of them throws InvalidCastException.
            SWB_Id = (int)dr["SWB_Id"];
            SWB_SWT_Id = (int)dr["SWB_SWT_Id"];
            // These ids use Util.CheckForNullInteger, so a null column is passed to the helper
            // instead of to a cast that would throw.
            SWB_STS_Id = Util.CheckForNullInteger(dr["SWB_STS_Id"]);
            SWB_STS_Id_Delivery = Util.CheckForNullInteger(dr["SWB_STS_Id_Delivery"]);
            SWB_STY_Id = Util.CheckForNullInteger(dr["SWB_STY_Id"]);
            SWB_PVT_Id = Util.CheckForNullInteger(dr["SWB_PVT_Id"]);
            SWB_PST_Id = Util.CheckForNullInteger(dr["SWB_PST_Id"]);
            SWB_REG_Id = Util.CheckForNullInteger(dr["SWB_REG_Id"]);
            SWB_TRA_Id = Util.CheckForNullInteger(dr["SWB_TRA_Id"]);
            SWB_CUS_Id = Util.CheckForNullInteger(dr["SWB_CUS_Id"]);
            // Each *_OFF_Id field uses CheckForNullableInteger and an int? property, while the id
            // paired with it uses the non-nullable helper.
            SWB_SCO_OFF_Id = Util.CheckForNullableInteger(dr["SWB_SCO_OFF_Id"]);
            SWB_SCO_Id = Util.CheckForNullInteger(dr["SWB_SCO_Id"]);
            SWB_HUB_OFF_Id_From = Util.CheckForNullableInteger(dr["SWB_HUB_OFF_Id_From"]);
            SWB_HUB_Id_From = Util.CheckForNullInteger(dr["SWB_HUB_Id_From"]);
            SWB_HUB_OFF_Id_To = Util.CheckForNullableInteger(dr["SWB_HUB_OFF_Id_To"]);
            SWB_HUB_Id_To = Util.CheckForNullInteger(dr["SWB_HUB_Id_To"]);
            SWB_HUB_OFF_Id_Any = Util.CheckForNullableInteger(dr["SWB_HUB_OFF_Id_Any"]);
            SWB_HUB_Id_Any = Util.CheckForNullInteger(dr["SWB_HUB_Id_Any"]);
            SWB_DEO_Id = Util.CheckForNullInteger(dr["SWB_DEO_Id"]);
        }

        #endregion

        #region Methods Function
        public StateWindowWindowStatusSelection Copy()
        {
            // Only SWB_Id is cleared; SWB_SWT_Id keeps the source status id until the window's
            // PostCopy zeroes it.
            StateWindowWindowStatusSelection copy = this.Clone<StateWindowWindowStatusSelection>();
            copy.SWB_Id = 0;
            copy.SaveAction = ModelBase.SaveActions.Save;
            return copy;
        }

        #endregion
    }
}
