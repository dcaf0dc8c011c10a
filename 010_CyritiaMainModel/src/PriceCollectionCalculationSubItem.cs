/*
 * Links a price collection calculation id to a sub item calculation id with an order, read from a
 * DataRow.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceCollectionCalculationSubItem : ModelBase
    {
        public int PCI_Id { get; set; }
        public int PCI_PCC_Id { get; set; }
        public int PCI_PCC_Id_SubItem { get; set; }

        public int PCI_Order { get; set; }

        public void Load(DataRow dr)
        {
            // All five columns are direct int casts, so none may be DBNull.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PCI_Id = (int)dr["PCI_Id"];
            this.PCI_PCC_Id = (int)dr["PCI_PCC_Id"];
            this.PCI_PCC_Id_SubItem = (int)dr["PCI_PCC_Id_SubItem"];
            this.PCI_Order = (int)dr["PCI_Order"];
        }
    }
}
