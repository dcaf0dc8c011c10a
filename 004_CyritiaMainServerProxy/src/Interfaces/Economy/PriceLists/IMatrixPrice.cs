/*
 * Declares access to the price matrix of one PCC_Id: DataSet lookups named for vehicle types,
 * material sites, zones, hubs, districts, tariffs, products, address types and countable units;
 * reads, saves and deletes of rows; and the matrix's conditions and calculation flags. A row is
 * located by fourteen int? keys plus two decimal? unit quantities, and the keys come in the same
 * order in every row method.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IMatrixPrice
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id);

        DataSet GetAllPriceCountableUnits(int OFF_Id);

        DataSet GetAllGenericPriceTypes(int OFF_Id);

        DataSet GetPriceCollectionCalculation(int OFF_Id, int PCC_Id);

        DataSet GetAllConditions(int OFF_Id, int PCC_Id);

        DataSet GetAllPriceVehicleTypes(int OFF_Id, int PCC_Id);

        DataSet GetAllMaterialSites(int OFF_Id);

        DataSet GetAllPriceZones(int OFF_Id, int PCC_Id);

        DataSet GetAllHubs(int OFF_Id, bool onlyMain);

        DataSet GetAllRuralDistricts(int OFF_Id, int PCC_Id);

        DataSet GetAllTariffs(int OFF_Id, int PCC_Id);

        DataSet GetAllProducts(int OFF_Id, int PCO_Id);

        DataSet GetAllAddressTypes(int OFF_Id);

        /// <summary>
        /// All fourteen keys share the type int?, so the compiler cannot catch two swapped
        /// arguments such as PZO_Id_From and PZO_Id_To; named arguments guard against this, and
        /// null stays distinct from any id.
        /// </summary>
        DataSet GetAllPriceRows(
            int OFF_Id,
            int PCC_Id,
            int? PVT_Id,
            int? MAS_Id,
            int? PZO_Id_From,
            int? PZO_Id_To,
            int? PZO_Id_Address,
            int? HUB_Id_From,
            int? HUB_Id_To,
            int? HUB_Id_Address,
            int? RDI_Id_From,
            int? RDI_Id_To,
            int? RDI_Id_Address,
            int? TAR_Id,
            int? PRO_Id,
            int? ADT_Id,
            decimal? UnitQuantity1,
            decimal? UnitQuantity2
            );

        /// <summary>
        /// Mirrors GetAllPriceRows without UnitQuantity1 but keeps UnitQuantity2;
        /// GetAllUnitQuantity2ColumnsRows below is the same with the two quantities exchanged.
        /// </summary>
        DataSet GetAllUnitQuantity1ColumnsRows(
            int OFF_Id,
            int PCC_Id,
            int? PVT_Id,
            int? MAS_Id,
            int? PZO_Id_From,
            int? PZO_Id_To,
            int? PZO_Id_Address,
            int? HUB_Id_From,
            int? HUB_Id_To,
            int? HUB_Id_Address,
            int? RDI_Id_From,
            int? RDI_Id_To,
            int? RDI_Id_Address,
            int? TAR_Id,
            int? PRO_Id,
            int? ADT_Id,
            decimal? UnitQuantity2
            );

        DataSet GetAllUnitQuantity2ColumnsRows(
            int OFF_Id,
            int PCC_Id,
            int? PVT_Id,
            int? MAS_Id,
            int? PZO_Id_From,
            int? PZO_Id_To,
            int? PZO_Id_Address,
            int? HUB_Id_From,
            int? HUB_Id_To,
            int? HUB_Id_Address,
            int? RDI_Id_From,
            int? RDI_Id_To,
            int? RDI_Id_Address,
            int? TAR_Id,
            int? PRO_Id,
            int? ADT_Id,
            decimal? UnitQuantity1
            );

        /// <summary>
        /// GPC_Id here is the same kind of id that SaveCondition takes as its third argument.
        /// </summary>
        DataSet GetGridHeaderText(
            int OFF_Id,
            int PCC_Id,
            int GPC_Id
            );

        /// <summary>
        /// Takes the full row key and both unit quantities, plus two bools for the From and To hub
        /// positions; it reports a bool, whereas Save returns an int.
        /// </summary>
        bool Delete(
            int OFF_Id,
            int PCC_Id,
            int? PVT_Id,
            int? MAS_Id,
            int? PZO_Id_From,
            int? PZO_Id_To,
            int? PZO_Id_Address,
            int? HUB_Id_From,
            int? HUB_Id_To,
            int? HUB_Id_Address,
            int? RDI_Id_From,
            int? RDI_Id_To,
            int? RDI_Id_Address,
            int? TAR_Id,
            int? PRO_Id,
            int? ADT_Id,
            decimal? UnitQuantity1,
            decimal? UnitQuantity2,
            bool OnlyDeleteMainHub_From,
            bool OnlyDeleteMainHub_To
            );
        bool CheckResourcePriceList(int OFF_Id, int PCC_Id);
        bool DeleteConditions(int OFF_Id, int PCC_Id);
        /// <summary>
        /// Repeats Delete's fourteen keys in the same order, then two unit quantities and six
        /// decimal? figures (price, resource value, and the minimum and maximum of each), any of
        /// which can be null rather than 0.
        /// </summary>
        int Save(
            int OFF_Id,
            int PCC_Id,
            int? PVT_Id,
            int? MAS_Id,
            int? PZO_Id_From,
            int? PZO_Id_To,
            int? PZO_Id_Address,
            int? HUB_Id_From,
            int? HUB_Id_To,
            int? HUB_Id_Address,
            int? RDI_Id_From,
            int? RDI_Id_To,
            int? RDI_Id_Address,
            int? TAR_Id,
            int? PRO_Id,
            int? ADT_Id,
            decimal? PGP_UnitQuantity1,
            decimal? PGP_UnitQuantity2,
            decimal? PGP_Price,
            decimal? PGP_ResourceValue,
            decimal? PGP_MinimumPrice,
            decimal? PGP_MaximumPrice,
            decimal? PGP_MinimumResourceValue,
            decimal? PGP_MaximumResourceValue
            );
        /// <summary>
        /// ColumnHeader, RowHeader and mandatory are three positional bools, so only their order at
        /// the call site tells them apart.
        /// </summary>
        int SaveCondition(int OFF_Id, int PCC_Id, int GPC_Id, int PCU_Id, bool ColumnHeader, bool RowHeader, bool mandatory);

        /// <summary>
        /// Seven bools follow PCC_Id. A positional call such as (…, true, false, …) gives no hint
        /// of which flag is which, so keep to the declared order.
        /// </summary>
        bool SavePriceCollectionCalculation(
            int OFF_Id,
            int PCC_Id,
            bool PCC_AllowAny,
            bool PCC_UseBestPrice,
            bool PCC_UseWorstPrice,
            bool PCC_UseStepPrice,
            bool PCC_UseScalePrice,
            bool PCC_UsePriceFactor,
            bool PCC_StepBestScaleUnit2
            );
    }
}
