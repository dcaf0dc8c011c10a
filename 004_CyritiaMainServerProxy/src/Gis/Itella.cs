/*
 * Sends an office id and two zip codes to /GisItella/DistanceBetween/ through the injected caller
 * and returns the nullable decimal it gets, so a null result reaches the caller unchanged.
 */
namespace Cyritia.Main.ServerProxy.Gis
{
	using Cyritia.Main.Api.Model.Parameters.Gis;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Server.Interfaces.Gis;

	public class Itella : IItella
	{

		private readonly ICallerBase _callerBase;

		public Itella(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public decimal? DistanceBetween(int OFF_Id, string ZID_ZipCodeFrom, string ZID_ZipCodeTo)
		{
			return _callerBase.RestCall<decimal?>($"/GisItella/DistanceBetween/", new ItellaDistanceBetweenParameter()
			{
				OFF_Id = OFF_Id,
				ZID_ZipCodeFrom = ZID_ZipCodeFrom,
				ZID_ZipCodeTo = ZID_ZipCodeTo
			}, null);
		}


	}
}
