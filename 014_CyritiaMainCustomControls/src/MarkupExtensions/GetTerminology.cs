using System;
using System.Windows.Markup;
using Cyritia.Main.Common;


namespace Cyritia.Main.CustomControls.MarkupExtensions {
	/// <summary>
	/// GetTerminology class
	/// </summary>
	public class GetTerminology : MarkupExtension {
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
        /// GetTerminology class constructor.
        /// </summary>
        /// <param name="currentTag"></param>
        public GetTerminology(string currentTag) {
            Tag = currentTag;
        }

        /// <summary>
        /// GetTerminology class constructor.
        /// </summary>
        /// <param name="currentTag"></param>
        /// <param name="currentParam"></param>
        public GetTerminology(string currentTag, string currentParam) {
            Tag = currentTag;
            Param = currentParam;
        }

		/// <summary>
		/// GetTerminology class constructor.
		/// </summary>
		public GetTerminology() : base() {
		}

		/// <summary>
		/// ProvideValue is called by WPF
		/// </summary>
		/// <param name="serviceProvider">provides services for extensions</param>
		/// <returns></returns>
		public override object ProvideValue(IServiceProvider serviceProvider) {
            // An empty or null parameter falls through to the plain lookup, so {GetTerminology
            // Tag, ""} behaves the same as {GetTerminology Tag}.
            if (!string.IsNullOrEmpty(Param)) {

                return TerminologyProvider.GetTerminology(Tag, new string[] {Param});
            }
            // Used both by the one-argument constructor and when no parameter was given.
            return TerminologyProvider.GetTerminology(Tag);
        }

    }
}
