/*
 * A combo entry describing one search choice: the label it shows through ToString, plus a Mode
 * number, a WildChars flag and a MinLength value. All are given to the constructor, and only the
 * label stays fixed afterwards.
 */
namespace Cyritia.Main.CustomControls
{
	public class CboItemSearchOption : ImprovedComboBoxItem
	{
		private readonly string mText;
		private int mMode;
		private bool mWildChars;
		private int mMinLength;

		public int Mode
		{
			get => mMode;
			set => mMode = value;
		}

		public bool WildChars
		{
			get => mWildChars;
			set => mWildChars = value;
		}

		public int MinLength
		{
			get => mMinLength;
			set => mMinLength = value;
		}

		public override string ToString()
		{
			return mText;
		}

		public CboItemSearchOption(string Text, int Mode, bool WildChars, int MinLength) : base(Text, true)
		{
			mText = Text;
			mWildChars = WildChars;
			mMode = Mode;
			mMinLength = MinLength;
		}
	}
}
