/*
 * Maps a customer delivery option row; LoadAsSearchResult reads only the office and row ids, while
 * Load reads those and then the customer, option and selected-or-hidden columns.
 */
using System.Data;

namespace Cyritia.Main.Model;

public class CustomerDeliveryOption : ModelBase
{
	public int CDO_Id { get; set; }

	public int CDO_CUS_Id { get; set; }

	public int CDO_DEO_Id { get; set; }

	public bool CDO_SelectedOrHidden { get; set; }

	public CustomerDeliveryOption()
	{
		OFF_Id = 1;
	}

	public void LoadAsSearchResult(DataRow dr)
	{
		OFF_Id = (int)dr["OFF_Id"];
		CDO_Id = (int)dr["CDO_Id"];
	}

	public void Load(DataRow dr)
	{
		LoadAsSearchResult(dr);
		OFF_Id = (int)dr["OFF_Id"];
		CDO_Id = (int)dr["CDO_Id"];
		CDO_CUS_Id = (int)dr["CDO_CUS_Id"];
		CDO_DEO_Id = (int)dr["CDO_DEO_Id"];
		CDO_SelectedOrHidden = (bool)dr["CDO_SelectedOrHidden"];
	}
}
