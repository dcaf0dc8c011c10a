/*
 * Maps one weekday entry of a customer's opening hours; Load reads the ids through Util and the
 * four times as nullable NodaTime LocalTime values.
 */
using NodaTime;

using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model;

public class CustomerOpeningHours : ModelBase
{
	public int COH_Id { get; set; }

	public int COH_CUS_Id { get; set; }

	public int COH_WDY_Id { get; set; }

	public LocalTime? COH_Open { get; set; }

	public LocalTime? COH_Close { get; set; }

	public LocalTime? COH_LunchStart { get; set; }

	public LocalTime? COH_LunchEnd { get; set; }

	public void Load(DataRow dr)
	{
		OFF_Id = Util.CheckForNullInteger(dr["OFF_Id"]);
		COH_Id = Util.CheckForNullInteger(dr["COH_Id"]);
		COH_WDY_Id = Util.CheckForNullInteger(dr["COH_WDY_Id"]);
		COH_Open = Util.CheckForNullableLocalTime(dr["COH_Open"]);
		COH_Close = Util.CheckForNullableLocalTime(dr["COH_Close"]);
		COH_LunchStart = Util.CheckForNullableLocalTime(dr["COH_LunchStart"]);
		COH_LunchEnd = Util.CheckForNullableLocalTime(dr["COH_LunchEnd"]);
	}
}
