/*
 * Declares countable unit maintenance by PCU_Id, with a flat GetAll filtered only by ActiveOnly
 * and a price dimensions lookup alongside the PCU_PRD_Id that Save takes.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IPriceCountableUnit
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetSingle(int OFF_Id, int PCU_Id);

        /// <summary>
        /// DimensionFactor and LowestUnit are required decimals; DefaultQuantity is decimal?, so
        /// null stays distinct from 0.
        /// </summary>
        int Save(
            int OFF_Id,
            int PCU_Id,
            int PCU_PRD_Id,
            int PCU_PRR_Id,
            string PCU_Name,
            decimal PCU_DimensionFactor,
            decimal PCU_LowestUnit,
            decimal? PCU_DefaultQuantity
            );

        bool CheckDelete(int OFF_Id, int PCU_Id);

        bool Delete(int OFF_Id, int PCU_Id);

        bool SetActive(int OFF_Id, int PCU_Id, bool PCU_Active);

        DataSet GetAll(int OFF_Id, bool ActiveOnly);

        DataSet GetAllSingle(int OFF_Id, int PCU_Id);

        DataSet GetPriceDimensions(int OFF_Id);
    }
}
