/*
 * Exposes one set of operations that run either in process or through RestCall, with the path
 * chosen on every call by the inherited LocalCall flag. With LocalCall set, each method passes its
 * arguments unchanged to ServerReference, a cast of the inherited UntypedServerReference.
 * Otherwise it fills a parameter class named after the method and hands it to RestCall, with a
 * route under /EconomyPriceListsRuralDistrict/, typed to the method's return type. ParentId is the
 * one value all methods share. The remote path copies it into ParentId_Transport on each call,
 * while the local path depends on the setter having already pushed it into the server object.
 */
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Server.Economy.PriceLists;
using Cyritia.Main.Server;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    
    /// <summary>
    /// Each public method mirrors a method of the same name on the server-side RuralDistrict, with
    /// the same arguments and return type, because the local branch calls that method directly.
    /// </summary>
    public class RuralDistrict : CallerBase, IChildK2ServerComponent, IRuralDistrict
    {
        #region Server Reference

        /// <summary>
        /// Re-casts UntypedServerReference on every access and throws InvalidCastException if it
        /// holds anything other than the server-side RuralDistrict, the type the override below
        /// creates. Only the local branches and the ParentId setter read it, and all of them are
        /// guarded by LocalCall.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.RuralDistrict ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.RuralDistrict)UntypedServerReference; } }

        /// <summary>
        /// Returns a new server-side RuralDistrict built from the inherited ConnectionSettings and
        /// CyritiaLogger. Because the declared return type is DatabaseAccess, that class must
        /// derive from DatabaseAccess for this to compile.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.RuralDistrict(ConnectionSettings, CyritiaLogger);
        }

        #endregion

        /// <summary>
        /// Backing field for ParentId. It defaults to 0, so a remote call made before any
        /// assignment sends ParentId_Transport = 0.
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
                // Assign ParentId only once LocalCall already holds the value later calls will
                // use. The server object receives the value only here, so an assignment made while
                // LocalCall is false never reaches it. Remote calls, by contrast, read the field
                // afresh on every call.
                _parentId = value;
                if (LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            }
        }

        /// <summary>
        /// Like each method below, this picks its branch at call time. On the remote branch
        /// ParentId is read when the parameter object is built, so changing it between calls
        /// affects the next call.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            if (LocalCall)
                return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
            else
            {
                // Each field is filled from the argument of the same name, so the object carries
                // OFF_Id and ItemId exactly as given, plus the current ParentId.
                var param = new RuralDistrictChangeOrderAlphaParameter
                {
                   OFF_Id = OFF_Id
                  ,ItemId = ItemId
                  ,ParentId_Transport = ParentId
                };
                // The route is a string literal, so renaming the method leaves the endpoint
                // unchanged. RestCall's result is returned as the bool this method declares.
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/ChangeOrderAlpha/", param);
            }
        }
        /// <summary>
        /// Worked case: with ParentId = 7, ChangeOrder(3, 12, true) on the remote branch sends
        /// OFF_Id 3, RDI_Id 12, up true and ParentId_Transport 7. On the local branch only 3, 12
        /// and true are passed, because the 7 already reached the server object through the setter.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int RDI_Id, bool up)
        {
            if (LocalCall)
                return ServerReference.ChangeOrder(OFF_Id, RDI_Id, up);
            else
            {
                var param = new RuralDistrictChangeOrderParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,up = up
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/ChangeOrder/", param);
            }
        }
        /// <summary>
        /// moveRDI_Id and targetRDI_Id are copied to the fields of the same names, so swapping the
        /// arguments swaps which item is moved and which is the target.
        /// </summary>
        public bool ChangeOrderDrag(int OFF_Id, int moveRDI_Id, int targetRDI_Id)
        {
            if (LocalCall)
                return ServerReference.ChangeOrderDrag(OFF_Id, moveRDI_Id, targetRDI_Id);
            else
            {
                var param = new RuralDistrictChangeOrderDragParameter
                {
                   OFF_Id = OFF_Id
                  ,moveRDI_Id = moveRDI_Id
                  ,targetRDI_Id = targetRDI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/ChangeOrderDrag/", param);
            }
        }
        /// <summary>
        /// CheckDelete and Delete take the same arguments and build parameter objects of the same
        /// shape. Nothing in this class calls one before the other, so any required order is left
        /// to the caller.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int RDI_Id)
        {
            if (LocalCall)
                return ServerReference.CheckDelete(OFF_Id, RDI_Id);
            else
            {
                var param = new RuralDistrictCheckDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/CheckDelete/", param);
            }
        }
        public bool Delete(int OFF_Id, int RDI_Id)
        {
            if (LocalCall)
                return ServerReference.Delete(OFF_Id, RDI_Id);
            else
            {
                var param = new RuralDistrictDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/Delete/", param);
            }
        }
        /// <summary>
        /// On the local branch the DataSet from the server method is returned as it is. On the
        /// remote branch it is whatever RestCall yields for System.Data.DataSet.
        /// </summary>
        public System.Data.DataSet GetAll(int OFF_Id, int SEL_Id)
        {
            if (LocalCall)
                return ServerReference.GetAll(OFF_Id, SEL_Id);
            else
            {
                var param = new RuralDistrictGetAllParameter
                {
                   OFF_Id = OFF_Id
                  ,SEL_Id = SEL_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsRuralDistrict/GetAll/", param);
            }
        }
        /// <summary>
        /// Takes RDI_Id where GetAll takes SEL_Id. GetSingle below has the same argument list but
        /// its own route and parameter class.
        /// </summary>
        public System.Data.DataSet GetAllSingle(int OFF_Id, int RDI_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllSingle(OFF_Id, RDI_Id);
            else
            {
                var param = new RuralDistrictGetAllSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsRuralDistrict/GetAllSingle/", param);
            }
        }
        /// <summary>
        /// RDI_Active is passed as given, so the same call both sets and clears the flag.
        /// </summary>
        public bool SetActive(int OFF_Id, int RDI_Id, bool RDI_Active)
        {
            if (LocalCall)
                return ServerReference.SetActive(OFF_Id, RDI_Id, RDI_Active);
            else
            {
                var param = new RuralDistrictSetActiveParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,RDI_Active = RDI_Active
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/SetActive/", param);
            }
        }
        public bool SetDefault(int OFF_Id, int RDI_Id)
        {
            if (LocalCall)
                return ServerReference.SetDefault(OFF_Id, RDI_Id);
            else
            {
                var param = new RuralDistrictSetDefaultParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/SetDefault/", param);
            }
        }
        /// <summary>
        /// RDI_Name goes through unchanged, null included, and no check is made at this layer.
        /// </summary>
        public bool SetName(int OFF_Id, int RDI_Id, string RDI_Name)
        {
            if (LocalCall)
                return ServerReference.SetName(OFF_Id, RDI_Id, RDI_Name);
            else
            {
                var param = new RuralDistrictSetNameParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,RDI_Name = RDI_Name
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/SetName/", param);
            }
        }
        /// <summary>
        /// SEL_Id_To is sent as its own field next to RDI_Id. The int result from either branch is
        /// returned without being interpreted here.
        /// </summary>
        public int Copy(int OFF_Id, int RDI_Id, int SEL_Id_To)
        {
            if (LocalCall)
                return ServerReference.Copy(OFF_Id, RDI_Id, SEL_Id_To);
            else
            {
                var param = new RuralDistrictCopyParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,SEL_Id_To = SEL_Id_To
                  ,ParentId_Transport = ParentId
                };
                return RestCall<int>("/EconomyPriceListsRuralDistrict/Copy/", param);
            }
        }
        /// <summary>
        /// The five arguments map one to one onto fields of the same names, with ParentId added
        /// only on the remote branch. The string arguments may be null as far as this method is
        /// concerned.
        /// </summary>
        public int Save(int OFF_Id, int RDI_Id, int SEL_Id, string RDI_Name, string RDI_Descr)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, RDI_Id, SEL_Id, RDI_Name, RDI_Descr);
            else
            {
                var param = new RuralDistrictSaveParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,SEL_Id = SEL_Id
                  ,RDI_Name = RDI_Name
                  ,RDI_Descr = RDI_Descr
                  ,ParentId_Transport = ParentId
                };
                return RestCall<int>("/EconomyPriceListsRuralDistrict/Save/", param);
            }
        }
        public System.Data.DataSet GetSingle(int OFF_Id, int RDI_Id)
        {
            if (LocalCall)
                return ServerReference.GetSingle(OFF_Id, RDI_Id);
            else
            {
                var param = new RuralDistrictGetSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsRuralDistrict/GetSingle/", param);
            }
        }
        /// <summary>
        /// Takes both RDI_Id and SEL_Id, unlike GetAll, which takes SEL_Id alone.
        /// </summary>
        public System.Data.DataSet GetAllGeoZones(int OFF_Id, int RDI_Id, int SEL_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllGeoZones(OFF_Id, RDI_Id, SEL_Id);
            else
            {
                var param = new RuralDistrictGetAllGeoZonesParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,SEL_Id = SEL_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsRuralDistrict/GetAllGeoZones/", param);
            }
        }
        public int SaveRuralDistrictGeoZone(int OFF_Id, int RDI_Id, int GZO_Id)
        {
            if (LocalCall)
                return ServerReference.SaveRuralDistrictGeoZone(OFF_Id, RDI_Id, GZO_Id);
            else
            {
                var param = new RuralDistrictSaveRuralDistrictGeoZoneParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,GZO_Id = GZO_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<int>("/EconomyPriceListsRuralDistrict/SaveRuralDistrictGeoZone/", param);
            }
        }
        /// <summary>
        /// Removal goes by RDG_Id, not by the RDI_Id and GZO_Id pair that SaveRuralDistrictGeoZone
        /// takes.
        /// </summary>
        public bool DeleteRuralDistrictGeoZone(int OFF_Id, int RDG_Id)
        {
            if (LocalCall)
                return ServerReference.DeleteRuralDistrictGeoZone(OFF_Id, RDG_Id);
            else
            {
                var param = new RuralDistrictDeleteRuralDistrictGeoZoneParameter
                {
                   OFF_Id = OFF_Id
                  ,RDG_Id = RDG_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/DeleteRuralDistrictGeoZone/", param);
            }
        }
        public System.Data.DataSet GetAllRuralDistrictZipCodes(int OFF_Id, int RDI_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllRuralDistrictZipCodes(OFF_Id, RDI_Id);
            else
            {
                var param = new RuralDistrictGetAllRuralDistrictZipCodesParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsRuralDistrict/GetAllRuralDistrictZipCodes/", param);
            }
        }
        /// <summary>
        /// KeyWord and SearchMode are strings passed on untouched. How they filter is decided by
        /// the server method or endpoint, not here.
        /// </summary>
        public System.Data.DataSet GetAllZipCodes(int OFF_Id, int RDI_Id, int SEL_Id, int COU_Id, string KeyWord, string SearchMode)
        {
            if (LocalCall)
                return ServerReference.GetAllZipCodes(OFF_Id, RDI_Id, SEL_Id, COU_Id, KeyWord, SearchMode);
            else
            {
                var param = new RuralDistrictGetAllZipCodesParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,SEL_Id = SEL_Id
                  ,COU_Id = COU_Id
                  ,KeyWord = KeyWord
                  ,SearchMode = SearchMode
                  ,ParentId_Transport = ParentId
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsRuralDistrict/GetAllZipCodes/", param);
            }
        }
        /// <summary>
        /// Zip codes are saved from COU_Id plus the zipCode and zipCity text, whereas
        /// DeleteRuralDistrictZipCode removes them by RDZ_Id.
        /// </summary>
        public int SaveRuralDistrictZipCode(int OFF_Id, int RDI_Id, int COU_Id, string zipCode, string zipCity)
        {
            if (LocalCall)
                return ServerReference.SaveRuralDistrictZipCode(OFF_Id, RDI_Id, COU_Id, zipCode, zipCity);
            else
            {
                var param = new RuralDistrictSaveRuralDistrictZipCodeParameter
                {
                   OFF_Id = OFF_Id
                  ,RDI_Id = RDI_Id
                  ,COU_Id = COU_Id
                  ,zipCode = zipCode
                  ,zipCity = zipCity
                  ,ParentId_Transport = ParentId
                };
                return RestCall<int>("/EconomyPriceListsRuralDistrict/SaveRuralDistrictZipCode/", param);
            }
        }
        public bool DeleteRuralDistrictZipCode(int OFF_Id, int RDZ_Id)
        {
            if (LocalCall)
                return ServerReference.DeleteRuralDistrictZipCode(OFF_Id, RDZ_Id);
            else
            {
                var param = new RuralDistrictDeleteRuralDistrictZipCodeParameter
                {
                   OFF_Id = OFF_Id
                  ,RDZ_Id = RDZ_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrict/DeleteRuralDistrictZipCode/", param);
            }
        }
   }
}
