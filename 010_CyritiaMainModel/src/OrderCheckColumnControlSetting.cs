/*
 * Holds one column's width, display order and alternate-grid flag for an order-check grid. Width
 * is 60 until Load copies every value from a data row.
 */
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
	public class OrderCheckColumnControlSetting : ModelBase
	{
		public int				   OCO_Id		    { get; set; }
		public int				   OCO_OCC_Id	    { get; set; }
		public int				   OCO_OCS_Id	    { get; set; }
		/// <summary>
		/// Never keeps Width in JSON output even when global ignore rules would skip default
		/// values.
		/// </summary>
		[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
		public int				   OCO_Width	    { get; set; }
		public int				   OCO_Order	    { get; set; } 
		public bool				   OCO_AlternateGrid { get; set; }

		// constructor
		public OrderCheckColumnControlSetting()
		{
			OCO_Width = 60;
		}

		public void Load(DataRow dr)
		{
			OFF_Id			  = (int)dr["OFF_Id"];
			OCO_Id			  = (int)dr["OCO_Id"];	  
			OCO_OCC_Id		  = (int)dr["OCO_OCC_Id"];
			OCO_OCS_Id		  = (int)dr["OCO_OCS_Id"];
			OCO_Width		  = (int)dr["OCO_Width"]; 
			OCO_Order		  = (int)dr["OCO_Order"];
			OCO_AlternateGrid = (bool)dr["OCO_AlternateGrid"];
		}
	}
}
