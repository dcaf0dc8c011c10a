/*
 * Link row tying COI_DEL_Id to COI_COT_Id and COI_CON_Id. Load reads these keys plus OFF_Id by
 * direct cast, so none of those columns may be DBNull, and then calls SetOriginalValues.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class ContainerItem : OrderModelBase
    {
        #region basic entity properties
        public override int Id { get { return COI_Id; } set { COI_Id = value; } }
        public int COI_Id { get; set; }

        public int COI_DEL_Id { get; set; }
        public int COI_COT_Id { get; set; }
        public int COI_CON_Id { get; set; }
        #endregion basic entity properties

        #region load from DB
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            COI_Id = (int)dr["COI_Id"];
            COI_DEL_Id = (int)dr["COI_DEL_Id"];
            COI_COT_Id = (int)dr["COI_COT_Id"];
            COI_CON_Id = (int)dr["COI_CON_Id"];

            this.SetOriginalValues<ContainerItem>(null);
        }
        #endregion load from DB
    }
}
