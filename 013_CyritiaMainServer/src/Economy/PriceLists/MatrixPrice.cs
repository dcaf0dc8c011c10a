/*
 * Loads and saves generic matrix prices and their active price conditions for one price
 * calculation in an office, each through a stored procedure on the injected IDatabaseAccess. The
 * two Get methods map every row of the first result table onto a model through its Load method.
 * SaveConditionNew writes conditions with one call per model, chosen by each model's SaveAction,
 * and writes the resulting id back into the model. SaveNew sends all prices in a single call as a
 * table-valued parameter built by GetPriceGenericPriceTable.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class MatrixPrice : IMatrixPrice, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        public MatrixPrice(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Tagged for both View and Edit on Prices_Prices; only the first result table is read, and
        /// an empty one yields an empty list.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Prices_Prices, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.Prices_Prices, ACL_AccessLevel.Edit)]
        public List<PriceGenericPrice> GetAll(int OFF_Id, int PCC_Id)
        {
            var dataSet = _databaseAccess.ExecuteDataSet(
                "k2_pgp_get_all",
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id);

            var list = new List<PriceGenericPrice>();
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                var priceGenericPrice = new PriceGenericPrice();
                priceGenericPrice.Load(dataRow);
                list.Add(priceGenericPrice);
            }

            return list;
        }

        /// <summary>
        /// Only the first result table is read; an empty table yields an empty list.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Prices_Prices, ACL_AccessLevel.View)]
        public List<ActivePriceCondition> GetActivePriceConditions(int OFF_Id, int PCC_Id)
        {
            var dataSet = _databaseAccess.ExecuteDataSet(
                "k2_pgp_get_active_price_conditions",
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id);

            var list = new List<ActivePriceCondition>();
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                var activePriceCondition = new ActivePriceCondition();
                activePriceCondition.Load(dataRow);
                list.Add(activePriceCondition);
            }

            return list;
        }

        /// <summary>
        /// Each model gets its own database call with no shared transaction, so a failure partway
        /// through leaves the earlier models already written. Models whose SaveAction is neither
        /// Save nor Delete are skipped.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Prices_Prices, ACL_AccessLevel.Edit)]
        public void SaveConditionNew(List<ActivePriceCondition> models)
        {
            foreach (var priceCalculationCollectionCondition in models)
            {
                switch (priceCalculationCollectionCondition.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The scalar from the procedure, converted by Util.CheckForNullInteger,
                        // becomes the model's APC_Id, so the caller's model holds the stored id
                        // afterwards.
                        priceCalculationCollectionCondition.APC_Id = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                            "k2_pgp_save_condition_new",
                            "OFF_Id", priceCalculationCollectionCondition.OFF_Id,
                            "APC_Id", priceCalculationCollectionCondition.APC_Id,
                            "APC_PCC_Id", priceCalculationCollectionCondition.APC_PCC_Id,
                            "APC_GPC_Id", priceCalculationCollectionCondition.APC_GPC_Id,
                            "APC_PCU_Id", priceCalculationCollectionCondition.APC_PCU_Id,
                            "APC_ColumnHeader", priceCalculationCollectionCondition.APC_ColumnHeader,
                            "APC_Mandatory", priceCalculationCollectionCondition.APC_Mandatory));
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery(
                            "k2_pgp_delete_condition",
                            "OFF_Id", priceCalculationCollectionCondition.OFF_Id,
                            "APC_Id", priceCalculationCollectionCondition.APC_Id);
                        // Resets the id after deletion so the model no longer refers to a stored
                        // row.
                        priceCalculationCollectionCondition.APC_Id = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// The whole price list goes in one call with a 1200-second (20-minute) timeout, and the
        /// returned dataset is discarded. Rows not marked Save are still sent, flagged with
        /// PGP_Save false.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Prices_Prices, ACL_AccessLevel.Edit)]
        public void SaveNew(int OFF_Id, int PCC_Id, NodaTime.LocalDate? startDate, List<PriceGenericPrice> models)
        {
            _databaseAccess.ExecuteDataSet(
                new ExecuteSettings { TimeoutSeconds = 1200 },
                "k2_pcc_save_price_generic_prices",
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id,
                "StartDate", startDate,
                "Parameters=tabletype:PriceGenericPrice", this.GetPriceGenericPriceTable(models));
        }

        /// <summary>
        /// Builds the rows for the PriceGenericPrice table type, so column names, order and types
        /// must match that type. Id columns are copied directly, while the quantity, price and
        /// resource values pass through DBNullIfNull. PGP_Save is true only for models whose
        /// SaveAction is Save; a Delete model, for example, is sent with false.
        /// </summary>
        internal DataTable GetPriceGenericPriceTable(List<PriceGenericPrice> models)
        {
            var table = new DataTable();
            table.Columns.Add("PGP_Id", typeof(Int32));
            table.Columns.Add("PGP_PZO_Id_From", typeof(Int32));
            table.Columns.Add("PGP_PZO_Id_To", typeof(Int32));
            table.Columns.Add("PGP_PZO_Id_Address", typeof(Int32));
            table.Columns.Add("PGP_HUB_Id_From", typeof(Int32));
            table.Columns.Add("PGP_HUB_Id_To", typeof(Int32));
            table.Columns.Add("PGP_HUB_Id_Address", typeof(Int32));
            table.Columns.Add("PGP_PVT_Id", typeof(Int32));
            table.Columns.Add("PGP_MAS_Id", typeof(Int32));
            table.Columns.Add("PGP_RDI_Id_From", typeof(Int32));
            table.Columns.Add("PGP_RDI_Id_To", typeof(Int32));
            table.Columns.Add("PGP_RDI_Id_Address", typeof(Int32));
            table.Columns.Add("PGP_TAR_Id", typeof(Int32));
            table.Columns.Add("PGP_PRO_Id", typeof(Int32));
            table.Columns.Add("PGP_ADT_Id", typeof(Int32));
            table.Columns.Add("PGP_UnitQuantity1", typeof(Decimal));
            table.Columns.Add("PGP_UnitQuantity2", typeof(Decimal));
            table.Columns.Add("PGP_Price", typeof(Decimal));
            table.Columns.Add("PGP_ResourceValue", typeof(Decimal));
            table.Columns.Add("PGP_MinimumPrice", typeof(Decimal));
            table.Columns.Add("PGP_MaximumPrice", typeof(Decimal));
            table.Columns.Add("PGP_MinimumResourceValue", typeof(Decimal));
            table.Columns.Add("PGP_MaximumResourceValue", typeof(Decimal));
            table.Columns.Add("PGP_Scale", typeof(bool));
            table.Columns.Add("PGP_Save", typeof(bool));

            // An empty models list yields a table with all columns but no rows.
            foreach (var model in models)
            {
                var row = table.NewRow();
                row["PGP_Id"] = model.PGP_Id;
                row["PGP_PZO_Id_From"] = model.PGP_PZO_Id_From;
                row["PGP_PZO_Id_To"] = model.PGP_PZO_Id_To;
                row["PGP_PZO_Id_Address"] = model.PGP_PZO_Id_Address;
                row["PGP_HUB_Id_From"] = model.PGP_HUB_Id_From;
                row["PGP_HUB_Id_To"] = model.PGP_HUB_Id_To;
                row["PGP_HUB_Id_Address"] = model.PGP_HUB_Id_Address;
                row["PGP_PVT_Id"] = model.PGP_PVT_Id;
                row["PGP_MAS_Id"] = model.PGP_MAS_Id;
                row["PGP_RDI_Id_From"] = model.PGP_RDI_Id_From;
                row["PGP_RDI_Id_To"] = model.PGP_RDI_Id_To;
                row["PGP_RDI_Id_Address"] = model.PGP_RDI_Id_Address;
                row["PGP_TAR_Id"] = model.PGP_TAR_Id;
                row["PGP_PRO_Id"] = model.PGP_PRO_Id;
                row["PGP_ADT_Id"] = model.PGP_ADT_Id;
                row["PGP_UnitQuantity1"] = _databaseAccess.DBNullIfNull(model.PGP_UnitQuantity1);
                row["PGP_UnitQuantity2"] = _databaseAccess.DBNullIfNull(model.PGP_UnitQuantity2);
                row["PGP_Price"] = _databaseAccess.DBNullIfNull(model.PGP_Price);
                row["PGP_ResourceValue"] = _databaseAccess.DBNullIfNull(model.PGP_ResourceValue);
                row["PGP_MinimumPrice"] = _databaseAccess.DBNullIfNull(model.PGP_MinimumPrice);
                row["PGP_MaximumPrice"] = _databaseAccess.DBNullIfNull(model.PGP_MaximumPrice);
                row["PGP_MinimumResourceValue"] = _databaseAccess.DBNullIfNull(model.PGP_MinimumResourceValue);
                row["PGP_MaximumResourceValue"] = _databaseAccess.DBNullIfNull(model.PGP_MaximumResourceValue);
                row["PGP_Scale"] = model.PGP_Scale;
                row["PGP_Save"] = model.SaveAction == ModelBase.SaveActions.Save;
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
