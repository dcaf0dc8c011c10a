/*
 * Holds terminology texts, loaded through a loader for one OFF_Id and DTT_Id pair and grouped per
 * tag into bags. Each bag has a neutral text plus optional texts keyed by format. Lookups of
 * unknown tags return the tag itself. A bag with a link tag or value tag is resolved lazily on its
 * first lookup and the result is cached in the bag. Bags implement IFormattable, so a placeholder
 * such as {0:x} in a format string selects the bag's text stored under format "x".
 */
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Utility.Terminology
{
    public class DynamicTerminology
    {
        private readonly ConcurrentDictionary<string, TerminologyBag> _entries = [];

        private readonly ITerminologyLoader _loader;

        /// <summary>
        /// The loader reads this only inside LoadTerminology, so changing it afterwards has no
        /// effect until the next load.
        /// </summary>
        private int mOFF_Id;

        private readonly int mDTT_Id;

        private bool _completelyLoaded;

        public bool IsCompletelyLoaded => _completelyLoaded;

        public int OFF_Id
        {
            get => mOFF_Id;
            set => mOFF_Id = value;
        }

        public int DTT_Id => mDTT_Id;

        public DynamicTerminology(ITerminologyLoader loader, int OFF_Id, int DTT_Id)
        {
            _loader = loader;
            mOFF_Id = OFF_Id;
            mDTT_Id = DTT_Id;
        }

        public DynamicTerminology(ITerminologyLoader loader)
        {
            _loader = loader;
        }


        public string this[string tag]
        {
            get
            {
                return GetValue(tag);
            }
        }

        /// <summary>
        /// With nothing loaded, or DTT_Id 99, the tag and the comma-joined fields are returned
        /// instead: ("Hello", 1, 2) gives "Hello 1,2". Otherwise the tag's text is the format
        /// string, and string.Format throws FormatException if its braces are malformed or refer
        /// past the given fields.
        /// </summary>
        public string GetValueWithParam(string Tag, params object[] fields)
        {
            if (_entries.IsEmpty || DTT_Id == 99)
            {
                return Tag + " " + string.Join(',', fields);
            }
            string format = GetValue(Tag);
            object[] fieldValues = fields.Select(field => GetParamValue(field)).ToArray();
            return string.Format(format, fieldValues);
        }

        /// <summary>
        /// A bag is returned instead of its text so that string.Format calls its
        /// IFormattable.ToString with the placeholder's format.
        /// </summary>
        private object GetParamValue(object field)
        {
            if (field is string result && _entries.TryGetValue(result, out TerminologyBag? terminologyBag))
            {
                return terminologyBag;
            }

            return field;
        }

        public string GetValue(string tag, List<string>? insidetags = null)
        {
            if (string.IsNullOrEmpty(tag))
            {
                return string.Empty;
            }

            if (!_entries.TryGetValue(tag, out TerminologyBag? value))
            {
                return tag;
            }

            string text;
            if (!value.ValueResolved)
            {
                if (value.LinkTag.Length > 0)
                {
                    // The list holds the chain of tags being resolved, which stops link cycles.
                    // Example: A links to B and B links to A. GetValue(A) adds A, then GetValue(B)
                    // adds B. The nested GetValue(A) finds A already listed and uses the text "A",
                    // so both A and B cache "A".
                    insidetags ??= [];
                    if (insidetags.Contains(tag))
                    {
                        text = tag;
                    }
                    else
                    {
                        insidetags.Add(tag);
                        text = GetValue(value.LinkTag, insidetags);
                    }
                }
                else
                {
                    // Without a link, the bag's own text is used: the neutral text, else the first
                    // formatted text, else the tag.
                    text = value.ToString();
                }

                // The text is then treated as a format whose {0} becomes the value tag's bag. If
                // the value tag is not loaded, {0} becomes the value tag's name.
                if (value.ValueTag.Length > 0)
                {
                    if (_entries.TryGetValue(value.ValueTag, out TerminologyBag? value2))
                    {
                        text = string.Format(text, value2);
                    }
                    else
                    {
                        text = string.Format(text, value.ValueTag);
                    }
                }

                // Later lookups return this cached text directly. A reload does not reset
                // ValueResolved.
                value.NeutralValue = text;
                value.ValueResolved = true;
            }

            return value.ToString();
        }

        /// <summary>
        /// The loaded flag stays false when the loader returns null, and existing entries are kept.
        /// Loaded entries are merged into existing ones, not replacing them.
        /// </summary>
        public void LoadTerminology(bool noFallbackOrCustom = false)
        {
            _completelyLoaded = false;
            Stopwatch stopwatch = new();
            stopwatch.Start();
            List<DynamicTerminologyEntry>? value = _loader.GetValues(mOFF_Id, mDTT_Id, noFallbackOrCustom);
            if (value is null)
            {
                return;
            }

            StoreEntries(value);
            _completelyLoaded = true;
        }

        /// <summary>
        /// The first entry for a tag creates its bag, taking that entry's link and value tags.
        /// Later entries with the same tag only add texts: an empty format sets the neutral text,
        /// any other sets that format's text, and a repeated format keeps the last one.
        /// </summary>
        private void StoreEntries(List<DynamicTerminologyEntry> entries)
        {
            foreach (DynamicTerminologyEntry entry in entries)
            {
                if (!_entries.TryGetValue(entry.DTV_Tag, out TerminologyBag? value))
                {
                    value = new TerminologyBag(entry.DTV_Tag, entry.DTV_LinkTag, entry.DTV_ValueTag);
                    _entries[entry.DTV_Tag] = value;
                }

                if (entry.DTV_Format.Length > 0)
                {
                    value.FormattedValues[entry.DTV_Format] = entry.DTV_Value;
                }
                else
                {
                    value.NeutralValue = entry.DTV_Value;
                }
            }
        }

        public int ContentCount => _entries.Count;

        private class TerminologyBag : IFormattable
        {
            private string? _neutralValue;

            private Dictionary<string, string>? __formatedValues;

            /// <summary>
            /// Lets ToString and the format lookup check for formatted texts without the getter
            /// allocating an empty dictionary.
            /// </summary>
            private bool _formatedValuesExist;

            public string Tag { get; set; }

            public string LinkTag { get; set; }

            public string ValueTag { get; set; }

            public bool ValueResolved { get; set; }

            internal string NeutralValue
            {
                set
                {
                    _neutralValue = value;
                }
            }

            public Dictionary<string, string> FormattedValues
            {
                get
                {
                    if (__formatedValues is null)
                    {
                        __formatedValues = [];
                        _formatedValuesExist = true;
                    }

                    return __formatedValues;
                }
            }

            public TerminologyBag(string tag, string linkTag, string valueTag)
            {
                Tag = tag;
                LinkTag = linkTag ?? string.Empty;
                ValueTag = valueTag ?? string.Empty;
                // With neither tag set there is nothing to resolve, so GetValue returns the stored
                // text at once.
                if (string.IsNullOrEmpty(linkTag) && string.IsNullOrEmpty(valueTag))
                {
                    ValueResolved = true;
                }
            }

            public override string ToString()
            {
                if (_neutralValue is not null)
                {
                    return _neutralValue;
                }

                if (_formatedValuesExist && FormattedValues.Count > 0)
                {
                    return FormattedValues.Values.First();
                }

                return Tag;
            }

            /// <summary>
            /// Falls back to the plain ToString order when the format is null or has no text of its
            /// own.
            /// </summary>
            public string ToString(string? format, IFormatProvider? formatProvider)
            {
                return format is not null && _formatedValuesExist && FormattedValues.TryGetValue(format, out string? value) ? value : ToString();
            }
        }
    }
}
