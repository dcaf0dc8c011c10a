/*
 * Wraps one cost-pool row model for a supplier bill header, exposing its fields as pass-through
 * properties whose setters write straight into the wrapped model object.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills {
    
    public class HeaderCostPool : IKeyProvider {

        private readonly Model.ReportData.SupplierBills.HeaderCostPool _model;

        public Header Header;

        public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
        public int SBI_Id { get => _model.SBI_Id; set => _model.SBI_Id = value; }
        public int CCP_Id { get => _model.CCP_Id; set => _model.CCP_Id = value; }

        public string CCP_Name { get => _model.CCP_Name; set => _model.CCP_Name = value; }
        public string CCP_Descr { get => _model.CCP_Descr; set => _model.CCP_Descr = value; }
        public decimal SumPrice { get => _model.SumPrice; set => _model.SumPrice = value; }
        public Key Key { get; init; }

        public HeaderCostPool(Model.ReportData.SupplierBills.HeaderCostPool model) {
            
            _model = model;

            // Key is built once here from the model's OFF_Id and SBI_Id; setting either property
            // later does not rebuild it.
            Key = new Key(OFF_Id, SBI_Id);
        }
    }
}
