/*
 * Pairs a DateSelection.Ranges value with a display string.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
	public class DateRangeItem
	{
		public DateSelection.Ranges Id { get; set; }
		public string Value { get; set; }
	}
}
