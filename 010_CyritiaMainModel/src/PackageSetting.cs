/*
 * Holds a named package column layout with its Columns list; the loaders fill only the header
 * fields, so Columns stays empty until a caller adds PackageColumnControlSetting rows itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PackageSetting : ModelBase
    {
        public int PGS_Id { get; set; }
        public string PGS_Name { get; set; }
        public string PGS_Descr { get; set; }
        public bool PGS_Default { get { return IsDefault; } set { IsDefault = value; } }
        public List<PackageColumnControlSetting> Columns { get; set; }

        public PackageSetting()
        {
            PGS_Name = string.Empty;
            PGS_Descr = string.Empty;
            IsActive = true;
            Columns = new List<PackageColumnControlSetting>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
			OFF_Id = (int)dr["OFF_Id"];
			PGS_Id = (int)dr["PGS_Id"];
			PGS_Name = (string)dr["PGS_Name"];
			// Active is unboxed strictly as bool while default goes through Convert.ToBoolean,
			// which also takes numeric values such as 1 or 0.
			IsActive = (bool)dr["PGS_Active"];
			IsDefault = Convert.ToBoolean(dr["PGS_Default"]);
		}

		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
			// ToString turns a DBNull description into an empty string rather than throwing.
			PGS_Descr = dr["PGS_Descr"].ToString();
		}
    }
}
