/*
 * Maps one consignment type row of an office onto the base Id and Name plus a set of typed
 * settings. It fetches such rows from the server cache, either all rows of an office or a single
 * row by id. Load is the only writer of these values, because every setter is private and raises
 * PropertyChanged only when the value actually changes. Columns split into required ones, read
 * with a direct cast, and tolerant ones, read through Util helpers, so the row's contents decide
 * whether Load succeeds.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached consignment type of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ConsignmentType : SelectableItem
    {
        /// <summary>
        /// Backing fields start at their defaults of 0, null or false. On a fresh instance, a
        /// setter only notifies when the row holds something else. For example, a row with
        /// CNT_Credit false and CNT_Invoice true raises PropertyChanged for CNT_Invoice but not for
        /// CNT_Credit.
        /// </summary>
        private int _CNT_REP_Id_FreightBill;
        private int _CNT_PCA_Id_FreightBill;
        private int _CNT_PCA_Id_PackageId;
        private int _CNT_DEL_Id_Template;
        private int _CNT_CUS_Id_DispatchingConsignment;
        private int _CNT_CCS_Id;
        private int _CNT_CCS_Id_Emission;
        private int _CNT_LowestChildCount;
        private decimal? _CNT_MinimumCost;
        private bool _CNT_Credit;
        private bool _CNT_Invoice;
        private bool _CNT_InvoiceInstead;
        private bool _CNT_CreateNewAddresses;
        private bool _CNT_UseCustomerPrice;
        private bool _CNT_SummarizeCustomerPrice;
        private bool _CNT_ConsignmentShipmentsShareUpdate;
        private bool _CNT_PropagateAddressChanges;
        private bool _CNT_ResetStatusOnUnconsign;

        /// <summary>
        /// Id and Name live in the base class. These wrappers expose them under the column names
        /// and raise PropertyChanged under those names.
        /// </summary>
        public int CNT_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("CNT_Id"); } } }
        public string CNT_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("CNT_Name"); } } }
        public int CNT_REP_Id_FreightBill { get { return _CNT_REP_Id_FreightBill; } private set { if (_CNT_REP_Id_FreightBill != value) { _CNT_REP_Id_FreightBill = value; OnPropertyChanged("CNT_REP_Id_FreightBill"); } } }
        public int CNT_PCA_Id_FreightBill { get { return _CNT_PCA_Id_FreightBill; } private set { if (_CNT_PCA_Id_FreightBill != value) { _CNT_PCA_Id_FreightBill = value; OnPropertyChanged("CNT_PCA_Id_FreightBill"); } } }
        public int CNT_PCA_Id_PackageId { get { return _CNT_PCA_Id_PackageId; } private set { if (_CNT_PCA_Id_PackageId != value) { _CNT_PCA_Id_PackageId = value; OnPropertyChanged("CNT_PCA_Id_PackageId"); } } }
        public int CNT_DEL_Id_Template { get { return _CNT_DEL_Id_Template; } private set { if (_CNT_DEL_Id_Template != value) { _CNT_DEL_Id_Template = value; OnPropertyChanged("CNT_DEL_Id_Template"); } } }
        public int CNT_CUS_Id_DispatchingConsignment { get { return _CNT_CUS_Id_DispatchingConsignment; } private set { if (_CNT_CUS_Id_DispatchingConsignment != value) { _CNT_CUS_Id_DispatchingConsignment = value; OnPropertyChanged("CNT_CUS_Id_DispatchingConsignment"); } } }
        public int CNT_CCS_Id { get { return _CNT_CCS_Id; } private set { if (_CNT_CCS_Id != value) { _CNT_CCS_Id = value; OnPropertyChanged("CNT_CCS_Id"); } } }
        public int CNT_CCS_Id_Emission { get { return _CNT_CCS_Id_Emission; } private set { if (_CNT_CCS_Id_Emission != value) { _CNT_CCS_Id_Emission = value; OnPropertyChanged("CNT_CCS_Id_Emission"); } } }
        public int CNT_LowestChildCount { get { return _CNT_LowestChildCount; } private set { if (_CNT_LowestChildCount != value) { _CNT_LowestChildCount = value; OnPropertyChanged("CNT_LowestChildCount"); } } }
        /// <summary>
        /// Lifted != on decimal? applies here: null to 10.00 counts as a change, while null to null
        /// and 10.00 to 10.00 do not.
        /// </summary>
        public decimal? CNT_MinimumCost { get { return _CNT_MinimumCost; } private set { if (_CNT_MinimumCost != value) { _CNT_MinimumCost = value; OnPropertyChanged("CNT_MinimumCost"); } } }
        public bool CNT_Credit { get { return _CNT_Credit; } private set { if (_CNT_Credit != value) { _CNT_Credit = value; OnPropertyChanged("CNT_Credit"); } } }
        public bool CNT_Invoice { get { return _CNT_Invoice; } private set { if (_CNT_Invoice != value) { _CNT_Invoice = value; OnPropertyChanged("CNT_Invoice"); } } }
        public bool CNT_InvoiceInstead { get { return _CNT_InvoiceInstead; } private set { if (_CNT_InvoiceInstead != value) { _CNT_InvoiceInstead = value; OnPropertyChanged("CNT_InvoiceInstead"); } } }
        public bool CNT_CreateNewAddresses { get { return _CNT_CreateNewAddresses; } private set { if (_CNT_CreateNewAddresses != value) { _CNT_CreateNewAddresses = value; OnPropertyChanged("CNT_CreateNewAddresses"); } } }
        public bool CNT_UseCustomerPrice { get { return _CNT_UseCustomerPrice; } private set { if (_CNT_UseCustomerPrice != value) { _CNT_UseCustomerPrice = value; OnPropertyChanged("CNT_UseCustomerPrice"); } } }
        public bool CNT_SummarizeCustomerPrice { get { return _CNT_SummarizeCustomerPrice; } private set { if (_CNT_SummarizeCustomerPrice != value) { _CNT_SummarizeCustomerPrice = value; OnPropertyChanged("CNT_SummarizeCustomerPrice"); } } }
        public bool CNT_ConsignmentShipmentsShareUpdate { get { return _CNT_ConsignmentShipmentsShareUpdate; } private set { if (_CNT_ConsignmentShipmentsShareUpdate != value) { _CNT_ConsignmentShipmentsShareUpdate = value; OnPropertyChanged("CNT_ConsignmentShipmentsShareUpdate"); } } }
        public bool CNT_PropagateAddressChanges { get { return _CNT_PropagateAddressChanges; } private set { if (_CNT_PropagateAddressChanges != value) { _CNT_PropagateAddressChanges = value; OnPropertyChanged("CNT_PropagateAddressChanges"); } } }
        public bool CNT_ResetStatusOnUnconsign { get { return _CNT_ResetStatusOnUnconsign; } private set { if (_CNT_ResetStatusOnUnconsign != value) { _CNT_ResetStatusOnUnconsign = value; OnPropertyChanged("CNT_ResetStatusOnUnconsign"); } } }

        /// <summary>
        /// Properties are set in this order, which is also the order in which PropertyChanged
        /// fires. Any direct cast that meets DBNull or another type throws InvalidCastException,
        /// and the properties already set before it keep their new values.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CNT_Id = (int)dr["CNT_Id"];
            // ToString is used instead of a cast, so a DBNull name becomes an empty string rather
            // than throwing.
            CNT_Name = dr["CNT_Name"].ToString();
            // These optional ids are read through Util.CheckForNullInteger. CNT_CCS_Id below is
            // cast directly and so must be present, while CNT_CCS_Id_Emission is read the tolerant
            // way.
            CNT_REP_Id_FreightBill = Util.CheckForNullInteger(dr["CNT_REP_Id_FreightBill"]);
            CNT_PCA_Id_FreightBill = Util.CheckForNullInteger(dr["CNT_PCA_Id_FreightBill"]);
            CNT_PCA_Id_PackageId = Util.CheckForNullInteger(dr["CNT_PCA_Id_PackageId"]);
            CNT_DEL_Id_Template = Util.CheckForNullInteger(dr["CNT_DEL_Id_Template"]);
            CNT_CUS_Id_DispatchingConsignment = Util.CheckForNullInteger(dr["CNT_CUS_Id_DispatchingConsignment"]);
            CNT_CCS_Id = (int)dr["CNT_CCS_Id"];
            CNT_CCS_Id_Emission = Util.CheckForNullInteger(dr["CNT_CCS_Id_Emission"]);
            // The lowest child count is a required int, cast directly.
            CNT_LowestChildCount = (int)dr["CNT_LowestChildCount"];
            // The minimum cost stays nullable and is read through Util.CheckForNullableDecimal.
            CNT_MinimumCost = Util.CheckForNullableDecimal(dr["CNT_MinimumCost"]);
            // Each of the nine flags from here on is a direct bool cast, so the row must hold a
            // non-null boolean in every one of them.
            CNT_Credit = (bool)dr["CNT_Credit"];
            CNT_Invoice = (bool)dr["CNT_Invoice"];
            CNT_InvoiceInstead = (bool)dr["CNT_InvoiceInstead"];
            CNT_CreateNewAddresses = (bool)dr["CNT_CreateNewAddresses"];
            CNT_UseCustomerPrice = (bool)dr["CNT_UseCustomerPrice"];
            CNT_SummarizeCustomerPrice = (bool)dr["CNT_SummarizeCustomerPrice"];
            CNT_ConsignmentShipmentsShareUpdate = (bool)dr["CNT_ConsignmentShipmentsShareUpdate"];
            CNT_PropagateAddressChanges = (bool)dr["CNT_PropagateAddressChanges"];
            CNT_ResetStatusOnUnconsign = (bool)dr["CNT_ResetStatusOnUnconsign"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // The second argument is the id filter: GetAll passes 0 and GetSingle passes the
            // requested id. There is no parent-key overload.
            return cacheDataSource.GetConsignmentTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetConsignmentTypes(OFF_Id, id);
        }
    }
}
