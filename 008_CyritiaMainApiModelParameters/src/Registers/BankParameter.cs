/*
 * Request shapes for bank register operations. Each is a plain property bag with no logic, so any
 * rule on ids or flags lives in whatever reads them. Every class except the save wrapper scopes
 * its request by OFF_Id. The save wrapper passes a whole Bank instead.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
	public class BankGetNewParameter
	{
		public int OFF_Id { get; set; }
	}

	public class BankSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int BAN_Id { get; set; }
	}

	public class BankSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int BAN_Id { get; set; }
		public bool BAN_Active { get; set; }
	}

	public class BankCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int BAN_Id { get; set; }
	}

	public class BankDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int BAN_Id { get; set; }
	}

	public class BankChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int BAN_Id { get; set; }
		/// <summary>
		/// Up is a single bool, so one request can express only one of two directions; left unset
		/// it is false.
		/// </summary>
		public bool Up { get; set; }
	}

	public class BankChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		/// <summary>
		/// Unlike the other fields here, falling is lowercase; an unset value is false.
		/// </summary>
		public bool falling { get; set; }
	}

	public class BankSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}

	public class BankGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int BAN_Id { get; set; }
	}

	public class BankSaveParameter
	{
		/// <summary>
		/// This is a reference, so it stays null unless set; the wrapper has no OFF_Id of its own
		/// beside it.
		/// </summary>
		public Bank mod { get; set; }
	}
}
