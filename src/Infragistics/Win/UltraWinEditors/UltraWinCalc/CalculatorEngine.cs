#region Using directives
using System;
using System.Collections;
using System.Globalization;

using Microsoft.VisualBasic;
using Infragistics.Shared;
#endregion Using directives

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>
	/// The CalculatorEngine class performs all of the calculations.
	/// </summary>
	/// <remarks>
	/// <p class="body">The CalculatorEngine class performs all of the calculations. The CalculatorEngine is also responsible for the accumulation of all key button presses. 
	/// </p>
	/// </remarks>
	public class CalculatorEngine
	{
		#region Members

		private bool calculationPerformed = false;
		private ArrayList buttonArrayList = null;
		private string decimalSymbol = ".";
		private Boolean autoDetectDecimalSymbol = true;
		private string groupSymbol = ",";
		private Boolean autoDetectGroupSymbol = true;
		private int groupSize = 3;
		private Boolean digitGrouping = true;
		
		// These are needed when an "=" is used to execute the last pending calculation again.
		CalculatorButton lastUsedPendingCalculationOperator = new CalculatorButton("", CalculatorButtonType.Operator);
		CalculatorButton lastPendingValue = new CalculatorButton("", CalculatorButtonType.Numeric);

		private bool errorHasOccured = false;
		private string errorText = "";
		private const string MemoryValueButtonKey = "0";
		private CalculatorButton memoryValue = new CalculatorButton(MemoryValueButtonKey, CalculatorButtonType.Numeric);
		private int	dummySignValue = 1;
		private CalculatorButton lastButtonPushed = null;
		#endregion Members

		#region Shouldserializers

		/// <summary>
		/// Returns whether to serialize the <see cref="AutoDetectDecimalSymbol"/> property
		/// </summary>
		public bool ShouldSerializeAutoDetectDecimalSymbol()
		{
			// Auto-detect defaults to true, so it is serialized only when turned off.
			return ( false == this.autoDetectDecimalSymbol );
		}

		/// <summary>
		/// Returns whether to serialize the <see cref="AutoDetectGroupSymbol"/> property
		/// </summary>
		public bool ShouldSerializeAutoDetectGroupSymbol()
		{
			return ( false == this.autoDetectGroupSymbol );
		}

		/// <summary>
		/// Returns whether to serialize the <see cref="DigitGrouping"/> property
		/// </summary>
		public bool ShouldSerializeDigitGrouping()
		{
			return ( false == this.digitGrouping );
		}

		/// <summary>
		/// Returns whether to serialize the <see cref="GroupSize"/> property
		/// </summary>
		public bool ShouldSerializeGroupSize()
		{
			return ( this.groupSize != 3 );
		}

		/// <summary>
		/// Returns whether to serialize the <see cref="DecimalSymbol"/> property
		/// </summary>
		public bool ShouldSerializeDecimalSymbol()
		{
            // A fixed symbol is serialized only when it differs from the current culture's
            // separator, which is also what ResetDecimalSymbol sets.
            if (this.autoDetectDecimalSymbol == false)
            {
                NumberFormatInfo ni = CultureInfo.CurrentCulture.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;
                if (ni is NumberFormatInfo && this.decimalSymbol != ni.NumberDecimalSeparator)
                {
                    return true;
                }
            }
            return false;
		}

		/// <summary>
		/// Returns whether to serialize the <see cref="GroupSymbol"/> property
		/// </summary>
		public bool ShouldSerializeGroupSymbol()
		{
            if (this.autoDetectGroupSymbol == false)
            {
                NumberFormatInfo ni = CultureInfo.CurrentCulture.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;
                if (ni is NumberFormatInfo && this.groupSymbol != ni.NumberGroupSeparator)
                {
                    return true;
                }
            }
            return false;
		}
		#endregion //Shouldserializers

		#region ResetMethods

		/// <summary>
		/// Resets the <see cref="DigitGrouping"/> property test
		/// </summary>
		public void ResetDigitGrouping()
		{
			this.digitGrouping = true;
		}

		/// <summary>
		/// Resets the <see cref="AutoDetectDecimalSymbol"/> property test
		/// </summary>
		public void ResetAutoDetectDecimalSymbol()
		{
			this.autoDetectDecimalSymbol = true;
		}

		/// <summary>
		/// Resets the <see cref="AutoDetectGroupSymbol"/> property test
		/// </summary>
		public void ResetAutoDetectGroupSymbol()
		{
			this.autoDetectGroupSymbol = true;
		}

		/// <summary>
		/// Resets the <see cref="GroupSize"/> property test
		/// </summary>
		public void ResetGroupSize()
		{
			this.groupSize = 3;
		}

		/// <summary>
		/// Resets the <see cref="DecimalSymbol"/> property test
		/// </summary>
		public void ResetDecimalSymbol()
		{
            NumberFormatInfo ni = CultureInfo.CurrentCulture.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;
            this.decimalSymbol = ni is NumberFormatInfo ? ni.NumberDecimalSeparator : ".";
		}

		/// <summary>
		/// Resets the <see cref="GroupSymbol"/> property test
		/// </summary>
		public void ResetGroupSymbol()
		{
            NumberFormatInfo ni = CultureInfo.CurrentCulture.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;
            // If no NumberFormatInfo is available this falls back to ".", which is also the
            // decimal symbol's fallback.
            this.groupSymbol = ni is NumberFormatInfo ? ni.NumberGroupSeparator : ".";
		}
		#endregion //ResetMethods

		#region Events
		#region BeforeButtonClicked
		/// <summary>
		/// Executed immediately after a button is pressed by the <see cref="PushButton"/> method.
		/// </summary>
		/// <remarks>This event contains information about the button that was pressed and gives you the opportunity to cancel the instruction.</remarks>
		public event BeforeButtonClickedEventHandler BeforeButtonClicked;
		#endregion BeforeButtonClicked

		#region AfterCalculationComplete

		/// <summary>
		/// Executed after the <see cref="PushButton"/> method has completed its operations.
		/// </summary>
		/// <remarks>Note, this event only gets fired if some kind of calculation is perfromed.</remarks>
		public event System.EventHandler AfterCalculationComplete;

		#endregion AfterCalculationComplete

		#region BeforeCalculatePending
		/// <summary>
		/// Executed immediately before a pending calculation is performed.
		/// </summary>
		/// <remarks>A pending calculation occurs when you press an operator (i.e. +, *, -, /) and then you perform another operator button (i.e. +,*, *, -, etc).</remarks>
		public event BeforeCalculatePendingEventHandler BeforeCalculatePending;
		#endregion BeforeCalculatePending

		#region AfterCalculatePending
		/// <summary>
		/// Executed immediately after a pending calculation is performed.
		/// </summary>
		/// <remarks>A pending calculation occurs when you press an operator (i.e. +, *, -, /) and then you perform another operator button (i.e. +,*, *, -, etc). Canceling this event is an invalid operation.</remarks>
		public event System.EventHandler AfterCalculatePending;
		#endregion AfterCalculatePending

		#region BeforeCalculateImmediate
		/// <summary>
		/// Executed immediately before an immediate calculation is performed.
		/// </summary>
		/// <remarks>An immediate calculation is an operation that is performed immediately on the displayed value as opposed to a pending operation, where the operation doesn't take place until you push another operator button (i.e. +, *, /, -). An example of an immediate calculation is the square root button or the switch sign (+/-) button.</remarks>
		public event BeforeCalculateImmediateEventHandler BeforeCalculateImmediate;
		#endregion BeforeCalculateImmediate

		#region AfterCalculateImmediate
		/// <summary>
		/// Executed immediately after an immediate calculation is performed.
		/// </summary>
		/// <remarks>An immediate calculation is an operation that is performed immediately on the displayed value as opposed to a pending operation, where the operation doesn't take place until you push another operator button (i.e. +, *, /, -). An example of an immediate calculation is the square root button or the switch sign (+/-) button.</remarks>
		public event System.EventHandler AfterCalculateImmediate;
		#endregion AfterCalculateImmediate

		#region DefaultCalculationFail
		/// <summary>
		/// Executed whenever a calculation results in an error.
		/// </summary>
		/// <remarks>An example of an error would be dividing by zero, or any other operation that might result in the computation resulting in Double.PositiveInfinity. By hooking into this method you can
		/// change the text that should be dispalyed in the event that a calculation fails.</remarks>
		public event BeforeDefaultCalculationFailEventHandler DefaultCalculationFail;
		#endregion DefaultCalculationFail

		#region BeforeActionButtonPressed
		/// <summary>
		/// Executed immediately before an action button is pressed.
		/// </summary>
		/// <remarks> Action buttons are actions that can be performed immediately and without altering the displayed value. Examples of action buttons would be: memory add, memory clear, clear, clear entry, memory recall, etc. Canceling this event will cancel the action button's instruction from being invoked.</remarks>
		public event BeforeCalculateImmediateEventHandler BeforeActionButtonPressed;
		#endregion BeforeActionButtonPressed

		#region AfterActionButtonPressed

		/// <summary>
		/// Executed immediately after an action button is pressed.
		/// </summary>
		/// <remarks> Action buttons are actions that can be performed immediately and without altering the displayed value. Examples of action buttons would be: memory add, memory clear, clear, clear entry, memory recall, etc. Canceling this event is an invalid operation.</remarks>
		public event System.EventHandler AfterActionButtonPressed;
		#endregion AfterActionButtonPressed

		#region AfterButtonClicked
		/// <summary>
		/// Occurs after a <see cref="CalculatorButton"/> has been clicked.
		/// </summary>
		public event CalculatorButtonEventHandler AfterButtonClicked;
		#endregion //AfterButtonClicked

		#endregion Events
		
		#region Constructor
		
		public CalculatorEngine()
		{

		}
		#endregion Constructor

		#region Accessors
		
		/// <summary>
		/// Gets/sets the string symbol used to delimit digit groupings {1,000,000}
		/// </summary>
		public string GroupSymbol
		{
			get 
			{
				// Need to check for autoDetectGroupSymbol.
				if ( autoDetectGroupSymbol )
					return System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyGroupSeparator;

				return this.groupSymbol;
			}
			set 
			{ 
				this.groupSymbol = value;
			}
		}

		/// <summary>
		/// Gets/sets whether the control should automatically determine the symbol to use as the delimitter in digit groupings. 
		/// </summary>
		public Boolean AutoDetectGroupSymbol
		{
			get
			{
				return this.autoDetectGroupSymbol;
			}
			set
			{
				this.autoDetectGroupSymbol = value;
			}

		}

		/// <summary>
		/// Gets/sets the symbol that should be used to seperate the non-decimal part of a number sequence from the decimal part of a number sequence {10.5}
		/// </summary>
		public string DecimalSymbol
		{
			get
			{
				// Need to check for autoDetectDecimalSymbol.
				if ( autoDetectDecimalSymbol )
					return System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;

				return this.decimalSymbol;
			}
			set
			{
				this.decimalSymbol = value;
			}
		}

		/// <summary>
		/// Gets/sets whether the control should automatically determine the symbol to use to seperate the non-decimal part of a number sequence from the decimal part of a number sequence 
		/// </summary>
		public Boolean AutoDetectDecimalSymbol
		{
			get
			{
				return this.autoDetectDecimalSymbol;
			}
			set
			{
				this.autoDetectDecimalSymbol = value;
			}
		}

		/// <summary>
		/// Gets/sets the default digit grouping. (i.e. 10.10.10.10={3digitgrouping} or 10.1010={2digitgrouping}) 
		/// </summary>
		public int GroupSize
		{
			get
			{
				return this.groupSize;
			}
			set
			{
				// Zero is allowed and turns grouping off, because FormatDisplayString groups only
				// when the size is above 0.
				if (value < 0)
				{
					// Use SR class to retrieve a string from resource file based on the
					// supplied resource name.
					throw new ArgumentException(SR.GetString("LER_UltraWinCalculator_GroupSize_Exception"));
				}

				this.groupSize = value;
			}
		}

		/// <summary>
		/// Returns the string that should currently be displayed.
		/// </summary>
		/// <remarks>This method is most often called by the container of the calculator object.</remarks>
		public string DisplayString
		{
			get
			{
				if (this.errorHasOccured)
				{
					return this.errorText;
				}

				// This loop will return the first numeric value seen in the list.
				// Numeric value will only appear first, at the end of the list all
				// the operators will get filled in.
				int i;
				// Returns the newest numeric entry, so after "12 +" the display still shows 12
				// until a new digit is pressed.
				for (i = 0; i < ButtonArrayList.Count; i ++)
				{
					if ((CalculatorButtonType.Numeric) == ((CalculatorButton)ButtonArrayList[i]).Type)
					{
						return FormatDisplayString(((CalculatorButton)ButtonArrayList[i]).Key);
					}
				}
				// Nothing entered yet, so the display shows zero followed by the decimal symbol,
				// such as "0.".
				return MemoryValueButtonKey+this.DecimalSymbol;
			}
		}

		/// <summary>
		/// Gets/sets a value indicating whether digit groupings should be displayed in the calculators underlying display. (i.e. 10 becomes 10, or 10.0 becomes 10.0). 
		/// </summary>
		public Boolean DigitGrouping
		{
			get
			{
				return this.digitGrouping;
			}
			set
			{
				this.digitGrouping = value;
			}
		}

		/// <summary>
		/// Gets/sets the button that holds the current numeric value.
		/// </summary>
		protected CalculatorButton CurrentValue
		{
			get
			{
				if (HasCurrentValue)
				{
					// The list is kept newest-first: index 0 is the value being entered, index 1
					// the pending operator and index 2 the left operand, so "12 + 3" is stored as
					// [3, +, 12].
					return (CalculatorButton)ButtonArrayList[0];
				}
				else
				{
					return new CalculatorButton("0", CalculatorButtonType.Numeric);
				}
			}
			set
			{
				if (HasCurrentValue)
				{
					ButtonArrayList[0] = value;
				}
				else
				{
					ButtonArrayList.Insert(0, value);
				}
			}
		}

		/// <summary>
		/// CurrentOperator stores the current operator to be performed i.e. 10 + 10 - * the "+" is stored in this property.
		/// </summary>
		protected CalculatorButton CurrentOperator
		{
			get
			{
				if (ListHasOperator)
				{
					return (CalculatorButton)ButtonArrayList[1];
				}
				else
				{
					return null;
				}
			}
			set
			{
				if (ListHasOperator)
				{
					// Replaces the first operator found, which under the newest-first layout is
					// the pending one at index 1.
					for (int i = 0; i < ButtonArrayList.Count; i++)
					{
						if ( ((CalculatorButton)ButtonArrayList[i]).Type == CalculatorButtonType.Operator )
						{
							ButtonArrayList[i] = value;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the current value and parses this value into a decimal.
		/// </summary>
		public decimal DisplayValue
		{
			get
			{
				try
				{
					// Parses the raw invariant key, not the formatted display; if the parse fails,
					// the error state is set and 0 is returned.
					if (this.CurrentValue != null && this.CurrentValue.Key.Length > 0)
					{
						return decimal.Parse(this.CurrentValue.Key, this.FormatProvider);
					}
					else
					{
						return 0.0M;
					}
				}
				catch
				{
					string val1 = this.CurrentValue != null ? this.CurrentValue.Key : String.Empty;
					string val2 = this.PreviousValue != null ? this.PreviousValue.Key : String.Empty;
					string op = this.CurrentOperator != null ? this.CurrentOperator.Key : String.Empty;

					this.FireCalculationFailEvent(
						SR.GetString("LDR_UltraCalculator_Exception_UnableToConvertToDecimal"), 
						new string[] { val1, val2 }, 
						op);

					return 0.0M;
				}
			}
		}

		/// <summary>
		/// ButtonArrayList
		/// </summary>
		protected ArrayList ButtonArrayList
		{
			get
			{
				if (this.buttonArrayList == null)
				{
					// Created lazily on first use, so the list is never null for callers.
					this.buttonArrayList = new ArrayList(3);
				}
				return this.buttonArrayList;
			}
		}

		#endregion Accessors

		#region Methods

		/// <summary>
		/// Performs a clear entry - on the numeric calculator this will Clear the accumulated numeric value and leave the operation that was performed on that numeric value intact.
		/// </summary>
		/// <remarks>To clear all fields in a numeric calculator call the <see cref="ClearAll"/> method.</remarks>
		public void ClearEntry()
		{
			if (this.HasCurrentValue)
			{
				// After an error, CE acts like C: it clears everything and then sets the entry to
				// zero.
				if (this.errorHasOccured)
					this.ClearAll();
	
				this.CurrentValue.Key = MemoryValueButtonKey;
			}

			this.dummySignValue = 1;
		}
		
		/// <summary>
		/// Performs a backspace operation on the numeric calculator, thus taking the last key pressed out of the data accumulated in the calculator object.
		/// </summary>
		public void BackSpace()
		{
			if (this.HasCurrentValue && this.CurrentValue.Key.Length > 0)
			{
				if (this.CurrentValue.Key.Length == 1)
				{
					this.CurrentValue.Key = MemoryValueButtonKey;
				}
				else if (this.CurrentValue.Key[this.CurrentValue.Key.Length-1] == '.')
				{
					// Drops the point together with the digit before it, so "12." becomes "1".
					this.CurrentValue.Key = this.CurrentValue.Key.Substring(0, this.CurrentValue.Key.Length - 2);
				}
				else
				{
					this.CurrentValue.Key = this.CurrentValue.Key.Substring(0, this.CurrentValue.Key.Length - 1);
					// A lone sign left behind, such as "-" from "-5", becomes zero and the sign
					// toggle is reset.
					if (this.CurrentValue.Key.Length == 1 && !Char.IsNumber(this.CurrentValue.Key, 0))
					{
						this.CurrentValue.Key = MemoryValueButtonKey;
						this.dummySignValue = 1;
					}
				}
			}
		}

		/// <summary>
		/// Clears the entire calculator of all values. This method is equivalent of pressing 'C' in the calculator menu.
		/// </summary>
		public void ClearAll()
		{
			this.errorHasOccured = false;
			this.ButtonArrayList.Clear();
			this.ResetLastPendingOperators();
			this.dummySignValue = 1;
		}

		/// <summary>
		/// Adds the current value in the display area to the numeric memory storage area. Use this method when you want to add t the memory location without destroying the contents of what is currently in the display area.
		/// </summary>
		public void MemoryAdd()
		{
			if (this.HasCurrentValue)
			{
				// Memory arithmetic uses decimal when both values parse as decimal and falls back
				// to double otherwise.
				bool isCurrentDecimalValue = true;
				try
				{
					decimal.Parse(this.CurrentValue.Key, this.FormatProvider);
					decimal.Parse(this.MemoryValue.Key, this.FormatProvider);
				}
				catch
				{
					// The value won't parse into a decimal.
					isCurrentDecimalValue = false;
				}
			
				try
				{
					if (isCurrentDecimalValue)
					{
						// Decimals are allowed
						decimal currValue = 0;
						if (this.CurrentValue != null && this.CurrentValue.Key != "")
						{
							currValue = decimal.Parse(this.CurrentValue.Key, this.FormatProvider);
						}
						this.MemoryAdd(currValue);
					}
					else
					{
						// Decimals aren't allowed - perform normal adding functionality.
						Double currValue = Double.Parse(this.CurrentValue.Key, this.FormatProvider);
						Double memValue = (this.MemoryValue.Key == null || this.MemoryValue.Key.Length == 0) ? 0.0 : Double.Parse(this.MemoryValue.Key, this.FormatProvider);
		
						memValue = memValue + currValue;
		
						this.MemoryValue.Key = memValue.ToString(this.FormatProvider);
					}
				}
				catch
				{
					string val1 = this.CurrentValue != null ? this.CurrentValue.Key : String.Empty;
					string val2 = this.PreviousValue != null ? this.PreviousValue.Key : String.Empty;
					string op = this.CurrentOperator != null ? this.CurrentOperator.Key : String.Empty;

					this.FireCalculationFailEvent(
						SR.GetString("LDR_UltraCalculator_Exception_UnableToConvertToDecimal"), 
						new string[] { val1, val2 }, 
						op);
				}
			}
		}	

		/// <summary>
		/// Adds the specified decimal value to the numeric memory storage location value. Use this method when you want to add to the memory location without destroying the contents of what is currently in the display area.
		/// </summary>
		public void MemoryAdd(decimal number)
		{
			try
			{
                decimal memValue = 0.0M;
				if (this.MemoryValue.Key != "")
				{
					// Decimals are allowed
					memValue = decimal.Parse(this.MemoryValue.Key, this.FormatProvider);
				}
				memValue += number;
				this.MemoryValue.Key = memValue.ToString(this.FormatProvider);
			}
			catch
			{
				string val1 = this.CurrentValue != null ? this.CurrentValue.Key : String.Empty;
				string val2 = this.PreviousValue != null ? this.PreviousValue.Key : String.Empty;
				string op = this.CurrentOperator != null ? this.CurrentOperator.Key : String.Empty;

				this.FireCalculationFailEvent(
					SR.GetString("LDR_UltraCalculator_Exception_UnableToConvertToDecimal"), 
					new string[] { val1, val2 }, 
					op);
			}
		}			

		/// <summary>
		/// Clears the numeric memory. This method is equivalent of pushing the MC button in the calculator menu.
		/// </summary>
		public void MemoryClear()
		{
			this.memoryValue.Key = MemoryValueButtonKey;
		}

		/// <summary>
		/// Gets/sets the <see cref="CalculatorButton"/> that is stored in the calculator's numeric memory.
		/// </summary>
		public CalculatorButton MemoryValue
		{
			get
			{
				return this.memoryValue;
			}
			set
			{
				this.memoryValue = value;
			}
		}

		/// <summary>
		/// Stores the value of the <see cref="DisplayValue"/> property to the numeric memory location.
		/// </summary>
		public void MemoryStore()
		{
			if (HasCurrentValue)
			{
				// Stores a copy of the key's text, so later edits to the entry do not change
				// memory.
				this.memoryValue.Key = (string)this.CurrentValue.Key.Clone();
			}
		}

		/// <summary>
		/// Stores the specified value to the numeric memory location thus overriding any value that is currently stored in that location.
		/// </summary>
		public void MemoryStore(decimal number)
		{
			this.memoryValue.Key = number.ToString(this.FormatProvider);
		}

		/// <summary>
		/// Stores the specified value to the numeric memory location thus overriding any value that is currently stored in that location.
		/// </summary>
		public void MemoryStore(String stringValue)
		{
			this.memoryValue.Key = stringValue;
		}

		/// <summary>
		/// Replaces the value of the <see cref="DisplayValue"/> property with the value stored in the numeric memory storage area.
		/// </summary>
		public void MemoryRecall()
		{
			if (this.HasCurrentValue)
			{
				// Copies the text so the entry and memory do not share one button; with nothing
				// entered, a new numeric button goes in at index 0.
				this.CurrentValue.Key = (string)this.memoryValue.Key.Clone();
			}
			else
			{
				this.CurrentValue = new CalculatorButton(this.memoryValue.Key, CalculatorButtonType.Numeric);
			}
		}
		
		/// <summary>
		/// Gets whether the calculation engine has encountered an error during the course of its computation.
		/// </summary>
        public bool HasErrorOccurred
		{
			get
			{
				return this.errorHasOccured;
			}
		}

		/// <summary>
		/// Gets a value indicating whether any value is currently stored in the Memory location
		/// </summary>
		public bool HasMemoryValue
		{
			get
			{
				// Memory holding exactly "0", the cleared state, counts as empty. A stored "0.0"
				// still counts as a value.
				return !(String.IsNullOrEmpty(this.memoryValue != null ? this.memoryValue.Key : String.Empty))
					&& !String.Equals(this.memoryValue.Key, MemoryValueButtonKey);
			}
		}
		
		/// <summary>
		/// This is the most important method in this library - it is the method called in order to compute a result by pushing a button.
		/// </summary>
		/// <remarks>This is the method that gets called in order to sign a value to a <see cref="CalculatorButton"/>, evulate all of your pending and immediate operations simply by pressing the respective key.</remarks>
		/// <param name="calcButton">The button that was pushed.</param>
		public void PushButton(CalculatorButton calcButton)
		{
			OnBeforeButtonClickedEventArgs args = new OnBeforeButtonClickedEventArgs(calcButton);
			OnBeforeButtonClicked(this, args);
			if (args.Cancel)
			{
				return;
			}

			try
			{
				// Work on a copy so that the button passed in stays unchanged.
				CalculatorButton button = new CalculatorButton(args.Button.Key, args.Button.Type);

				// After an error only action buttons (C, CE, memory and so on) are processed;
				// every other key is ignored until the error is cleared.
				if (this.errorHasOccured && (button.Type != CalculatorButtonType.ActionButton))
				{
					return;
				}

				switch (button.Type)
				{
					case CalculatorButtonType.Numeric:
						//if the lastbutton pressed requires erasing the accumulated results - erase the
						//previous results by resetting the List.

						if (this.ShouldClearExistingText)
						{
							this.ResetLastPendingOperators();
							this.ButtonArrayList.Clear();
						}

						if (IsStringNumeric(button.Key) || button.Key == ".")
						{
							if (this.HasCurrentValue)
							{
								if (this.CurrentValue.Key.Length > 1)
								{
									// Removes a leading zero from a whole number before appending,
									// so "0" followed by "5" becomes "5" and not "05".
									if (this.CurrentValue.Key[0].ToString() == "0" &&
										Microsoft.VisualBasic.Strings.InStr(this.CurrentValue.Key, ".", CompareMethod.Text) == 0)
									{
										this.CurrentValue.Key = this.CurrentValue.Key.Substring(1);
									}
								}

								if (button.Key == "." && this.CurrentValue.Key.IndexOf(".") > -1)
								{
									// dont allow the decmial symbol to be entered several times
									// e.g... 555.111.11.11 
									return;
								}

								// Ignores extra zeros on a value that already starts with zero and
								// has no decimal point, so "0" never turns into "00".
								if (button.Key == "0" &&
									this.CurrentValue.Key.IndexOf("0") == 0 &&
									this.CurrentValue.Key.IndexOf(".") == -1 &&
									this.CurrentValue.Key.IndexOf("0") > -1)
								{
									return;
								}

								if (this.IsCurrentValueAtMax)
								{
									Interaction.Beep();
								}
								else
								{

									this.CurrentValue.Key = this.CurrentValue.Key + button.Key;
								}
							}
							else
							{
								this.ButtonArrayList.Insert(0, button);
							}
						}
						break;

					case CalculatorButtonType.ActionButton:
						this.PerformActionButton(button);
						break;

					case CalculatorButtonType.Operator:
						this.dummySignValue = 1;
						// Chained operators evaluate as they go: "2 + 3 *" computes 5 first and
						// then makes "*" the pending operator.
						if (HasCurrentValue && this.ListHasOperator && HasPreviousValue)
						{
							// first performed the pending calcs
							PerformPendingCalculations();
						}
						else
						{
							// Two operators in a row with no new number replace the pending
							// operator, so "2 + *" means "2 *".
							if (this.ListHasOperator)
							{
								// replace the pending operator with the one just pressed
								CurrentOperator = button;
								return;
							}
						}

						// if the current value stored in the list is an operator - then 
						// dont add the button
						if (HasCurrentValue)
						{
							this.ButtonArrayList.Insert(0, button);
						}

						// Now place the new current operator in the field
						ResetLastPendingOperators();
						break;

					case CalculatorButtonType.OperatorImmediateAction:
						if (button != null)
						{
							if (button.Key == "")
							{
								button.Key = MemoryValueButtonKey;
							}

							PerformImmediateCalculation(button.Key);
						}

						ResetLastPendingOperators();
						break;

					// Used by keys that apply an immediate operation and then resolve the pending
					// one, such as "2 + 3 sqrt" followed by the result of 2 + sqrt(3).
					case CalculatorButtonType.OperatorPerformImmediateThenPendingCalculations:
						if (button != null)
						{
							if (button.Key == "")
							{
								button.Key = MemoryValueButtonKey;
							}

							PerformImmediateCalculation(button.Key);
		
							if (this.ListHasOperator)
							{
								PerformPendingCalculations();
							}
						}

						ResetLastPendingOperators();
						break;

					case CalculatorButtonType.OperatorPerformPendingCalculations:
						this.dummySignValue = 1;
						if (this.ListHasOperator)
						{
							// perform the pending validations when the user presses a numeric button
							// followed by the same numeric button
							if (HasCurrentValue && IsStringNumeric(this.CurrentValue.Key))
							{
								if (this.ListHasOperator)
								{
									// if there is an operator then it must be a pending calculation
									// tht's pressing 1+1+1+1+1..... etc
									this.lastPendingValue = this.CurrentValue;
									// Both fields now point to buttons in the list, which is
									// cleared just after; the references keep those objects alive,
									// and ResetLastPendingOperators later blanks their keys in
									// place.
									this.lastUsedPendingCalculationOperator = this.CurrentOperator;
								}
							}

							PerformPendingCalculations();
						}
						else
						{
							if (this.HasLastPendingOperators)
							{
								// Rebuilds [value, operator, result] on top of the displayed
								// result so PerformPendingCalculations sees the newest-first
								// layout again.
								this.ButtonArrayList.Insert(0, this.lastUsedPendingCalculationOperator);
								this.ButtonArrayList.Insert(0, this.lastPendingValue);
								PerformPendingCalculations();
							}
						}
						break;
				}

				// AfterCalculationComplete is raised only when a pending or immediate step
				// actually ran during this press.
				if (this.calculationPerformed)
				{
					this.OnAfterCalculationComplete(this, new System.EventArgs());
				}

				this.calculationPerformed = false;
			}
			finally
			{
				// Runs even on the early returns inside the try, so ShouldClearExistingText and
				// AfterButtonClicked see every press that was not cancelled by
				// BeforeButtonClicked; the stored button is the caller's original, not the copy.
				this.lastButtonPushed = calcButton;
				this.OnAfterButtonClicked(new CalculatorButtonEventArgs(calcButton));
			}
		}

		protected bool IsStringNumeric(String number)
		{
			for (int i = 0; i < number.Length; i++)
			{
				// Accepts digits, '.', '+', '-' and 'E', so text produced by Double.ToString in
				// exponent form, such as "1E+30", still counts as numeric. An empty string returns
				// true.
				if (Char.IsNumber(number, i) == false && number[i] != '.' && number[i] != '-' && number[i] != '+' && number[i] != 'E')
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// This methods places decimal symbols at appropriate location and also places
		/// the appropriate digit grouping symbols.
		/// </summary>
		/// <param name="displayText">The text to format.</param>
		/// <returns>The formatted text.</returns>
		/// <remarks> This method can be overriden if you wish to intercept and change the default formatting imposed by the control.</remarks>
		protected virtual string FormatDisplayString(string displayText)
		{
            if (this.IsStringNumeric(displayText))
            {
                // The key uses the invariant '.', so the decimal point is found before the
                // localized symbol is substituted.
                int decimalIndex = displayText.IndexOf(".");

                if (displayText == null || displayText == "")
                {
                    displayText = "0" + this.DecimalSymbol;
                }
                else if (decimalIndex == -1)
                {
                    // Whole numbers always show a trailing decimal symbol, so "12" shows as "12.".
                    displayText = displayText + this.DecimalSymbol;
                }
                else if (decimalIndex == 0)
                {
                    // A bare leading point gets a zero in front, so ".5" shows as "0.5".
                    displayText = displayText.Insert(0, "0");
                }

                // Replaces regional dependent or user dependent symbols.
                // replaces the decimal symbol
                displayText = displayText.Replace(".", this.DecimalSymbol);
                decimalIndex = displayText.IndexOf(this.DecimalSymbol);

                if (this.GroupSize > 0)
                {
                    // Groups only when the integer part is longer than one group. With "1234567."
                    // and size 3, the decimal index is 7, so separators go in at 4 and then 1,
                    // giving "1,234,567.".
                    if (this.DigitGrouping && (displayText.Length > (this.GroupSize + (displayText.Length - decimalIndex))))
                    {
                        for (int i = (displayText.Length - (displayText.Length - decimalIndex)) - this.GroupSize; i > 0; i -= this.GroupSize)
                        {
                            displayText = displayText.Insert(i, this.GroupSymbol);
                        }
                    }

                    // remove a group symbol directly after the sign
                    if (displayText.Length > 2)
                    {
                        if (displayText[0] == '+' || displayText[0] == '-')
                        {
                            if (displayText[1].ToString() == this.GroupSymbol)
                            {
                                displayText = displayText[0].ToString() + displayText.Substring(2);
                            }
                        }
                    }
                }

                /** Place negative sign if necesary */
                try
                {
                    string negativeSign = NumberFormatInfo.CurrentInfo.NegativeSign;
                    decimal d = decimal.Parse(this.CurrentValue.Key, this.FormatProvider);

                    // dummySignValue tracks a "+/-" pressed while the value cannot hold a sign yet
                    // (a zero being entered); the sign is added to both the display and the stored
                    // key the first time the value parses.
                    if (this.dummySignValue < 1 &&
						 displayText.IndexOf(negativeSign) == -1)
					 {
						 displayText = negativeSign + displayText;
						 this.CurrentValue.Key = negativeSign + this.CurrentValue.Key;
					 }
				}
				catch
				{
					// Yeah we don't handle anything... we just don't want the 
					// app to crash
				}
			}

			return displayText;
		}
		#endregion Methods



		#region Private Methods
		#region OnBeforeCalculatePending EventCaller

		private void OnBeforeCalculatePending(object sender, OnCalculatePendingEventArgs e)
		{
			this.OnBeforeCalculatePending(e);
		}

		/// <summary>
		/// Executes the <see cref="BeforeCalculatePending"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnBeforeCalculatePending(OnCalculatePendingEventArgs e)
		{
			if (null != this.BeforeCalculatePending)
			{
				BeforeCalculatePending(this, e);
			}
		}
		#endregion OnBeforeCalculatePending EventCaller
										
		#region OnAfterCalculatePending EventCaller

		private void OnAfterCalculatePending(object sender, System.EventArgs e)
		{
			this.OnAfterCalculatePending(e);
		}

		/// <summary>
		/// Executes the <see cref="AfterCalculatePending"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnAfterCalculatePending(System.EventArgs e)
		{
			if (null != this.AfterCalculatePending)
			{
				AfterCalculatePending(this, e);
			}
		}
		#endregion OnAfterCalculatePending EventCaller

		#region OnBeforeCalculateImmediate EventCaller

		private void OnBeforeCalculateImmediate(object sender, OnCalculateImmediateEventArgs e)
		{
			this.OnBeforeCalculateImmediate(e);
		}

		/// <summary>
		/// Executes the <see cref="BeforeCalculateImmediate"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnBeforeCalculateImmediate(OnCalculateImmediateEventArgs e)
		{
			if(null != this.BeforeCalculateImmediate)
			{
				BeforeCalculateImmediate(this, e);
			}
		}
		#endregion OnBeforeCalculateImmediate EventCaller

		#region OnAfterCalculateImmediate EventCaller

		private void OnAfterCalculateImmediate(object sender, System.EventArgs e)
		{
			this.OnAfterCalculateImmediate(e);
		}

		/// <summary>
		/// Executes the <see cref="AfterCalculateImmediate"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnAfterCalculateImmediate(System.EventArgs e)
		{
			if(null != this.AfterCalculateImmediate)
			{
				AfterCalculateImmediate(this, e);
			}
		}
		#endregion OnAfterCalculateImmediate EventCaller

		#region OnAfterCalculationComplete EventCaller

		private void OnAfterCalculationComplete(object sender, System.EventArgs e)
		{
			this.OnAfterCalculationComplete(e);
		}

		/// <summary>
		/// Executes the <see cref="AfterCalculationComplete"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnAfterCalculationComplete(System.EventArgs e)
		{
            if (null != this.AfterCalculationComplete)
            {
                AfterCalculationComplete(this, e);
            }
		}
		#endregion OnAfterCalculationComplete EventCaller

		#region OnBeforeButtonClicked EventCaller

		private void OnBeforeButtonClicked(object sender, OnBeforeButtonClickedEventArgs e)
		{
			this.OnBeforeButtonClicked(e);
		}

		/// <summary>
		/// Executes the <see cref="BeforeButtonClicked"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnBeforeButtonClicked(OnBeforeButtonClickedEventArgs e)
		{
			if (null != this.BeforeButtonClicked)
			{
				BeforeButtonClicked(this, e);
			}
		}
		#endregion OnBeforeButtonClicked  EventCaller

		#region OnBeforeActionButtonPressed EventCaller

		private void OnBeforeActionButtonPressed(object sender, OnCalculateImmediateEventArgs e)
		{
			this.OnBeforeActionButtonPressed(e);
		}

		/// <summary>
		/// Executes the <see cref="BeforeActionButtonPressed"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnBeforeActionButtonPressed(OnCalculateImmediateEventArgs e)
		{
			if (null != this.BeforeActionButtonPressed)
			{
				BeforeActionButtonPressed(this, e);
			}
		}
		#endregion OnBeforeActionButtonPressed  EventCaller

		#region OnAfterActionButtonPressed EventCaller

		private void OnAfterActionButtonPressed(object sender, System.EventArgs e)
		{
			this.OnAfterActionButtonPressed(e);
		}

		/// <summary>
		/// Executes the <see cref="AfterActionButtonPressed"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnAfterActionButtonPressed(System.EventArgs e)
		{
			if (null != this.AfterActionButtonPressed)
			{
				AfterActionButtonPressed(this, e);
			}
		}
		#endregion OnAfterActionButtonPressed  EventCaller


		#region OnDefaultCalculationFail EventCaller

		private void OnDefaultCalculationFail(object sender, OnDefaultCalculationFailEventArgs e)
		{
			this.OnDefaultCalculationFail(e);
		}

		/// <summary>
		/// Executes the <see cref="DefaultCalculationFail"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnDefaultCalculationFail(OnDefaultCalculationFailEventArgs e)
		{
			if (null != this.DefaultCalculationFail)
			{
				DefaultCalculationFail(this, e);
			}
		}

		#endregion OnDefaultCalculationFail EventCaller

        #region OnAfterButtonClicked EventCaller

		/// <summary>
		/// Executes the <see cref="AfterButtonClicked"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
        protected virtual void OnAfterButtonClicked(CalculatorButtonEventArgs e)
        {
            if (null != this.AfterButtonClicked)
            {
				AfterButtonClicked(this, e);
            }
        }

        #endregion OnAfterButtonClicked EventCaller

		#region HasCurrentValue Check

		protected bool HasCurrentValue
		{
			get
			{
				// A current value exists only when the newest entry is numeric; right after an
				// operator is pressed, index 0 holds that operator.
				if(((ButtonArrayList.Count > 0) && (CalculatorButtonType.Numeric == ((CalculatorButton)ButtonArrayList[0]).Type)))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
			
		#endregion CurrentValue Check

		#region HasPreviousValue Check

		protected Boolean HasPreviousValue
		{
			get
			{
				int i = 0;

				for (int j = 0; j < ButtonArrayList.Count; j++)
				{	
					if (CalculatorButtonType.Numeric == ((CalculatorButton)ButtonArrayList[j]).Type)
					{
						i += 1;
						if(i == 2)
						{
							return true;
						}
					}
				}
				return false;
			}
			
		}
		#endregion HasPreviousValue Check

		#region PreviousValue Methods

		protected CalculatorButton PreviousValue
		{
			get
			{
				if (HasPreviousValue)
				{
					// Assumes the [current, operator, previous] layout; once two numeric entries
					// exist the earlier one sits at index 2.
					return (CalculatorButton)ButtonArrayList[2];
				}
				else
				{
					return new CalculatorButton("0", CalculatorButtonType.Numeric);
				}
			}
			set
			{
				if (HasCurrentValue)
				{
					// Replaces index 2 only when a current value is present; otherwise it inserts
					// at index 2, which needs at least two entries already in the list.
					ButtonArrayList[2] = value;
				}
				else
				{
					ButtonArrayList.Insert(2, value);
				}
			}
		}

		#endregion PreviousValue Methods
		#region ListHasOperator Check

		protected Boolean ListHasOperator
		{
			get
			{
				for (int i = 0; i < ButtonArrayList.Count; i ++)
				{
					if (CalculatorButtonType.Operator == ((CalculatorButton)ButtonArrayList[i]).Type)
					{
						return true;
					}
				}
				return false;
			}
		}
		#endregion ListHasOperator Check

		#region FireCalculationFailEvent

		protected void FireCalculationFailEvent(String errorMessage, String[] values, String operation)
		{
			// The flag is set before the handler runs, so HasErrorOccurred reads true inside
			// DefaultCalculationFail; cancelling the event clears it again and leaves errorText as
			// it was.
			this.errorHasOccured = true;

			OnDefaultCalculationFailEventArgs e = new OnDefaultCalculationFailEventArgs(errorMessage, values, operation);
			this.OnDefaultCalculationFail(this, e);

			if (!e.Cancel)
			{
				this.errorText = e.ErrMsg;
			}
			else
			{
				this.errorHasOccured = false;
			}
		}
		#endregion FireCalculationFailEvent

		#region PerformActionButton
		private void PerformActionButton(CalculatorButton button)
		{
			// fire the BeforeButton Pressed event
			OnCalculateImmediateEventArgs e = new OnCalculateImmediateEventArgs(this.CurrentValue.Key, button.Key);
			// Handlers can rewrite the current value through e.CurrentValue, and the change is
			// copied back before the action runs.
			this.OnBeforeActionButtonPressed(this, e);

			if (!e.Cancel)
			{
				if (!this.errorHasOccured)
				{
					// Reading CurrentValue with nothing entered returns a new temporary button, so
					// this write is lost in that case.
					this.CurrentValue.Key = e.CurrentValue;
					
					if (button.Key.Equals("M+")) 
					{
						this.MemoryAdd();
					}
					else if (button.Key.Equals("MS"))
					{
						this.MemoryStore();
					}
				}

				// Recall, clear and the clear keys run even when an error has occurred; only M+
				// and MS are skipped then.
				if (button.Key.Equals("MR"))
				{
					this.MemoryRecall();
				}
				else if (button.Key.Equals("MC"))
				{
					this.MemoryClear();
				}										
				else if (button.Key.Equals("Backspace"))
				{
					this.BackSpace();
				}										
				else if (button.Key.Equals("C"))
				{
					this.ClearAll();
				}										
				else if (button.Key.Equals("CE"))
				{
					this.ClearEntry();
				}										

				this.OnAfterActionButtonPressed(this, new System.EventArgs());
			}
			else
			{
				// A cancelled action can still change the displayed value through e.CurrentValue;
				// the after event is raised only when it actually changed.
				if (e.CurrentValue != this.CurrentValue.Key)
				{
					this.CurrentValue.Key = e.CurrentValue;
					this.OnAfterActionButtonPressed(this, new System.EventArgs());
				}
			}
		}
		#endregion PerformActionButton

		#region PerformPendingCalculations
		private void PerformPendingCalculations()
		{
			if (this.ListHasOperator && this.HasCurrentValue && this.HasPreviousValue)
			{
				// Uses decimal for exactness when both operands parse as decimal, and falls back
				// to double for values outside decimal's range or in exponent form.
				bool isCurrentDecimalValue = true;
				try
				{
					decimal.Parse(this.CurrentValue.Key, this.FormatProvider);
					decimal.Parse(this.PreviousValue.Key, this.FormatProvider);
				}
				catch
				{
					// The value won't parse into a decimal.
					isCurrentDecimalValue = false;
				}

				// Empty keys, for example after a handler blanked them, are treated as zero.
				if (this.PreviousValue.Key == "")
				{
					this.PreviousValue.Key = MemoryValueButtonKey;
				}
				if (this.CurrentValue.Key == "")
				{
					this.CurrentValue.Key = MemoryValueButtonKey;
				}
                
				OnCalculatePendingEventArgs e = new OnCalculatePendingEventArgs(this.CurrentValue.Key, this.PreviousValue.Key, this.CurrentOperator.Key);
				this.OnBeforeCalculatePending(this, e);

				if (!e.Cancel)
				{
						try
						{
							// Operands a BeforeCalculatePending handler turned into non-numeric
							// text are skipped silently: no result and no error.
							if (this.IsStringNumeric(e.CurrentValue) && this.IsStringNumeric(e.PreviousValue))
							{
								try
								{
									object currValue = null;
									object prevValue = null;
									if (isCurrentDecimalValue)
									{
										// Decimals are allowed
										currValue = decimal.Parse(e.CurrentValue, this.FormatProvider);
										prevValue = decimal.Parse(e.PreviousValue, this.FormatProvider);
									}
									else
									{
										// Decimals aren't allowed - perform normal adding functionality.
										currValue = Double.Parse(e.CurrentValue, this.FormatProvider);
										prevValue = Double.Parse(e.PreviousValue, this.FormatProvider);
									}

									switch (this.CurrentOperator.Key)
									{
										case "/":
											if (isCurrentDecimalValue)
											{
												// Operand order matters: with [3, /, 12] the result
												// is 12 / 3 = 4. Decimal division by zero throws and
												// is reported as a failure; a double divide gives
												// infinity instead.
												currValue = (decimal)prevValue / (decimal)currValue;
											}
											else
											{
												currValue = (Double)prevValue / (Double)currValue;
											}
											break;
										case "*":
											if (isCurrentDecimalValue)
											{
												currValue = (decimal)prevValue * (decimal)currValue;
											}
											else
											{
												currValue = (Double)prevValue * (Double)currValue;
											}
											break;
										case "-":
											if (isCurrentDecimalValue)
											{
												currValue = (decimal)prevValue - (decimal)currValue;
											}
											else
											{
												currValue = (Double)prevValue - (Double)currValue;
											}
											break;
										case "+":
											if (isCurrentDecimalValue)
											{
												currValue = (decimal)prevValue + (decimal)currValue;
											}
											else
											{
												currValue = (Double)prevValue + (Double)currValue;
											}
											break;
									}
									// The whole expression is replaced by its single result, so
									// the list becomes [result].
									this.ButtonArrayList.Clear();
									if (isCurrentDecimalValue)
									{
										CalculatorButton calcButton = new CalculatorButton(((decimal)currValue).ToString(this.FormatProvider), CalculatorButtonType.Numeric);
										this.ButtonArrayList.Insert(0, calcButton);
									}
									else
									{
										CalculatorButton calcButton = new CalculatorButton(((Double)currValue).ToString(this.FormatProvider), CalculatorButtonType.Numeric);
										this.ButtonArrayList.Insert(0, calcButton);
									}

									this.calculationPerformed = true;

									this.OnAfterCalculatePending(this, new System.EventArgs());
								}
								catch (System.Exception Err)
								{
									string val1 = this.CurrentValue != null ? this.CurrentValue.Key : String.Empty;
									string val2 = this.PreviousValue != null ? this.PreviousValue.Key : String.Empty;
									string op = this.CurrentOperator != null ? this.CurrentOperator.Key : String.Empty;

									this.FireCalculationFailEvent(Err.Message, new string[] {val1, val2}, op);
								}
							}
						}
						catch
						{
							string val1 = this.CurrentValue != null ? this.CurrentValue.Key : String.Empty;
							string val2 = this.PreviousValue != null ? this.PreviousValue.Key : String.Empty;
							string op = this.CurrentOperator != null ? this.CurrentOperator.Key : String.Empty;

							this.FireCalculationFailEvent(
								SR.GetString("LDR_UltraCalculator_Exception_UnableToConvertToDecimal"), 
								new string[] { val1, val2 }, 
								op);
						}
				}
				else
				{
					// A cancelled pending step can still supply a replacement value through
					// e.CurrentValue, which then becomes the only entry.
					if (e.CurrentValue != this.CurrentValue.Key)
					{
						this.ButtonArrayList.Clear();
						CalculatorButton calcButton = new CalculatorButton(e.CurrentValue, CalculatorButtonType.Numeric);
						this.ButtonArrayList.Insert(0, calcButton);
						this.calculationPerformed = true;
						this.OnAfterCalculatePending(this, new System.EventArgs());
					}
				}
			}
		}
		#endregion PerformPendingCalculations
				
		#region PendingOperator handling

		private void ResetLastPendingOperators()
		{
			// Blanks the keys in place, not the references; these objects can be the ones taken
			// from the list when "=" was pressed.
			this.lastPendingValue.Key = "";
			this.lastUsedPendingCalculationOperator.Key = "";
		}

		private Boolean HasLastPendingOperators
		{
			get
			{
                if (this.lastPendingValue.Key != "" &&
					this.lastUsedPendingCalculationOperator.Key != "")
				{
					return true;
				}
				return false;
			}
		}

		#endregion PendingOperator handling

		#region PerformImmediateCalculation
		private void PerformImmediateCalculation(string operation)
		{
			// Set when the sign of a zero value is switched.
			bool isNullValue = false;

            // Check to see if we can convert the cur value to a decimal.
            bool decimalOK = false;
			if (this.HasCurrentValue)
			{
				// Fire the immediate event.
				OnCalculateImmediateEventArgs e = new OnCalculateImmediateEventArgs(this.CurrentValue.Key, operation);
				this.OnBeforeCalculateImmediate(this, e);
				
				// Check to see if the operation was canceled in the event.
				if (!e.Cancel)
				{
					decimalOK = true;
					string strNewValueToConvert = e.CurrentValue;
					if (strNewValueToConvert != null) 
						if (strNewValueToConvert.Trim() == this.DecimalSymbol)
						{
							strNewValueToConvert = "0";
						}


					try
					{
						decimal number = decimal.Parse(strNewValueToConvert, this.FormatProvider);
						// This trial run of 1/x tests whether the decimal path will work; on a
						// division-by-zero exception decimalOK ends up false either way, and the
						// double path below is used.
						if (operation == "1/x")
							number = (1M) / number;
					}
					catch (System.Exception myError)
					{
                        decimalOK = false;
						
						if (myError is DivideByZeroException)
						{
                            // value may still be the maximum size
							decimalOK = Double.Parse(this.CurrentValue.Key, this.FormatProvider) == 0 ? false : false;
						}
					}

					try
					{
						if (IsStringNumeric(e.CurrentValue))
						{
							// The calculation parses strNewValueToConvert but checks
							// e.CurrentValue, so a lone "." passes the check and is computed as
							// zero.
							object curValue = decimalOK ? (object) decimal.Parse( strNewValueToConvert, this.FormatProvider ) : (object) Double.Parse( strNewValueToConvert, this.FormatProvider );

							switch (operation)
							{
								case "sqrt":
									try
									{
										// Square root is always taken in double and then converted
										// back to decimal when decimalOK; a negative input gives
										// NaN, and the cast to decimal throws, which is reported
										// as a failure.
										double dblVal = double.Parse(e.CurrentValue, this.FormatProvider);
										dblVal = Math.Sqrt(dblVal);
										
										if (decimalOK)
										{
											curValue = (decimal)dblVal;
										}
										else
										{
											curValue = dblVal;
										}
									}
									catch (System.Exception Err)
									{
										string val1 = this.CurrentValue != null ? this.CurrentValue.Key : String.Empty;
										string val2 = this.PreviousValue != null ? this.PreviousValue.Key : String.Empty;
										string op = this.CurrentOperator != null ? this.CurrentOperator.Key : String.Empty;

										this.FireCalculationFailEvent(Err.Message, new string[] {val1, val2}, op);
									}
									break;
									
								case "%":
									if (decimalOK)
									{
										try
										{
											// Percent is taken of the left operand: with 200 + 10
											// %, the current value becomes 200 × 10 × 0.01 = 20.
											// With no left operand PreviousValue gives "0", so the
											// result is 0.
											decimal d =   System.Convert.ToDecimal(this.PreviousValue.Key, this.FormatProvider);
											// This decimal is 1 with scale 2, that is 0.01.
											decimal dec = (decimal) curValue * (new decimal(1,0,0,false, (byte) 2));
											curValue = d * dec;
										}
										catch
										{
											curValue = 0.0M;
										}
									}
									else
									{
										try
										{
											double d = System.Convert.ToDouble(this.PreviousValue.Key, this.FormatProvider);
											double dbl = (double) curValue * 0.01;
											curValue = d * dbl;
										}
										catch
										{
											curValue = 0.0;
										}
									}
									break;
									
								case "1/x":
									try
									{
										if (decimalOK)
										{
											curValue = (1 / (decimal) curValue);
										}
										else
										{
                                            curValue = 1 / (double) curValue;
										}									
									} 
									catch
									{
										decimalOK = false;
										curValue = double.Parse(e.CurrentValue, this.FormatProvider);
                                        curValue = 1 / (double)curValue;
									}

									break;
									
								case "+/-":
									// The toggle is kept even for zero, so "+/-" on 0 followed by
									// digits gives a negative number through FormatDisplayString.
									this.dummySignValue *= -1;

									bool bNullValue = false;
									if (decimalOK)
										bNullValue = (decimal)curValue == 0.0M;
									else
										bNullValue = (double)curValue == 0.0;

									if (bNullValue)
										isNullValue = true;

                                    if (decimalOK)
                                    {
                                        curValue = (decimal)curValue * -1.0M;
                                    }
                                    else
                                    {
                                        curValue = (double)curValue * -1.0;
                                    }
									break;
							}
							
							// Negating zero leaves the key alone, and the sign is handled through
							// dummySignValue. Otherwise a zero result resets the toggle to
							// positive.
							if (!isNullValue)
							{
								// Check the variable decimalOK, this will tell us whether we need to convert
								// CurValue to decimal or not.
								if (decimalOK)
								{
									dummySignValue = ((decimal)curValue == 0.0M) ? 1 : dummySignValue ;
									this.CurrentValue.Key = ((decimal)curValue).ToString(this.FormatProvider);
								}
								else
								{
									dummySignValue = ((double)curValue == 0.0) ? 1 : dummySignValue ;
									this.CurrentValue.Key = ((double)curValue).ToString(this.FormatProvider);
								}
							}
							else if (this.dummySignValue > 0)
							{
								this.CurrentValue.Key = this.CurrentValue.Key.Replace("-", String.Empty);
							}

			
							this.calculationPerformed = true;
			
							this.OnAfterCalculateImmediate(this, new System.EventArgs());
						}
					}
					catch (System.Exception Err)
					{
						string val1 = this.CurrentValue != null ? this.CurrentValue.Key : String.Empty;
						string val2 = this.PreviousValue != null ? this.PreviousValue.Key : String.Empty;
						string op = this.CurrentOperator != null ? this.CurrentOperator.Key : String.Empty;

						this.FireCalculationFailEvent(Err.Message, new string[] {val1, val2}, op);
					}
				}
				else
				{
					// A cancelled immediate step can still replace the value through
					// e.CurrentValue.
					if (this.CurrentValue.Key != e.CurrentValue)
					{
						this.CurrentValue.Key = e.CurrentValue;
						this.calculationPerformed = true;
						this.OnAfterCalculateImmediate(this, new System.EventArgs());
					}
				}
			}
		}
		#endregion PerformImmediateCalculation

		internal bool IsCurrentValueAtMax
		{
			get
			{
				// Entry is capped at 32 characters of the stored key, counting any sign and the
				// '.'; digits pressed beyond that only beep.
				if (this.CurrentValue.Key.Length >= 32)
				    return true;
				else
				    return false;
			}
		}

		/// <summary>
		/// Records a failed parse of invalidText as a calculation failure and returns whether the
		/// error stands, which is false when a DefaultCalculationFail handler cancelled it.
		/// </summary>
		internal bool HandleParseError(string invalidText, out string errorMessage)
		{
			string val1 = this.CurrentValue != null ? this.CurrentValue.Key : String.Empty;
			string val2 = this.PreviousValue != null ? this.PreviousValue.Key : String.Empty;
			string op = this.CurrentOperator != null ? this.CurrentOperator.Key : String.Empty;

			this.FireCalculationFailEvent(
				SR.GetString("LDR_UltraCalculator_Exception_UnableToParse", invalidText), 
				new string[] { val1, val2 }, 
				op);

			errorMessage = this.errorText;
			return errorHasOccured;
		}
	
		#endregion Private Methods

		#region Private Properties

		/// <summary>
		/// True when the previous button left a finished result (a calculation or a memory action),
		/// so the next digit starts a new number instead of appending to that result.
		/// </summary>
		internal bool ShouldClearExistingText
		{
			get
			{
				if (this.lastButtonPushed == null)
					return false;

				switch (this.lastButtonPushed.Key)
				{
					case "sqrt":
					case "%":
					case "1/x":
					case "=":
					case "MC":
					case "MR":
					case "M+":
					case "MS":
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Keys always hold invariant-culture text with '.' as the decimal point, so all parsing
		/// and formatting of keys uses the invariant culture; the localized symbols are applied
		/// only for display in FormatDisplayString.
		/// </summary>
		internal IFormatProvider FormatProvider
		{
			get { return CultureInfo.InvariantCulture; }
		}

		#endregion
	}
}
