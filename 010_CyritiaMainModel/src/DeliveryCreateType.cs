/*
 * Describes one delivery create type and its DCD_Color. LoadAsSearchResult reads the id and name,
 * and Load adds the color, which is unboxed as a non-null int.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
	public class DeliveryCreateType : ModelBase
	{
		public int DCT_Id { get; set; }
		public string DCT_Name { get; set; }
		public int DCD_Color { get; set; }

		public DeliveryCreateType()
		{
			DCT_Name = string.Empty;
			DCD_Color = 0;
		}

		public void LoadAsSearchResult(DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			DCT_Id = (int)dr["DCT_Id"];
			DCT_Name = (string)dr["DCT_Name"];
		}

		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
			DCD_Color = (int)dr["DCD_Color"];
		}
	}
}
