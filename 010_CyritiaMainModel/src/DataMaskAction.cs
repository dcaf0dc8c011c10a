/*
 * Holds one data mask action together with its DMD_ settings: a replacement word, an age in days
 * and an active flag. Load reads every column, while LoadAsSearchResult reads only OFF_Id.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
	public class DataMaskAction : ModelBase
	{
		public int DMA_Id { get; set; }
		public string DMA_Name { get; set; }
		public string DMA_Description { get; set; }
		public string DMA_Category { get; set; }
		public string DMA_ReplacementWord { get; set; }
		public string DMD_ReplacementWord { get; set; }
		/// <summary>
		/// Load unboxes this directly, so the DMD_MaskDataOlderThanDays column must be a non-null
		/// int.
		/// </summary>
		public int DMD_MaskDataOlderThanDays { get; set; }
		public bool DMD_Active { get => IsActive; set => IsActive = value; }

		public DataMaskAction()
		{
			DMA_Name = string.Empty;
			DMA_Description = string.Empty;
			DMA_Category = string.Empty;
			DMD_ReplacementWord = string.Empty;
			
			IsActive = true;
		}

		public void LoadAsSearchResult(DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
		}

		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
			OFF_Id = (int)dr["OFF_Id"];
			DMA_Id = (int)dr["DMA_Id"];
			DMA_Name = (string)dr["DMA_Name"];
			DMA_Description = (string)dr["DMA_Description"];
			DMA_Category = (string)dr["DMA_Category"];
			DMA_ReplacementWord = (string)dr["DMA_ReplacementWord"];
			// This is the only column read through Util.CheckForNullString; every other string
			// here is cast directly and throws on DBNull.
			DMD_ReplacementWord = Util.CheckForNullString(dr["DMD_ReplacementWord"]);
			DMD_MaskDataOlderThanDays = (int)dr["DMD_MaskDataOlderThanDays"];
			DMD_Active = (bool)dr["DMD_Active"];
		}
	}
}
