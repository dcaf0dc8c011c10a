using System;
using System.Windows.Markup;
using Cyritia.Main.Common;

namespace Cyritia.Main.CustomControls.MarkupExtensions {
    /// <summary>
    /// GetCompoundTerminology class
    /// </summary>
    public class GetCompoundTerminology : MarkupExtension {
        /// <summary>
        /// Tag
        /// </summary>
        [ConstructorArgument("Tag")]
        public string Tag { get; set; }

        /// <summary>
        /// Param
        /// </summary>
        [ConstructorArgument("Param")]
        public string Param { get; set; }

        /// <summary>
        /// GetCompoundTerminology class constructor.
        /// </summary>
        /// <param name="currentTag"></param>
        /// <param name="currentParam"></param>
        public GetCompoundTerminology(string currentTag, string currentParam) {
            // Both values are positional in XAML, so the tag comes first and the parameter second.
            Tag = currentTag;
            Param = currentParam;
        }

        /// <summary>
        /// GetCompoundTerminology class constructor.
        /// </summary>
        public GetCompoundTerminology() : base() {
        }


        /// <summary>
        /// ProvideValue is called by WPF
        /// </summary>
        /// <param name="serviceProvider">provides services for extensions</param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            // The parameter is always wrapped in an array, even when it is null or empty.
            // GetTerminology handles that case differently.
            return TerminologyProvider.GetCompoundTerminology(Tag, new string[] { Param });
        }
    }
}
