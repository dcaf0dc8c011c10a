/*
 * Loads the terminology entries for one language from text files embedded in this assembly.
 * Entries missing from that language are filled in from a fallback language, marked with a leading
 * asterisk. The entries are then overwritten by per-office custom values fetched through the
 * server IDynamicTerminology. GetTerminologyFromResource parses each "tag=value" or
 * "tag:format=value" line into a dictionary keyed by the full left-hand side, and GetValues merges
 * those dictionaries by that key.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Terminology;

namespace Cyritia.Main.Common
{
    [ClassAccess(Model.Tables.AOB_AccessObject.RouteOptimizerSetting)]
    public class TerminologyLoader : ITerminologyLoader
    {
        protected readonly Server.Interfaces.IDynamicTerminology _serverDynamicTerminology;
        /// <summary>
        /// The value is split off at the first '=' only, so values may themselves contain '='.
        /// </summary>
        private static readonly char[] separator = new[] { '='};


        /// <summary>
        /// Two-argument calls bind to this overload, because C# prefers a candidate that needs no
        /// defaulted parameter.
        /// </summary>
        public List<Utility.Terminology.DynamicTerminologyEntry> GetValues(int OFF_Id, int DTT_Id) => GetValues(OFF_Id, DTT_Id, false);
        public List<Utility.Terminology.DynamicTerminologyEntry> GetValues(int OFF_Id, int DTT_Id, bool noFallbackOrCustom = false)
        {
            string terminologyFile;
            string fallbackFile;
            // Swedish and English have no fallback file. Finnish and Estonian fall back to
            // English, and Norwegian and Danish fall back to Swedish.
            switch (DTT_Id)
            {
                case (int)Model.Tables.DTT_Terminology.Swedish:
                    terminologyFile = "terminology_sv.txt";
                    fallbackFile = "";
                    break;
                case (int)Model.Tables.DTT_Terminology.English:
                    terminologyFile = "terminology_en.txt";
                    fallbackFile = "";
                    break;
                case (int)Model.Tables.DTT_Terminology.Finnish:
                    terminologyFile = "terminology_fi.txt";
                    fallbackFile = "terminology_en.txt";
                    break;
                case (int)Model.Tables.DTT_Terminology.Estonian:
                    terminologyFile = "terminology_ee.txt";
                    fallbackFile = "terminology_en.txt";
                    break;
                case (int)Model.Tables.DTT_Terminology.Norwegian:
                    terminologyFile = "terminology_no.txt";
                    fallbackFile = "terminology_sv.txt";
                    break;
                case (int)Model.Tables.DTT_Terminology.Danish:
                    terminologyFile = "terminology_da.txt";
                    fallbackFile = "terminology_sv.txt";
                    break;
                default:
                    // An unsupported language id returns null, not an empty list.
                    return null;
            }

            terminologyFile = "Cyritia.Main.Common.Resources." + terminologyFile;

            var pairs = this.GetTerminologyFromResource(terminologyFile);

            // When noFallbackOrCustom is true, only the primary file's entries are returned and
            // the server is never called.
            if (!noFallbackOrCustom)
            {
                // not so nice to hard code the asembly name, but should work ok
                var fallback = new Dictionary<string, Utility.Terminology.DynamicTerminologyEntry>();

                // With no fallback file the dictionary stays empty, so the merge loop below adds
                // nothing.
                if (fallbackFile.Length > 0)
                {
                    fallbackFile = "Cyritia.Main.Common.Resources." + fallbackFile;
                    fallback = this.GetTerminologyFromResource(fallbackFile);
                }

                // what is missing from the list in the terminology, pick up from the fallback list
                foreach (string tag in fallback.Keys.Except(pairs.Keys))
                {
                    // re-use the DynamicTerminologyEntry
                    var w = fallback[tag];
                    // For example, if the Finnish file lacks "Save" but the English file has
                    // "Save=Save", the result holds "*Save". Mutating the entry is harmless
                    // because the fallback dictionary is built fresh on every call.
                    w.DTV_Value = "*" + w.DTV_Value;
                    pairs.Add(tag, w);
                }

                // if we have customized the terminology, overwrite what we have
                var customList = _serverDynamicTerminology.GetCustomValues(OFF_Id, DTT_Id);

                foreach (var rec in customList)
                {
                    var name = rec.DTU_Tag;
                    // The key is rebuilt in the same "tag:format" shape the parser uses. For
                    // example, tag "Date" with format "short" matches "Date:short".
                    if (rec.DTU_Format.Length > 0)
                    {
                        name = name + ":" + rec.DTU_Format;
                    }
                    // A custom value whose key is absent is ignored, so customization only
                    // overrides entries and never adds them. Overriding a fallback entry also
                    // drops its asterisk.
                    if (pairs.TryGetValue(name, out var val))
                    {
                        val.DTV_Value = rec.DTU_Value;
                    }
                }
            }

            return pairs.Values.ToList();
        }

        // reading in DynamicTerminologyEntry values from one of the terminology_xx.txt files
        private Dictionary<string, Utility.Terminology.DynamicTerminologyEntry> GetTerminologyFromResource(string resourceName)
        {
            var myList = new Dictionary<string, Utility.Terminology.DynamicTerminologyEntry>();
            // GetType() returns the runtime type, so a subclass defined in another assembly would
            // look for the resources in that assembly.
            var _assembly = Assembly.GetAssembly(this.GetType());
            // An unknown resource name makes GetManifestResourceStream return null, and the
            // StreamReader constructor then throws ArgumentNullException.
            using (Stream stream = _assembly.GetManifestResourceStream(resourceName))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    var line = reader.ReadLine();
                    while (line != null)
                    {
                        var s = line.Split(separator, 2);
                        // Lines without '=' are skipped.
                        if (s.Length == 2)
                        {
                            // Only the first two colon segments feed the tag and format, but the
                            // key keeps the whole left side. For example, "a:b:c=v" becomes tag
                            // "a", format "b" and key "a:b:c".
                            var x = s[0].Split(':');
                            Utility.Terminology.DynamicTerminologyEntry w;
                            if (x.Length > 1)
                            {
                                w = new Utility.Terminology.DynamicTerminologyEntry
                                {
                                    DTV_Tag = x[0], DTV_Format = x[1], DTV_Value = s[1], DTV_LinkTag = "", DTV_ValueTag = ""
                                };
                            }
                            else
                            {
                                w = new Utility.Terminology.DynamicTerminologyEntry
                                {
                                    DTV_Tag = s[0], DTV_Value = s[1], DTV_Format = "", DTV_LinkTag = "", DTV_ValueTag = ""
                                };
                            }
                            // The indexer is used, so a later line with the same key replaces an
                            // earlier one instead of throwing.
                            myList[s[0]] = w;
                        }
                        line = reader.ReadLine();
                    }
                }
            }

            return myList;
        }

        public TerminologyLoader(Server.Interfaces.IDynamicTerminology serverDynamicTerminology)
        {
            _serverDynamicTerminology = serverDynamicTerminology;
        }
    }
}
