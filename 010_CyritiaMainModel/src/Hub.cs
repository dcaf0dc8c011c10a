/*
 * Model classes filled from ADO.NET data rows, each exposing settable properties named after their
 * columns and one or two loader methods. Hub is built from a whole DataSet: the first table's
 * first row gives its scalar fields, an optional second table replaces its opening hours, and an
 * optional third table adds register attachments. Most other classes load from a single DataRow,
 * where LoadAsSearchResult fills a lighter subset and Load calls it before reading the remaining
 * columns. Columns read with a direct cast throw InvalidCastException on DBNull, while columns
 * read through the Util helpers or ToString are the ones allowed to be empty in the data.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
	public class Hub : ModelBase
	{
		public int HUB_Id { get; set; }
		public int HUB_COU_Id { get; set; }
		public int HUB_TAX_Id { get; set; }
		public int HUB_IOS_Id { get; set; }
		public int HUB_USR_Id { get; set; }
		public int HUB_HUB_Id_MainHub { get; set; }
		public int HUB_SCO_Id { get; set; }
		public int HUB_REP_Id_Label { get; set; }
		public int HUB_REP_Id_FreightBill { get; set; }
		public int HUB_REG_Id_AutoDispatch { get; set; }
		public int HUB_APA_Id { get; set; }
		public int HUB_Order { get; set; }
		public bool HUB_AvailInternet { get; set; }
		public bool HUB_AvailableInMobileDevice { get; set; }
		public bool HUB_AvailableInTerminalApp { get; set; }
		public bool HUB_ForcePODOnArrival { get; set; }
		public bool HUB_OptionalPODOnArrival { get; set; }
		public int HUB_SharingPoints { get; set; }
		public int HUB_HandlingTimeMinutes { get; set; }
		public decimal HUB_ManualSplitSharingFactor { get; set; }
		public string HUB_Name { get; set; }
		public string HUB_Code { get; set; }
		public string HUB_Owner { get; set; }
		public string HUB_OwnerCode { get; set; }
		public string HUB_ContactPerson { get; set; }
		public string HUB_Phone { get; set; }
		public string HUB_Fax { get; set; }
		public string HUB_EmailAddress { get; set; }
		public string HUB_ContactPerson2 { get; set; }
		public string HUB_Phone2 { get; set; }
		public string HUB_Fax2 { get; set; }
		public string HUB_EmailAddress2 { get; set; }
		public string HUB_AddrLine1 { get; set; }
		public string HUB_AddrLine2 { get; set; }
		public string HUB_AddrLine3 { get; set; }
		public string HUB_Info { get; set; }
		public string HUB_Company { get; set; }
		public string HUB_Street { get; set; }
		public string HUB_StreetNo { get; set; }
		public string HUB_ZipCode { get; set; }
		public string HUB_City { get; set; }
		public string HUB_State { get; set; }
		public string HUB_Username { get; set; }
		public string HUB_Text { get; set; }
		public string HUB_LabelPrinter { get; set; }
		public string HUB_FreightBillPrinter { get; set; }
		public string HUB_NotificationEmailAddress { get; set; }
		public string HUB_NotificationPhone { get; set; }
		public string HUB_TerminalSettingsXML { get; set; }
		public bool HUB_UseCustomTerminalSettings { get; set; }
		public bool HUB_SendArrivalNotificationsEmail { get; set; }
		public bool HUB_SendArrivalNotificationsSMS { get; set; }
		public bool HUB_SendDepartureNotificationsEmail { get; set; }
		public bool HUB_SendDepartureNotificationsSMS { get; set; }
		public bool HUB_MainHub { get; set; }
		public bool HUB_ResourcePricing { get; set; }
		public bool HUB_SameDriverAfterSplittingOrAssigning { get; set; }
		public bool HUB_SameVehicleAfterSplittingOrAssigning { get; set; }
		public bool HUB_SameTrailerAfterSplittingOrAssigning { get; set; }
		public bool HUB_SameSubcontractorAfterSplittingOrAssigning { get; set; }
		public bool HUB_UseManualSplitSharingFactor { get; set; }
		/// <summary>
		/// Condition Never makes the serializer always write this flag, even when it is false and
		/// the serializer options would otherwise drop default values.
		/// </summary>
		[System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.Never)]
		public bool HUB_SplitShipments { get; set; }
		public int? HUB_ServiceTimeFirstStopSeconds { get; set; }
		public int? HUB_ServiceTimeAdditionalStopSeconds { get; set; }
		public decimal? HUB_Longitude { get; set; }
		public decimal? HUB_Latitude { get; set; }

		public bool HUB_Active
		{
			// Property necessary to work around the Base.IsActive property not serializing externally
			get { return IsActive; }
			set { IsActive = value; }
		}

		public bool HUB_Default
		{
			// Property necessary to work around the Base.IsDefault property not serializing externally
			get { return IsDefault; }
			set { IsDefault = value; }
		}

		/// <summary>
		/// Starts with the 16 placeholder entries from AddDefaultOpeningHours; both loaders clear
		/// it, and Load refills it only from the second table.
		/// </summary>
		public List<HubOpeningHours> HubOpeningHours { get; set; }
		public List<RegisterAttachment> RegisterAttachments { get; set; }

		// Terminal additions
		public int OFF_TerminalCurrentBatchId { get; set; }

		/// <summary>
		/// String fields start as empty strings rather than null; the ids, nullable service times
		/// and coordinates keep their defaults (0 or null) until loaded.
		/// </summary>
		public Hub()
		{
			this.HUB_Name = string.Empty;
			this.HUB_Code = string.Empty;
			this.HUB_Owner = string.Empty;
			this.HUB_OwnerCode = string.Empty;
			this.HUB_ContactPerson = string.Empty;
			this.HUB_Phone = string.Empty;
			this.HUB_Fax = string.Empty;
			this.HUB_EmailAddress = string.Empty;
			this.HUB_ContactPerson2 = string.Empty;
			this.HUB_Phone2 = string.Empty;
			this.HUB_Fax2 = string.Empty;
			this.HUB_EmailAddress2 = string.Empty;
			this.HUB_AddrLine1 = string.Empty;
			this.HUB_AddrLine2 = string.Empty;
			this.HUB_AddrLine3 = string.Empty;
			this.HUB_Info = string.Empty;
			this.HUB_Company = string.Empty;
			this.HUB_Street = string.Empty;
			this.HUB_StreetNo = string.Empty;
			this.HUB_ZipCode = string.Empty;
			this.HUB_City = string.Empty;
			this.HUB_State = string.Empty;
			this.HUB_Username = string.Empty;
			this.HUB_Text = string.Empty;
			this.HUB_LabelPrinter = string.Empty;
			this.HUB_FreightBillPrinter = string.Empty;
			this.HUB_NotificationEmailAddress = string.Empty;
			this.HUB_NotificationPhone = string.Empty;
			this.HUB_TerminalSettingsXML = string.Empty;
			this.HUB_SplitShipments = true;
			// Goes through the wrapper, so the base IsActive flag is true for a new hub.
			this.HUB_Active = true;
			this.RegisterAttachments = new List<RegisterAttachment>();

			this.HubOpeningHours = new List<HubOpeningHours>();
			// Must run after the list is created, since it adds to it.
			AddDefaultOpeningHours();
		}

		/// <summary>
		/// Clears the 16 default opening-hour entries so a search result carries none, then fills
		/// only the columns common to both loaders; every other field keeps its constructor value.
		/// </summary>
		public void LoadAsSearchResult(DataRow dr)
		{
			this.HubOpeningHours.Clear();

			LoadCommonFields(dr);
		}

		/// <summary>
		/// Shared by both loaders. Name, username, owner and owner code go through ToString, so a
		/// DBNull there becomes an empty string, while the id, code, active, default and order
		/// columns are cast directly and must not be null.
		/// </summary>
		private void LoadCommonFields(DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.HUB_Id = (int)dr["HUB_Id"];
			this.HUB_Code = (string)dr["HUB_Code"];
			this.HUB_Name = dr["HUB_Name"].ToString();
			this.HUB_Username = dr["HUB_Username"].ToString();
			this.HUB_Owner = dr["HUB_Owner"].ToString();
			this.HUB_OwnerCode = dr["HUB_OwnerCode"].ToString();
			this.HUB_Active = (bool)dr["HUB_Active"];
			this.IsDefault = (bool)dr["HUB_Default"];
			this.HUB_Order = (int)dr["HUB_Order"];
		}

		/// <summary>
		/// Only the first row of the first table is used; any further rows are ignored.
		/// </summary>
		public void Load(DataSet ds)
		{
			// Rejects a null dataset, one with no tables, or one whose first table is empty,
			// before any field is changed.
			if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
			{
				throw new ArgumentException("Invalid dataset");
			}

			DataRow dr = ds.Tables[0].Rows[0];

			LoadCommonFields(dr);

			// Runs after LoadCommonFields and overwrites several of the same fields with direct
			// casts, so a DBNull in HUB_Name, HUB_Owner, HUB_OwnerCode or HUB_Username throws here
			// even though the common load tolerated it.
			AddFullFields(dr);

			// Clear out all the old entries
			this.HubOpeningHours.Clear();
			// With only one table the cleared list stays empty, so the defaults from the
			// constructor are not kept.
			if (ds.Tables.Count > 1)
			{
				DataRowCollection drc = ds.Tables[1].Rows;
				AddHubOpeningHours(drc);
			}

			// AddRegisterAttachments
			if (ds.Tables.Count > 2)
			{
				DataRowCollection drc = ds.Tables[2].Rows;
				AddRegisterAttachments(drc);
			}
		}

		private void AddFullFields(DataRow dr)
		{
			this.HUB_COU_Id = (int)(dr["HUB_COU_Id"]);
			// The optional foreign-key columns go through Util.CheckForNullInteger, while
			// HUB_COU_Id above is cast directly and must be present.
			this.HUB_TAX_Id = Util.CheckForNullInteger(dr["HUB_TAX_Id"]);
			this.HUB_IOS_Id = Util.CheckForNullInteger(dr["HUB_IOS_Id"]);
			this.HUB_USR_Id = Util.CheckForNullInteger(dr["HUB_USR_Id"]);
			this.HUB_HUB_Id_MainHub = Util.CheckForNullInteger(dr["HUB_HUB_Id_MainHub"]);
			this.HUB_SCO_Id = Util.CheckForNullInteger(dr["HUB_SCO_Id"]);
			this.HUB_REP_Id_Label = Util.CheckForNullInteger(dr["HUB_REP_Id_Label"]);
			this.HUB_REP_Id_FreightBill = Util.CheckForNullInteger(dr["HUB_REP_Id_FreightBill"]);
			this.HUB_REG_Id_AutoDispatch = Util.CheckForNullInteger(dr["HUB_REG_Id_AutoDispatch"]);
			this.HUB_AvailInternet = (bool)(dr["HUB_AvailInternet"]);
			this.HUB_AvailableInMobileDevice = (bool)dr["HUB_AvailableInMobileDevice"];
			this.HUB_AvailableInTerminalApp = (bool)dr["HUB_AvailableInTerminalApp"];
			this.HUB_ForcePODOnArrival = (bool)dr["HUB_ForcePODOnArrival"];
			this.HUB_OptionalPODOnArrival = (bool)dr["HUB_OptionalPODOnArrival"];
			this.HUB_SharingPoints = (int)dr["HUB_SharingPoints"];
			this.HUB_HandlingTimeMinutes = (int)dr["HUB_HandlingTimeMinutes"];
			this.HUB_ManualSplitSharingFactor = (decimal)dr["HUB_ManualSplitSharingFactor"];
			this.HUB_Name = (string)dr["HUB_Name"];
			this.HUB_Code = (string)dr["HUB_Code"];
			this.HUB_Owner = (string)dr["HUB_Owner"];
			this.HUB_OwnerCode = (string)dr["HUB_OwnerCode"];
			this.HUB_ContactPerson = (string)dr["HUB_ContactPerson"];
			this.HUB_Phone = (string)dr["HUB_Phone"];
			this.HUB_Fax = (string)dr["HUB_Fax"];
			this.HUB_EmailAddress = (string)dr["HUB_EmailAddress"];
			this.HUB_ContactPerson2 = (string)dr["HUB_ContactPerson2"];
			this.HUB_Phone2 = (string)dr["HUB_Phone2"];
			this.HUB_Fax2 = (string)dr["HUB_Fax2"];
			this.HUB_EmailAddress2 = (string)dr["HUB_EmailAddress2"];
			this.HUB_AddrLine1 = (string)dr["HUB_AddrLine1"];
			this.HUB_AddrLine2 = (string)dr["HUB_AddrLine2"];
			this.HUB_AddrLine3 = (string)dr["HUB_AddrLine3"];
			this.HUB_Info = (string)dr["HUB_Info"];
			this.HUB_Company = (string)dr["HUB_Company"];
			this.HUB_Street = (string)dr["HUB_Street"];
			this.HUB_StreetNo = (string)dr["HUB_StreetNo"];
			this.HUB_ZipCode = (string)dr["HUB_ZipCode"];
			this.HUB_City = (string)dr["HUB_City"];
			this.HUB_State = (string)dr["HUB_State"];
			this.HUB_Username = (string)dr["HUB_Username"];
			this.HUB_Text = (string)dr["HUB_Text"];
			this.HUB_LabelPrinter = (string)dr["HUB_LabelPrinter"];
			this.HUB_FreightBillPrinter = (string)dr["HUB_FreightBillPrinter"];
			this.HUB_NotificationEmailAddress = (string)dr["HUB_NotificationEmailAddress"];
			this.HUB_NotificationPhone = (string)dr["HUB_NotificationPhone"];
			this.HUB_TerminalSettingsXML = (string)dr["HUB_TerminalSettingsXML"];
			this.HUB_UseCustomTerminalSettings = (bool)(dr["HUB_UseCustomTerminalSettings"]);
			this.HUB_SendArrivalNotificationsEmail = (bool)dr["HUB_SendArrivalNotificationsEmail"];
			this.HUB_SendArrivalNotificationsSMS = (bool)dr["HUB_SendArrivalNotificationsSMS"];
			this.HUB_SendDepartureNotificationsEmail = (bool)dr["HUB_SendDepartureNotificationsEmail"];
			this.HUB_SendDepartureNotificationsSMS = (bool)dr["HUB_SendDepartureNotificationsSMS"];
			// HUB_MainHub is the only flag read through a Util helper; every other boolean column
			// is cast directly.
			this.HUB_MainHub = Util.CheckForNullBool(dr["HUB_MainHub"]);
			this.HUB_ResourcePricing = (bool)dr["HUB_ResourcePricing"];
			this.HUB_SameDriverAfterSplittingOrAssigning = (bool)dr["HUB_SameDriverAfterSplittingOrAssigning"];
			this.HUB_SameVehicleAfterSplittingOrAssigning = (bool)dr["HUB_SameVehicleAfterSplittingOrAssigning"];
			this.HUB_SameTrailerAfterSplittingOrAssigning = (bool)dr["HUB_SameTrailerAfterSplittingOrAssigning"];
			this.HUB_SameSubcontractorAfterSplittingOrAssigning = (bool)dr["HUB_SameSubcontractorAfterSplittingOrAssigning"];
			this.HUB_UseManualSplitSharingFactor = (bool)dr["HUB_UseManualSplitSharingFactor"];
			this.HUB_SplitShipments = (bool)dr["HUB_SplitShipments"];
			
			// These go into nullable ints, so a missing value can stay distinct from zero seconds.
			this.HUB_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["HUB_ServiceTimeFirstStopSeconds"]);
			this.HUB_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["HUB_ServiceTimeAdditionalStopSeconds"]);

			this.HUB_Active = (bool)(dr["HUB_Active"]);
			// Assigned through the wrappers, this sets the base IsActive and IsDefault flags.
			this.HUB_Default = (bool)dr["HUB_Default"];

			// Longitude and latitude stay nullable, so a hub without coordinates is not placed at
			// 0,0.
			this.HUB_Longitude = Util.CheckForNullableDecimal(dr["HUB_Longitude"]);
			this.HUB_Latitude = Util.CheckForNullableDecimal(dr["HUB_Latitude"]);

			// Read last, after the active and default flags, through the same null-tolerant helper
			// as the other optional ids.
			this.HUB_APA_Id = Util.CheckForNullInteger(dr["HUB_APA_Id"]);
		}

		/// <summary>
		/// Adds two entries per day id, a work-time one followed by an off-time one, for day id 0
		/// and then days 1 to 7, giving 2 + 7 × 2 = 16 entries whose times are all left null.
		/// </summary>
		private void AddDefaultOpeningHours()
		{
			// Add action for ALL days
			this.HubOpeningHours.Add(new HubOpeningHours() { HOH_WDY_Id = 0, HOH_OffTime = false });
			this.HubOpeningHours.Add(new HubOpeningHours() { HOH_WDY_Id = 0, HOH_OffTime = true });
			// Add actions for all days
			for (int i = 1; i <= 7; i++)
			{
				this.HubOpeningHours.Add(new HubOpeningHours() { HOH_WDY_Id = i, HOH_OffTime = false });	// Work Time
				this.HubOpeningHours.Add(new HubOpeningHours() { HOH_WDY_Id = i, HOH_OffTime = true });	// Off Time
			}
		}

		/// <summary>
		/// Adds one entry per row, in row order, with no check for repeated days; Load clears the
		/// list before calling this.
		/// </summary>
		private void AddHubOpeningHours(System.Data.DataRowCollection hubOpeningHoursRows)
		{
			foreach (DataRow dr in hubOpeningHoursRows)
			{
				HubOpeningHours hub = new HubOpeningHours();
				hub.Load(dr);

				this.HubOpeningHours.Add(hub);
			}
		}

		private void AddRegisterAttachments(System.Data.DataRowCollection registerAttachmentRows)
		{
			foreach (DataRow dr in registerAttachmentRows)
			{
				RegisterAttachment registerAttachment = new RegisterAttachment();
				registerAttachment.Load(dr);

				this.RegisterAttachments.Add(registerAttachment);
			}
		}
	}

	/// <summary>
	/// One opening-hours record for a hub and day id, flagged either as work time or off time, with
	/// optional open, close and lunch times.
	/// </summary>
	public class HubOpeningHours : ModelBase
	{
		public int HOH_Id { get; set; }
		public int HOH_HUB_Id { get; set; }
		public int HOH_WDY_Id { get; set; }
		public bool HOH_OffTime { get; set; }
		public LocalTime? HOH_Open { get; set; }
		public LocalTime? HOH_Close { get; set; }
		public LocalTime? HOH_LunchStart { get; set; }
		public LocalTime? HOH_LunchEnd { get; set; }

		/// <summary>
		/// Reads the day from the WDY_Id column, not from a column named after the property, and
		/// never sets HOH_HUB_Id. Only HOH_OffTime is cast directly; the ids and the four times go
		/// through Util helpers, so the times may be null.
		/// </summary>
		public void Load(DataRow dr)
		{
			this.OFF_Id = Util.CheckForNullInteger(dr["OFF_Id"]);
			this.HOH_Id = Util.CheckForNullInteger(dr["HOH_Id"]);
			this.HOH_WDY_Id = Util.CheckForNullInteger(dr["WDY_Id"]);
			this.HOH_OffTime = (bool)(dr["HOH_OffTime"]);

			this.HOH_Open = Util.CheckForNullableLocalTime(dr["HOH_Open"]);
			this.HOH_Close = Util.CheckForNullableLocalTime(dr["HOH_Close"]);

			this.HOH_LunchStart = Util.CheckForNullableLocalTime(dr["HOH_LunchStart"]);
			this.HOH_LunchEnd = Util.CheckForNullableLocalTime(dr["HOH_LunchEnd"]);
		}
	}

	public class IdentityLookup : ModelBase
	{
		public int ILO_Id { get; set; }
		public int ILO_ACD_Id { get; set; }
		public int ILO_TableNumber { get; set; }
		public int ILO_TableId { get; set; }
		public int ILO_IdentityId { get; set; }
		public DateTime ILO_Created { get; set; }

		public IdentityLookup() { }

		/// <summary>
		/// Sets only the four given values; ILO_Id and ILO_ACD_Id stay 0 and ILO_Created stays
		/// DateTime.MinValue until Load fills them.
		/// </summary>
		public IdentityLookup(int OFF_Id, int tableNumber, int tableId, int identityId)
		{
			this.OFF_Id = OFF_Id;
			this.ILO_TableNumber = tableNumber;
			this.ILO_TableId = tableId;
			this.ILO_IdentityId = identityId;
		}

		public void LoadAsSearchResult(DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
		}

		/// <summary>
		/// Every column is cast directly, so a DBNull in any of them throws InvalidCastException.
		/// </summary>
		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
			this.OFF_Id = (int)dr["OFF_Id"];
			this.ILO_Id = (int)dr["ILO_Id"];
			this.ILO_ACD_Id = (int)dr["ILO_ACD_Id"];
			this.ILO_TableNumber = (int)dr["ILO_TableNumber"];
			this.ILO_TableId = (int)dr["ILO_TableId"];
			this.ILO_IdentityId = (int)dr["ILO_IdentityId"];
			this.ILO_Created = (DateTime)dr["ILO_Created"];
		}
	}

	/// <summary>
	/// An image record whose binary content and size are read only by the full load.
	/// </summary>
	public class Image : ModelBase
	{
		public int IMG_Id { get; set; }
		public string IMG_Name { get; set; }
		public byte[] IMG_Data { get; set; }
		public int IMG_Width { get; set; }
		public int IMG_Height { get; set; }

		/// <summary>
		/// A new image starts active, with an empty name and null data.
		/// </summary>
		public Image()
		{
			this.IsActive = true;
			IMG_Name = string.Empty;
		}

		/// <summary>
		/// Omits IMG_Data, IMG_Width and IMG_Height, so search results keep null data and zero size
		/// and the binary column need not be fetched.
		/// </summary>
		public void LoadAsSearchResult(DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.IMG_Id = (int)dr["IMG_Id"];
			this.IMG_Name = (string)dr["IMG_Name"];
		}

		/// <summary>
		/// IMG_Data is cast to a byte array directly, so a DBNull in that column throws.
		/// </summary>
		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
			this.IMG_Data = (byte[])dr["IMG_Data"];
			this.IMG_Width = (int)dr["IMG_Width"];
			this.IMG_Height = (int)dr["IMG_Height"];
		}
	}

	public class InterCompanyCode : ModelBase
	{
		public int ICC_Id { get; set; }
		public string ICC_Code { get; set; }
		public string ICC_Name { get; set; }
		public string ICC_Descr { get; set; }

		public bool ICC_Active
		{
			// Property necessary to work around the Base.IsActive property not serializing externally
			get { return IsActive; }
			set { IsActive = value; }
		}

		/// <summary>
		/// All three strings start empty and the code starts active, so a record not yet loaded has
		/// no null strings.
		/// </summary>
		public InterCompanyCode()
		{
			this.ICC_Name = "";
			this.ICC_Code = "";
			this.ICC_Descr = "";
			this.ICC_Active = true;
		}

		/// <summary>
		/// Reads the active flag and descriptive fields but not ICC_Code, which stays as the
		/// constructor's empty string in search results.
		/// </summary>
		public void LoadAsSearchResult(DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.ICC_Id = (int)dr["ICC_Id"];
			this.ICC_Name = (string)dr["ICC_Name"];
			this.ICC_Descr = (string)dr["ICC_Descr"];
			this.ICC_Active = (bool)dr["ICC_Active"];
		}

		/// <summary>
		/// Adds only the code on top of the search-result fields.
		/// </summary>
		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
			this.ICC_Code = (string)dr["ICC_Code"];
		}
	}

	public class InternetExtraMenu : ModelBase
	{
		public int IEM_Id { get; set; }
		public int IEM_IOS_Id { get; set; }
		public string IEM_Name { get; set; }
		public string IEM_Url { get; set; }

		/// <summary>
		/// Name and URL use ToString, so a DBNull in either becomes an empty string; the three ids
		/// are cast directly and must be present.
		/// </summary>
		public void Load(DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.IEM_Id = (int)dr["IEM_Id"];
			this.IEM_IOS_Id = (int)dr["IEM_IOS_Id"];
			this.IEM_Name = dr["IEM_Name"].ToString();
			this.IEM_Url = dr["IEM_Url"].ToString();
		}
	}

	public class InternetOrderElementActive : ModelBase
	{
		public int IOA_Id { get; set; }
		public int IOA_IOE_Id { get; set; }
		public int IOA_IOS_Id { get; set; }
		public bool IOA_Mandatory { get; set; }

		/// <summary>
		/// Every column is cast directly, so each one must be non-null in the row.
		/// </summary>
		public void Load(DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.IOA_Id = (int)dr["IOA_Id"];
			this.IOA_IOE_Id = (int)dr["IOA_IOE_Id"];
			this.IOA_IOS_Id = (int)dr["IOA_IOS_Id"];
			this.IOA_Mandatory = (bool)dr["IOA_Mandatory"];
		}
	}

	public class InternetOrderSearchColumnControlSetting : ModelBase
	{
		public int ISS_Id { get; set; }
		public int ISS_ISC_Id { get; set; }
		public int ISS_IOS_Id { get; set; }
		public int ISS_Order { get; set; }

		/// <summary>
		/// Same pattern as the class above: four integer columns plus OFF_Id, all required, with
		/// ISS_Order read as stored.
		/// </summary>
		public void Load(DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.ISS_Id = (int)dr["ISS_Id"];
			this.ISS_ISC_Id = (int)dr["ISS_ISC_Id"];
			this.ISS_IOS_Id = (int)dr["ISS_IOS_Id"];
			this.ISS_Order = (int)dr["ISS_Order"];
		}
	}
}
