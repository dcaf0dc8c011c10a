/*
 * Wraps a list of ResourceSuggestionParameters from Cyritia.Main.Model; the list is null until
 * assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

using Cyritia.Main.Model;
using System.Collections.Generic;

public class ShipmentsSetResourceSuggestionParameter
{
    public List<ResourceSuggestionParameters> parameters { get; set; }
}
