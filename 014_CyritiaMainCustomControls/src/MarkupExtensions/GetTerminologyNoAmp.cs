using System;
using System.Windows.Markup;
using Cyritia.Main.Common;

namespace Cyritia.Main.CustomControls.MarkupExtensions {
    /// <summary>
    /// Markup extension that returns a terminology string with its access-key ampersands removed,
    /// for places where a mnemonic marker would otherwise show as a literal character.
    /// </summary>
    public class GetTerminologyNoAmp : MarkupExtension {
        /// <summary>
        /// Tag
        /// </summary>
        [ConstructorArgument("Tag")]
        public string Tag { get; set; }

        /// <summary>
        /// GetTerminologyNoAmp class constructor.
        /// </summary>
        /// <param name="currentTag"></param>
        public GetTerminologyNoAmp(string currentTag) {
            Tag = currentTag;
        }

		/// <summary>
		/// GetTerminologyNoAmp class constructor.
		/// </summary>
		public GetTerminologyNoAmp() : base() {
		}

        /// <summary>
		/// ProvideValue is called by WPF
		/// </summary>
		/// <param name="serviceProvider">provides services for extensions</param>
		/// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            // Every "&" is removed, including one that was meant as a literal character, for
            // example "A&&B" becomes "AB".
            return TerminologyProvider.GetTerminology(Tag).Replace("&", "");
        }
    }
}
