/*
 * Wraps one add-service row of a driver summary as a keyed report item. The constructor copies
 * every model value into the public fields through Load, then builds Key from the office id and
 * the add-service id. The Earned, Generated and percentage properties just return the stored
 * fields. NoResourcePricing is not stored, so every read asks the data source again.
 */
#region Using Directives

using Cyritia.Main.Order.ReportData.DriverSummaries;
using Cyritia.Main.Server.Interfaces.Orders.DriverSummaries;

#endregion

namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
    public class AddService : IKeyProvider
    {
        protected readonly IDriverSummary _driverSummaryDataSource;

        public AddService(IDriverSummary driverSummaryDataSource, Cyritia.Main.Model.DriverSummary.AddService model)
        {
            _driverSummaryDataSource = driverSummaryDataSource;

            // Load has to run before Key is built because Key reads OFF_Id and PAS_Id. In the
            // other order both ids would still be 0.
            Load(model);

            Key = new Key(OFF_Id, PAS_Id);
        }

        private void Load(Cyritia.Main.Model.DriverSummary.AddService model)
        {
            OFF_Id = model.OFF_Id;
            PAS_Id = model.PAS_Id;
            SHI_Id = model.SHI_Id;
            PAS_Descr = model.PAS_Descr;
            PAS_Quantity = model.PAS_Quantity;
            PAT_Name = model.PAT_Name;
            Points = model.Points;
            Quantity = model.Quantity;
            EarnedPrice = model.EarnedPrice;
            GeneratedPrice = model.GeneratedPrice;
            EarnedFuelExtra = model.EarnedFuelExtra;
            GeneratedFuelExtra = model.GeneratedFuelExtra;
            Percentage = model.Percentage;
        }

        public int OFF_Id;
        public int PAS_Id;
        public int SHI_Id;
        public string PAS_Descr;
        public decimal PAS_Quantity;
        public string PAT_Name;
        public decimal Points;
        public int Quantity;
        public decimal EarnedPrice;
        public decimal GeneratedPrice;
        public decimal EarnedFuelExtra;
        public decimal GeneratedFuelExtra;
        public decimal Percentage;
        /// <summary>
        /// Load never sets this, so it stays null unless a caller assigns it.
        /// </summary>
        public Shipment? Shipment;

        public decimal EarnedAddServicePrice => EarnedPrice;
        public decimal GeneratedAddServicePrice => GeneratedPrice;
        public decimal AddServicePercentage => Percentage;
        
        /// <summary>
        /// Nothing is cached here: each access makes a new GetAddServiceNoResourcePrice call with
        /// this item's office and add-service ids.
        /// </summary>
        public bool NoResourcePricing => _driverSummaryDataSource.GetAddServiceNoResourcePrice(OFF_Id, PAS_Id);
        
        public Key Key { get; init; }
    }
}
