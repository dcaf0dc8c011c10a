/*
 * Wraps a Customer record for binding and adds two derived views of it: the PodTimeLimit looked up
 * from the cache, and the opening hours for a given date. Every data property writes through to
 * the wrapped model, and raises a change notification and sets DataChanged only when the value
 * differs. The time limit is resolved once in the constructor and again whenever CUS_PTL_Id
 * changes, with the current OFF_Id as part of the lookup key. UpdateData pushes a newer record
 * through the same setters, and Clear drops both the limit and the model.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class CustomerViewModel : SyncChangesViewModel
{
	/// <summary>
	/// Protected, so derived view models can reach the logger and cache used for the limit lookup.
	/// </summary>
	protected readonly ICyritiaLogger _cyritiaLogger;
	protected readonly ICache _cache;

	/// <summary>
	/// Not readonly because Clear sets it to null; every property, UpdateData and GetOpeningHours
	/// dereference it.
	/// </summary>
	private Customer _model;

	/// <summary>
	/// Result of SetPodTimeLimit, not part of the model, so changing it raises a notification but
	/// never sets DataChanged.
	/// </summary>
	private PodTimeLimit _podTimeLimit;
	public PodTimeLimit PodTimeLimit
	{
		get => _podTimeLimit;
		set
		{
			if (_podTimeLimit != value)
			{
				_podTimeLimit = value;
				OnPropertyChanged(nameof(PodTimeLimit));
			}
		}
	}

	/// <summary>
	/// Resolves PodTimeLimit from the cache, keyed by office and limit id. A CUS_PTL_Id of 0 means
	/// no limit and yields null without touching the cache. If the lookup throws, the exception is
	/// logged with an empty message and PodTimeLimit keeps its previous value, which is null when
	/// this runs from the constructor.
	/// </summary>
	private void SetPodTimeLimit()
	{
		try
		{
			if (CUS_PTL_Id != 0)
			{
				// The null-forgiving operator only silences the compiler; whatever GetSingle
				// returns, including null, is stored.
				PodTimeLimit = _cache.PodTimeLimits.GetSingle(OFF_Id, CUS_PTL_Id, false)!;
			}
			else
			{
				PodTimeLimit = null!;
			}
		}
		catch (Exception exc)
		{
			_cyritiaLogger.LogError(exc, "");
		}
	}

	public CustomerViewModel(ICyritiaLogger cyritiaLogger, ICache cache, Customer model)
	{
		_cyritiaLogger = cyritiaLogger;
		_cache = cache;
		_model = model;

		// Must run after _cache and _model are assigned, because it reads OFF_Id and CUS_PTL_Id
		// from the model and then queries the cache.
		SetPodTimeLimit();
	}

	public int OFF_Id
	{
		get => _model.OFF_Id;
		set
		{
			if (_model.OFF_Id != value)
			{
				_model.OFF_Id = value;
				OnPropertyChanged(nameof(OFF_Id));
				DataChanged = true;
			}
		}
	}

	public int CUS_Id
	{
		get => _model.CUS_Id;
		set
		{
			if (_model.CUS_Id != value)
			{
				_model.CUS_Id = value;
				OnPropertyChanged(nameof(CUS_Id));
				DataChanged = true;
			}
		}
	}

	public int CUS_PTL_Id {
		get => _model.CUS_PTL_Id;
		set
		{
			if (_model.CUS_PTL_Id != value)
			{
				_model.CUS_PTL_Id = value;
				OnPropertyChanged(nameof(CUS_PTL_Id));
				// Re-resolves the limit before flagging DataChanged, using the OFF_Id already on
				// the model; a caller changing both ids should therefore set OFF_Id first, as
				// UpdateData does.
				SetPodTimeLimit();
				DataChanged = true;
			}
		}
	}

	public Color? CUS_ForeColor
	{
		get => _model.CUS_ForeColor;
		set
		{
			if (_model.CUS_ForeColor != value)
			{
				_model.CUS_ForeColor = value;
				OnPropertyChanged(nameof(CUS_ForeColor));
				DataChanged = true;
			}
		}
	}

	public Color? CUS_BackColor
	{
		get => _model.CUS_BackColor;
		set
		{
			if (_model.CUS_BackColor != value)
			{
				_model.CUS_BackColor = value;
				OnPropertyChanged(nameof(CUS_BackColor));
				DataChanged = true;
			}
		}
	}

	public string CUS_CustomerNumber
	{
		get => _model.CUS_CustomerNumber;
		set
		{
			if (_model.CUS_CustomerNumber != value)
			{
				_model.CUS_CustomerNumber = value;
				OnPropertyChanged(nameof(CUS_CustomerNumber));
				DataChanged = true;
			}
		}
	}

	public string CUS_CustomerCode
	{
		get => _model.CUS_CustomerCode;
		set
		{
			if (_model.CUS_CustomerCode != value)
			{
				_model.CUS_CustomerCode = value;
				OnPropertyChanged(nameof(CUS_CustomerCode));
				DataChanged = true;
			}
		}
	}

	public string CUS_Name
	{
		get => _model.CUS_Name;
		set
		{
			if (_model.CUS_Name != value)
			{
				_model.CUS_Name = value;
				OnPropertyChanged(nameof(CUS_Name));
				DataChanged = true;
			}
		}
	}

	public string CUS_Phone1
	{
		get => _model.CUS_Phone1;
		set
		{
			if (_model.CUS_Phone1 != value)
			{
				_model.CUS_Phone1 = value;
				OnPropertyChanged(nameof(CUS_Phone1));
				DataChanged = true;
			}
		}
	}

	public string CUS_Phone2
	{
		get => _model.CUS_Phone2;
		set
		{
			if (_model.CUS_Phone2 != value)
			{
				_model.CUS_Phone2 = value;
				OnPropertyChanged(nameof(CUS_Phone2));
				DataChanged = true;
			}
		}
	}

	public string CUS_DispatchInfo
	{
		get => _model.CUS_DispatchInfo;
		set
		{
			if (_model.CUS_DispatchInfo != value)
			{
				_model.CUS_DispatchInfo = value;
				OnPropertyChanged(nameof(CUS_DispatchInfo));
				DataChanged = true;
			}
		}
	}

	public string CUS_DriverInfo
	{
		get => _model.CUS_DriverInfo;
		set
		{
			if (_model.CUS_DriverInfo != value)
			{
				_model.CUS_DriverInfo = value;
				OnPropertyChanged(nameof(CUS_DriverInfo));
				DataChanged = true;
			}
		}
	}

	public bool CUS_PodNameAlwaysOptional
	{
		get => _model.CUS_PodNameAlwaysOptional;
		set
		{
			if (_model.CUS_PodNameAlwaysOptional != value)
			{
				_model.CUS_PodNameAlwaysOptional = value;
				OnPropertyChanged(nameof(CUS_PodNameAlwaysOptional));
				DataChanged = true;
			}
		}
	}

	public bool CUS_PodRemarkAlwaysOptional
	{
		get => _model.CUS_PodRemarkAlwaysOptional;
		set
		{
			if (_model.CUS_PodRemarkAlwaysOptional != value)
			{
				_model.CUS_PodRemarkAlwaysOptional = value;
				OnPropertyChanged(nameof(CUS_PodRemarkAlwaysOptional));
				DataChanged = true;
			}
		}
	}

	public bool CUS_PodCommentAlwaysOptional
	{
		get => _model.CUS_PodCommentAlwaysOptional;
		set
		{
			if (_model.CUS_PodCommentAlwaysOptional != value)
			{
				_model.CUS_PodCommentAlwaysOptional = value;
				OnPropertyChanged(nameof(CUS_PodCommentAlwaysOptional));
				DataChanged = true;
			}
		}
	}

	public bool CUS_PodLockMainPodType
	{
		get => _model.CUS_PodLockMainPodType;
		set
		{
			if (_model.CUS_PodLockMainPodType != value)
			{
				_model.CUS_PodLockMainPodType = value;
				OnPropertyChanged(nameof(CUS_PodLockMainPodType));
				DataChanged = true;
			}
		}
	}

	public bool CUS_PodPictureAlwaysOptional
	{
		get => _model.CUS_PodPictureAlwaysOptional;
		set
		{
			if (_model.CUS_PodPictureAlwaysOptional != value)
			{
				_model.CUS_PodPictureAlwaysOptional = value;
				OnPropertyChanged(nameof(CUS_PodPictureAlwaysOptional));
				DataChanged = true;
			}
		}
	}

	public bool CUS_PodSignatureAlwaysOptional
	{
		get => _model.CUS_PodSignatureAlwaysOptional;
		set
		{
			if (_model.CUS_PodSignatureAlwaysOptional != value)
			{
				_model.CUS_PodSignatureAlwaysOptional = value;
				OnPropertyChanged(nameof(CUS_PodSignatureAlwaysOptional));
				DataChanged = true;
			}
		}
	}

	public string CUS_PodLegalInformation
	{
		get => _model.CUS_PodLegalInformation;
		set
		{
			if (_model.CUS_PodLegalInformation != value)
			{
				_model.CUS_PodLegalInformation = value;
				OnPropertyChanged(nameof(CUS_PodLegalInformation));
				DataChanged = true;
			}
		}
	}

	public int CUS_POT_Id
	{
		get => _model.CUS_POT_Id;
		set
		{
			if (_model.CUS_POT_Id != value)
			{
				_model.CUS_POT_Id = value;
				OnPropertyChanged(nameof(CUS_POT_Id));
				DataChanged = true;
			}
		}
	}

	/// <summary>
	/// Nullable, so null is a third state distinct from false; replacing false with null counts as
	/// a change and sets DataChanged.
	/// </summary>
	public bool? CUS_ForceDelayReasonOnDelay
	{
		get => _model.CUS_ForceDelayReasonOnDelay;
		set
		{
			if (_model.CUS_ForceDelayReasonOnDelay != value)
			{
				_model.CUS_ForceDelayReasonOnDelay = value;
				OnPropertyChanged(nameof(CUS_ForceDelayReasonOnDelay));
				DataChanged = true;
			}
		}
	}

	public bool? CUS_ForceDamageOnDelay
	{
		get => _model.CUS_ForceDamageOnDelay;
		set
		{
			if (_model.CUS_ForceDamageOnDelay != value)
			{
				_model.CUS_ForceDamageOnDelay = value;
				OnPropertyChanged(nameof(CUS_ForceDamageOnDelay));
				DataChanged = true;
			}
		}
	}

	public bool CUS_FreightBillCheckPickup
	{
		get => _model.CUS_FreightBillCheckPickup;
		set
		{
			if (_model.CUS_FreightBillCheckPickup != value)
			{
				_model.CUS_FreightBillCheckPickup = value;
				OnPropertyChanged(nameof(CUS_FreightBillCheckPickup));
				DataChanged = true;
			}
		}
	}

	public bool CUS_ForceFreightBillCheckPickup
	{
		get => _model.CUS_ForceFreightBillCheckPickup;
		set
		{
			if (_model.CUS_ForceFreightBillCheckPickup != value)
			{
				_model.CUS_ForceFreightBillCheckPickup = value;
				OnPropertyChanged(nameof(CUS_ForceFreightBillCheckPickup));
				DataChanged = true;
			}
		}
	}

	public bool CUS_FreightBillCheckDelivery
	{
		get => _model.CUS_FreightBillCheckDelivery;
		set
		{
			if (_model.CUS_FreightBillCheckDelivery != value)
			{
				_model.CUS_FreightBillCheckDelivery = value;
				OnPropertyChanged(nameof(CUS_FreightBillCheckDelivery));
				DataChanged = true;
			}
		}
	}

	public bool CUS_ForceFreightBillCheckDelivery
	{
		get => _model.CUS_ForceFreightBillCheckDelivery;
		set
		{
			if (_model.CUS_ForceFreightBillCheckDelivery != value)
			{
				_model.CUS_ForceFreightBillCheckDelivery = value;
				OnPropertyChanged(nameof(CUS_ForceFreightBillCheckDelivery));
				DataChanged = true;
			}
		}
	}

	public bool CUS_WarnIfEarlyPickup
	{
		get => _model.CUS_WarnIfEarlyPickup;
		set
		{
			if (_model.CUS_WarnIfEarlyPickup != value)
			{
				_model.CUS_WarnIfEarlyPickup = value;
				OnPropertyChanged(nameof(CUS_WarnIfEarlyPickup));
				DataChanged = true;
			}
		}
	}

	public int CUS_CDC_Id_FreightBillCheckMobile {
		get => _model.CUS_CDC_Id_FreightBillCheckMobile;
		set
		{
			if (_model.CUS_CDC_Id_FreightBillCheckMobile != value)
			{
				_model.CUS_CDC_Id_FreightBillCheckMobile = value;
				OnPropertyChanged(nameof(CUS_CDC_Id_FreightBillCheckMobile));
				DataChanged = true;
			}
		}
	}

	/// <summary>
	/// Nullable, so switching between null and any number, including 0, counts as a change.
	/// </summary>
	public int? CUS_FreightBillNumberLength
	{
		get => _model.CUS_FreightBillNumberLength;
		set
		{
			if (_model.CUS_FreightBillNumberLength != value)
			{
				_model.CUS_FreightBillNumberLength = value;
				OnPropertyChanged(nameof(CUS_FreightBillNumberLength));
				DataChanged = true;
			}
		}
	}

	public int CUS_IMG_Id_Mobile
	{
		get => _model.CUS_IMG_Id_Mobile;
		set
		{
			if (_model.CUS_IMG_Id_Mobile != value)
			{
				_model.CUS_IMG_Id_Mobile = value;
				OnPropertyChanged(nameof(CUS_IMG_Id_Mobile));
				DataChanged = true;
			}
		}
	}

	/// <summary>
	/// Copies every wrapped field from a newer record through the setters, so only differing values
	/// notify and set DataChanged. OFF_Id is assigned before CUS_PTL_Id so that a limit lookup
	/// triggered by a new limit id uses the new office. If only OFF_Id differs, the limit id setter
	/// sees no change and the limit is not looked up again.
	/// </summary>
	public void UpdateData(Customer model)
	{
		OFF_Id = model.OFF_Id;
		CUS_Id = model.CUS_Id;
		CUS_PTL_Id = model.CUS_PTL_Id;
		CUS_ForeColor = model.CUS_ForeColor;
		CUS_BackColor = model.CUS_BackColor;
		CUS_CustomerNumber = model.CUS_CustomerNumber;
		CUS_CustomerCode = model.CUS_CustomerCode;
		CUS_Name = model.CUS_Name;
		CUS_Phone1 = model.CUS_Phone1;
		CUS_Phone2 = model.CUS_Phone2;
		CUS_DispatchInfo = model.CUS_DispatchInfo;
		CUS_DriverInfo = model.CUS_DriverInfo;
		CUS_PodNameAlwaysOptional = model.CUS_PodNameAlwaysOptional;
		CUS_PodRemarkAlwaysOptional = model.CUS_PodRemarkAlwaysOptional;
		CUS_PodCommentAlwaysOptional = model.CUS_PodCommentAlwaysOptional;
		CUS_PodPictureAlwaysOptional = model.CUS_PodPictureAlwaysOptional;
		CUS_PodSignatureAlwaysOptional = model.CUS_PodSignatureAlwaysOptional;
		CUS_PodLockMainPodType = model.CUS_PodLockMainPodType;
		CUS_PodLegalInformation = model.CUS_PodLegalInformation;
		CUS_POT_Id = model.CUS_POT_Id;
		CUS_ForceDamageOnDelay = model.CUS_ForceDamageOnDelay;
		CUS_ForceDelayReasonOnDelay = model.CUS_ForceDelayReasonOnDelay;
		CUS_FreightBillCheckPickup = model.CUS_FreightBillCheckPickup;
		CUS_ForceFreightBillCheckPickup = model.CUS_ForceFreightBillCheckPickup;
		CUS_FreightBillCheckDelivery = model.CUS_FreightBillCheckDelivery;
		CUS_ForceFreightBillCheckDelivery = model.CUS_ForceFreightBillCheckDelivery;
		CUS_CDC_Id_FreightBillCheckMobile = model.CUS_CDC_Id_FreightBillCheckMobile;
		CUS_FreightBillNumberLength = model.CUS_FreightBillNumberLength;
		CUS_IMG_Id_Mobile = model.CUS_IMG_Id_Mobile;
		CUS_WarnIfEarlyPickup = model.CUS_WarnIfEarlyPickup;
	}

	/// <summary>
	/// Pairs each named WDY_WeekDay member with the DayOfWeek of the same name and returns true
	/// only for those seven pairs; any other combination returns false. GetOpeningHours tests id 0
	/// separately, before calling this.
	/// </summary>
	private static bool SameWeekDay(WDY_WeekDay WDY_Id, DayOfWeek dayOfWeek)
	{
		if (WDY_Id == WDY_WeekDay.Monday && dayOfWeek == DayOfWeek.Monday)
		{
			return true;
		}
		else if (WDY_Id == WDY_WeekDay.Tuesday && dayOfWeek == DayOfWeek.Tuesday)
		{
			return true;
		}
		else if (WDY_Id == WDY_WeekDay.Wednesday && dayOfWeek == DayOfWeek.Wednesday)
		{
			return true;
		}
		else if (WDY_Id == WDY_WeekDay.Thursday && dayOfWeek == DayOfWeek.Thursday)
		{
			return true;
		}
		else if (WDY_Id == WDY_WeekDay.Friday && dayOfWeek == DayOfWeek.Friday)
		{
			return true;
		}
		else if (WDY_Id == WDY_WeekDay.Saturday && dayOfWeek == DayOfWeek.Saturday)
		{
			return true;
		}
		else if (WDY_Id == WDY_WeekDay.Sunday && dayOfWeek == DayOfWeek.Sunday)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Builds the opening hours for the weekday of date by merging matching rows field by field. A
	/// row matches when its COH_WDY_Id is 0 or names that weekday, and each of Open, Close,
	/// LunchStart and LunchEnd takes the first non-null value found in sorted order. Returns null
	/// when the customer has no rows at all, but an OpeningHours with every field null when rows
	/// exist and none match.
	/// </summary>
	public OpeningHours GetOpeningHours(DateTime date)
	{
		var retOpeningHours = new OpeningHours();

		if (_model.CustomerOpeningHours.Count == 0)
		{
			return null;
		}

		// Sorts the model's own list in place, so the new order stays on the model. Ascending
		// order puts id 0 ahead of positive weekday ids, so rows for every day fill fields first
		// and a day-specific row only fills what they leave null. Example: on a Monday, a 0 row
		// with Open set and Close null, plus a Monday row with both set, gives Open from the 0 row
		// and Close from the Monday row.
		_model!.CustomerOpeningHours!.Sort((a, b) => a.COH_WDY_Id.CompareTo(b.COH_WDY_Id));

		var dayOfWeek = date.DayOfWeek;

		foreach (var openingHours in _model!.CustomerOpeningHours!)
		{
			// Casting any int to the enum succeeds; an id without a named member simply fails
			// every pair in SameWeekDay.
			if (openingHours.COH_WDY_Id == 0 || SameWeekDay((WDY_WeekDay)openingHours.COH_WDY_Id, dayOfWeek))
			{
				// Each field is filled only while still null, so the earliest matching row wins
				// for that field and later rows only fill gaps.
				if (retOpeningHours.Open == null)
				{
					retOpeningHours.Open = openingHours.COH_Open;
				}
				if (retOpeningHours.Close == null)
				{
					retOpeningHours.Close = openingHours.COH_Close;
				}
				if (retOpeningHours.LunchStart == null)
				{
					retOpeningHours.LunchStart = openingHours.COH_LunchStart;
				}
				if (retOpeningHours.LunchEnd == null)
				{
					retOpeningHours.LunchEnd = openingHours.COH_LunchEnd;
				}
			}
		}
		return retOpeningHours;
	}

	/// <summary>
	/// After this, any property, UpdateData or GetOpeningHours call dereferences a null model, so
	/// Clear must be the last call made on this instance.
	/// </summary>
	public void Clear()
	{
		PodTimeLimit = null!;
		_model = null!;
	}
}
