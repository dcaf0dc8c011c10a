/*
 * Links one CTC_CNT_Id to one CTC_OCC_Id under its own id and office. Load reads all four integers
 * by direct cast, so none of them may be DBNull.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class ConsignmentTypeAutoConsignmentColumnControlSetting : ModelBase
{
	public int CTC_Id { get; set; }
	public int CTC_OCC_Id { get; set; }
	public int CTC_CNT_Id { get; set; }

	public ConsignmentTypeAutoConsignmentColumnControlSetting()
	{
	}

	public void Load(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CTC_Id = (int)dr["CTC_Id"];
		CTC_OCC_Id = (int)dr["CTC_OCC_Id"];
		CTC_CNT_Id = (int)dr["CTC_CNT_Id"];
	}
}
