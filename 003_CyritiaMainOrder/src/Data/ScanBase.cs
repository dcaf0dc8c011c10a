/*
 * Holds the fields shared by package scan records and turns them into display text. Office, scan
 * type, hub and resources are not stored here. Each is looked up in the cache on every access,
 * keyed by the stored ids, and scoped by OFF_Id or, for resources, by OFF_Id_Resource. GetSummary
 * joins the scan time, a status label, the hub name, the resource name and the comment. The status
 * label comes from the private GetStatusString, which picks a terminology text from the scan type,
 * whether a hub is set, the final proof-of-delivery flag and the undo time.
 */
using System.Text;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;

namespace Cyritia.Main.Order.Data;

	/// <summary>
	/// M must derive from ModelBase and have a parameterless constructor.
	/// </summary>
	public abstract class ScanBase<M> : OrderDataItem<M>, IScanBase
		where M : ModelBase, new()
	{
		protected readonly ICache _cache;

		public override int OFF_Id { get; set; }
		public override int XXX_Id { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }
		public virtual int HUB_Id { get; set; }
		public virtual PSY_PackageScanType PSY_Id { get; set; }
		public virtual System.DateTime ScanTime { get; set; }
		public virtual System.Nullable<System.DateTime> UndoScanTime { get; set; }
		public virtual int OFF_Id_Resource { get; set; }
		public virtual int SCO_Id { get; set; }
		public virtual int EMP_Id { get; set; }
		public virtual int VHC_Id { get; set; }
		public virtual bool HasFinalPod { get; set; }
		public virtual string ScanComment { get; set; }

		public virtual bool IsFreightBillScan { get { return false; } }
		public virtual bool IsLoadCarrierScan { get { return false; } }

		public virtual int DEL_Id { get; set; }
		public virtual int USR_Id { get; }
		public virtual string PackageId { get; }

		public ScanBase(ICyritiaLogger cyritiaLogger, ICache cache, IOrderDataItem parent) : base(cyritiaLogger, parent)
		{
			_cache = cache;
		}

		public string PSY_Name => PackageScanType.PSY_Name;

		public string HUB_Name
		{
			get
			{
				// The cache lookup can give no hub for HUB_Id, and then an empty name is returned
				// instead.
				if (Hub != null)
				{
					return Hub.HUB_Name;
				}
				return string.Empty;
			}
		}

		public Office Office => _cache.Offices.GetSingle(OFF_Id);

		public PackageScanType PackageScanType => _cache.PackageScanTypes.GetSingle(OFF_Id, (int)PSY_Id, true);

		public ISelectableHub Hub => _cache.Hubs.GetSingle(OFF_Id, HUB_Id, true);

		public ICacheItemInterface Resource => _cache.ResourceLookup.GetResource(OFF_Id_Resource, SCO_Id, EMP_Id, VHC_Id);

		public ICacheItemInterface SecondaryResource => _cache.ResourceLookup.GetSecondaryResource(OFF_Id_Resource, SCO_Id, EMP_Id, VHC_Id);

		public string GetSummary()
		{
			// The result has the form "time status hub", then " (resource)" and " - comment" when
			// present. With no hub, two spaces sit before the resource part, for example "time
			// Delivery  (Van) - left at door".
			StringBuilder builder = new StringBuilder();
			builder.Append(ScanTime.ToString());
			builder.Append(' ');
			builder.Append(GetStatusString());
			builder.Append(' ');
			builder.Append(HUB_Name);

			// Resource is a cache lookup property, so it is evaluated once for this check and
			// again for its Name.
			if (Resource != null)
			{
				builder.Append(" (");
				builder.Append(Resource.Name);
				builder.Append(')');
			}

			if (!string.IsNullOrEmpty(ScanComment))
			{
				builder.Append(" - ");
				builder.Append(ScanComment);
			}

			return builder.ToString();
		}

		private string GetStatusString
            (
            string departureText,
            string arrivalText,
            string pickupText,
            string deliveryText,
            string deliveryAttemptText,
            string unscannedText)
		{
			string statusText;

			// Every branch assigns statusText, so the method always returns a label.
			switch (PSY_Id)
			{
				case global::Cyritia.Main.Model.Tables.PSY_PackageScanType.Customer_Pickup:
				case global::Cyritia.Main.Model.Tables.PSY_PackageScanType.Attempted_Pickup:
					{
						// A nonzero HUB_Id labels the scan with departureText instead of
						// pickupText.
						if (HUB_Id != 0)
							statusText = departureText;
						else
							statusText = pickupText;

						// The unscanned marker goes on before the scan-type name, giving "pickup
						// (unscanned) (attempt name)" for an undone attempted pickup.
						if (UndoScanTime.HasValue)
							statusText = statusText + " (" + unscannedText + ")";

						if (PSY_Id == global::Cyritia.Main.Model.Tables.PSY_PackageScanType.Attempted_Pickup)
							statusText = statusText + " (" + PSY_Name + ")";
					}
					break;
				case global::Cyritia.Main.Model.Tables.PSY_PackageScanType.Customer_Delivery:
				case global::Cyritia.Main.Model.Tables.PSY_PackageScanType.Attempted_Customer_Delivery:
					{
						// The checks run in priority order: hub arrival first, then final POD,
						// then attempt. A Customer_Delivery scan with HUB_Id 0 and HasFinalPod
						// false is therefore shown as a delivery attempt.
						if (HUB_Id != 0)
							statusText = arrivalText;
						else if (HasFinalPod)
							statusText = deliveryText;
						else
							statusText = deliveryAttemptText;

						if (UndoScanTime.HasValue)
							statusText = statusText + " (" + unscannedText + ")";

						if (PSY_Id == global::Cyritia.Main.Model.Tables.PSY_PackageScanType.Attempted_Customer_Delivery)
							statusText = statusText + " (" + PSY_Name + ")";
					}
					break;
				// Any other scan type shows its own name from the cache.
				default:
					statusText = PSY_Name;
					break;
			}

			return statusText;
		}

		public string GetStatusString()
		{
			// Each call looks up all six terminology texts again, even though only some of them
			// are used.
			return GetStatusString(
				TerminologyProvider.GetTerminology("PSC_PRP_Departure"),
				TerminologyProvider.GetTerminology("PSC_PRP_Arrival"),
				TerminologyProvider.GetTerminology("PSC_PRP_Pickup"),
				TerminologyProvider.GetTerminology("PSC_PRP_Delivery"),
				TerminologyProvider.GetTerminology("PSC_PRP_DeliveryAttempt"),
				TerminologyProvider.GetTerminology("PSC_PRP_Unscanned"));
		}
	}
