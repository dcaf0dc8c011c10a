/*
 * Describes one dangerous goods setting together with its list of column settings.
 * LoadAsSearchResult reads the list columns and Load adds the description; neither method touches
 * Columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
	public class DangerousGoodsSetting : ModelBase
	{
		public int DGS_Id { get; set; }
		public string DGS_Name { get; set; }
		public string DGS_Descr { get; set; }
		/// <summary>
		/// DGS_Default and DGS_Active forward to the inherited IsDefault and IsActive, so both
		/// names share one value.
		/// </summary>
		public bool DGS_Default { get => IsDefault; set => IsDefault = value; }
		public bool DGS_Active { get => IsActive; set => IsActive = value; }
		public List<DangerousGoodsColumnControlSetting> Columns { get; set; }

		public DangerousGoodsSetting()
		{
			DGS_Name = string.Empty;
			DGS_Descr = string.Empty;
			Columns = new List<DangerousGoodsColumnControlSetting>();
			DGS_Active = true;
		}

		public void LoadAsSearchResult(DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			DGS_Id = (int)dr["DGS_Id"];
			// This is a direct string cast, so a DBNull name throws here, whereas the description
			// is read with ToString and becomes empty.
			DGS_Name = (string)dr["DGS_Name"];
			DGS_Active = (bool)dr["DGS_Active"];
			IsDefault = Convert.ToBoolean(dr["DGS_Default"]);
		}

		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
			DGS_Descr = dr["DGS_Descr"].ToString();
		}
	}
}
