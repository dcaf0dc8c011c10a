/*
 * Creates a driver summary AddService from its stored DriverSummary model.
 */
namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
	public interface IAddServiceFactory
	{
		AddService Create(Cyritia.Main.Model.DriverSummary.AddService model);
	}
}
