/*
 * Holds a shipment type's id and name, plus accounting rules that the load methods do not fill.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class ShipmentType : ModelBase
    {
        public int STY_Id { get; set; }

        public string STY_Name { get; set; }
        
		/// <summary>
		/// Neither load method sets this, so it stays null until a caller assigns it.
		/// </summary>
		public AccountingRuleGroup AccountingRules { get; set; }

        public ShipmentType()
        {
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            STY_Id = (int)dr["STY_Id"];
            // A direct string cast, so a DBNull name throws InvalidCastException.
            STY_Name = (string)dr["STY_Name"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
