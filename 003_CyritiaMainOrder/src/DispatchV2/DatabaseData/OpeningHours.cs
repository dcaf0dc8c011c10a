/*
 * Holds optional open, close and lunch-break times of day, each nullable.
 */
using NodaTime;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
	public class OpeningHours
	{
		public LocalTime? Open { get; set; }
		public LocalTime? Close { get; set; }
		public LocalTime? LunchStart { get; set; }
		public LocalTime? LunchEnd { get; set; }
	}
}
