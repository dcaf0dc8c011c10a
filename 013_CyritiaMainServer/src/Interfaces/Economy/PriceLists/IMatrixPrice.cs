/*
 * Reads and saves matrix prices and their active conditions for one PCC_Id.
 */
using NodaTime;
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.PriceLists
{
    public interface IMatrixPrice
    {
        List<PriceGenericPrice> GetAll(int OFF_Id, int PCC_Id);

        List<ActivePriceCondition> GetActivePriceConditions(int OFF_Id, int PCC_Id);

        /// <summary>
        /// Takes no OFF_Id, so the condition models themselves must carry their keys.
        /// </summary>
        void SaveConditionNew(List<ActivePriceCondition> models);

        void SaveNew(int OFF_Id, int PCC_Id, LocalDate? startDate, List<PriceGenericPrice> models);
    }
}
