/*
 * Proxy for two address lookups under /GisStreetData/, each wrapping its arguments in a parameter
 * object for the injected caller.
 */
namespace Cyritia.Main.ServerProxy.Gis
{
	using Cyritia.Main.Api.Model.Parameters.Gis;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Server.Interfaces.Gis;
	using System.Data;

	public class StreetData : IStreetData
	{

		private readonly ICallerBase _callerBase;

		public StreetData(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		/// <summary>
		/// The seven address parts, COU_Id next to the ADA_Country text, are forwarded as given;
		/// the answer comes back as an untyped DataSet.
		/// </summary>
		public DataSet GetCoordinateForAddress(int OFF_Id, int COU_Id, string ADA_Street, string ADA_StreetNo, string ADA_Zipcode, string ADA_City, string ADA_Country)
		{
			return _callerBase.RestCall<DataSet>($"/GisStreetData/GetCoordinateForAddress/", new StreetDataGetCoordinateForAddressParameter()
			{
				OFF_Id = OFF_Id,
				COU_Id = COU_Id,
				ADA_Street = ADA_Street,
				ADA_StreetNo = ADA_StreetNo,
				ADA_Zipcode = ADA_Zipcode,
				ADA_City = ADA_City,
				ADA_Country = ADA_Country
			}, null);
		}

		/// <summary>
		/// Returns a plain int, so this proxy has no null case to pass on.
		/// </summary>
		public int GetCountryId(int OFF_Id, string COU_Name)
		{
			return _callerBase.RestCall<int>($"/GisStreetData/GetCountryId/", new StreetDataGetCountryIdParameter()
			{
				OFF_Id = OFF_Id,
				COU_Name = COU_Name
			}, null);
		}




	}
}
