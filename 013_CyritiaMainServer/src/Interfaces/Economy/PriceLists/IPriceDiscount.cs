/*
 * Declares batch saving of PriceDiscount models and a read for an OFF_Id that can be narrowed by
 * PLI_Id, CUC_Id or CUS_Id, each of which defaults to null.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.PriceLists
{
    public interface IPriceDiscount
    {
        void Save(List<PriceDiscount> models);
        List<PriceDiscount> GetAll(int OFF_Id,
            int? PLI_Id = null,
            int? CUC_Id = null,
            int? CUS_Id = null);
    }
}
