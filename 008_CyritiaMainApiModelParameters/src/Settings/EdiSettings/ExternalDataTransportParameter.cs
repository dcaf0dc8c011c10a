/*
 * Request shapes for external data transport records. Each is keyed by OFF_Id and, where one
 * record is meant, by ETP_Id. The save wrapper holds a whole ExternalDataTransport instead.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings
{
	public class ExternalDataTransportSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int ETP_Id { get; set; }
		public bool ETP_Active { get; set; }
	}

	public class ExternalDataTransportCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int ETP_Id { get; set; }
	}

	public class ExternalDataTransportDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int ETP_Id { get; set; }
	}

	public class ExternalDataTransportChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int ETP_Id { get; set; }
		/// <summary>
		/// Up is one bool, so each request names only one of two directions.
		/// </summary>
		public bool Up { get; set; }
	}

	public class ExternalDataTransportChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		/// <summary>
		/// falling is lowercase like the other alpha-order shapes and is false when unset.
		/// </summary>
		public bool falling { get; set; }
	}

	public class ExternalDataTransportSearchParameter
	{
		public int OFF_Id { get; set; }
		/// <summary>
		/// activeOnly defaults to false when the caller leaves it out.
		/// </summary>
		public bool activeOnly { get; set; }
	}

	public class ExternalDataTransportGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int ETP_Id { get; set; }
	}

	public class ExternalDataTransportSaveParameter
	{
		/// <summary>
		/// Holds the whole ExternalDataTransport and stays null unless set; there is no OFF_Id
		/// field beside it.
		/// </summary>
		public ExternalDataTransport mod { get; set; }
	}
}
