/*
 * Holds one column setting that links a price item setting (PIO_PIS_Id) to a column (PIO_PIC_Id),
 * with width, order and a double-check flag. Load calls LoadAsSearchResult and then reads every
 * column by direct cast, so none may be DBNull.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceItemColumnControlSetting : ModelBase
    {
        public int PIO_Id { get; set; }
        public int PIO_PIC_Id { get; set; }
        public int PIO_PIS_Id { get; set; }
        public int PIO_Width { get; set; }
        public bool PIO_DoubleCheck { get; set; }
        public int PIO_Order { get; set; }
        public PriceItemColumnControlSetting()
        {
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        /// <summary>
        /// Every field is cast directly from the row, so a missing column or a DBNull value makes
        /// Load throw.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            PIO_Id = (int)dr["PIO_Id"];
            PIO_PIC_Id = (int)dr["PIO_PIC_Id"];
            PIO_PIS_Id = (int)dr["PIO_PIS_Id"];
            PIO_Width = (int)dr["PIO_Width"];
            PIO_Order = (int)dr["PIO_Order"];
            PIO_DoubleCheck = (bool)dr["PIO_DoubleCheck"];
        }       
    }
}
