/*
 * Links a price collection id to a calculation id with an active flag, read from a DataRow.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceCollectionMemberCalculation : ModelBase
    {
        public int PCM_Id { get; set; }
        public int PCM_PCO_Id { get; set; }
        public int PCM_PCC_Id { get; set; }
        public bool PCM_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            // The three ids go through Util.CheckForNullInteger, while OFF_Id and PCM_Active are
            // direct casts that throw on DBNull.
            this.PCM_Id = Util.CheckForNullInteger(dr["PCM_Id"]);
            this.PCM_PCO_Id = Util.CheckForNullInteger(dr["PCM_PCO_Id"]);
            this.PCM_PCC_Id = Util.CheckForNullInteger(dr["PCM_PCC_Id"]);
            this.PCM_Active = (bool)dr["PCM_Active"];
        }
    }
}
