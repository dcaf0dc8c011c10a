/*
 * Carries options for one location lookup; DistanceParameters.GeoCodingParameters builds one with
 * only DisableLocationCache copied, leaving the rest at defaults.
 */
namespace Cyritia.Main.GisProvider;

public class LocationParameters
{
    public bool DisableLocationCache { get; set; }
    public bool ExcludeManualCache { get; set; }

    /// <summary>
    /// The search options below are plain strings, neither parsed nor checked here.
    /// </summary>
    public string SearchBinary { get; set; }

    public string SearchPhonetic { get; set; }

    public string SearchFuzzy { get; set; }

    public string StreetReturnAllHnr { get; set; }

    public string CityReturnAllCity2 { get; set; }

    public string PostCodeAggregate { get; set; }

    public string CountryCodeType { get; set; }

    public string StreetHnrPosition { get; set; }

    public string HnrOffset { get; set; }

    public string ResultLanguage { get; set; }

    public string MaxResult { get; set; }

    public string AccessKey { get; set; }

}
