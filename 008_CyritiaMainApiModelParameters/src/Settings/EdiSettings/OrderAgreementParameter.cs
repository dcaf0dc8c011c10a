/*
 * Request shapes for order agreements and their many child item types. Top-level operations take
 * OFF_Id and, for one record, OAG_Id. Each child save wraps one model object with no separate
 * OFF_Id. The two ordering shapes at the end take OFF_Id with either a direction flag and a
 * generic itemId, or a falling flag.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings
{
	public class OrderAgreementGetNewParameter
	{
		public int OFF_Id { get; set; }
	}

	public class OrderAgreementSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int OAG_Id { get; set; }
		/// <summary>
		/// OAG_Active is false when unset, so an omitted flag reads as a request for false.
		/// </summary>
		public bool OAG_Active { get; set; }
	}

	public class OrderAgreementCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int OAG_Id { get; set; }
	}

	public class OrderAgreementDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int OAG_Id { get; set; }
	}

	public class OrderAgreementSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}

	public class OrderAgreementGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int OAG_Id { get; set; }
	}

	public class OrderAgreementSaveParameter
	{
		/// <summary>
		/// Holds the whole OrderAgreement; this wrapper has no OFF_Id of its own.
		/// </summary>
		public OrderAgreement mod { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementAddServiceTypeParameter
	{
		/// <summary>
		/// Child save wrappers name their property itm. The PodType and ServiceType wrappers below
		/// use mod instead, so callers must set the name each class declares.
		/// </summary>
		public OrderAgreementAddServiceType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementAttachmentFileTypeParameter
	{
		public OrderAgreementAttachmentFileType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementResponseTypeParameter
	{
		public OrderAgreementResponseType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementMessageTypeParameter
	{
		public OrderAgreementMessageType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementCapacityTypeParameter
	{
		public OrderAgreementCapacityType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementCustomerReferenceParameter
	{
		public OrderAgreementCustomerReference itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementDamageTypeParameter
	{
		public OrderAgreementDamageType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementMaterialSiteParameter
	{
		public OrderAgreementMaterialSite itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementDeliveryOptionParameter
	{
		public OrderAgreementDeliveryOption itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementExpenseTypeParameter
	{
		public OrderAgreementExpenseType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementHubParameter
	{
		public OrderAgreementHub itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementNotificationTypeParameter
	{
		public OrderAgreementNotificationType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementPodTypeParameter
	{
		/// <summary>
		/// This wrapper names its property mod, not itm like most neighboring child saves.
		/// </summary>
		public OrderAgreementPodType mod { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementPriceItemParameter
	{
		public OrderAgreementPriceItem itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementProductParameter
	{
		public OrderAgreementProduct itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementRegionParameter
	{
		public OrderAgreementRegion itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementServiceTypeParameter
	{
		/// <summary>
		/// As with the PodType wrapper, the property is mod rather than itm.
		/// </summary>
		public OrderAgreementServiceType mod { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementStatusParameter
	{
		public OrderAgreementStatus itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementTrailParameter
	{
		public OrderAgreementTrail itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementVehicleTypeParameter
	{
		public OrderAgreementVehicleType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementZipCodeParameter
	{
		public OrderAgreementZipCode itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementQuerySetParameter
	{
		public OrderAgreementQuerySet itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementQueryParameter
	{
		/// <summary>
		/// Query and QuerySet are saved through separate wrappers, each holding one object.
		/// </summary>
		public OrderAgreementQuery itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementScanTypeParameter
	{
		public OrderAgreementScanType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementTimeFailureParameter
	{
		public OrderAgreementTimeFailure itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementRouteParameter
	{
		public OrderAgreementRoute itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementConsignmentTypeParameter
	{
		public OrderAgreementConsignmentType itm { get; set; }
	}

	public class OrderAgreementSaveOrderAgreementLooseItemTypeParameter
	{
		public OrderAgreementLooseItemType itm { get; set; }
	}

	public class OrderAgreementChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}

	public class OrderAgreementChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		/// <summary>
		/// Unlike the other ChangeOrder shapes, which name the id by a type prefix and use Up, this
		/// one takes a generic itemId and a lowercase up.
		/// </summary>
		public int itemId { get; set; }
		public bool up { get; set; }
	}
}
