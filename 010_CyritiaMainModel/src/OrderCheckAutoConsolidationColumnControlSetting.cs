/*
 * Holds one column's width, visibility and display order for an auto-consolidation grid. It starts
 * as a visible column 60 wide until Load copies every value from a data row.
 */
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
	public class OrderCheckAutoConsolidationColumnControlSetting : ModelBase
	{
		public int				   OCA_Id		  { get; set; }
		public int				   OCA_OCC_Id	  { get; set; }
		public int				   OCA_OCT_Id	  { get; set; }
		/// <summary>
		/// Never keeps Width and Visible in JSON output even when global rules would drop default
		/// values such as 0 or false.
		/// </summary>
		[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
		public int				   OCA_Width	  { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
		public bool				   OCA_Visible	  { get; set; }
		public int				   OCA_Order	  { get; set; } 

		// constructor
		public OrderCheckAutoConsolidationColumnControlSetting()
		{
			OCA_Visible	= true;
			OCA_Width	= 60;
		}

		public void Load(DataRow dr)
		{
			// Each direct cast throws if its column holds DBNull, so every column read here must
			// be non-null.
			OFF_Id		 = (int)dr["OFF_Id"];
			OCA_Id		 = (int)dr["OCA_Id"];	  
			OCA_OCC_Id	 = (int)dr["OCA_OCC_Id"];
			OCA_OCT_Id	 = (int)dr["OCA_OCT_Id"];
			OCA_Width	 = (int)dr["OCA_Width"];
			OCA_Visible	 = (bool)dr["OCA_Visible"];   
			OCA_Order	 = (int)dr["OCA_Order"];
		}
	}
}
