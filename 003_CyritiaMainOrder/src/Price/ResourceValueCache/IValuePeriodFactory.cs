/*
 * Creates a ValuePeriod from resource ids and a NodaTime LocalDate start and end.
 */
using NodaTime;

namespace Cyritia.Main.Order.Price.ResourceValueCache
{
	public interface IValuePeriodFactory
	{
		ValuePeriod Create(int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, LocalDate StartDate, LocalDate EndDate);
	}
}
