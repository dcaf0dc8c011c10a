/*
 * Holds one office row of a resource pricing setting and resolves the fee factor and price limits
 * it applies. Its own columns come from a server DataRow via Load. Its factor rows are read from
 * the shared cache at call time, kept only if their RPF_ORP_Id matches this row, and sorted by
 * RPF_Order. Each Get method walks those rows in that order and takes the first match on customer,
 * service type and vehicle type that sets the value asked for. When none does, it falls back to
 * this row's own default. Nothing is kept between calls, so every lookup reruns the cache query,
 * filter and sort.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Pricing of one office (ORP_OFF_Id) in a resource pricing setting: price list, tax, account and
    /// the default fee factor and price limits, which its factor rows can override.
    /// </summary>
    public class OfficeResourcePricing : DataItem
    {
        /// <summary>
        /// Shared cache the factor rows are read from; the only constructor sets it.
        /// </summary>
        protected readonly ICache _cache;
        private int _ORP_OFF_Id;
        private int? _ORP_PLI_Id;
        private int? _ORP_TAX_Id;
        private int? _ORP_ACC_Id;
        private decimal _ORP_FeeFactor;
        private decimal? _ORP_MinimumPrice;
        private decimal? _ORP_MaximumPrice;
        private bool _ORP_CopyCustomerPriceIfNoPrice;
        private bool _ORP_AlwaysUseCustomerVAT;
        private bool _ORP_ConsiderCountryAndTerminalVAT;

        public int ORP_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("ORP_Id"); } } }
        public int ORP_RPS_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("ORP_RPS_Id"); } } }
        public int ORP_OFF_Id { get { return _ORP_OFF_Id; } private set { if (_ORP_OFF_Id != value) { _ORP_OFF_Id = value; OnPropertyChanged("ORP_OFF_Id"); } } }
        public int? ORP_PLI_Id { get { return _ORP_PLI_Id; } private set { if (_ORP_PLI_Id != value) { _ORP_PLI_Id = value; OnPropertyChanged("ORP_PLI_Id"); } } }
        public int? ORP_TAX_Id { get { return _ORP_TAX_Id; } private set { if (_ORP_TAX_Id != value) { _ORP_TAX_Id = value; OnPropertyChanged("ORP_TAX_Id"); } } }
        public int? ORP_ACC_Id { get { return _ORP_ACC_Id; } private set { if (_ORP_ACC_Id != value) { _ORP_ACC_Id = value; OnPropertyChanged("ORP_ACC_Id"); } } }
        public decimal ORP_FeeFactor { get { return _ORP_FeeFactor; } private set { if (_ORP_FeeFactor != value) { _ORP_FeeFactor = value; OnPropertyChanged("ORP_FeeFactor"); } } }
        public decimal? ORP_MinimumPrice { get { return _ORP_MinimumPrice; } private set { if (_ORP_MinimumPrice != value) { _ORP_MinimumPrice = value; OnPropertyChanged("ORP_MinimumPrice"); } } }
        public decimal? ORP_MaximumPrice { get { return _ORP_MaximumPrice; } private set { if (_ORP_MaximumPrice != value) { _ORP_MaximumPrice = value; OnPropertyChanged("ORP_MaximumPrice"); } } }
        public bool ORP_CopyCustomerPriceIfNoPrice { get { return _ORP_CopyCustomerPriceIfNoPrice; } private set { if (_ORP_CopyCustomerPriceIfNoPrice != value) { _ORP_CopyCustomerPriceIfNoPrice = value; OnPropertyChanged("ORP_CopyCustomerPriceIfNoPrice"); } } }
        public bool ORP_AlwaysUseCustomerVAT { get { return _ORP_AlwaysUseCustomerVAT; } private set { if (_ORP_AlwaysUseCustomerVAT != value) { _ORP_AlwaysUseCustomerVAT = value; OnPropertyChanged("ORP_AlwaysUseCustomerVAT"); } } }
        public bool ORP_ConsiderCountryAndTerminalVAT { get { return _ORP_ConsiderCountryAndTerminalVAT; } private set { if (_ORP_ConsiderCountryAndTerminalVAT != value) { _ORP_ConsiderCountryAndTerminalVAT = value; OnPropertyChanged("ORP_ConsiderCountryAndTerminalVAT"); } } }

        /// <summary>
        /// The factor rows of this office row, in RPF_Order.
        /// </summary>
        private List<ResourcePriceServiceTypeFactor> Factors => _cache.ResourcePriceServiceTypeFactors.GetAll(OFF_Id, false)
            .Where(f => f.RPF_ORP_Id == ORP_Id).OrderBy(f => f.RPF_Order).ToList();

        /// <summary>
        /// The first factor row whose customer, service type and vehicle type match and that sets
        /// the value asked for; null when none does.
        /// </summary>
        private decimal? FirstMatching(int PST_Id, int PVT_Id, int CUS_Id, Func<ResourcePriceServiceTypeFactor, decimal?> value)
        {
            // A zero in a factor row's customer, service type or vehicle type column matches any
            // value, and the first non-null value wins. Example, with rows in order {PST 5,
            // minimum 100, fee null} then {all zero, fee 1.2}. For PST 5, the fee skips the first
            // row's null and yields 1.2, while the minimum yields 100. For PST 7 only the second
            // row matches; it has no minimum, so null comes back.
            return Factors.Where(f => (f.RPF_CUS_Id == 0 || f.RPF_CUS_Id == CUS_Id) && (f.RPF_PST_Id == 0 || f.RPF_PST_Id == PST_Id) && (f.RPF_PVT_Id == 0 || f.RPF_PVT_Id == PVT_Id))
                .Select(value).FirstOrDefault(v => v != null);
        }

        /// <summary>
        /// Always returns a number, because ORP_FeeFactor is a non-nullable default; a matching
        /// factor row overrides it only when that row's own fee factor is set.
        /// </summary>
        public decimal GetFeeFactor(int OFF_Id, int PST_Id, int PVT_Id, int CUS_Id, decimal? runningTotal) => FirstMatching(PST_Id, PVT_Id, CUS_Id, f => f.RPF_FeeFactor) ?? ORP_FeeFactor;

        /// <summary>
        /// Returns null when no matching row sets a minimum and ORP_MinimumPrice is null as well.
        /// </summary>
        public decimal? GetMinimumPrice(int OFF_Id, int PST_Id, int PVT_Id, int CUS_Id, decimal? runningTotal) => FirstMatching(PST_Id, PVT_Id, CUS_Id, f => f.RPF_MinimumPrice) ?? ORP_MinimumPrice;

        /// <summary>
        /// Resolved separately from the minimum, so the minimum and the maximum can come from
        /// different factor rows.
        /// </summary>
        public decimal? GetMaximumPrice(int OFF_Id, int PST_Id, int PVT_Id, int CUS_Id, decimal? runningTotal) => FirstMatching(PST_Id, PVT_Id, CUS_Id, f => f.RPF_MaximumPrice) ?? ORP_MaximumPrice;

        /// <summary>
        /// True when a factor row sets a minimum or maximum price.
        /// </summary>
        public bool HasServiceTypeFactorsWithAmounts => Factors.Any(f => f.RPF_MinimumPrice != null || f.RPF_MaximumPrice != null);

        /// <summary>
        /// OFF_Id, ORP_RPS_Id and ORP_OFF_Id are cast straight from the row, so they must be
        /// non-null; a DBNull throws InvalidCastException. The optional ids and prices go through
        /// the nullable helpers, and the fee factor and flags through the non-nullable ones.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ORP_Id = dr["ORP_Id"].CheckForNullInteger();
            ORP_RPS_Id = (int)dr["ORP_RPS_Id"];
            ORP_OFF_Id = (int)dr["ORP_OFF_Id"];
            ORP_PLI_Id = Util.CheckForNullableInteger(dr["ORP_PLI_Id"]);
            ORP_TAX_Id = Util.CheckForNullableInteger(dr["ORP_TAX_Id"]);
            ORP_ACC_Id = Util.CheckForNullableInteger(dr["ORP_ACC_Id"]);
            ORP_FeeFactor = Util.CheckForNullDecimal(dr["ORP_FeeFactor"]);
            ORP_MinimumPrice = Util.CheckForNullableDecimal(dr["ORP_MinimumPrice"]);
            ORP_MaximumPrice = Util.CheckForNullableDecimal(dr["ORP_MaximumPrice"]);
            ORP_CopyCustomerPriceIfNoPrice = dr["ORP_CopyCustomerPriceIfNoPrice"].CheckForNullBool();
            ORP_AlwaysUseCustomerVAT = dr["ORP_AlwaysUseCustomerVAT"].CheckForNullBool();
            ORP_ConsiderCountryAndTerminalVAT = dr["ORP_ConsiderCountryAndTerminalVAT"].CheckForNullBool();
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // The server call takes the office, a parent id and a row id. The three fetch methods
            // differ only in which of the last two they fill, passing 0 for the other.
            return cacheDataSource.GetOfficeResourcePricings(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The parent key is turned into the id that Load stores in ParentId as ORP_RPS_Id.
            return cacheDataSource.GetOfficeResourcePricings(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetOfficeResourcePricings(OFF_Id, 0, id);
        }

        public OfficeResourcePricing(ICache cache)
        {
            _cache = cache;
        }
    }
}
