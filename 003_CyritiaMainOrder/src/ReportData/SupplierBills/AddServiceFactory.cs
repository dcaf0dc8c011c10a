using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    /// <summary>
    /// Ermöglicht das Erstellen von Warenkorbpreisen innerhalb der Lieferantenrechnung
    /// </summary>
    public class AddServiceFactory : IAddServiceFactory
    {

        private readonly ICache _cache;
        /// <summary>
        /// Konstruktor, für das Erstellen. 
        /// Bitte nicht direkt verwenden und über eine DI-Schnittstelle oder über die abhängige Klasse erstellen.
        /// </summary>
        public AddServiceFactory(ICache cache) {
            _cache = cache;
        }
        
        /// <summary>
        /// Erstellt den Warenkorbpreis
        /// </summary>
        public AddService Create(Model.ReportData.SupplierBills.AddService model)
        {
            return new AddService(_cache,model);
        }
    }
}
