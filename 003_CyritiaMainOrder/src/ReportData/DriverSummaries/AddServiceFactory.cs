/*
 * Builds AddService items from model rows. Every item it creates gets the one driver-summary data
 * source injected here, and that shared source is the one each item queries for NoResourcePricing.
 */
using Cyritia.Main.Server.Interfaces.Orders.DriverSummaries;

namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
    public class AddServiceFactory : IAddServiceFactory
    {
        private readonly Cyritia.Main.Server.Interfaces.Orders.DriverSummaries.IDriverSummary _driverSummaryDataSource;

        public AddServiceFactory(Cyritia.Main.Server.Interfaces.Orders.DriverSummaries.IDriverSummary driverSummaryDataSource)
        {
            _driverSummaryDataSource = driverSummaryDataSource;
        }

        public AddService Create(Cyritia.Main.Model.DriverSummary.AddService model)
        {
            return new AddService(_driverSummaryDataSource, model);
        }
    }
}
