/*
 * Passes an office id plus pairs of cities and zip codes to /GisVv/DistanceBetween/ and returns
 * the nullable decimal from the injected caller; unlike the distance proxy in Itella, it sends
 * city names as well.
 */
namespace Cyritia.Main.ServerProxy.Gis
{
	using Cyritia.Main.Api.Model.Parameters.Gis;
	using Cyritia.Main.Api.Model.Models;
	using Cyritia.Main.Server.Interfaces.Gis;

	public class Vv : IVv
	{

		private readonly ICallerBase _callerBase;

		public Vv(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public decimal? DistanceBetween(int OFF_Id, string cityFrom, string cityTo, string zipCodeFrom, string zipCodeTo)
		{
			return _callerBase.RestCall<decimal?>($"/GisVv/DistanceBetween/", new VvDistanceBetweenParameter()
			{
				OFF_Id = OFF_Id,
				cityFrom = cityFrom,
				cityTo = cityTo,
				zipCodeFrom = zipCodeFrom,
				zipCodeTo = zipCodeTo
			}, null);
		}




	}
}
