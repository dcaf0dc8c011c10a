/*
 * A cache entry for one POD type, built from a Model.Cache.PodType through Load. Load pushes each
 * model value through a private setter, and a setter raises a property-change notification only
 * when the value differs from the one it holds. Id, ParentId, Name, Order, Default and Active are
 * kept in base-class members, and every other value is kept on _model. The properties MainPodType,
 * IntermediateShipmentPodType and SubPodTypes resolve related entries through the injected ICache
 * each time they are read. OFF_Id must be set for those lookups to resolve, and Load sets it.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PodType : CacheItem<Model.Cache.PodType>
{
	/// <summary>
	/// Cache supplied by the constructor; used only by the navigation properties below to reach
	/// other PodType entries of the same OFF_Id.
	/// </summary>
	protected readonly ICache _cache;
	/// <summary>
	/// Exposes the base Id; SubPodTypes compares other entries' POT_POT_Id_Main against this value.
	/// </summary>
	public int POT_Id
	{
		get { return Id; }
		private set
		{
			if (Id != value)
			{
				Id = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// Holds the id of the main type. MainNamePlusName treats values above 0 as having a main type,
	/// and SubPodTypes groups entries by this value. The getter reads the base ParentId, while the
	/// setter compares and writes _model.ParentId.
	/// </summary>
	public int POT_POT_Id_Main
	{
		get { return ParentId; }
		private set
		{
			if (_model.ParentId != value)
			{
				_model.ParentId = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// Holds the id that IntermediateShipmentPodType looks up in the cache.
	/// </summary>
	public int POT_POT_Id_IntermediateShipment
	{
		get { return _model.POT_POT_Id_IntermediateShipment; }
		private set
		{
			if (_model.POT_POT_Id_IntermediateShipment != value)
			{
				_model.POT_POT_Id_IntermediateShipment = value;
				OnPropertyChanged();
			}
		}
	}
	public int POT_DAT_Id
	{
		get { return _model.POT_DAT_Id; }
		private set
		{
			if (_model.POT_DAT_Id != value)
			{
				_model.POT_DAT_Id = value;
				OnPropertyChanged();
			}
		}
	}
	public int POT_DAE_Id
	{
		get { return _model.POT_DAE_Id; }
		private set
		{
			if (_model.POT_DAE_Id != value)
			{
				_model.POT_DAE_Id = value;
				OnPropertyChanged();
			}
		}
	}
	public int POT_DAR_Id
	{
		get { return _model.POT_DAR_Id; }
		private set
		{
			if (_model.POT_DAR_Id != value)
			{
				_model.POT_DAR_Id = value;
				OnPropertyChanged();
			}
		}
	}
	public int POT_STS_Id_Custom
	{
		get { return _model.POT_STS_Id_Custom; }
		private set
		{
			if (_model.POT_STS_Id_Custom != value)
			{
				_model.POT_STS_Id_Custom = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// Stored as received; no range check is applied here.
	/// </summary>
	public int POT_MinimumPictureCount
	{
		get { return _model.POT_MinimumPictureCount; }
		private set
		{
			if (_model.POT_MinimumPictureCount != value)
			{
				_model.POT_MinimumPictureCount = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_Complete
	{
		get { return _model.POT_Complete; }
		private set
		{
			if (_model.POT_Complete != value)
			{
				_model.POT_Complete = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_SetsPickup
	{
		get { return _model.POT_SetsPickup; }
		private set
		{
			if (_model.POT_SetsPickup != value)
			{
				_model.POT_SetsPickup = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_SetsPickupOnlyWithAllPackages
	{
		get { return _model.POT_SetsPickupOnlyWithAllPackages; }
		private set
		{
			if (_model.POT_SetsPickupOnlyWithAllPackages != value)
			{
				_model.POT_SetsPickupOnlyWithAllPackages = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_SetsDelivery
	{
		get { return _model.POT_SetsDelivery; }
		private set
		{
			if (_model.POT_SetsDelivery != value)
			{
				_model.POT_SetsDelivery = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_SetsDeliveryOnlyWithAllPackages
	{
		get { return _model.POT_SetsDeliveryOnlyWithAllPackages; }
		private set
		{
			if (_model.POT_SetsDeliveryOnlyWithAllPackages != value)
			{
				_model.POT_SetsDeliveryOnlyWithAllPackages = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_SetsMissed
	{
		get { return _model.POT_SetsMissed; }
		private set
		{
			if (_model.POT_SetsMissed != value)
			{
				_model.POT_SetsMissed = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_SetsCustomStatus
	{
		get { return _model.POT_SetsCustomStatus; }
		private set
		{
			if (_model.POT_SetsCustomStatus != value)
			{
				_model.POT_SetsCustomStatus = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_NameMandatory
	{
		get { return _model.POT_NameMandatory; }
		private set
		{
			if (_model.POT_NameMandatory != value)
			{
				_model.POT_NameMandatory = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_SignatureMandatory
	{
		get { return _model.POT_SignatureMandatory; }
		private set
		{
			if (_model.POT_SignatureMandatory != value)
			{
				_model.POT_SignatureMandatory = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_RemarkMandatory
	{
		get { return _model.POT_RemarkMandatory; }
		private set
		{
			if (_model.POT_RemarkMandatory != value)
			{
				_model.POT_RemarkMandatory = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_CommentMandatory
	{
		get { return _model.POT_CommentMandatory; }
		private set
		{
			if (_model.POT_CommentMandatory != value)
			{
				_model.POT_CommentMandatory = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_PictureMandatory
	{
		get { return _model.POT_PictureMandatory; }
		private set
		{
			if (_model.POT_PictureMandatory != value)
			{
				_model.POT_PictureMandatory = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_TimeMandatory
	{
		get { return _model.POT_TimeMandatory; }
		private set
		{
			if (_model.POT_TimeMandatory != value)
			{
				_model.POT_TimeMandatory = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_DeviationMandatory
	{
		get { return _model.POT_DeviationMandatory; }
		private set
		{
			if (_model.POT_DeviationMandatory != value)
			{
				_model.POT_DeviationMandatory = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_PriceItemMandatory
	{
		get { return _model.POT_PriceItemMandatory; }
		private set
		{
			if (_model.POT_PriceItemMandatory != value)
			{
				_model.POT_PriceItemMandatory = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_ScanComment
	{
		get { return _model.POT_ScanComment; }
		private set
		{
			if (_model.POT_ScanComment != value)
			{
				_model.POT_ScanComment = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_AvailableInMobileDevice
	{
		get { return _model.POT_AvailableInMobileDevice; }
		private set
		{
			if (_model.POT_AvailableInMobileDevice != value)
			{
				_model.POT_AvailableInMobileDevice = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_MobileMenuOption
	{
		get { return _model.POT_MobileMenuOption; }
		private set
		{
			if (_model.POT_MobileMenuOption != value)
			{
				_model.POT_MobileMenuOption = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_AvailableInWebsite
	{
		get { return _model.POT_AvailableInWebsite; }
		private set
		{
			if (_model.POT_AvailableInWebsite != value)
			{
				_model.POT_AvailableInWebsite = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_PartialPackageType
	{
		get { return _model.POT_PartialPackageType; }
		private set
		{
			if (_model.POT_PartialPackageType != value)
			{
				_model.POT_PartialPackageType = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_CreateOnAllPartialPackages
	{
		get { return _model.POT_CreateOnAllPartialPackages; }
		private set
		{
			if (_model.POT_CreateOnAllPartialPackages != value)
			{
				_model.POT_CreateOnAllPartialPackages = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_ShowSubPodTypes
	{
		get { return _model.POT_ShowSubPodTypes; }
		private set
		{
			if (_model.POT_ShowSubPodTypes != value)
			{
				_model.POT_ShowSubPodTypes = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_RequireSubPodTypes
	{
		get { return _model.POT_RequireSubPodTypes; }
		private set
		{
			if (_model.POT_RequireSubPodTypes != value)
			{
				_model.POT_RequireSubPodTypes = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_UseMainPodTypeSettings
	{
		get { return _model.POT_UseMainPodTypeSettings; }
		private set
		{
			if (_model.POT_UseMainPodTypeSettings != value)
			{
				_model.POT_UseMainPodTypeSettings = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_AllowBeforePickup
	{
		get { return _model.POT_AllowBeforePickup; }
		private set
		{
			if (_model.POT_AllowBeforePickup != value)
			{
				_model.POT_AllowBeforePickup = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_AllowAfterPickup
	{
		get { return _model.POT_AllowAfterPickup; }
		private set
		{
			if (_model.POT_AllowAfterPickup != value)
			{
				_model.POT_AllowAfterPickup = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_AcceptableTimeFailure
	{
		get { return _model.POT_AcceptableTimeFailure; }
		private set
		{
			if (_model.POT_AcceptableTimeFailure != value)
			{
				_model.POT_AcceptableTimeFailure = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_IsTimeFailure
	{
		get { return _model.POT_IsTimeFailure; }
		private set
		{
			if (_model.POT_IsTimeFailure != value)
			{
				_model.POT_IsTimeFailure = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_DoNotSendNotification
	{
		get { return _model.POT_DoNotSendNotification; }
		private set
		{
			if (_model.POT_DoNotSendNotification != value)
			{
				_model.POT_DoNotSendNotification = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// Backed by the base Name, which MainNamePlusName appends after any main-type prefix.
	/// </summary>
	public string POT_Name
	{
		get { return Name; }
		private set
		{
			if (Name != value)
			{
				Name = value;
				OnPropertyChanged();
			}
		}
	}
	public string POT_Descr
	{
		get { return _model.POT_Descr; }
		private set
		{
			if (_model.POT_Descr != value)
			{
				_model.POT_Descr = value;
				OnPropertyChanged();
			}
		}
	}
	public string POT_EmailAlert
	{
		get { return _model.POT_EmailAlert; }
		private set
		{
			if (_model.POT_EmailAlert != value)
			{
				_model.POT_EmailAlert = value;
				OnPropertyChanged();
			}
		}
	}
	/// <summary>
	/// The values below are kept in base-class members rather than on _model, so they are available
	/// wherever the base type is used.
	/// </summary>
	public int POT_Order
	{
		get { return Order; }
		private set
		{
			if (Order != value)
			{
				Order = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_Default
	{
		get { return Default; }
		private set
		{
			if (Default != value)
			{
				Default = value;
				OnPropertyChanged();
			}
		}
	}
	public bool POT_Active
	{
		get { return Active; }
		private set
		{
			if (Active != value)
			{
				Active = value;
				OnPropertyChanged();
			}
		}
	}
	public DateTime POT_Changed
	{
		get { return _model.POT_Changed; }
		private set
		{
			if (_model.POT_Changed != value)
			{
				_model.POT_Changed = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// Asks the data source for POD type rows by OFF_Id and the requested ids.
	/// </summary>
	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetProofOfDeliveryTypes(OFF_Id, ids);

	/// <summary>
	/// Copies every model value through the private setters, which are the only way these values
	/// change. A property whose incoming value equals the current one raises no notification, so
	/// reloading an unchanged model stays silent for those properties.
	/// </summary>
	public override void Load(Model.Cache.PodType model)
	{
		// Set first; every cache lookup in the navigation properties below is keyed on it.
		OFF_Id = model.OFF_Id;
		POT_Id = model.Id;
		POT_POT_Id_Main = model.ParentId;
		POT_POT_Id_IntermediateShipment = model.POT_POT_Id_IntermediateShipment;
		POT_DAT_Id = model.POT_DAT_Id;
		POT_DAR_Id = model.POT_DAR_Id;
		POT_DAE_Id = model.POT_DAE_Id;
		POT_STS_Id_Custom = model.POT_STS_Id_Custom;
		POT_MinimumPictureCount = model.POT_MinimumPictureCount;
		POT_Complete = model.POT_Complete;
		POT_SetsPickup = model.POT_SetsPickup;
		POT_SetsPickupOnlyWithAllPackages = model.POT_SetsPickupOnlyWithAllPackages;
		POT_SetsDelivery = model.POT_SetsDelivery;
		POT_SetsDeliveryOnlyWithAllPackages = model.POT_SetsDeliveryOnlyWithAllPackages;
		POT_SetsMissed = model.POT_SetsMissed;
		POT_SetsCustomStatus = model.POT_SetsCustomStatus;
		POT_NameMandatory = model.POT_NameMandatory;
		POT_SignatureMandatory = model.POT_SignatureMandatory;
		POT_RemarkMandatory = model.POT_RemarkMandatory;
		POT_CommentMandatory = model.POT_CommentMandatory;
		POT_PictureMandatory = model.POT_PictureMandatory;
		POT_TimeMandatory = model.POT_TimeMandatory;
		POT_DeviationMandatory = model.POT_DeviationMandatory;
		POT_PriceItemMandatory = model.POT_PriceItemMandatory;
		POT_ScanComment = model.POT_ScanComment;
		POT_AvailableInMobileDevice = model.POT_AvailableInMobileDevice;
		POT_MobileMenuOption = model.POT_MobileMenuOption;
		POT_AvailableInWebsite = model.POT_AvailableInWebsite;
		POT_PartialPackageType = model.POT_PartialPackageType;
		POT_CreateOnAllPartialPackages = model.POT_CreateOnAllPartialPackages;
		POT_ShowSubPodTypes = model.POT_ShowSubPodTypes;
		POT_RequireSubPodTypes = model.POT_RequireSubPodTypes;
		POT_UseMainPodTypeSettings = model.POT_UseMainPodTypeSettings;
		POT_AllowBeforePickup = model.POT_AllowBeforePickup;
		POT_AllowAfterPickup = model.POT_AllowAfterPickup;
		POT_AcceptableTimeFailure = model.POT_AcceptableTimeFailure;
		POT_IsTimeFailure = model.POT_IsTimeFailure;
		POT_DoNotSendNotification = model.POT_DoNotSendNotification;
		POT_Name = model.Name;
		POT_Descr = model.POT_Descr;
		POT_EmailAlert = model.POT_EmailAlert;
		POT_Order = model.Order;
		// The model's IsDefault and IsActive feed the Default and Active members of the base
		// class.
		POT_Default = model.IsDefault;
		POT_Active = model.IsActive;
		POT_Changed = model.POT_Changed;
	}

    /// <summary>
    /// Looked up again on every read, with no local caching, so it reflects the current cache
    /// contents for this OFF_Id and POT_POT_Id_Main.
    /// </summary>
    public PodType MainPodType => _cache.PodTypes.GetSingle(OFF_Id, POT_POT_Id_Main, true);

    /// <summary>
    /// Resolved on every read in the same way as MainPodType, using POT_POT_Id_IntermediateShipment
    /// as the id.
    /// </summary>
    public PodType IntermediateShipmentPodType => _cache.PodTypes.GetSingle(OFF_Id, POT_POT_Id_IntermediateShipment, true);

	/// <summary>
	/// Prefixes the name with the main type's name in brackets. Example: POT_POT_Id_Main 5 whose
	/// entry is named "Delivery", with Name "Signed", gives "[Delivery] - Signed". With
	/// POT_POT_Id_Main 0 the result is just "Signed". If the lookup returns null, the
	/// null-conditional yields null, which concatenates as empty, giving "[] - Signed".
	/// </summary>
	public string MainNamePlusName
	{
		get
		{
            return (POT_POT_Id_Main > 0 ? "[" + MainPodType?.Name + "] - " : "") + Name;
		}
	}

    /// <summary>
    /// Builds a new list on each read by scanning every PodType of this OFF_Id and keeping those
    /// whose main id equals POT_Id. The cost is linear in the number of types.
    /// </summary>
    public List<PodType> SubPodTypes
    {
        get
        {
			List<PodType> ret =
			[
			];
			// Without this guard, an entry with POT_Id 0 would collect every type that has no main
			// type (POT_POT_Id_Main 0). An unloaded entry with OFF_Id 0 therefore gets an empty
			// list.
			if (OFF_Id != 0 && POT_Id != 0)
			{
				foreach (PodType podType in _cache.PodTypes.GetAll(OFF_Id, false))
				{
					if (podType.POT_POT_Id_Main == POT_Id)
					{
						ret.Add(podType);
					}
				}
			}
			return ret;
        }
    }

	/// <summary>
	/// Every PodType needs the cache, because the navigation properties dereference it without a
	/// null check.
	/// </summary>
	public PodType(ICache cache)
	{
		_cache = cache;
	}
}
