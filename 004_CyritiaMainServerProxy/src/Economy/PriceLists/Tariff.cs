/*
 * Exposes tariff operations that run either in process or through RestCall, with the path chosen
 * on each call by the inherited LocalCall flag. With LocalCall set, each method passes its
 * arguments unchanged to a server-side Tariff object obtained by casting UntypedServerReference.
 * Otherwise it fills a parameter class named after the method and sends it to a route under
 * /EconomyPriceListsTariff/. ParentId is state shared by all methods: remote calls copy it into
 * ParentId_Transport each time, while local calls rely on the setter having already pushed it into
 * the server object.
 */
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Server.Economy.PriceLists;
using Cyritia.Main.Server;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    
    public class Tariff : CallerBase, IChildK2ServerComponent, ITariff
    {
        #region Server Reference

        /// <summary>
        /// Re-casts UntypedServerReference on every access and throws InvalidCastException unless
        /// it holds the server-side Tariff created by the override below. Only code guarded by
        /// LocalCall reads it.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.Tariff ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.Tariff)UntypedServerReference; } }

        /// <summary>
        /// Builds a new server-side Tariff from the inherited ConnectionSettings and CyritiaLogger
        /// and returns it as DatabaseAccess.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.Tariff(ConnectionSettings, CyritiaLogger);
        }

        #endregion

        /// <summary>
        /// Defaults to 0, so a remote call made before ParentId is assigned sends
        /// ParentId_Transport = 0.
        /// </summary>
        private int _parentId;

        public int ParentId
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
                // Set ParentId only after LocalCall holds its final value. The server object gets
                // the value only in this setter, and only while LocalCall is true, whereas remote
                // calls read the field afresh each time.
                if (LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            }
        }

        /// <summary>
        /// CheckDelete and Delete share arguments and parameter shape. This class does not chain
        /// them, so calling CheckDelete first is up to the caller.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int TAR_Id)
        {
            if (LocalCall)
                return ServerReference.CheckDelete(OFF_Id, TAR_Id);
            else
            {
                var param = new TariffCheckDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,TAR_Id = TAR_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsTariff/CheckDelete/", param);
            }
        }
        public bool Delete(int OFF_Id, int TAR_Id)
        {
            if (LocalCall)
                return ServerReference.Delete(OFF_Id, TAR_Id);
            else
            {
                var param = new TariffDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,TAR_Id = TAR_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsTariff/Delete/", param);
            }
        }
        /// <summary>
        /// Lists by TCO_Id, the same value Save takes, while the single-row reads below take
        /// TAR_Id.
        /// </summary>
        public System.Data.DataSet GetAll(int OFF_Id, int TCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetAll(OFF_Id, TCO_Id);
            else
            {
                var param = new TariffGetAllParameter
                {
                   OFF_Id = OFF_Id
                  ,TCO_Id = TCO_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsTariff/GetAll/", param);
            }
        }
        public System.Data.DataSet GetAllSingle(int OFF_Id, int TAR_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllSingle(OFF_Id, TAR_Id);
            else
            {
                var param = new TariffGetAllSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,TAR_Id = TAR_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsTariff/GetAllSingle/", param);
            }
        }
        /// <summary>
        /// TAR_Active is passed as given, so one call both sets and clears the flag.
        /// </summary>
        public bool SetActive(int OFF_Id, int TAR_Id, bool TAR_Active)
        {
            if (LocalCall)
                return ServerReference.SetActive(OFF_Id, TAR_Id, TAR_Active);
            else
            {
                var param = new TariffSetActiveParameter
                {
                   OFF_Id = OFF_Id
                  ,TAR_Id = TAR_Id
                  ,TAR_Active = TAR_Active
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsTariff/SetActive/", param);
            }
        }
        public bool SetDefault(int OFF_Id, int TAR_Id)
        {
            if (LocalCall)
                return ServerReference.SetDefault(OFF_Id, TAR_Id);
            else
            {
                var param = new TariffSetDefaultParameter
                {
                   OFF_Id = OFF_Id
                  ,TAR_Id = TAR_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsTariff/SetDefault/", param);
            }
        }
        public bool SetName(int OFF_Id, int TAR_Id, string TAR_Name)
        {
            if (LocalCall)
                return ServerReference.SetName(OFF_Id, TAR_Id, TAR_Name);
            else
            {
                var param = new TariffSetNameParameter
                {
                   OFF_Id = OFF_Id
                  ,TAR_Id = TAR_Id
                  ,TAR_Name = TAR_Name
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsTariff/SetName/", param);
            }
        }
        /// <summary>
        /// The second argument is named x here and goes into the parameter's x field, where
        /// RuralDistrict.ChangeOrderAlpha uses ItemId. On the local branch the server method
        /// receives it by position.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int x)
        {
            if (LocalCall)
                return ServerReference.ChangeOrderAlpha(OFF_Id, x);
            else
            {
                var param = new TariffChangeOrderAlphaParameter
                {
                   OFF_Id = OFF_Id
                  ,x = x
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsTariff/ChangeOrderAlpha/", param);
            }
        }
        /// <summary>
        /// Worked case: with ParentId = 4, ChangeOrder(2, 9, false) on the remote branch sends
        /// OFF_Id 2, TAR_Id 9, up false and ParentId_Transport 4. On the local branch the server
        /// method gets only 2, 9 and false.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int TAR_Id, bool up)
        {
            if (LocalCall)
                return ServerReference.ChangeOrder(OFF_Id, TAR_Id, up);
            else
            {
                var param = new TariffChangeOrderParameter
                {
                   OFF_Id = OFF_Id
                  ,TAR_Id = TAR_Id
                  ,up = up
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsTariff/ChangeOrder/", param);
            }
        }
        /// <summary>
        /// Same argument list as GetAllSingle, but with its own route and parameter class.
        /// </summary>
        public System.Data.DataSet GetSingle(int OFF_Id, int TAR_Id)
        {
            if (LocalCall)
                return ServerReference.GetSingle(OFF_Id, TAR_Id);
            else
            {
                var param = new TariffGetSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,TAR_Id = TAR_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsTariff/GetSingle/", param);
            }
        }
        /// <summary>
        /// All six arguments map onto fields of the same names, with ParentId added only on the
        /// remote branch. TAR_Code is the one argument this Save has that RuralDistrict.Save lacks,
        /// and the int result is returned as received.
        /// </summary>
        public int Save(int OFF_Id, int TAR_Id, int TCO_Id, string TAR_Name, string TAR_Code, string TAR_Descr)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, TAR_Id, TCO_Id, TAR_Name, TAR_Code, TAR_Descr);
            else
            {
                var param = new TariffSaveParameter
                {
                   OFF_Id = OFF_Id
                  ,TAR_Id = TAR_Id
                  ,TCO_Id = TCO_Id
                  ,TAR_Name = TAR_Name
                  ,TAR_Code = TAR_Code
                  ,TAR_Descr = TAR_Descr
                  ,ParentId_Transport = ParentId
                };
                // The route is a literal, so renaming the method leaves the endpoint unchanged.
                return RestCall<int>("/EconomyPriceListsTariff/Save/", param);
            }
        }
   }
}
