/*
 * Gives callers one object for countable price units that either runs each operation in-process or
 * sends it over REST. Every public method checks LocalCall. When it is true, the call goes
 * straight to the server-side class of the same name through the ServerReference cast. When it is
 * false, RestCall sends a parameter object to a route built from the class and method names, such
 * as /EconomyPriceListsPriceCountableUnit/GetSingle/. Both branches return their result unchanged,
 * so callers get the same DataSet, int or bool shape either way.
 */
using System.Data;
using Newtonsoft.Json;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    using Interfaces.Economy.PriceLists;
    using ApiParams = Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

    using Server = Cyritia.Main.Server.Economy.PriceLists;

    public class PriceCountableUnit : CallerBase, IPriceCountableUnit
    {
        /// <summary>
        /// Casts the base class's untyped reference to the concrete server class; a reference of
        /// another type makes the cast throw InvalidCastException, and a null reference yields
        /// null.
        /// </summary>
        private Server.PriceCountableUnit ServerReference
        {
            get
            {
                return (Server.PriceCountableUnit)UntypedServerReference;
            }
        }

        /// <summary>
        /// Supplies the base class with the in-process server object, built from the inherited
        /// connection settings and logger; only the LocalCall branches reach it, through
        /// ServerReference.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.PriceCountableUnit(ConnectionSettings, CyritiaLogger);
        }


        public DataSet GetSingle(int OFF_Id, int PCU_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, PCU_Id);
            }
            else
            {
                // The parameter object's property names match the method's argument names one to
                // one, so renaming an argument means renaming the matching parameter property too.
                return RestCall<DataSet>("/EconomyPriceListsPriceCountableUnit/GetSingle/", new ApiParams.PriceCountableUnitGetSingleParameter { OFF_Id = OFF_Id, PCU_Id = PCU_Id });
            }
        }
        /// <summary>
        /// All eight arguments are forwarded unchanged in both branches; PCU_DefaultQuantity stays
        /// nullable and is assigned as is, so this layer never turns null into zero.
        /// </summary>
        public int Save(int OFF_Id, int PCU_Id, int PCU_PRD_Id, int PCU_PRR_Id, string PCU_Name, decimal PCU_DimensionFactor, decimal PCU_LowestUnit, decimal? PCU_DefaultQuantity)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, PCU_Id, PCU_PRD_Id, PCU_PRR_Id, PCU_Name, PCU_DimensionFactor, PCU_LowestUnit, PCU_DefaultQuantity);
            }
            else
            {
                return RestCall<int>("/EconomyPriceListsPriceCountableUnit/Save/", new ApiParams.PriceCountableUnitSaveParameter { OFF_Id = OFF_Id, PCU_Id = PCU_Id, PCU_PRD_Id = PCU_PRD_Id, PCU_PRR_Id = PCU_PRR_Id, PCU_Name = PCU_Name, PCU_DimensionFactor = PCU_DimensionFactor, PCU_LowestUnit = PCU_LowestUnit, PCU_DefaultQuantity = PCU_DefaultQuantity });
            }
        }
        /// <summary>
        /// CheckDelete and Delete are separate calls; Delete here does not consult CheckDelete, so
        /// a caller that wants the check must make it first.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PCU_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, PCU_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceCountableUnit/CheckDelete/", new ApiParams.PriceCountableUnitCheckDeleteParameter { OFF_Id = OFF_Id, PCU_Id = PCU_Id });
            }
        }
        public bool Delete(int OFF_Id, int PCU_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, PCU_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceCountableUnit/Delete/", new ApiParams.PriceCountableUnitDeleteParameter { OFF_Id = OFF_Id, PCU_Id = PCU_Id });
            }
        }
        public bool SetActive(int OFF_Id, int PCU_Id, bool PCU_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, PCU_Id, PCU_Active);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceCountableUnit/SetActive/", new ApiParams.PriceCountableUnitSetActiveParameter { OFF_Id = OFF_Id, PCU_Id = PCU_Id, PCU_Active = PCU_Active });
            }
        }
        /// <summary>
        /// ActiveOnly is forwarded as given; any filtering it causes happens in the server class or
        /// behind the REST route, not in this proxy.
        /// </summary>
        public DataSet GetAll(int OFF_Id, bool ActiveOnly)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, ActiveOnly);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceCountableUnit/GetAll/", new ApiParams.PriceCountableUnitGetAllParameter { OFF_Id = OFF_Id, ActiveOnly = ActiveOnly });
            }
        }
        public DataSet GetAllSingle(int OFF_Id, int PCU_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, PCU_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceCountableUnit/GetAllSingle/", new ApiParams.PriceCountableUnitGetAllSingleParameter { OFF_Id = OFF_Id, PCU_Id = PCU_Id });
            }
        }
        /// <summary>
        /// Only OFF_Id scopes this query; no unit id is sent.
        /// </summary>
        public DataSet GetPriceDimensions(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetPriceDimensions(OFF_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceCountableUnit/GetPriceDimensions/", new ApiParams.PriceCountableUnitGetPriceDimensionsParameter { OFF_Id = OFF_Id });
            }
        }
    }
}
