/*
 * Carries inputs for working-session calls: logon variants, logoff, breaks, lunch, SWR_ status
 * flags, phone number and session lookups. The full and simple logon types and
 * WorkingSessionGetWorkingSessionParameter key on EMP_Id and VHC_Id, and the other types key on
 * WSE_Id. Logoff, break start and end, and lunch start and end each come as a pair, one type with
 * a Time member and one without.
 */
using System;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class WorkingSessionLogonParameter
{
    public int OFF_Id { get; set; }
    public int VHC_Id { get; set; }
    public int WOT_Id { get; set; }
    public int EMP_Id { get; set; }
    public DateTime WSE_StartTime { get; set; }
    /// <summary>
    /// Both kilometer readings are plain ints that read 0 unless set, and this type places no order
    /// between them.
    /// </summary>
    public int WSE_KilometerStart { get; set; }
    public int WSE_KilometerStop { get; set; }
    public int USR_Id { get; set; }
}

public class WorkingSessionLogonSimpleParameter
{
    public int OFF_Id { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
    public int USR_Id { get; set; }
}

public class WorkingSessionLogonExistingParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    public int USR_Id { get; set; }
}

public class WorkingSessionLogoffWithTimeParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    /// <summary>
    /// Only this WithTime type makes Time nullable. The break and lunch WithTime types use
    /// non-nullable DateTime, so an unset Time there reads DateTime.MinValue, not null.
    /// </summary>
    public DateTime? Time { get; set; }
}

public class WorkingSessionLogoffParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
}

public class WorkingSessionStartBreakWithTimeParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    public DateTime Time { get; set; }
}

public class WorkingSessionStartBreakParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
}

public class WorkingSessionEndBreakWithTimeParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    public DateTime Time { get; set; }
}

public class WorkingSessionEndBreakParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
}

public class WorkingSessionStartLunchWithTimeParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    public DateTime Time { get; set; }
}

public class WorkingSessionStartLunchParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
}

public class WorkingSessionEndLunchWithTimeParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    public DateTime Time { get; set; }
}

public class WorkingSessionEndLunchParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
}

public class WorkingSessionSetAlarmParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    /// <summary>
    /// Each SWR_ setter type carries one bool. An omitted value arrives as false, which cannot be
    /// told apart from an explicit false.
    /// </summary>
    public bool SWR_Alarm { get; set; }
}

public class WorkingSessionSetAvoidMoreWorkParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    public bool SWR_AvoidMoreWork { get; set; }
}

public class WorkingSessionSetManualRoutingParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    public bool SWR_ManualRouting { get; set; }
}

public class WorkingSessionSetSoonEmptyParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    public bool SWR_SoonEmpty { get; set; }
}

public class WorkingSessionSetPhoneNumberParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
    /// <summary>
    /// WSE_PhoneNumber is a string that is null when unset, and this type enforces no format on it.
    /// </summary>
    public string WSE_PhoneNumber { get; set; }
}

public class WorkingSessionGetEmployeeParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
}

public class WorkingSessionGetWorkingSessionParameter
{
    public int OFF_Id { get; set; }
    public int EMP_Id { get; set; }
    public int VHC_Id { get; set; }
}

/// <summary>
/// These are the same two members as the type below, but the classes are separate, so one cannot be
/// passed where the other is expected. Both use the plural WorkingSessions prefix, unlike the other
/// types here.
/// </summary>
public class WorkingSessionsGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
}

public class WorkingSessionsGetSingleAndCreateDriverMessageParameter
{
    public int OFF_Id { get; set; }
    public int WSE_Id { get; set; }
}
