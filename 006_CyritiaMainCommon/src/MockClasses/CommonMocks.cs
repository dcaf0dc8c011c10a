/*
 * Test doubles for the common UI service interfaces, so code that needs dialogs, progress bars, UI
 * refresh or grid export can run without any window. The message box mock shows nothing: it
 * records the texts it is given and answers every query with one configurable result. The progress
 * bar mock only keeps its values in properties and never reports a user cancel. The other mocks
 * have empty method bodies.
 */
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Common.ProgressBar;

namespace Cyritia.Main.Common.MockClasses
{
	public class AllowUIUpdateMock : AllowUIUpdate.IAllowUIUpdate
	{
		public void AllowUIToUpdate()
		{
		}
	}

	public class MessageboxDialogServiceMock : IMessageboxDialogService
	{
		/// <summary>
		/// Returned by QuerySaveChanges and by every Show overload, so a test sets the user's
		/// answer here; the parameterless constructor sets it to Yes.
		/// </summary>
		public MyMessageBoxResult ReturnValue {get; set;}

		/// <summary>
		/// Counts only the two DisplayErrorMessage overloads, while ErrorMessages also collects
		/// texts from DisplayMessage, DisplayValidationMessage and DisplayWarning, so the list can
		/// grow longer than this counter.
		/// </summary>
		public int ErrorMessageCounter { get; set; }
		public List<string> ErrorMessages { get; set; }

		public MessageboxDialogServiceMock() 
		{
			ReturnValue = MyMessageBoxResult.Yes;
			ErrorMessages = [];
		}

		public MessageboxDialogServiceMock(MyMessageBoxResult returnValue)
		{
			ReturnValue = returnValue;
			ErrorMessages = [];
		}

		/// <summary>
		/// The exception is not looked at; only the message text is recorded.
		/// </summary>
		public void DisplayErrorMessage(ref Exception exception, string errorMessage)
		{
			ErrorMessageCounter++;
			ErrorMessages.Add(errorMessage);
		}

		public void DisplayErrorMessage(string errorMessage)
		{
			ErrorMessageCounter++;
			ErrorMessages.Add(errorMessage);
		}

		public void DisplayMessage(string message, string caption)
		{
			ErrorMessages.Add(message);
		}

		public void DisplayValidationMessage(string message)
		{
			ErrorMessages.Add(message);
		}

		public void DisplayWarning(string message, string caption)
		{
			ErrorMessages.Add(message);
		}

		/// <summary>
		/// Records nothing, so neither ErrorMessages nor the counter shows that this was called.
		/// </summary>
		public void NoAccessMessage()
		{
		}

		public MyMessageBoxResult QuerySaveChanges()
		{
			return ReturnValue;
		}

		public MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button, MyMessageBoxImage icon, MyMessageBoxResult defaultResult, MyMessageBoxOptions options)
		{
			return ReturnValue;

		}

		public MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button, MyMessageBoxImage icon, MyMessageBoxResult defaultResult)
		{
			return ReturnValue;
		}

		public MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button, MyMessageBoxImage icon)
		{
			return ReturnValue;
		}

		public MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button)
		{
			return ReturnValue;
		}

		public MyMessageBoxResult Show(string messageBoxText, string caption)
		{
			return ReturnValue;
		}

		public MyMessageBoxResult Show(string messageBoxText)
		{
			return ReturnValue;
		}
	}

	public class ProgressBarDialogMock : IProgressBarDialog
	{
		public int MinValue { get; set; }
		public int MaxValue { get; set; }
		public int Value { get; set; }
		public int StepValue { get; set; }
		public bool Cancel { get; set; }
		public string Caption { get; set; }
		public string Message { get; set; }
		public bool UserCancelEnabled { get; set; }
		public bool UserOkEnabled { get; set; }
		public bool ShowMessageWithNumbers { get; set; }

		/// <summary>
		/// Hard-wired to false and not tied to Cancel, so code that polls it for a user cancel
		/// keeps going.
		/// </summary>
		public bool UserCancelled{get {return false;}}

		public void Close()
		{
		}

		/// <summary>
		/// Adds without clamping to MaxValue: with Value 9 and MaxValue 10, IncreaseValue(3) gives
		/// 12.
		/// </summary>
		public void IncreaseValue(int steps = 1)
		{
			Value += steps;
		}

		public void ResetValues()
		{
		}

		public void SetProgress(int currentValue)
		{
			Value = currentValue;
		}

		public void SetValue(int value, int? maxValue = null)
		{
			Value = value;
			// A null maxValue keeps the current maximum: SetValue(5) leaves MaxValue as it is,
			// while SetValue(5, 20) sets it to 20.
			MaxValue = maxValue ?? MaxValue;
		}

		public void Show(bool topmost = false)
		{
		}

		public void WindowClosed()
		{
		}

        public void Activate(bool topmost = false)
        {
        }
    }
	public class RadGridExcelExportMock : IRadGridExcelExport
	{
		public void ExportToExcel(object radGridView)
		{
		}
	}
}
