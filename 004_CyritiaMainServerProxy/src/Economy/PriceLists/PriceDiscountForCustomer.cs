/*
 * Forwards customer-scoped discount reads, saves and deletes as typed parameter objects to the
 * injected ICallerBase. GetAll returns an untyped DataSet, so table and column names are not
 * checked at compile time here, while Save returns an int and Delete a bool straight from
 * RestCall.
 */
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    public class PriceDiscountForCustomer : IPriceDiscountForCustomer
    {
        private readonly ICallerBase _callerBase;

        public PriceDiscountForCustomer(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Unlike PriceDiscount.GetAll, PLI_Id and CUS_Id are non-nullable here, so a caller must
        /// always supply a value.
        /// </summary>
        public System.Data.DataSet GetAll(int OFF_Id, int PLI_Id, int CUS_Id)
        {

            var parameter = new PriceDiscountForCustomerGetAllParameter
            {
                OFF_Id = OFF_Id,
                PLI_Id = PLI_Id,
                CUS_Id = CUS_Id
            };

            return _callerBase.RestCall<System.Data.DataSet>("/EconomyPriceListsPriceDiscountForCustomer/GetAll/", parameter);
        }

        /// <summary>
        /// Copies all 31 arguments one-to-one into the parameter object. Each of the 19 ids is a
        /// non-nullable int, so every call must give a value for each, while the eleven decimals
        /// are nullable and go out as null when absent; PDI_Name may also be null. With this many
        /// same-typed positional arguments, swapping two ints or two decimals still compiles, so
        /// named arguments keep them aligned.
        /// </summary>
        public int Save(int OFF_Id, int PDI_Id, int PLI_Id, int PPT_Id, int CUS_Id, int CUC_Id, int DCT_Id, int PST_Id, int PVT_Id, int PAT_Id, int PET_Id, int PZO_Id_From, int PZO_Id_To, int CUS_Id_From, int CUS_Id_To, int PCO_Id, int PCC_Id, int STY_Id, int TAR_Id, decimal? PDI_MinimumWeight, decimal? PDI_MaximumWeight, decimal? PDI_MinimumDistance, decimal? PDI_MaximumDistance, string PDI_Name, decimal? PDI_PFactorPrice, decimal? PDI_PFactorKickBack, decimal? PDI_PFactorDriverExtra, decimal? PDI_FixedPrice, decimal? PDI_FixedKickBack, decimal? PDI_FixedDriverExtra, decimal? PDI_AdjustPrice)
        {

            var parameter = new PriceDiscountForCustomerSaveParameter
            {
                OFF_Id = OFF_Id,
                PDI_Id = PDI_Id,
                PLI_Id = PLI_Id,
                PPT_Id = PPT_Id,
                CUS_Id = CUS_Id,
                CUC_Id = CUC_Id,
                DCT_Id = DCT_Id,
                PST_Id = PST_Id,
                PVT_Id = PVT_Id,
                PAT_Id = PAT_Id,
                PET_Id = PET_Id,
                PZO_Id_From = PZO_Id_From,
                PZO_Id_To = PZO_Id_To,
                CUS_Id_From = CUS_Id_From,
                CUS_Id_To = CUS_Id_To,
                PCO_Id = PCO_Id,
                PCC_Id = PCC_Id,
                STY_Id = STY_Id,
                TAR_Id = TAR_Id,
                PDI_MinimumWeight = PDI_MinimumWeight,
                PDI_MaximumWeight = PDI_MaximumWeight,
                PDI_MinimumDistance = PDI_MinimumDistance,
                PDI_MaximumDistance = PDI_MaximumDistance,
                PDI_Name = PDI_Name,
                PDI_PFactorPrice = PDI_PFactorPrice,
                PDI_PFactorKickBack = PDI_PFactorKickBack,
                PDI_PFactorDriverExtra = PDI_PFactorDriverExtra,
                PDI_FixedPrice = PDI_FixedPrice,
                PDI_FixedKickBack = PDI_FixedKickBack,
                PDI_FixedDriverExtra = PDI_FixedDriverExtra,
                PDI_AdjustPrice = PDI_AdjustPrice
            };

            return _callerBase.RestCall<int>("/EconomyPriceListsPriceDiscountForCustomer/Save/", parameter);
        }

        /// <summary>
        /// Takes the same OFF_Id and PDI_Id pair that Save accepts; the bool comes straight from
        /// RestCall and is not checked here.
        /// </summary>
        public bool Delete(int OFF_Id, int PDI_Id)
        {

            var parameter = new PriceDiscountForCustomerDeleteParameter
            {
                OFF_Id = OFF_Id,
                PDI_Id = PDI_Id
            };

            return _callerBase.RestCall<bool>("/EconomyPriceListsPriceDiscountForCustomer/Delete/", parameter);
        }
    }
}
