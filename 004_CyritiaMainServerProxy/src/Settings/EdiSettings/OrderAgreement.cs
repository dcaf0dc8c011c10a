/*
 * Forwards order agreement settings to the injected caller. It covers the usual editor operations
 * on whole agreements, keyed by OFF_Id and OAG_Id, twenty-eight savers for single child items, and
 * two ordering calls. Every method wraps its arguments in a parameter type named
 * OrderAgreement<Method>Parameter. It passes that to RestCall with the route
 * /SettingsEdiSettingsOrderAgreement/<Method>/ and returns the result as typed. Save sends a whole
 * model and returns nothing, while each child saver sends one item and returns the bool it
 * receives. Nothing is cached here.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings.EdiSettings
{
    public class OrderAgreement : Model.IEditorDataAccess, IOrderAgreement
    {
        /// <summary>
        /// The constructor only stores this caller. Every method goes through it, and the class
        /// keeps no other field.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public OrderAgreement(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Only OFF_Id is sent, so no existing OAG_Id can shape the result. GetSingle is the read
        /// for a known agreement.
        /// </summary>
        public Model.OrderAgreement GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.OrderAgreement>("/SettingsEdiSettingsOrderAgreement/GetNew/", new OrderAgreementGetNewParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// OAG_Active is the requested state, not a toggle, so sending the same value twice repeats
        /// the same request.
        /// </summary>
        public bool SetActive(int OFF_Id, int OAG_Id, bool OAG_Active)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SetActive/", new OrderAgreementSetActiveParameter { OFF_Id = OFF_Id, OAG_Id = OAG_Id, OAG_Active = OAG_Active });
        }

        /// <summary>
        /// CheckDelete and Delete are independent calls with identical arguments. Delete does not
        /// run CheckDelete first, so a caller that needs the check must make it and honour its
        /// result.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int OAG_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/CheckDelete/", new OrderAgreementCheckDeleteParameter { OFF_Id = OFF_Id, OAG_Id = OAG_Id });
        }

        public bool Delete(int OFF_Id, int OAG_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/Delete/", new OrderAgreementDeleteParameter { OFF_Id = OFF_Id, OAG_Id = OAG_Id });
        }

        /// <summary>
        /// activeOnly travels as given, and the list comes back without any filtering or sorting on
        /// this side.
        /// </summary>
        public List<Model.OrderAgreement> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.OrderAgreement>>("/SettingsEdiSettingsOrderAgreement/Search/", new OrderAgreementSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }

        /// <summary>
        /// Both ids are forwarded unchecked. Whatever RestCall returns for an unknown OAG_Id is
        /// passed straight back.
        /// </summary>
        public Model.OrderAgreement GetSingle(int OFF_Id, int OAG_Id)
        {
            return _callerBase.RestCall<Model.OrderAgreement>("/SettingsEdiSettingsOrderAgreement/GetSingle/", new OrderAgreementGetSingleParameter { OFF_Id = OFF_Id, OAG_Id = OAG_Id });
        }

        /// <summary>
        /// RestCall is given NoResult, and its value is dropped. Unlike the child savers below,
        /// Save reports no bool to the caller.
        /// </summary>
        public void Save(Model.OrderAgreement mod)
        {
            _callerBase.RestCall<NoResult>("/SettingsEdiSettingsOrderAgreement/Save/", new OrderAgreementSaveParameter { mod = mod });
        }

        /// <summary>
        /// Every child saver from here through SaveOrderAgreementLooseItemType follows one shape.
        /// It puts the item into its own parameter type and uses a route that ends in the method
        /// name. AddServiceType and ServiceType are separate routes with separate model types, so
        /// saving one never goes through the other.
        /// </summary>
        public bool SaveOrderAgreementAddServiceType(Model.OrderAgreementAddServiceType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementAddServiceType/", new OrderAgreementSaveOrderAgreementAddServiceTypeParameter { itm = itm });
        }

        public bool SaveOrderAgreementAttachmentFileType(Model.OrderAgreementAttachmentFileType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementAttachmentFileType/", new OrderAgreementSaveOrderAgreementAttachmentFileTypeParameter { itm = itm });
        }

        /// <summary>
        /// Only the item is sent. No OFF_Id or OAG_Id is added beside it, so any link to an
        /// agreement has to be carried inside itm.
        /// </summary>
        public bool SaveOrderAgreementResponseType(Model.OrderAgreementResponseType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementResponseType/", new OrderAgreementSaveOrderAgreementResponseTypeParameter { itm = itm });
        }

        public bool SaveOrderAgreementMessageType(Model.OrderAgreementMessageType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementMessageType/", new OrderAgreementSaveOrderAgreementMessageTypeParameter { itm = itm });
        }

        public bool SaveOrderAgreementCapacityType(Model.OrderAgreementCapacityType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementCapacityType/", new OrderAgreementSaveOrderAgreementCapacityTypeParameter { itm = itm });
        }

        public bool SaveOrderAgreementCustomerReference(Model.OrderAgreementCustomerReference itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementCustomerReference/", new OrderAgreementSaveOrderAgreementCustomerReferenceParameter { itm = itm });
        }

        public bool SaveOrderAgreementDamageType(Model.OrderAgreementDamageType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementDamageType/", new OrderAgreementSaveOrderAgreementDamageTypeParameter { itm = itm });
        }

        public bool SaveOrderAgreementMaterialSite(Model.OrderAgreementMaterialSite itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementMaterialSite/", new OrderAgreementSaveOrderAgreementMaterialSiteParameter { itm = itm });
        }

        public bool SaveOrderAgreementDeliveryOption(Model.OrderAgreementDeliveryOption itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementDeliveryOption/", new OrderAgreementSaveOrderAgreementDeliveryOptionParameter { itm = itm });
        }

        public bool SaveOrderAgreementExpenseType(Model.OrderAgreementExpenseType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementExpenseType/", new OrderAgreementSaveOrderAgreementExpenseTypeParameter { itm = itm });
        }

        /// <summary>
        /// The returned bool is passed back unexamined, so the caller decides what false means.
        /// </summary>
        public bool SaveOrderAgreementHub(Model.OrderAgreementHub itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementHub/", new OrderAgreementSaveOrderAgreementHubParameter { itm = itm });
        }

        public bool SaveOrderAgreementNotificationType(Model.OrderAgreementNotificationType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementNotificationType/", new OrderAgreementSaveOrderAgreementNotificationTypeParameter { itm = itm });
        }

        /// <summary>
        /// This parameter type takes the item as mod, not itm as most neighbours do. The object
        /// initializer must use the property name the parameter type declares.
        /// </summary>
        public bool SaveOrderAgreementPodType(Model.OrderAgreementPodType mod)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementPodType/", new OrderAgreementSaveOrderAgreementPodTypeParameter { mod = mod });
        }

        /// <summary>
        /// itm is sent whole, and none of its fields are read or validated here, so a null item
        /// reaches RestCall as given.
        /// </summary>
        public bool SaveOrderAgreementPriceItem(Model.OrderAgreementPriceItem itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementPriceItem/", new OrderAgreementSaveOrderAgreementPriceItemParameter { itm = itm });
        }

        public bool SaveOrderAgreementProduct(Model.OrderAgreementProduct itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementProduct/", new OrderAgreementSaveOrderAgreementProductParameter { itm = itm });
        }

        public bool SaveOrderAgreementRegion(Model.OrderAgreementRegion itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementRegion/", new OrderAgreementSaveOrderAgreementRegionParameter { itm = itm });
        }

        /// <summary>
        /// Like SaveOrderAgreementPodType, this one fills mod rather than itm. Check the parameter
        /// type's property name when copying this pattern for a new child type.
        /// </summary>
        public bool SaveOrderAgreementServiceType(Model.OrderAgreementServiceType mod)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementServiceType/", new OrderAgreementSaveOrderAgreementServiceTypeParameter { mod = mod });
        }

        public bool SaveOrderAgreementStatus(Model.OrderAgreementStatus itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementStatus/", new OrderAgreementSaveOrderAgreementStatusParameter { itm = itm });
        }

        /// <summary>
        /// Same shape as the other savers: one item in, RestCall's bool out, with no retry or error
        /// mapping on this side.
        /// </summary>
        public bool SaveOrderAgreementTrail(Model.OrderAgreementTrail itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementTrail/", new OrderAgreementSaveOrderAgreementTrailParameter { itm = itm });
        }

        public bool SaveOrderAgreementVehicleType(Model.OrderAgreementVehicleType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementVehicleType/", new OrderAgreementSaveOrderAgreementVehicleTypeParameter { itm = itm });
        }

        public bool SaveOrderAgreementZipCode(Model.OrderAgreementZipCode itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementZipCode/", new OrderAgreementSaveOrderAgreementZipCodeParameter { itm = itm });
        }

        /// <summary>
        /// SaveOrderAgreementQuerySet and SaveOrderAgreementQuery use distinct routes and model
        /// types, so on this side neither call implies the other.
        /// </summary>
        public bool SaveOrderAgreementQuerySet(Model.OrderAgreementQuerySet itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementQuerySet/", new OrderAgreementSaveOrderAgreementQuerySetParameter { itm = itm });
        }

        public bool SaveOrderAgreementQuery(Model.OrderAgreementQuery itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementQuery/", new OrderAgreementSaveOrderAgreementQueryParameter { itm = itm });
        }

        public bool SaveOrderAgreementScanType(Model.OrderAgreementScanType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementScanType/", new OrderAgreementSaveOrderAgreementScanTypeParameter { itm = itm });
        }

        /// <summary>
        /// The item goes out in the itm field of its dedicated parameter type. The route string and
        /// the method name must stay in step, because the route is written by hand.
        /// </summary>
        public bool SaveOrderAgreementTimeFailure(Model.OrderAgreementTimeFailure itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementTimeFailure/", new OrderAgreementSaveOrderAgreementTimeFailureParameter { itm = itm });
        }

        public bool SaveOrderAgreementRoute(Model.OrderAgreementRoute itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementRoute/", new OrderAgreementSaveOrderAgreementRouteParameter { itm = itm });
        }

        public bool SaveOrderAgreementConsignmentType(Model.OrderAgreementConsignmentType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementConsignmentType/", new OrderAgreementSaveOrderAgreementConsignmentTypeParameter { itm = itm });
        }

        /// <summary>
        /// The last child saver has the same single-item shape and returns RestCall's bool as is.
        /// </summary>
        public bool SaveOrderAgreementLooseItemType(Model.OrderAgreementLooseItemType itm)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/SaveOrderAgreementLooseItemType/", new OrderAgreementSaveOrderAgreementLooseItemTypeParameter { itm = itm });
        }

        /// <summary>
        /// Sends no OAG_Id, only OFF_Id and falling, so it acts on the whole set for that OFF_Id
        /// rather than on a single agreement.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/ChangeOrderAlpha/", new OrderAgreementChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        }

        /// <summary>
        /// The parameter fields here are itemId and lowercase up, not OAG_Id and Up as in the
        /// sibling proxies. The id is forwarded without checking which entry it refers to.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int itemId, bool up)
        {
            return _callerBase.RestCall<bool>("/SettingsEdiSettingsOrderAgreement/ChangeOrder/", new OrderAgreementChangeOrderParameter { OFF_Id = OFF_Id, itemId = itemId, up = up });
        }
    }
}
