using System;
using System.Windows.Markup;
using Cyritia.Main.Common;

namespace Cyritia.Main.CustomControls.MarkupExtensions {
    /// <summary>
	/// GetCaption class
	/// </summary>
	public class GetCaption : MarkupExtension {
        /// <summary>
        /// Tag
        /// </summary>
        [ConstructorArgument("Tag")]
        public string Tag { get; set; }
 
        /// <summary>
        /// GetCaption class constructor.
        /// </summary>
        /// <param name="currentTag"></param>
        public GetCaption(string currentTag) {
            // Lets XAML pass the tag as a positional argument, for example {GetCaption SomeTag}.
            Tag = currentTag;
        }

		/// <summary>
		/// GetCaption class constructor.
		/// </summary>
		public GetCaption() : base() {
		}

		/// <summary>
		/// ProvideValue is called by WPF
		/// </summary>
		/// <param name="serviceProvider">provides services for extensions</param>
		/// <returns></returns>
		public override object ProvideValue(IServiceProvider serviceProvider) {
            // Looks the caption up each time WPF evaluates the markup, so the value reflects the
            // captions loaded at that moment.
            return TerminologyProvider.GetCaption(Tag);
        }

    }
}
