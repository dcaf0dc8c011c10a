using System;
using System.Windows.Markup;
using Cyritia.Main.Common;

namespace Cyritia.Main.CustomControls.MarkupExtensions {
    /// <summary>
    /// Same as GetTerminologyNoAmp, but trailing dots are also stripped, for example "Save
    /// &amp;As..." becomes "Save As".
    /// </summary>
    public class GetTerminologyNoAmpNoDots : MarkupExtension {
        /// <summary>
        /// Tag
        /// </summary>
        [ConstructorArgument("Tag")]
        public string Tag { get; set; }

        /// <summary>
        /// GetTerminologyNoAmpNoDots class constructor.
        /// </summary>
        /// <param name="currentTag"></param>
        public GetTerminologyNoAmpNoDots(string currentTag) {
            Tag = currentTag;
        }

		/// <summary>
		/// GetTerminologyNoAmpNoDots class constructor.
		/// </summary>
		public GetTerminologyNoAmpNoDots() : base() {
		}

		/// <summary>
		/// ProvideValue is called by WPF
		/// </summary>
		/// <param name="serviceProvider">provides services for extensions</param>
		/// <returns></returns>
		public override object ProvideValue(IServiceProvider serviceProvider) {

            // TrimEnd removes every trailing dot, not only an ellipsis. Dots inside the text are
            // kept.
            return TerminologyProvider.GetTerminology(Tag).Replace("&", "").TrimEnd('.');
        }
    }
}
