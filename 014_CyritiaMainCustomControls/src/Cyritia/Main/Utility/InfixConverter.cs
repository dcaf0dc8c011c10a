/*
 * A WPF value converter that evaluates an arithmetic string with + - * /, parentheses and decimal
 * numbers, and returns the result as a string. A shunting-yard pass uses Precedence to put the
 * tokens into postfix order in outputQueue. A value stack then evaluates that queue with
 * Operator.Evaluate. Negative results are clamped to 0, errors are logged and the input value is
 * returned, and ConvertBack passes values through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace Cyritia.Main.Utility
{
	/// <summary>
	/// Converts an infix expression to a result
	/// </summary>
	/// <example>
	/// The following Application.Resources allows to use the CalculatedConverter
	/// <code language="noformat">
	/// &lt;Application.Resources &gt;
	///		&lt;common:InfixConverter x:Key="CalculatedConverter"/&gt;
	/// &lt;/Application.Resources &gt;
	/// </code>
	/// To calculate "2+2" result, you would do :
	/// <code language="C#">
	/// Converter={Binding (...}, Converter={StaticResource CalculatedConverter}, ConverterParameter=true}
	/// </code>
	/// </example>
	public class InfixConverter : IValueConverter
	{

		/// <summary>
		/// Evaluate th input expression and returns the result as a string
		/// </summary>
		/// <param name="expression">Expression to evaluate</param>
		/// <param name="forcePositiveResult">Not used; a negative result is always converted to 0.0</param>
		/// <returns></returns>
		private static string EvaluateInfixExpression(string expression, bool forcePositiveResult)
		{
			List<Token> outputQueue = new List<Token>();
			Stack<Operator> operatorStack = new Stack<Operator>();
			// Matches either one operator or parenthesis character, or a run of digits with '.' or
			// ',' separators. The second branch can match empty text, which the loop below drops,
			// and characters that fit neither, such as letters, are skipped.
			Regex r = new Regex(@"[/\-\+\*\(\)]{1}|[0-9]*((\.|\,)[0-9]*)*");
			List<string> strList = new List<string>();

			//listing tokens
			foreach (Match s in r.Matches(expression.Replace(" ", "")))
			{
				if (s.Value != string.Empty)
				{
					strList.Add(s.Value);
				}
			}

			foreach (string str in strList.ToArray())
			{
				// Only a decimal point in the current culture is allowed, with no sign or
				// thousands separator, so "-" never parses and stays an operator token.
				if (Double.TryParse(str, NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out Double result))
				{
					outputQueue.Add(new Operand(result));
				}
				else
				{
					Operator op = new Operator(str);

					// Operators of equal or higher precedence are popped before pushing, which
					// makes chains left-associative. For example, 8-3-2 gives 8 3 - 2 -, i.e. 3,
					// while 2+3*4 keeps + stacked under * to give 2 3 4 * +, i.e. 14.
					if (op.Value <= Operator.Type.Division)
					{
						while (operatorStack.Count > 0 && Precedence(op.Value, false) <= Precedence(operatorStack.Peek().Value, true))
						{
							outputQueue.Add(operatorStack.Pop());
						}
						operatorStack.Push(op);
					}
					else if (op.Value == Operator.Type.LeftParenthesis)
					{
						operatorStack.Push(op);
					}
					else if (op.Value == Operator.Type.RightParenthesis)
					{
						// Moves everything since the matching '(' to the output and discards the
						// '('; a ')' with no '(' moves all stacked operators out.
						while (operatorStack.Count > 0 && operatorStack.Peek().Value != Operator.Type.LeftParenthesis)
						{
							outputQueue.Add(operatorStack.Pop());
						}
						if (operatorStack.Count > 0)
						{
							operatorStack.Pop();
						}
					}
				}
			}

			while (operatorStack.Count > 0)
			{
				outputQueue.Add(operatorStack.Pop());
			}

			Stack<double> resultStack = new Stack<double>();
			foreach (Token token in outputQueue)
			{
				switch (token.TokenType)
				{
					case Token.Type.Operand:
						resultStack.Push(((Operand)token).Value);
						break;
					case Token.Type.Operator:
						// The right operand is on top, so it is popped first. An operator lacking
						// two operands is skipped, so "-5" yields 5.
						if (resultStack.Count >= 2)
						{
							double result2 = resultStack.Pop();
							double result1 = resultStack.Pop();
							resultStack.Push(((Operator)token).Evaluate(result1, result2));
						}
						break;
				}
			}

			string returnVal = string.Empty;
			if (resultStack.Count > 0)
			{
				double res = resultStack.Pop();
				// Clamped whatever the parameter says, e.g. "2-5" returns "0"; input with no
				// tokens returns an empty string.
				if (res < 0.0)
				{
					res = 0.0;
				}
				returnVal = res.ToString();
			}

			return returnVal;
		}

		private static int Precedence(int i, bool onStack)
		{
			return Precedence((Operator.Type)i, onStack);
		}

		private static int Precedence(Operator.Type o, bool onStack)
		{
			// An open parenthesis on the stack ranks 0, so +, -, * and / (ranks 1 and 2) stop at
			// it; only ')' removes it.
			if (onStack && o == Operator.Type.LeftParenthesis)
			{
				return 0;
			}

			switch (o)
			{
				case Operator.Type.Addition: return 1;
				case Operator.Type.Subtraction: return 1;
				case Operator.Type.Multiplication: return 2;
				case Operator.Type.Division: return 2;
				case Operator.Type.RightParenthesis: return 3;
				case Operator.Type.LeftParenthesis: return 4;
				case Operator.Type.None: return 0;
				default: return 0;
			}
		}

		private abstract class Token
		{
			/// <summary>
			/// Set by each subclass constructor; evaluation switches on it rather than on the
			/// runtime type.
			/// </summary>
			public Type TokenType;

			public enum Type
			{
				Operand,
				Operator
			}

		}

		// Input Tokens
		private class Operator : Token
		{
			public Operator.Type Value;

			public Operator(string s)
				: this(ToOperator(s))
			{
			}

			public Operator(Type ot)
			{
				Value = ot;
				TokenType = Token.Type.Operator;
			}

			public double Evaluate(double i1, double i2)
			{
				switch (Value)
				{
					case Type.Addition:
						return i1 + i2;
					case Type.Subtraction:
						return i1 - i2;
					case Type.Multiplication:
						return i1 * i2;
					case Type.Division:
						// Double division: 1/0 gives infinity, not an exception.
						return i1 / i2;
					default:
						throw new Exception("Cannot evaluate other operand than the arithmetic ones.");
				}
			}

			/// <summary>
			/// Any other string maps to None.
			/// </summary>
			public static Operator.Type ToOperator(string str)
			{
				Operator.Type op = Operator.Type.None;
				switch (str)
				{
					case "+":
						op = Operator.Type.Addition;
						break;
					case "-":
						op = Operator.Type.Subtraction;
						break;
					case "*":
						op = Operator.Type.Multiplication;
						break;
					case "/":
						op = Operator.Type.Division;
						break;
					case "(":
						op = Operator.Type.LeftParenthesis;
						break;
					case ")":
						op = Operator.Type.RightParenthesis;
						break;
				}

				return op;
			}

			public static string ToString(Operator.Type o)
			{
				string op = string.Empty;
				switch (o)
				{
					case Operator.Type.Addition:
						op = "+";
						break;
					case Operator.Type.Subtraction:
						op = "-";
						break;
					case Operator.Type.Multiplication:
						op = "*";
						break;
					case Operator.Type.Division:
						op = "/";
						break;
					case Operator.Type.RightParenthesis:
						op = ")";
						break;
					case Operator.Type.LeftParenthesis:
						op = "(";
						break;
					case Operator.Type.None:
						break;
				}

				return op;
			}

			public override string ToString()
			{
				return this.Value.ToString();
			}

			public enum Type
			{
				None,
				Addition,
				Subtraction,
				Multiplication,
				Division,
				RightParenthesis,
				LeftParenthesis
			}

		}

		private class Operand : Token
		{
			public double Value;

			public Operand(double i)
			{
				Value = i;
				TokenType = Token.Type.Operand;
			}

			public override string ToString()
			{
				return this.Value.ToString();
			}
		}
		
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			try
			{
				// A parameter that is not a bool becomes false; the flag does not change the
				// result.
				bool? forcePositiveResult = parameter as bool? ?? false;

				return EvaluateInfixExpression(value.ToString(), forcePositiveResult.Value);
			}
			catch (Exception ex)
			{
				// Covers a null value as well as evaluation errors; the unconverted value goes
				// back to the binding.
				Util.LogError(ex);
			}
			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}
}
