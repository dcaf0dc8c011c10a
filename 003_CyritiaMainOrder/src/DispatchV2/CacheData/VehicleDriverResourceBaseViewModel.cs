/*
 * Holds the changing dispatch state of one vehicle or driver resource and turns it into values the
 * dispatch screen can bind to. Position, queue, working-session and optimization data come in
 * through UpdatePosition, UpdateQueuePosition, Update and the ETALastOptimizationReport setter.
 * Each raises change notifications for the values it affects. Position changes flow through
 * UpdateMapMarker and UpdateShapes, which set the map location, tooltip, direction line and
 * colours in a fixed order, since the colour depends on HasOldPosition. Many values are read live
 * from WorkingSession, so replacing the session has to be followed by notifications for them.
 */
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;
using System.Text;
using Time = Cyritia.Main.AdjustedTime.Time;

namespace Cyritia.Main.Order.DispatchV2.CacheData;

public abstract class VehicleDriverResourceBaseViewModel : ResourceBaseViewModel
{
	/// <summary>
	/// Shared lookup cache, used here for geo-zone names and for the vehicle and employee
	/// recalculation flags.
	/// </summary>
	protected readonly ICache _cache;

	#region Properties that can change

	public WorkingSessionViewModel? WorkingSession { get; set; }
	public bool MasterResource { get; set; }


	public abstract int OFF_Id { get; }

	private PositionLog? _positionLog;
	public PositionLog? PositionLog
	{
		get => _positionLog;
		set
		{
			if (_positionLog != value)
			{
				_positionLog = value;
				// HasOldPosition depends on the log's timestamp, so it is recomputed before
				// listeners hear of the new log.
				CalculateHasOldPosition();
				OnPropertyChanged(nameof(PositionLog));
			}
		}
	}

	private int? _queueGZO_Id;
	public int? QueueGZO_Id
	{
		get { return _queueGZO_Id; }
		set
		{
			if (_queueGZO_Id != value)
			{
				_queueGZO_Id = value;
				OnPropertyChanged(nameof(QueueGZO_Id));
				// GZO_Name has no setter of its own and is derived from QueueGZO_Id, so it is
				// announced here as well.
				OnPropertyChanged(nameof(GZO_Name));
			}
		}
	}

	private DateTime? _queueZoneEntryTime;
	public DateTime? QueueZoneEntryTime
	{
		get { return _queueZoneEntryTime; }
		set
		{
			if (_queueZoneEntryTime != value)
			{
				_queueZoneEntryTime = value;
				OnPropertyChanged(nameof(QueueZoneEntryTime));
			}
		}
	}

	private DateTime? _queueEmptyTime;
	public DateTime? QueueEmptyTime
	{
		get { return _queueEmptyTime; }
		set
		{
			if (_queueEmptyTime != value)
			{
				_queueEmptyTime = value;
				OnPropertyChanged(nameof(QueueEmptyTime));
			}
		}
	}

	private DateTime? _queueChanged;
	public DateTime? QueueChanged
	{
		get { return _queueChanged; }
		set
		{
			if (_queueChanged != value)
			{
				_queueChanged = value;
				OnPropertyChanged(nameof(QueueChanged));
			}
		}
	}

	private int? _queuePosition;
	public int? QueuePosition
	{
		get { return _queuePosition; }
		set
		{
			if (_queuePosition != value)
			{
				_queuePosition = value;
				OnPropertyChanged(nameof(QueuePosition));
			}
		}
	}

	/// <summary>
	/// Starts as true, so a resource counts as having a stale position until
	/// CalculateHasOldPosition or UpdateShapes has run.
	/// </summary>
	private bool _hasOldPosition = true;
	public bool HasOldPosition
	{
		get => _hasOldPosition;
		set
		{
			if (_hasOldPosition != value)
			{
				_hasOldPosition = value;
				OnPropertyChanged(nameof(HasOldPosition));
			}
		}
	}

	/// <summary>
	/// A log at exactly 0,0 counts as no position, the same as a missing log.
	/// </summary>
	public override bool HasPosition => PositionLog is not null &&
		(PositionLog.POL_Longitude != 0 || PositionLog.POL_Latitude != 0);

	private double _speedAndDirectionX2;
	public double SpeedAndDirectionX2
	{
		get => _speedAndDirectionX2;
		set
		{
			if (_speedAndDirectionX2 != value)
			{
				_speedAndDirectionX2 = value;
				OnPropertyChanged(nameof(SpeedAndDirectionX2));
			}
		}
	}

	private double _speedAndDirectionY2;
	public double SpeedAndDirectionY2
	{
		get => _speedAndDirectionY2;
		set
		{
			if (_speedAndDirectionY2 != value)
			{
				_speedAndDirectionY2 = value;
				OnPropertyChanged(nameof(SpeedAndDirectionY2));
			}
		}
	}

	private Color _mapBackground;
	public Color TemperatureBackground
	{
		get => _temperatureBackground;
		set
		{
			if (_temperatureBackground != value)
			{
				_temperatureBackground = value;
				OnPropertyChanged(nameof(TemperatureBackground));
			}
		}
	}

	public Color MapBackground
	{
		get => _mapBackground;
		set
		{
			if (_mapBackground != value)
			{
				_mapBackground = value;
				OnPropertyChanged(nameof(MapBackground));
			}
		}
	}

	private string _mapTooltipText;
	public string MapTooltipText
	{
		get => _mapTooltipText;
		set
		{
			if (_mapTooltipText != value)
			{
				_mapTooltipText = value;
				OnPropertyChanged(nameof(MapTooltipText));
			}
		}
	}

	SimpleCoordinate _mapLocation = new SimpleCoordinate();
	public SimpleCoordinate MapLocation
	{
		get => _mapLocation;
		set
		{
			if (_mapLocation != value)
			{
				_mapLocation = value;
				OnPropertyChanged(nameof(MapLocation));
			}
		}
	}

	private Color _temperatureBackground;
	private QueueItemViewModel? _queueItem;
	private string? _routingWarning;
	private string? _routingWarningToolTip;
	private bool _showRoutingWarning;

	public QueueItemViewModel? QueueItem
	{
		get
		{
			return _queueItem;
		}
		set
		{
			if (_queueItem != value)
			{
				_queueItem = value;
				OnPropertyChanged(nameof(QueueItem));
			}
		}
	}

	#endregion

	public abstract int StayTime { get; }

	public bool Alarm
	{
		get
		{
			// With no working session, the session-backed values fall back to defaults: no alarm,
			// not soon empty, WSE_Id 0 and status Inactive.
			if (WorkingSession is null)
			{
				return false;
			}
			return WorkingSession.SWR_Alarm;
		}
	}

	private bool _cold;
	private bool _warm;

	/// <summary>
	/// Cold and Warm tell that the office's invalid temperature log data holds too cold or too warm
	/// readings for this resource (set by DispatchViewModel.LoadInvalidLogData); they colour the
	/// temperature background.
	/// </summary>
	public bool Cold
	{
		// Each change repaints through UpdateMapColor, which sets TemperatureBackground to blue
		// for Cold, otherwise red for Warm, otherwise the map colour.
		get => _cold;
		set
		{
			if (_cold != value)
			{
				_cold = value;
				OnPropertyChanged(nameof(Cold));
				UpdateMapColor();
			}
		}
	}

	public bool Warm
	{
		get => _warm;
		set
		{
			if (_warm != value)
			{
				_warm = value;
				OnPropertyChanged(nameof(Warm));
				UpdateMapColor();
			}
		}
	}

	public bool SoonEmpty
	{
		get
		{
			if (WorkingSession is null)
			{
				return false;
			}
			return WorkingSession.SWR_SoonEmpty;
		}
	}

	public string? GZO_Name
	{
		get
		{
			// A missing queue zone is looked up as id 0.
			return ((ICacheItemList)_cache.GeoZones).GetName(OFF_Id, QueueGZO_Id ?? 0);
		}
	}

	public int WSE_Id
	{
		get
		{
			if (WorkingSession is null)
			{
				return 0;
			}
			return WorkingSession.WSE_Id;
		}
	}

	public SDS_StateWindowDriverStatus SDS_Id
	{
		get
		{
			if (WorkingSession is null)
			{
				return SDS_StateWindowDriverStatus.Inactive;
			}
			return WorkingSession.SWR_SDS_Id;
		}
	}

	public VehicleDriverResourceBaseViewModel(
		IShipmentListFactory dispatchV2ShipmentListFactory,
		ICache cache,
		ResourceSubscription resourceSubscription,
		DispatchViewModel dispatchViewModel)
		: base(dispatchV2ShipmentListFactory, resourceSubscription, dispatchViewModel)
	{
		_cache = cache;
		// No position log exists yet, so when _dispatchViewModel is set this resets the map fields
		// to the empty location and tooltip.
		UpdateMapMarker();
	}

	public abstract int? VHT_Id { get; }

	public abstract int? REG_Id { get; }

	public abstract SimpleCoordinate? RoutingHomeLocation { get; }

	public virtual void ClearWorkingSession()
	{
		// The properties announced below read through WorkingSession, so bindings only refresh
		// because of these explicit notifications.
		WorkingSession = null;
		OnPropertyChanged(nameof(SDS_Id));
		OnPropertyChanged(nameof(WSE_Id));
		OnPropertyChanged(nameof(Background));
		OnPropertyChanged(nameof(LoadBackground));
		OnPropertyChanged(nameof(AvoidMoreWork));
	}

	#region Manual/AUtomatic Routing

	public override bool ShowManualRouting
	{
		get
		{
			if (WorkingSession is not null)
			{
				// Only considered when the office allows automatic ETA or route recalculation.
				// With both a vehicle and an employee, the indicator shows only if each of them
				// lacks at least one of its two automatic flags. With only one of them, only that
				// one's flags are checked. It is false when neither is set or there is no session.
				if (DispatchViewModel.OFF_AllowToRecalculateETAAutomatically
					|| DispatchViewModel.OFF_AllowToRecalculateRouteAutomatically)
				{
					if (WorkingSession.WSE_VHC_Id != 0 && WorkingSession.WSE_EMP_Id != 0)
					{
						return
							(!_cache.Vehicles.GetSingle(OFF_Id, WorkingSession.WSE_VHC_Id, true).VHC_AllowToRecalculateETAAutomatically
							|| !_cache.Vehicles.GetSingle(OFF_Id, WorkingSession.WSE_VHC_Id, true).VHC_AllowToRecalculateRouteAutomatically)
							&&
							(!_cache.Employees.GetSingle(OFF_Id, WorkingSession.WSE_EMP_Id, true).EMP_AllowToRecalculateETAAutomatically
							|| !_cache.Employees.GetSingle(OFF_Id, WorkingSession.WSE_EMP_Id, true).EMP_AllowToRecalculateRouteAutomatically);
					}
					else if (WorkingSession.WSE_VHC_Id != 0)
					{
						return !_cache.Vehicles.GetSingle(OFF_Id, WorkingSession.WSE_VHC_Id, true).VHC_AllowToRecalculateETAAutomatically
							|| !_cache.Vehicles.GetSingle(OFF_Id, WorkingSession.WSE_VHC_Id, true).VHC_AllowToRecalculateRouteAutomatically;
					}
					else if (WorkingSession.WSE_EMP_Id != 0)
					{
						return !_cache.Employees.GetSingle(OFF_Id, WorkingSession.WSE_EMP_Id, true).EMP_AllowToRecalculateETAAutomatically
							|| !_cache.Employees.GetSingle(OFF_Id, WorkingSession.WSE_EMP_Id, true).EMP_AllowToRecalculateRouteAutomatically;
					}
				}
			}
			return false;
		}
	}

	public override string ManualRouting
	{
		get
		{
			if (WorkingSession is not null)
			{
				// Shows "M" for a manual-routing session and "A" otherwise; with no session the
				// text is empty.
				if (WorkingSession.SWR_ManualRouting)
				{
					return "M";
				}
				else
				{
					return "A";
				}
			}
			return "";
		}
	}

	public override string ManualRoutingToolTip
	{
		get
		{
			if (WorkingSession is not null)
			{
				if (WorkingSession.SWR_ManualRouting)
				{
					return TerminologyProvider.GetTerminology("DSW_TXT_ManualRouteOptimizationToolTip");
				}
				else
				{
					return TerminologyProvider.GetTerminology("DSW_TXT_AutomaticRouteOptimizationToolTip");
				}
			}
			return "";
		}
	}

	public string? RoutingWarning
	{
		get
		{
			return _routingWarning;
		}
		set
		{
			if (_routingWarning != value)
			{
				_routingWarning = value;
				OnPropertyChanged(nameof(RoutingWarning));
			}
		}
	}

	public string? RoutingWarningToolTip
	{
		get
		{
			return _routingWarningToolTip;
		}
		set
		{
			if (_routingWarningToolTip != value)
			{
				_routingWarningToolTip = value;
				OnPropertyChanged(nameof(RoutingWarningToolTip));
			}
		}
	}

	public bool ShowRoutingWarning
	{
		get
		{
			return _showRoutingWarning;
		}
		set
		{
			if (_showRoutingWarning != value)
			{
				_showRoutingWarning = value;
				OnPropertyChanged(nameof(ShowRoutingWarning));
			}
		}
	}

	public void UpdateRoutingWarning()
	{
		// All three values come from the shipment list's late count, e.g. 2 late shipments give
		// "2", the tooltip "Late shipments: 2" and a visible warning.
		ShowRoutingWarning = Shipments.ETANumberOfLateShipments > 0;
		RoutingWarningToolTip = $"Late shipments: {Shipments.ETANumberOfLateShipments}";
		RoutingWarning = $"{Shipments.ETANumberOfLateShipments}";
	}

	#endregion

	#region Background Colors

	/// <summary>
	/// Both colours are recomputed from SDS_Id on every read, so session updates must raise their
	/// notifications.
	/// </summary>
	public override Color Background { get => GetBackground(SDS_Id); }

	public override Color LoadBackground { get => GetLoadBackground(SDS_Id); }

	#endregion

	#region changes on StateWindow, ex Drive, Wait, Regret, etc

	public bool AvoidMoreWork => WorkingSession?.SWR_AvoidMoreWork ?? false;

	#endregion


	#region Cost, ex PayCode

	public decimal? TargetCost => WorkingSession?.WSE_Cost;

	/// <summary>
	/// Lifted decimal arithmetic: with no session cost this is null, and IsTargetCostSurpassed is
	/// then false. For example, a target of 500 against a shipment cost of 620 gives -120, so it is
	/// surpassed.
	/// </summary>
	public decimal? RemainingToTargetCost => TargetCost - Shipments.Cost;

	public bool IsTargetCostSurpassed => RemainingToTargetCost < 0;

	#endregion

	public void CalculateHasOldPosition()
	{
		// Without dispatch settings there is no threshold, so the position is never marked old.
		if (_dispatchViewModel?.DispatchSetting is not null)
		{
			if (HasPosition)
			{
				// Elapsed minutes are truncated before the comparison. With a 10-minute threshold,
				// 10.9 minutes gives 10, which is not old; 11 minutes is old.
				var timeDiff = (int)Time.Now.Subtract(PositionLog!.POL_Time).TotalMinutes;
				HasOldPosition = timeDiff > _dispatchViewModel.DispatchSetting.SWG_MinutesInactiveDriver;
			}
			else
			{
				HasOldPosition = true;
			}
		}
		else
		{
			HasOldPosition = false;
		}
	}

	public void UpdatePosition(PositionLog? pol)
	{
		var shouldUpdateMapMarker = true;

		// When there is no current log, the incoming one is adopted first, so the time comparisons
		// below always have a non-null PositionLog to compare against.
		if (PositionLog is null)
		{
			PositionLog = pol;
		}

		// A null log or one with id 0 clears the position.
		if (pol is null || pol.POL_Id == 0)
		{
			PositionLog = null;
		}
		else if (pol.POL_Time > PositionLog.POL_Time)
		{
			// A strictly newer log replaces the current one.
			PositionLog = pol;
		}
		else if (pol.POL_Time == PositionLog.POL_Time)
		{
			// At the same timestamp only the id is copied onto the existing object. This raises no
			// PositionLog notification, although the marker is still refreshed.
			PositionLog.POL_Id = pol.POL_Id;
		}
		else
		{
			// An older log is ignored, and the marker is left as it is.
			shouldUpdateMapMarker = false;
		}

		if (shouldUpdateMapMarker)
		{
			UpdateMapMarker();
		}
	}

	public void UpdateQueuePosition(QueuePosition? qpo)
	{
		// A null queue position keeps the previous queue values unchanged.
		if (qpo is not null)
		{
			QueueGZO_Id = qpo.GZO_Id;
			QueueZoneEntryTime = qpo.ZoneEntryTime;
			QueueEmptyTime = qpo.EmptyTime;
			QueuePosition = qpo.Position;
			QueueChanged = qpo.QueueChanged;
		}
	}

	public virtual void Update(WorkingSessionViewModel wse)
	{
		// Like ClearWorkingSession, the derived session-backed properties must be announced by
		// hand after the swap.
		WorkingSession = wse;

		OnPropertyChanged(nameof(SDS_Id));
		OnPropertyChanged(nameof(WSE_Id));
		OnPropertyChanged(nameof(Background));
		OnPropertyChanged(nameof(LoadBackground));
		OnPropertyChanged(nameof(ShowManualRouting));
		OnPropertyChanged(nameof(AvoidMoreWork));
		OnPropertyChanged(nameof(ManualRouting));
		OnPropertyChanged(nameof(ManualRoutingToolTip));
	}

	public void UpdateMapMarker()
	{
		// Before a dispatch view model is available, map values are left untouched.
		if (_dispatchViewModel is null)
		{
			return;
		}

		UpdateShapes();
	}

	public override void ClearEvents()
	{
		base.ClearEvents();
	}

	public void UpdateShapes()
	{
		if (PositionLog is not null)
		{
			MapLocation = new SimpleCoordinate(PositionLog.POL_Latitude, PositionLog.POL_Longitude);
			// HasOldPosition is refreshed before UpdateMapColor, because the colour turns gray for
			// old positions.
			CalculateHasOldPosition();
			MapTooltipText = CompilePositionLogTooltip();
			UpdateMapColor();
			UpdateDirectionLine();
			OnPropertyChanged(nameof(HasPosition));
		}
		else
		{
			// With no position log, the marker is moved to the empty coordinate and the
			// old-position flag is cleared.
			MapLocation = SimpleCoordinate.Empty;
			HasOldPosition = false;
			MapTooltipText = "";
			OnPropertyChanged(nameof(HasPosition));
		}
	}

	private string CompilePositionLogTooltip()
	{
		// Builds "Code Name", then the log time on the next line, then the speed without decimals
		// followed by " km/h". It relies on the caller having checked that PositionLog is
		// non-null.
		StringBuilder sb = new StringBuilder();
		sb.Append(Code);
		sb.Append(' ');
		sb.AppendLine(Name);
		sb.AppendLine(PositionLog!.POL_Time.ToString());
		sb.Append(Utility.Util.CheckForNullDecimalNoDecimalsStr(PositionLog.POL_Speed));
		sb.Append(" km/h");
		return sb.ToString();
	}

	private void UpdateDirectionLine()
	{
		var positionLog = PositionLog;
		if (positionLog is null)
		{
			return;
		}
		// The line length is 15 plus the speed scaled so that 100 km/h maps to 45 and anything
		// faster is capped at 45, so with non-negative speeds it stays between 15 and 60.
		var midx = 15;
		float limx = midx * 3;

		var velx = 100f / limx;

		var len = midx + Math.Min(limx, (float)positionLog.POL_Speed / velx);

		// The heading is shifted by 90 degrees and both components are negated. For heading 0 at
		// 50 km/h, the length is 15 + 22.5 = 37.5, dx is about 0 and dy is -37.5, so the end point
		// is about (45, 7.5) around the centre (45, 45).
		float dir = (float)((float)positionLog.POL_Direction + 90);

		float radians = (dir * (float)System.Math.PI) / 180.0f;
		float dx = -(float)Math.Cos(radians) * len;
		float dy = -(float)Math.Sin(radians) * len;

		SpeedAndDirectionX2 = 45 + dx;
		SpeedAndDirectionY2 = 45 + dy;
	}

	private void UpdateMapColor()
	{
		// Checked in priority order: alarm, then soon empty, then inactive status, then an old
		// position, and only after that the per-status colour.
		if (Alarm)
		{
			MapBackground = Colors.MediumVioletRed;
		}
		else if (SoonEmpty)
		{
			MapBackground = Colors.Aquamarine;
		}
		else if (SDS_Id == SDS_StateWindowDriverStatus.Inactive)
		{
			MapBackground = Colors.White;
		}
		else
		{
			if (HasOldPosition)
			{
				MapBackground = Colors.Gray;
			}
			else
			{
				switch (SDS_Id)
				{
					case SDS_StateWindowDriverStatus.Driving:

						// The colour depends on the load count: 0 gives dark green, 1–2 yellow
						// green, 3–4 yellow, and any other value up to 6 (negative counts
						// included) red.
						switch (Shipments.AffectsVehicleLoadCount)
						{
							case 0:
								MapBackground = Colors.DarkGreen;
								break;
							case 1:
								MapBackground = Colors.YellowGreen;
								break;
							case 2:
								MapBackground = Colors.YellowGreen;
								break;
							case 3:
								MapBackground = Colors.Yellow;
								break;
							case 4:
								MapBackground = Colors.Yellow;
								break;
							case int n when (n <= 6):
								MapBackground = Colors.Red;
								break;
							default:
								// Only counts of 7 or more reach here. The green and blue channels
								// are (count - 5) * 50, capped at 192, so 7 gives (255,100,100)
								// and 9 or more gives (255,192,192).
								int colorStrength = (Shipments.AffectsVehicleLoadCount - 5) * 50;
								colorStrength = Math.Min(colorStrength, 192);
								MapBackground = Color.FromRgba((byte)255, (byte)colorStrength, (byte)colorStrength, (byte)255);
								break;
						}
						break;
					case SDS_StateWindowDriverStatus.Break:
						// Break and lunch colours come from the dispatch settings and are null
						// when no settings are loaded.
						MapBackground = _dispatchViewModel.DispatchSetting?.SWG_DriverBreakBackgroundColor;
						break;
					case SDS_StateWindowDriverStatus.Lunch:
						MapBackground = _dispatchViewModel.DispatchSetting?.SWG_DriverLunchBackgroundColor;
						break;
					case SDS_StateWindowDriverStatus.Inactive:
						MapBackground = Colors.White;
						break;
				}
			}
		}

		if (Cold)
		{
			TemperatureBackground = Colors.Blue;
		}
		else if (Warm)
		{
			TemperatureBackground = Colors.Red;
		}
		else
		{
			// With no temperature problem, the temperature background simply follows the map
			// colour just computed.
			TemperatureBackground = MapBackground;
		}

	}

	#region ETA Info

	public int ETANumberOfLateShipments => Shipments.ETANumberOfLateShipments;
	public int ETANumberOfNotRoutedShipments => Shipments.ETANumberOfNotRoutedShipments;
	public string ETALastETA => Time.FormatAsTimePlusDaysRelativeToNow(Shipments.ETALastETA);
	public int ETAShipmentsRemaining => Shipments.ETAShipmentsRemaining;
	public int ETAAverageMinutesToSpare => Shipments.ETAAverageMinutesToSpare;
	/// <summary>
	/// The minutes are formatted as a time span, so 90 gives "01:30:00" and -30 gives "-00:30:00".
	/// </summary>
	public string ETAAverageMinutesToSpareString => new TimeSpan(0, Shipments.ETAAverageMinutesToSpare, 0).ToString();

	public string ETALastOptimizationTimeString => Time.FormatAsTimePlusDaysRelativeToNow(ETALastOptimizationReport?.TimeStamp);
	public string ETALastOptimizationModeShort
	{
		get
		{
			if (ETALastOptimizationReport is null) return "";
			return ETALastOptimizationReport.Mode switch
			{
				OptimizationReport.RoutingModes.EtaMode => TerminologyProvider.GetTerminology("DSW_TXT_AutomaticEta"),
				OptimizationReport.RoutingModes.OrderMode => TerminologyProvider.GetTerminology("DSW_TXT_AutomaticOrder"),
				OptimizationReport.RoutingModes.ManualEtaMode => TerminologyProvider.GetTerminology("DSW_TXT_ManualEta"),
				OptimizationReport.RoutingModes.ManualOrderMode => TerminologyProvider.GetTerminology("DSW_TXT_ManualOrder"),
				OptimizationReport.RoutingModes.MultiMode => TerminologyProvider.GetTerminology("DSW_TXT_AutomaticMulti"),
				OptimizationReport.RoutingModes.ManualMultiMode => TerminologyProvider.GetTerminology("DSW_TXT_ManualMulti"),
				_ => "",
			};
		}
	}

	public bool ETAOptimizationInProgress
	{
		get
		{
			if (ETALastOptimizationReport is null) return false;
			// Besides a report that is still starting, a report carrying an exception or any
			// violations also makes this true.
			if (ETALastOptimizationReport.Exception is not null) return true;
			if (ETALastOptimizationReport.Violations?.Count > 0) return true;
			if (ETALastOptimizationReport.Starting) return true;
			return false;
		}
	}

	private OptimizationReport? _ETALastOptimizationReport;
	public OptimizationReport? ETALastOptimizationReport
	{
		get => _ETALastOptimizationReport;
		set
		{
			if (_ETALastOptimizationReport != value)
			{
				_ETALastOptimizationReport = value;
				// Setting the same report object again does nothing; a new report refreshes every
				// ETA value and the colour.
				UpdateEtaValues();
			}
		}
	}

	private void UpdateEtaValues()
	{
		// Shipment ETA values are only recalculated once a report has finished starting.
		if (ETALastOptimizationReport is not null && !ETALastOptimizationReport.Starting)
		{
			Shipments.CalculateValues(false);
		}
		OnPropertyChanged(nameof(ETALastOptimizationReport));
		OnPropertyChanged(nameof(ETAOptimizationInProgress));
		OnPropertyChanged(nameof(ETALastETA));
		OnPropertyChanged(nameof(ETAAverageMinutesToSpare));
		OnPropertyChanged(nameof(ETAAverageMinutesToSpareString));
		OnPropertyChanged(nameof(ETALastOptimizationTimeString));
		OnPropertyChanged(nameof(ETALastOptimizationModeShort));
		OnPropertyChanged(nameof(ETAShipmentsRemaining));
		SetETAColorAndTooltip();
	}


	private Color _etaColor;
	public Color ETAColor
	{
		get => _etaColor;
		set
		{
			if (_etaColor != value)
			{
				_etaColor = value;
				OnPropertyChanged(nameof(ETAColor));
			}
		}
	}

	private string? _ETATooltip;
	public string? ETATooltip
	{
		get => _ETATooltip;
		set
		{
			if (_ETATooltip != value)
			{
				_ETATooltip = value;
				OnPropertyChanged(nameof(ETATooltip));
			}
		}
	}

	private void SetETAColorAndTooltip()
	{
		// The first matching case wins, so a starting report shows light blue even with
		// violations, and a report with violations shows orange even if it is also marked
		// successful.
		if (ETALastOptimizationReport is null)
		{
			ETAColor = Colors.WhiteSmoke;
			ETATooltip = "";
		}
		else if (ETALastOptimizationReport.Starting)
		{
			ETAColor = Colors.LightBlue;
			ETATooltip = TerminologyProvider.GetTerminology("DSW_TTT_OptimizationInProgress");
		}
		else if (ETALastOptimizationReport.Violations?.Count > 0)
		{
			ETAColor = Colors.Orange;
			ETATooltip = TerminologyProvider.GetTerminology("DSW_TTT_OptimizationViolations") + ": " + string.Join(",", ETALastOptimizationReport.Violations);
		}
		else if (ETALastOptimizationReport.Success)
		{
			ETAColor = Colors.Transparent;
			ETATooltip = TerminologyProvider.GetTerminology("DSW_TTT_OptimizationInSuccess");
		}
		else if (ETALastOptimizationReport.Exception is not null)
		{
			ETAColor = Colors.Red;
			// The tooltip contains the full exception text after the localized prefix.
			ETATooltip = TerminologyProvider.GetTerminology("DSW_TTT_OptimizationException") + ": " + ETALastOptimizationReport.Exception.ToString();
		}
		else
		{
			ETAColor = Colors.WhiteSmoke;
			ETATooltip = "";
		}
	}

	public abstract bool AllowToRecalculateETAAutomatically { get; }

	public abstract bool AllowToRecalculateRouteAutomatically { get; }
	#endregion
}
