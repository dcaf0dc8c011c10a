/*
 * Holds OFF_Id, OST_Id and OST_OSS_Id, then one int per filter kind. The kinds parallel the id
 * lists of the simple-result parameter, but each is a single value.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;

public class OrderCheckSettingSearchesSelectionsSaveParameter
{
	public int OFF_Id { get; set; }
	public int OST_Id { get; set; }
	public int OST_OSS_Id { get; set; }

	/// <summary>
	/// Each id below is a single int rather than a list, so one object carries one value per kind,
	/// defaulting to 0.
	/// </summary>
	public int OST_DEL_STS_Id { get; set; }
	public int OST_DCT_Id { get; set; }
	public int OST_REG_Id { get; set; }
	public int OST_PST_Id { get; set; }
	public int OST_PVT_Id { get; set; }
	public int OST_TRA_Id { get; set; }
	public int OST_CNT_Id { get; set; }
	public int OST_OCT_Id { get; set; }
	public int OST_USR_Id { get; set; }
	public int OST_EMP_Id { get; set; }
	public int OST_VHC_Id { get; set; }
	public int OST_VHC_Id_Trailer { get; set; }
	public int OST_SUP_Id { get; set; }
	public int OST_SCO_Id { get; set; }
	public int OST_CON_Id { get; set; }
	public int OST_CPR_Id { get; set; }
	public int OST_STY_Id { get; set; }
	public int OST_DEO_Id { get; set; }
	public int OST_FFT_Id { get; set; }
	public int OST_FFT_Id_Missing { get; set; }
	public int OST_HUB_Id_From { get; set; }
	public int OST_HUB_Id_To { get; set; }
	public int OST_HUB_Id { get; set; }
	public int OST_DAT_Id { get; set; }
	public int OST_DAE_Id { get; set; }
	public int OST_DAR_Id { get; set; }
	public int OST_APA_Id { get; set; }
	public int OST_PSY_Id { get; set; }
	public int OST_HUB_Id_Scan { get; set; }
	/// <summary>
	/// OST_STS_Any and the *_None members are ints, not bools; whatever reads them decides what
	/// their values mean.
	/// </summary>
	public int OST_STS_Any { get; set; }
	public int OST_REG_None { get; set; }
	public int OST_TRA_None { get; set; }
	public int OST_CNT_None { get; set; }
	public int OST_OCT_None { get; set; }
	public int OST_CPR_None { get; set; }
	public int OST_DEO_None { get; set; }
	public int OST_DAE_None { get; set; }
	public int OST_DAR_None { get; set; }
	public int OST_APA_None { get; set; }
}
