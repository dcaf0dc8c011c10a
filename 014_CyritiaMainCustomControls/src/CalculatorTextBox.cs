using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls
{
	public class CalculatorTextBox : ImprovedTextBox
	{
		private System.ComponentModel.IContainer components = null;
		bool _equalhandling = false;


		private class CalcLink
		{
			public double Value = 0.0;
			/// <summary>
			/// new ArithMethods() is 0, which is no member. The last link has no following operator
			/// and so matches no case below.
			/// </summary>
			public ArithMethods method = new ArithMethods();
		}

		private enum ArithMethods
		{
			Addition = 1,
			Subtraction,
			Multiplication,
			Division
		}

		public CalculatorTextBox(System.ComponentModel.IContainer Container)
			: this()
		{
			Container.Add(this);
		}

		public CalculatorTextBox()
			: base()
		{
			//This call is required by the Win.Forms Designer.
			InitializeComponent();

			this.Leave += new EventHandler(CalculatorTextBox_Leave);
			this.Enter += new EventHandler(CalculatorTextBox_Enter);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Splits text into links, each holding a number and the operator after it: "2+3*4" gives
		/// (2,+), (3,*), (4,none). Returns null if number text fails to parse.
		/// </summary>
		private System.Collections.ArrayList GetCalcChain(string txt)
		{
			int loop1 = 0;
			string numeric = null;
			bool isMethod = false;
			System.Collections.ArrayList arr = new ArrayList(); // array with  CalcLink class
			CalcLink cLink = new CalcLink();

			try
			{
				for (loop1 = 0; loop1 < txt.Length; loop1++)
				{
					isMethod = true;
					switch (txt.Substring(loop1, 1))
					{
						case ("+"):
							cLink.method = ArithMethods.Addition;
							break;
						case ("-"):
							if (string.IsNullOrEmpty(numeric))
							{
								// A minus with no number text before it is the sign of the next number.
								numeric = numeric + "-";
								isMethod = false;
							}
							else
								cLink.method = ArithMethods.Subtraction;
							break;
						case ("*"):
							cLink.method = ArithMethods.Multiplication;
							break;
						case ("/"):
							cLink.method = ArithMethods.Division;
							break;
						default:
							// Every other character, spaces and letters included, is collected as
							// number text.
							numeric = numeric + txt.Substring(loop1, 1);
							isMethod = false; // not a method
							break;
					}

					// The last character always flushes the pending number.
					if (loop1 == txt.Length - 1)
					{
						isMethod = true; // last char in string
					}

					// A link is added only when an operator or the end of text follows number
					// text. A second operator in a row, other than a minus, overwrites the pending one.
					if (isMethod && Util.IsNumeric(numeric))
					{
						cLink.Value = double.Parse(numeric);
						arr.Add(cLink);
						numeric = "";
						cLink = new CalcLink(); // reset
					}
				}
			}
			catch (Exception)
			{
				return null;
			}
			return arr;
		}

		/// <summary>
		/// Returns true only when an expression was evaluated and the text replaced. Text without a
		/// leading '=' is left alone.
		/// </summary>
		public bool CalculateContents()
		{
			string Calc;
			ArrayList CalcArr = null;
			int i;
			CalcLink fCl;
			CalcLink sCl;
			bool ChangedArr;

			Calc = this.Text;

			if (!Calc.StartsWith("=")) return false;

			Calc = Calc.Substring(1);

			// A lone '=' is cleared without raising TextChanged. The empty chain below then
			// returns false.
			if (Calc.Length == 0)
			{
				_equalhandling = true;
				this.Text = string.Empty;
				_equalhandling = false;
			}
			else if (Util.IsNumeric(Calc))
			{
				this.Text = Calc;
				return false;
			}

			CalcArr = GetCalcChain(Calc);
			if (CalcArr == null || CalcArr.Count == 0) return (false); // error tokenizer

			// Every link but the last holds an operator, so each pass folds one pair: the first *
			// or / from the left, else the first + or -. "2+3*4" goes (2,+)(3,*)(4), then
			// (2,+)(12), then (14).
			while (CalcArr.Count > 1) // chain not finished
			{
				ChangedArr = false;
				// Calculate * and / first
				for (i = 0; i <= CalcArr.Count - 2; i++) // loop all array items (except last item)
				{
					fCl = (CalcLink)CalcArr[i];     // from array
					sCl = (CalcLink)CalcArr[i + 1]; // next in array

					if (fCl.method == ArithMethods.Multiplication)
					{
						fCl.Value = fCl.Value * sCl.Value;
						fCl.method = sCl.method;
						CalcArr.RemoveAt(i + 1); // remove item after "fcl"
						ChangedArr = true;
						break;
					}
					else if (fCl.method == ArithMethods.Division)
					{
						fCl.Value = fCl.Value / sCl.Value;
						fCl.method = sCl.method;
						CalcArr.RemoveAt(i + 1); // remove item after "fcl"
						ChangedArr = true;
						break;
					}
				}
				if (!ChangedArr)
				{
					// Calculate + and - last
					for (i = 0; i <= CalcArr.Count - 2; i++)
					{
						fCl = (CalcLink)CalcArr[i];
						sCl = (CalcLink)CalcArr[i + 1];

						if (fCl.method == ArithMethods.Addition)
						{
							fCl.Value = fCl.Value + sCl.Value;
							fCl.method = sCl.method;
							CalcArr.RemoveAt(i + 1);
							ChangedArr = true;
							break;
						}
						else if (fCl.method == ArithMethods.Subtraction)
						{
							fCl.Value = fCl.Value - sCl.Value;
							fCl.method = sCl.method;
							CalcArr.RemoveAt(i + 1);
							ChangedArr = true;
							break;
						}
					}
				}
			}

			// the only final item left in the chain is the solution
			fCl = (CalcLink)CalcArr[0];
			this.Text = Convert.ToString(fCl.Value);
			this.SelectionStart = this.Text.Length; // set cursor at end
			return (true);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Other keys never reach the base handler. KeyUp is raised only for Return presses
			// that were not calculated.
			if (e.KeyCode == Keys.Return || e.KeyCode == (Keys.Return))
			{
				if (CalculateContents())
					e.Handled = true;
				else
					base.OnKeyUp(e);    // pass to low-level
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
		}

		private void CalculatorTextBox_Enter(object sender, EventArgs e)
		{
			// An empty box gets a leading '=' on entry, without raising TextChanged.
			if (this.Text == string.Empty)
			{
				_equalhandling = true;
				this.Text = "=" + this.Text;
				_equalhandling = false;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			// Suppresses TextChanged while the control rewrites its own '=' prefix.
			if (_equalhandling) return;
			base.OnTextChanged(e);
		}

		private void CalculatorTextBox_Leave(object sender, EventArgs e)
		{
			CalculateContents();
		}
	}
}
