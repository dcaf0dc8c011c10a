/*
 * Checks geocoder suggestions against the address that was entered and keeps only those that agree
 * with it. The street number is normalized first. Each suggestion from the ILocationProvider is
 * then judged by its accuracy level, by fuzzy street and city comparisons and by character-wise
 * zip comparisons. When the first candidate is not approved, fallback searches by zip and city
 * run, first with the full zip and then with its last two digits ignored; approved fallback
 * results are appended and their coordinates flagged. GetBestValidatedAddress returns the first
 * approved candidate in the order candidates were added.
 */
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Model.Tables;
using FuzzySharp;

namespace Cyritia.Main.GisProvider
{
    public class ValidatedLocationResultsProvider
    {
        /// <summary>
        /// State of one suggestion while it is judged. Only Approved ones are returned. TryCity2
        /// marks a street match whose zip and city did not match but which a fallback result may
        /// still approve. IsResultOfFallback causes the returned coordinate to be flagged as a
        /// fallback result.
        /// </summary>
        internal class ResultCandidateData
        {
            public Address? Address { get; set; }
            public bool Approved { get; set; }
            public bool IsResultOfFallback { get; set; } = false;
            public bool TryCity2 { get; set; } = false;
        }

        /// <summary>
        /// Digit set for the span IndexOfAny search that finds a street number's first digit.
        /// </summary>
        private static readonly System.Buffers.SearchValues<char> s_digits = System.Buffers.SearchValues.Create("0123456789".AsSpan());

        /// <summary>
        /// Only StreetNo is normalized, and only on the object returned by Clone, not on
        /// inputAddress.
        /// </summary>
        public static Address? CleanAddressData(Address inputAddress)
        {
            var res = inputAddress.Clone();
            res.StreetNo = CleanStreetNumber(res.StreetNo);
            return res;
        }

        /// <summary>
        /// Reduces a house number to its leading digits plus at most one letter. Traces: "-5" is
        /// not a positive integer, so the text from the first digit gives "5"; "12 b" gives "12b"
        /// after the space is trimmed; "12ab" gives "12" because the suffix has two letters; "abc"
        /// gives an empty string; null stays null.
        /// </summary>
        private static string? CleanStreetNumber(string? inputStreetNo)
        {
            if (inputStreetNo == null)
                return null;

            // A plain positive integer is returned unchanged; 0 and negative numbers fall through.
            if (int.TryParse(inputStreetNo, out var number) && number > 0)
            {
                return inputStreetNo;
            }

            int pos = inputStreetNo.AsSpan().IndexOfAny(s_digits);
            // pos is -1 when there is no digit and 0 when the text already starts with one; both
            // keep the whole string.
            if (pos > 0)
            {
                // The first Number is a digit, we remove everything before for example O3A we use only 3A
                inputStreetNo = inputStreetNo.Substring(pos);
            }

            // Extract leading digits
            string numberPart = new string(inputStreetNo.TakeWhile(char.IsDigit).ToArray());

            // Extract potential suffix
            string remainder = inputStreetNo.Substring(numberPart.Length).Trim();
            string potentialSuffix = new string(remainder.TakeWhile(char.IsLetter).ToArray());

            // Return valid result
            if (potentialSuffix.Length == 1 && char.IsLetter(potentialSuffix[0]))
            {
                // A lone letter with no digits also passes here, e.g. "a" returns "a".
                return numberPart + potentialSuffix;
            }

            if (numberPart.Length > 0)
            {
                return numberPart;
            }

            // Neither digits nor a single letter were found, so the result is empty, not null.
            return "";
        }

        /// <summary>
        /// True only for Street or Address accuracy; a null address, coordinate or accuracy gives
        /// false.
        /// </summary>
        private static bool CoordinateAccuraryStreetOrStreetNumber(Address? adr) => 
            adr != null && 
            adr!.Coordinate != null && 
            adr!.Coordinate!.Accuracy != null && 
            (adr.Coordinate.Accuracy == APA_AddressPositionAccuracy.Address || 
            adr.Coordinate.Accuracy == APA_AddressPositionAccuracy.Street);

        /// <summary>
        /// Same null handling, for the coarser ZipCode or City accuracy.
        /// </summary>
        private static bool CoordinateAccuraryZipCodeOrCity(Address? adr) => 
            adr != null && 
            adr.Coordinate != null &&
            adr.Coordinate.Accuracy != null &&
            (adr.Coordinate.Accuracy == APA_AddressPositionAccuracy.ZipCode ||
            adr.Coordinate.Accuracy == APA_AddressPositionAccuracy.City);

        /// <summary>
        /// Null when no candidate was approved.
        /// </summary>
        public static Address? GetBestValidatedAddress(Address inputAddress, ILocationProvider provider, LocationParameters parameters) => 
            GetValidatedAddresses(inputAddress, provider, parameters).FirstOrDefault();

        private static List<Address> GetValidatedAddresses(Address inputAddress, ILocationProvider provider, LocationParameters parameters)
        {
            // From here on the cleaned copy is used both for the provider query and for all
            // comparisons.
            inputAddress = CleanAddressData(inputAddress);
            List<ResultCandidateData> resultCandidates = new List<ResultCandidateData>();

            var resultsFromAddress = provider.GetSuggestionsFromAddress(inputAddress, parameters);

            // Null entries, and suggestions whose accuracy is neither street-level nor
            // zip/city-level, fail both accuracy checks and are dropped.
            foreach (var resultFromAddress in resultsFromAddress)
            {
                if (CoordinateAccuraryStreetOrStreetNumber(resultFromAddress))
                {
                    bool MatchesStreetAndStreetNo = MatchesStreetAndStreetNumber(inputAddress, resultFromAddress);

                    // Street-level suggestions whose street do not match are dropped outright and
                    // never reach the fallback. For Address accuracy, the street and the number
                    // must both match.
                    if (MatchesStreetAndStreetNo)
                    {
                        bool matchesZipOrCity = MatchesZipCodeOrCity(inputAddress, resultFromAddress);
                        if (matchesZipOrCity)
                        {
                            resultCandidates.Add(new ResultCandidateData { Address = resultFromAddress, Approved = true, TryCity2 = false });
                        }
                        else
                        {
                            // The street matches but neither zip nor city does, so the suggestion
                            // is kept unapproved; a fallback search can still confirm its zip or
                            // city.
                            resultCandidates.Add(new ResultCandidateData { Address = resultFromAddress, Approved = false, TryCity2 = true });
                        }
                    }
                }
                else if (CoordinateAccuraryZipCodeOrCity(resultFromAddress))
                {
                    bool matchesZipOrCity = MatchesZipCodeOrCity(inputAddress, resultFromAddress);
                    if (matchesZipOrCity)
                        resultCandidates.Add(new ResultCandidateData { Address = resultFromAddress, Approved = true });
                }
            }

            // Only the first candidate is checked, so the fallback runs even when a later
            // candidate is approved; for example, [unapproved, approved] triggers it.
            if (resultCandidates.Count == 0 || (resultCandidates.Count > 0 && !resultCandidates[0].Approved))
                GetZipCodeAndCityFallbackAddressesAndReEvaluateAddresses(inputAddress, resultCandidates, 0, provider, parameters);

            // Second pass with the last two zip digits ignored, e.g. "80331" is searched as "803".
            // It runs if the first candidate is still unapproved, which happens when the first
            // pass only appended results behind it.
            if (resultCandidates.Count == 0 || (resultCandidates.Count > 0 && !resultCandidates[0].Approved))
                GetZipCodeAndCityFallbackAddressesAndReEvaluateAddresses(inputAddress, resultCandidates, 2, provider, parameters);

            List<Address> finalResults = new List<Address> { };
            foreach (var resultFromAddress in resultCandidates)
            {
                if (resultFromAddress.Approved)
                {
                    if (resultFromAddress.IsResultOfFallback)
                    {
                        if (resultFromAddress?.Address?.Coordinate != null)
                        {
                            // Sets the flag on the coordinate of the address object the provider
                            // returned.
                            resultFromAddress.Address.Coordinate.IsResultFromFallback = true;
                        }
                    }
                    // Original suggestions come before fallback results, so
                    // GetBestValidatedAddress prefers them.
                    finalResults.Add(resultFromAddress.Address);
                }
            }
            return finalResults;            
        }

        /// <summary>
        /// Builds a query address holding only city and/or zip plus the country fields; street data
        /// is left out. With ignoreLastZipCodeDigits 2, "80331" becomes "803", while "12" stays
        /// "12" because it is not longer than the cut.
        /// </summary>
        internal static Address GetZipCodeCityAddressFromAddress(Address inputAddress, bool includeZipCode, bool includeCity, int ignoreLastZipCodeDigits)
        {

            Address newAddress = new Address
            {
                City = includeCity ? inputAddress.City : null,
                ZipCode = includeZipCode ? inputAddress.ZipCode : null,
                Country = inputAddress.Country,
                CountryCode = inputAddress.CountryCode
            };

            if (ignoreLastZipCodeDigits > 0)
            {

                if ((newAddress.ZipCode?.Length ?? 0) > ignoreLastZipCodeDigits)
                    newAddress.ZipCode = newAddress.ZipCode![0..^ignoreLastZipCodeDigits];

            }

            return newAddress;
        }

        /// <summary>
        /// Tries three searches in turn and returns the results of the first one that yields any:
        /// zip plus city, then zip only, then city only. Each try needs its input fields to be
        /// non-blank, and an empty list means no try matched.
        /// </summary>
        internal static List<Address> GetZipCodeAndCityFallbackAddress(Address inputAddress, int ignoreLastZipCodeDigits, ILocationProvider provider, LocationParameters parameters)
        {
            List<Address> validatedAddresses = [];

            // Try 1: Search ZipCode and City
            if (!string.IsNullOrWhiteSpace(inputAddress.ZipCode) && !string.IsNullOrWhiteSpace(inputAddress.City))
            {

                Address newAddress = GetZipCodeCityAddressFromAddress(inputAddress, true, true, ignoreLastZipCodeDigits);

                var resultFromAddress = provider.GetSuggestionsFromAddress(newAddress, parameters);
                if (resultFromAddress != null)
                {
                    foreach (var resultFromAddressItem in resultFromAddress)
                    {
                        // Only the zip is compared here, ignoring the same trailing digits as the
                        // query.
                        bool matchesZipOrCity = ZipCodeEquals(inputAddress.ZipCode, resultFromAddressItem.ZipCode, ignoreLastZipCodeDigits);
                        if (matchesZipOrCity)
                        {
                            validatedAddresses.Add(resultFromAddressItem);
                        }
                    }
                }
                if (validatedAddresses.Count > 0)
                    return validatedAddresses;

                // The combined search found nothing, so zip-only and city-only searches are
                // cross-checked. A zip result is kept when some city result matches the input City
                // or City2.
                var searchZipOnly = GetZipCodeCityAddressFromAddress(inputAddress, true, false, ignoreLastZipCodeDigits);
                var searchZipOnlyResults = provider.GetSuggestionsFromAddress(searchZipOnly, parameters);

                var searchCityOnly = GetZipCodeCityAddressFromAddress(inputAddress, false, true, ignoreLastZipCodeDigits);
                var searchCityOnlyResults = provider.GetSuggestionsFromAddress(searchCityOnly, parameters);

                foreach (var ziponlycandidate in searchZipOnlyResults)
                {
                    // The found ZipCode still needs to match our input
                    bool matchesZipOrCity = ZipCodeEquals(inputAddress.ZipCode, ziponlycandidate.ZipCode, ignoreLastZipCodeDigits);

                    if (matchesZipOrCity)
                    {
                        // And have at least one fitting citiy from the citysearch
                        foreach (var cityonlycandidate in searchCityOnlyResults)
                        { 
                            if (CityEquals(inputAddress.City, cityonlycandidate.City) ||
                                CityEquals(inputAddress.City, cityonlycandidate.City2) ||
                                CityEquals(inputAddress.City2, cityonlycandidate.City) ||
                                CityEquals(inputAddress.City2, cityonlycandidate.City2)
                                )
                            {
                                // A zip result is added once per matching city result, so it can
                                // appear more than once.
                                validatedAddresses.Add(ziponlycandidate);
                            }
                        }                      
                    }
                }

                if (validatedAddresses.Count > 0)
                    return validatedAddresses;
            }


            // Try 2: ZipCode Only
            if (!string.IsNullOrWhiteSpace(inputAddress.ZipCode))
            {

                // Also runs after an unsuccessful try 1, repeating the zip-only search; here
                // results need only a matching zip.
                var searchZipOnly = GetZipCodeCityAddressFromAddress(inputAddress, true, false, ignoreLastZipCodeDigits);
                var searchZipOnlyResults = provider.GetSuggestionsFromAddress(searchZipOnly, parameters);

                foreach (var ziponlycandidate in searchZipOnlyResults)
                {
                    bool matchesZipOrCity = ZipCodeEquals(inputAddress.ZipCode, ziponlycandidate.ZipCode, ignoreLastZipCodeDigits);

                    if (matchesZipOrCity)
                    {
                        validatedAddresses.Add(ziponlycandidate);
                    }
                }
                if (validatedAddresses.Count > 0)
                    return validatedAddresses;
            }


            // Try 3: City Only

            if (!string.IsNullOrWhiteSpace(inputAddress.City))
            {

                // City-only results are matched from the input City against the result's City or
                // City2; the input City2 is not used here.
                var searchCityOnly = GetZipCodeCityAddressFromAddress(inputAddress, false, true, ignoreLastZipCodeDigits);
                var searchCityOnlyResults = provider.GetSuggestionsFromAddress(searchCityOnly, parameters);

                foreach (var cityonlycandidate in searchCityOnlyResults)
                {
                    if (CityEquals(inputAddress.City, cityonlycandidate.City) ||
                        CityEquals(inputAddress.City, cityonlycandidate.City2)
                        )
                    {
                        validatedAddresses.Add(cityonlycandidate);
                    }
                }

                if (validatedAddresses.Count > 0)
                    return validatedAddresses;
            }

            return validatedAddresses;

        }

        /// <summary>
        /// Appends approved fallback results and can approve TryCity2 candidates in place. It does
        /// nothing when no candidate awaits a retry and at least one is already approved.
        /// </summary>
        internal static void GetZipCodeAndCityFallbackAddressesAndReEvaluateAddresses(Address inputAddress, List<ResultCandidateData> resultCandidates, int ignoreLastZipCodeDigits, ILocationProvider provider, LocationParameters parameters) 
        { 
            // Taken before fallback candidates are appended, so only earlier candidates are
            // retried.
            var needsRetry = resultCandidates.Where(r => r.TryCity2).ToList();

            var approvedCount = resultCandidates.Count(r => r.Approved);

            if ((needsRetry.Count > 0 || approvedCount == 0) )
            {
                // Try 1: Search ZipCode and City

                var ZipCodeRetryResults = GetZipCodeAndCityFallbackAddress(inputAddress, ignoreLastZipCodeDigits, provider, parameters);

                foreach (var ZipCodeRetryResult in ZipCodeRetryResults)
                {
                    // Re-checked against the input with the full zip, so in the two-digit pass a
                    // result "80399" for input "80331" passes only through a matching city.
                    bool matchesZipOrCity = MatchesZipCodeOrCity(inputAddress, ZipCodeRetryResult);
                    if (matchesZipOrCity)
                        resultCandidates.Add(new ResultCandidateData { Address = ZipCodeRetryResult, Approved = true, IsResultOfFallback = true});
                }

                foreach(var resultCandidate in needsRetry) {
                    foreach (var ZipCodeRetryResult in ZipCodeRetryResults)
                    {
                        // A retry candidate is approved when its own zip or city matches a
                        // fallback result; it keeps its own coordinate and is not flagged as a
                        // fallback.
                        bool matchesZipOrCity = MatchesZipCodeOrCity(resultCandidate.Address, ZipCodeRetryResult);
                        if (matchesZipOrCity)
                        {
                            resultCandidate.Approved = true;
                            resultCandidate.TryCity2 = false;
                        }
                    }
                }
            }
            
        }

        private static bool MatchesStreetAndStreetNumber(Address inputAddress, Address suggestedAddress) 
        { 
            // Coordinate is not null-checked; this is reached only after
            // CoordinateAccuraryStreetOrStreetNumber passed.
            return MatchesStreetAndStreetNumber(inputAddress.Street, inputAddress.StreetNo, suggestedAddress.Street, suggestedAddress.StreetNo, suggestedAddress.Coordinate.Accuracy);
        }

        internal static bool MatchesStreetAndStreetNumber(string? inputStreet, string? inputStreetNo, string? suggestedStreet, string? suggestedStreetNo, APA_AddressPositionAccuracy? SuggestedAPA)
        {
            if(SuggestedAPA == APA_AddressPositionAccuracy.Street) 
            { 
                return StreetEquals(inputStreet, suggestedStreet);
            }
          
            if(SuggestedAPA == APA_AddressPositionAccuracy.Address)
            { 
                return StreetEquals(inputStreet, suggestedStreet) && StreetNoEquals(inputStreetNo, suggestedStreetNo);
            }

            // Any other accuracy, including null, counts as a match.
            return true;


        }

        private static bool MatchesZipCodeOrCity(Address inputAddress, Address suggestedAddress)
        {
            return MatchesZipCodeOrCity(inputAddress.ZipCode, inputAddress.City, suggestedAddress.ZipCode, suggestedAddress.City, suggestedAddress.City2);
        }

        internal static bool MatchesZipCodeOrCity(string inputZipCode, string inputCity, string suggestedZipCode, string suggestedCity, string? suggestedCity2)
        {
            // With neither city nor zip entered nothing can be confirmed, so the result is false.
            if (string.IsNullOrWhiteSpace(inputCity) && string.IsNullOrWhiteSpace(inputZipCode))
                return false;

            if (!string.IsNullOrWhiteSpace(inputCity))
            {
                // City is tried first, against both the suggestion's City and its City2.
                if (CityEquals(inputCity, suggestedCity) ||
                    CityEquals(inputCity, suggestedCity2)
                    )
                    return true;
            }

            if (!string.IsNullOrWhiteSpace(inputZipCode))
            {
                // Zip is compared with no ignored digits.
                if (ZipCodeEquals(inputZipCode, suggestedZipCode, 0))
                    return true;
            }

            return false;
        }

        private static string ToLowerAndTrim(string? stringToClean)
        { 
            // Null becomes an empty string, so null, empty and whitespace-only values compare as
            // equal.
            return stringToClean?.ToLower()?.Trim() ?? "";
        }
        internal static bool StreetEquals(string? street1, string? street2)
        {
            street1 = ToLowerAndTrim(street1);
            street2 = ToLowerAndTrim(street2);

            if(street1 == street2)
                return true;

            // Fuzz.Ratio scores similarity from 0 to 100; a score of at least 75 counts as the
            // same street, so small spelling differences are tolerated.
            int similarity = Fuzz.Ratio(street1, street2); 

            return similarity >= 75;
        }
        internal static bool StreetNoEquals(string? streetno1, string? streetno2)
        {
            // Both sides are cleaned first, so "-3a" matches "3A".
            streetno1 = ToLowerAndTrim(CleanStreetNumber(streetno1));
            streetno2 = ToLowerAndTrim(CleanStreetNumber(streetno2));            

            if(streetno1 == streetno2)
                return true;

            // Only the first argument loses its letters, which makes the check one-sided: input
            // "12a" matches suggestion "12", but input "12" does not match "12a".
            streetno1 = String.Concat(streetno1.Where(char.IsDigit));

            return streetno1 == streetno2;

        }

        internal static bool CityEquals(string? inputCity, string? suggestedCity)
        {
            inputCity = ToLowerAndTrim(inputCity);
            suggestedCity = ToLowerAndTrim(suggestedCity);

            // Same threshold of 75 as for streets, but with no equality shortcut; a null suggested
            // City2 is compared as an empty string.
            int similarity = Fuzz.Ratio(inputCity, suggestedCity);

            return similarity >= 75;
        }

        /// <summary>
        /// Compares a suggested zip against the input. The suggestion's last
        /// ignoreLastZipCodeDigits characters, and any '*' in either string, act as wildcards.
        /// </summary>
        internal static bool ZipCodeEquals(string? inputZipCode, string? suggestedZipCode, int ignoreLastZipCodeDigits)
        {
            inputZipCode = ToLowerAndTrim(inputZipCode);
            suggestedZipCode = ToLowerAndTrim(suggestedZipCode);

            if (string.IsNullOrEmpty(inputZipCode) && string.IsNullOrEmpty(suggestedZipCode))
                return true;

            // E.g. ignoring 2 digits with a suggested "12" matches any input, even an empty one.
            if(ignoreLastZipCodeDigits > 0 && suggestedZipCode.Length > 0 && ignoreLastZipCodeDigits >= suggestedZipCode.Length)
            {
                // Always accept a match if parameter ignores all digits
                return true;
            }
            
            if(ignoreLastZipCodeDigits > 0)
            {

                if(suggestedZipCode.Length - ignoreLastZipCodeDigits >= 0)
                    suggestedZipCode = suggestedZipCode.Substring(0, suggestedZipCode.Length - ignoreLastZipCodeDigits);

                // E.g. "80331" with 2 ignored digits becomes "803**", which keeps its original
                // length.
                suggestedZipCode += new string('*', ignoreLastZipCodeDigits);
            }

            // Lengths must agree after padding, so input "8033" never matches "80331".
            if (inputZipCode.Length != suggestedZipCode.Length)
                return false;

            // Only the part before the padding is compared, so "80339" matches "803**" because
            // "803" equals "803".
            for (int i = 0; i < (suggestedZipCode?.Length ?? 0) - ignoreLastZipCodeDigits; i++)
            {
                if (suggestedZipCode[i] != '*' && inputZipCode[i] != '*' && suggestedZipCode[i] != inputZipCode[i])
                    return false;
            }
            return true;
        }
    }
}
