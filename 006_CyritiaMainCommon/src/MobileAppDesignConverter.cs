/*
 * Prunes a mobile master design XML template to what one OFF_Id's shown design shipment settings
 * allow, then saves the result as a mobile data setting. ChangeMasterDesignBeforeSend parses the
 * template, splits the shown settings by design type and passes the root to LoopFindSectionNode.
 * LoopFindSectionNode descends through designs and design elements and sends each known section to
 * LoopNodes with the matching subset. LoopNodes runs each child through HandleIncludedProperties,
 * HandleConditions and OverwritePropertyCondition, trims itemname lists, recurses into containers
 * and replaces the children with the survivors. All edits change the one parsed XDocument in
 * place, and it is serialized only at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using DesignShipmentSetting = Cyritia.Main.Common.CacheItems.DataItems.DesignShipmentSetting;

namespace Cyritia.Main.Common
{
    public partial class MobileAppDesignConverter
    {
        /// <summary>
        /// Source of the existing mobile data settings and target of the final Save.
        /// </summary>
        protected readonly IMobileDataSetting _serverMobileDataSetting;
        /// <summary>
        /// Receives the exceptions that HandleIncludedProperties catches.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Supplies the design shipment settings for each OFF_Id.
        /// </summary>
        protected readonly ICache _cache;


        /// <summary>
        /// Takes template as XML text; if it does not parse, XDocument.Parse throws before anything
        /// is saved.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Write)]
        public void ChangeMasterDesignBeforeSend(string template, int OFF_Id)
        {
            // Only rows with DSS_Show true count; these Where filters are deferred, so every later
            // Contains check re-enumerates the one result GetAll returned.
            IEnumerable<DesignShipmentSetting> includedDesignSetting = _cache.DesignShipmentSettings.GetAll(OFF_Id).Where(x => x.DSS_Show == true);
            // Each subset belongs to one section element name in LoopFindSectionNode; for example,
            // DetailView rows decide what stays inside expanded.
            IEnumerable<DesignShipmentSetting> includedDetailView = includedDesignSetting.Where(x => x.DSS_MDT_Id == (int)MDT_MobileDesignType.DetailView);
            IEnumerable<DesignShipmentSetting> includedSummary = includedDesignSetting.Where(x => x.DSS_MDT_Id == (int)MDT_MobileDesignType.Summary);
            IEnumerable<DesignShipmentSetting> includedPOD = includedDesignSetting.Where(x => x.DSS_MDT_Id == (int)MDT_MobileDesignType.POD);
            IEnumerable<DesignShipmentSetting> includedScan = includedDesignSetting.Where(x => x.DSS_MDT_Id == (int)MDT_MobileDesignType.Scan);
            IEnumerable<DesignShipmentSetting> includedScanDetailView = includedDesignSetting.Where(x => x.DSS_MDT_Id == (int)MDT_MobileDesignType.ScanDetailView);
            IEnumerable<DesignShipmentSetting> includedConsignment = includedDesignSetting.Where(x => x.DSS_MDT_Id == (int)MDT_MobileDesignType.Consignment);
            IEnumerable<DesignShipmentSetting> includedConsignmentSummary = includedDesignSetting.Where(x => x.DSS_MDT_Id == (int)MDT_MobileDesignType.ConsignmentSummary);

            var xMasterDesign = XDocument.Parse(template);

            LoopFindSectionNode(xMasterDesign.Root, OFF_Id, includedDetailView, includedSummary, includedPOD, includedScan, includedScanDetailView, includedConsignment, includedConsignmentSummary);

            var mobileDataSettings = _serverMobileDataSetting.GetAll(OFF_Id);
            // The name lookup ignores case; an existing row has its value overwritten, and only
            // when none is found is a new one created for this OFF_Id.
            var mobileDataSettingModified = mobileDataSettings.FirstOrDefault(m => string.Compare(m.MSE_Name, "App.CyritiaDriver.MasterDesign.Modified", true) == 0);
            if (mobileDataSettingModified == null)
            {
                mobileDataSettingModified = new MobileDataSetting();
                mobileDataSettingModified.OFF_Id = OFF_Id;
                mobileDataSettingModified.MSE_Name = "App.CyritiaDriver.MasterDesign.Modified";
            }
            // Stores the whole pruned document as text, including sections that needed no change.
            mobileDataSettingModified.MSE_Value = xMasterDesign.ToString();

            _serverMobileDataSetting.Save(mobileDataSettingModified);
        }

        /// <summary>
        /// Walks the children of root, recursing only through designs and design elements; each
        /// section element found is filtered by LoopNodes with the subset for its type, so a
        /// section nested under any other element is not reached.
        /// </summary>
        private void LoopFindSectionNode(XElement root, int OFF_Id, IEnumerable<DesignShipmentSetting> includedDetailView, IEnumerable<DesignShipmentSetting> includedSummary, IEnumerable<DesignShipmentSetting> includedPOD, IEnumerable<DesignShipmentSetting> includedScan, IEnumerable<DesignShipmentSetting> includedScanDetailView, IEnumerable<DesignShipmentSetting> includedConsignment, IEnumerable<DesignShipmentSetting> includedConsignmentSummary)
        {
            foreach (var item in root.Elements())
            {
                var itemName = item.Name.ToString();
                // XName.ToString puts any namespace in braces before the local name, so only
                // elements without a namespace match these cases.
                switch (itemName)
                {
                    // check next step
                    case "designs":
                    case "design":
                        // Recurses into each designs or design element, and siblings after it
                        // are processed as well.
                        LoopFindSectionNode(item, OFF_Id, includedDetailView, includedSummary, includedPOD, includedScan, includedScanDetailView, includedConsignment, includedConsignmentSummary);
                        break;
                    case "expanded":
                        LoopNodes(item, includedDetailView);
                        break;
                    case "summary":
                        LoopNodes(item, includedSummary);
                        break;
                    case "pod":
                        LoopNodes(item, includedPOD);
                        break;
                    case "scanrows":
                        LoopNodes(item, includedScan);
                        break;
                    case "scandetailrows":
                        LoopNodes(item, includedScanDetailView);
                        break;
                    case "expandedconsignment":
                        LoopNodes(item, includedConsignment);
                        break;
                    case "summaryconsignment":
                        LoopNodes(item, includedConsignmentSummary);
                        break;
                    // Unknown elements at this level stay unchanged and are not searched deeper.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Zero-width split after each ',' or '|', which keeps the delimiter at the end of its
        /// piece: "a,b|c" gives "a,", "b|" and "c".
        /// </summary>
        [GeneratedRegex(@"(?<=[,|])")]
        private static partial Regex AfterCommaOrBarRegex();
        /// <summary>
        /// Returns false when the element should be dropped because its condition refers only to
        /// settings that are not shown. Each '$'-marked piece is checked by its first word,
        /// stripped of '$' and '!', against the shown property names with underscores read as dots.
        /// A piece that does not match is cut out of the condition together with its trailing
        /// delimiter. Example: "$Note.Text != '',$Order.Ref == 'x'" with only Order_Ref shown loses
        /// "$Note.Text != ''," and becomes " Order.Ref == 'x'" after the '$' swap.
        /// </summary>
        private static bool HandleConditions(XElement root, IEnumerable<DesignShipmentSetting> included)
        {
            string? condition = root.Attribute("condition")?.Value;
            // A missing or blank condition keeps the element and leaves the attribute as it is.
            if (string.IsNullOrWhiteSpace(condition))
            {
                return true;
            }

            var splitByOrAndComma = AfterCommaOrBarRegex().Split(condition).ToList();
            // Only pieces that hold a '$' reference are checked; spaces and parentheses at either
            // end are trimmed off, so a removal leaves any brackets in place.
            var mergedProperties = splitByOrAndComma.Where(x => x.Contains('$')).Select(y => y.Trim(' ', '(', ')')).ToList();
            foreach (var item in mergedProperties)
            {
                var splitToFetchOnlyAttribute = item.Split(' ');
                var removedPrefix = splitToFetchOnlyAttribute.FirstOrDefault()?.Trim('$', '!', ' ');

                // A blank name, or a name that is not among the shown properties, falls through to
                // the Replace, which removes every occurrence of that piece.
                if (!string.IsNullOrWhiteSpace(removedPrefix))
                {
                    // should be included, do nothing
                    if (included.Select(x => x.DSP_PropName.Replace("_", ".")).Contains(removedPrefix))
                    {
                        continue;
                    }
                }
                // should not be included, remove from string
                condition = condition.Replace(item, "");
            }

            // If only parentheses and spaces remain, every reference was removed and the element
            // is dropped.
            if (string.IsNullOrWhiteSpace(condition.Trim('(', ')', ' ')))
            {
                return false;
            }

            // '$' markers become spaces, so OverwritePropertyCondition and the stored XML see bare
            // names.
            root.SetAttributeValue("condition", condition.Replace('$', ' '));
            return true;
        }

        /// <summary>
        /// Turns each "EnabledProperties IN name" test into the literal True or False, depending on
        /// whether name, with underscores read as dots, is a shown property. Example:
        /// "EnabledProperties IN Order.Ref|X" with Order_Ref shown becomes "True|X". Other pieces
        /// stay as written, and a blank condition is left alone.
        /// </summary>
        private static void OverwritePropertyCondition(XElement root, IEnumerable<DesignShipmentSetting> included)
        {
            string? condition = root.Attribute("condition")?.Value;
            if (string.IsNullOrWhiteSpace(condition))
            {
                return;
            }

            // Plain split that discards delimiters, unlike AfterCommaOrBarRegex, so each piece is
            // replaced inside the unchanged full condition.
            var splitByOrAndComma = condition.Split(',', '|');
            var conditionsOnlyProperty = splitByOrAndComma.Where(x => x.Contains("EnabledProperties IN"));
            foreach (var item in conditionsOnlyProperty)
            {
                // The name is the text after the last "IN"; Replace then rewrites every occurrence
                // of the whole piece.
                var removedPrefix = item.Split("IN").LastOrDefault()?.Trim();
                if (string.IsNullOrWhiteSpace(removedPrefix)
                    || !included.Select(x => x.DSP_PropName.Replace("_", ".")).Contains(removedPrefix))
                {
                    condition = condition.Replace(item, "False");
                }
                else
                {
                    condition = condition.Replace(item, "True");
                }
            }
            root.SetAttributeValue("condition", condition);
        }

        /// <summary>
        /// Decides from propertiesIncluded whether the element stays: '|' separates alternatives,
        /// ',' joins names that must all hold, and a leading '!' requires the name to be absent.
        /// Names are matched against DSP_PropName as stored, without the underscore-to-dot
        /// conversion used elsewhere. Example: "A,!B|C" keeps the element when A is shown and B is
        /// not, or when C is shown.
        /// </summary>
        private bool HandleIncludedProperties(XElement root, IEnumerable<DesignShipmentSetting> included)
        {
            try
            {
                var includedAttribute = root.Attribute("propertiesIncluded");
                if (includedAttribute == null)
                {
                    // No attribute means no restriction.
                    return true;
                }
                // An alternative left empty after blank names are dropped passes, since All over
                // no names is true, so "A|" always keeps the element.
                return includedAttribute?.Value.Split('|').Select(orSplit => orSplit?.Split(',').Where(andSplit => !string.IsNullOrWhiteSpace(andSplit))
                .Select(andSplitTrim => andSplitTrim.Trim())
                .All(andSplitTrim =>
                {
                    var matchWildCard = andSplitTrim.StartsWith('!');
                    andSplitTrim = andSplitTrim.Trim('!');
                    // == binds tighter than ^, so this evaluates Contains XOR negated.
                    return included.Select(x => x.DSP_PropName).Contains(andSplitTrim) ^ matchWildCard == true; // this is a bool that compares bool with another comparison
                })).Any(result => result == true) ?? false;
            }
            catch (Exception e)
            {
                // Any exception is logged with an empty message and drops the element.
                _cyritiaLogger.LogError(e, "");
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the children of root from the ones that survive filtering, in their original
        /// order; nested containers are handled by recursion, so one call prunes a whole section
        /// subtree.
        /// </summary>
        private void LoopNodes(XElement root, IEnumerable<DesignShipmentSetting> included)
        {
            var newNodes = new List<XElement>();
            foreach (var item in root.Elements())
            {
                // FIELDS THAT MUST BE ON TO SHOW
                if (HandleIncludedProperties(item, included) && HandleConditions(item, included))
                {
                    // Runs only when both checks passed, so the conditions of dropped elements are
                    // left untouched.
                    OverwritePropertyCondition(item, included);
                    var itemName = item.Name.ToString();
                    switch (itemName)
                    {
                        case "seperator":
                        case "separator":
                            newNodes.Add(item);
                            break;
                        case "item":
                            // An item element must carry itemname; without it, Value throws and
                            // nothing here catches the exception.
                            var attr = item.Attribute("itemname");
                            var itemnameValue = attr.Value;
                            // Each comma segment is tested by its trimmed text; quoted literals
                            // and OTHERRESOURCERESOURCE are always kept.
                            foreach (string orSplit in itemnameValue.Split(','))
                            {
                                var andSplit = orSplit;
                                var andSplitTrim = andSplit.Trim();
                                // values set as static with ' ' will always be ommitted
                                if (!(andSplitTrim.StartsWith('\'') && andSplitTrim.EndsWith('\'')))
                                {
                                    // exception for this resource, since the joined parts is one value
                                    if (andSplitTrim != "OTHERRESOURCERESOURCE")
                                    {
                                        // any value that is not part of included
                                        if (!included.Select(x => x.DSP_PropName.Replace("_", ".")).Contains(andSplitTrim))
                                        {
                                            // Every comma-separated segment equal to the untrimmed
                                            // text is emptied; other names are left untouched.
                                            itemnameValue = string.Join(",", itemnameValue.Split(',').Select(part => part == andSplit ? "" : part));
                                        }
                                    }
                                }
                            }

                            // clean up the raw results a bit, to get a better layout for the final result
                            var cleanUpNames = new StringBuilder();
                            // Example: "Order.Ref, 'x', Note.Text" with only Order_Ref shown first
                            // becomes "Order.Ref, 'x'," and then "Order.Ref, 'x'"; spaces inside
                            // kept segments stay.
                            var joinCleanedNames = cleanUpNames.AppendJoin(',', itemnameValue.Split(',').Where(X => !string.IsNullOrWhiteSpace(X))).ToString().Trim(',');
                            // when no properties left afters filtering, just omit
                            if (joinCleanedNames == string.Empty)
                            {
                                // continue moves on to the next child, so the item is not added
                                // and ReplaceNodes removes it.
                                continue;
                            }
                            item.SetAttributeValue("itemname", joinCleanedNames);
                            newNodes.Add(item);
                            break;
                        default:
                            // CHECKS THAT FIELDS MUST BE OFF TO SHOW
                            if (item.Name == "box")
                            {
                                // A headerSpace other than true or false, in any case, names a
                                // property, optionally prefixed with '!'. It is rewritten to True
                                // when that property is shown (or, with '!', when it is not), and
                                // to False otherwise.
                                var headerSpaceAttribute = item.Attribute("headerSpace");
                                if (headerSpaceAttribute != null)
                                {
                                    if (headerSpaceAttribute?.Value.ToLower() != "false")
                                    {
                                        if (headerSpaceAttribute?.Value.ToLower() != "true")
                                        {
                                            var isOffFeature = headerSpaceAttribute.Value.StartsWith('!');
                                            var formatFeatureAttribute = headerSpaceAttribute.Value.Trim('!', ' ');
                                            var temp = included.Select(x => x.DSP_PropName.Replace("_", ".")).Contains(formatFeatureAttribute);
                                            temp = isOffFeature ? !temp : temp;
                                            if (temp)
                                            {
                                                item.SetAttributeValue("headerSpace", "True");
                                            }
                                            else
                                            {
                                                item.SetAttributeValue("headerSpace", "False");
                                            }
                                        }
                                    }
                                }
                            }
                            // dig into deeper lvl to filter properties
                            LoopNodes(item, included);
                            // omit empty tags
                            if (item.HasElements)
                            {
                                // Kept only if some child element survived, so empty containers
                                // and childless elements of other names are dropped.
                                newNodes.Add(item);
                            }
                            break;
                    }
                }
            }

            if (newNodes.Count > 0)
            {
                // remove seperator at the end of list, because otherwise this would display on lva as the last item which is unwanted
                if (newNodes.Last().Name == "seperator" || newNodes.Last().Name == "separator")
                {
                    // Only the final node is checked and removed.
                    newNodes.Remove(newNodes.Last());
                }
            }
            // ReplaceNodes drops every existing child node, text and comments included, then adds
            // the survivors.
            root.ReplaceNodes(newNodes);
        }

        /// <summary>
        /// Stores the services; the converter keeps no other state between calls.
        /// </summary>
        public MobileAppDesignConverter(IMobileDataSetting serverMobileDataSetting, ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _serverMobileDataSetting = serverMobileDataSetting;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }
    }
}
