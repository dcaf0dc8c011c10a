/*
 * Copies a DataRow describing a price item column control into a cache entry: control name,
 * format, terminology, width, order and the read-only, active and visibility flags. Every column
 * is read by direct cast, so none of them may be DBNull. OFF_Id is not read and keeps its initial
 * value.
 */
namespace Cyritia.Main.Model.Cache
{
	public class PriceItemColumnControl : CacheItemModelBase
	{
		public int PIC_GCC_Id { get; set; }
		public int PIC_GAL_Id { get; set; }
		public string PIC_ControlName { get; set; }
		public string PIC_Format { get; set; }
		public string PIC_Terminology { get; set; }
		public int PIC_Width { get; set; }
		public bool PIC_ReadOnly { get; set; }
		public bool PIC_Visible { get; set; }
		public bool PIC_DoubleCheckVisible { get; set; }

		public PriceItemColumnControl()
		{
		}

		public PriceItemColumnControl(System.Data.DataRow dr)
		{
			Load(dr);
		}

		public void LoadAsSearchResult(System.Data.DataRow dr)
		{
			// No null-checking helper is used in this loader, unlike the other price cache
			// entries.
			Id = (int)dr["PIC_Id"];
			PIC_GCC_Id = (int)dr["PIC_GCC_Id"];
			PIC_GAL_Id = (int)dr["PIC_GAL_Id"];
			Name = (string)dr["PIC_Name"];
			PIC_ControlName = (string)dr["PIC_ControlName"];
			PIC_Format = (string)dr["PIC_Format"];
			PIC_Terminology = (string)dr["PIC_Terminology"];
			Order = (int)dr["PIC_Order"];
			PIC_Width = (int)dr["PIC_Width"];
			PIC_ReadOnly = (bool)dr["PIC_ReadOnly"];
			IsActive = (bool)dr["PIC_Active"];
			PIC_Visible = (bool)dr["PIC_Visible"];
			PIC_DoubleCheckVisible = (bool)dr["PIC_DoubleCheckVisible"];
		}

		public void Load(System.Data.DataRow dr)
		{
			LoadAsSearchResult(dr);
		}
	}
}
