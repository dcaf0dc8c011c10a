/*
 * Fills the setting's ids and show flag from a DataRow; both load methods read the same five
 * columns by direct cast, so a missing or DBNull column throws.
 */
namespace Cyritia.Main.Model
{
    public class DesignShipmentSetting : ModelBase
    {
        public int DSS_Id { get; set; }
        public int DSS_DSP_Id { get; set; }
        public bool DSS_Show { get; set; }
        public int DSS_MDT_Id { get; set; }

        public DesignShipmentSetting() { }

        public void LoadAsSearchResult(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DSS_Id = (int)dr["DSS_Id"];
            DSS_DSP_Id = (int)dr["DSS_DSP_Id"];
            DSS_Show = (bool)dr["DSS_Show"];
            DSS_MDT_Id = (int)dr["DSS_MDT_Id"];
        }
        /// <summary>
        /// Delegates entirely, so the full load and the search load cannot diverge.
        /// </summary>
        public void Load(System.Data.DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
