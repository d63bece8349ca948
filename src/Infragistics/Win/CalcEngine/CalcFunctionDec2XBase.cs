/*
 * Converts a signed decimal number to binary, octal or hexadecimal text for the calc engine's
 * dec2bin, dec2oct and dec2hex functions. Each subclass supplies only a name, a radix and a signed
 * range. Evaluate checks the arguments, calls the shared static ConvertToNumberSystem and pads the
 * result with leading zeros. Negative numbers come out in ten-digit two's complement. The X2X
 * conversion functions also call ConvertToNumberSystem.
 */
namespace Infragistics.Win.CalcEngine
{
	/// <summary>
	/// Abstract class for the Dec2X conversion functions.
	/// </summary>
	public abstract class UltraCalcFunctionDec2XBase: BuiltInFunctionBase
	{
		#region Variables

		/// <summary>
		/// Each Min/Max pair is -2^k and 2^k-1, the signed range that fits in ten digits of the
		/// radix: 2^9 for binary, 2^29 for octal (30 bits) and 2^39 for hexadecimal (40 bits).
		/// </summary>
		internal const long MinNumberBin = -512;
		internal const long MaxNumberBin = 511;
		internal const long MinNumberOct = -536870912;
		internal const long MaxNumberOct = 536870911;
		internal const long MinNumberHex = -549755813888;
		internal const long MaxNumberHex = 549755813887;

		#endregion //Variables

		#region Functions

		/// <summary>
		/// ConvertToNumberSystem relies on MinNumber being -2^k and MaxNumber being 2^k-1, so that
		/// MaxNumber works as the value mask and -MinNumber as the sign bit.
		/// </summary>
		protected internal abstract long MinNumber { get; }
		protected internal abstract long MaxNumber { get; }
		protected internal abstract int NumberSystem { get; }

		protected override UltraCalcValue Evaluate( UltraCalcNumberStack numberStack, int argumentCount )
		{
			int places = 0;
			// The optional places argument is the last one and so sits on top of the stack, which
			// is why it is popped before the number.
			if ( argumentCount == 2 )
			{
				int val = numberStack.Pop().ToInt32();
				if ( val <= 0 )
				{
					return new UltraCalcValue(new UltraCalcErrorValue(UltraCalcErrorCode.ValueParameter));
				}

				places = val;
			}
			UltraCalcValue value = numberStack.Pop();
			if ( value.IsError )
			{
				return new UltraCalcValue( value.ToErrorValue() );
			}
		
			long leftNum = value.ToInt64();
			
			if ( leftNum < MinNumber || leftNum > MaxNumber )
			{
				return new UltraCalcValue( new UltraCalcErrorValue( UltraCalcErrorCode.ValueParameter ) );
			}

			string val2 = UltraCalcFunctionDec2XBase.ConvertToNumberSystem( leftNum, NumberSystem, MinNumber, MaxNumber );

			if ( places > 0 )
			{
				// A ten-character result, the widest any range produces, skips this check. A
				// shorter result longer than places is an error: dec2bin(5, 2) gives "101" and
				// fails.
				if ( val2.Length < 10 && val2.Length > places )
				{
					return new UltraCalcValue( new UltraCalcErrorValue( UltraCalcErrorCode.ValueParameter ) );
				}
			}
			else
			{
				// A width of 1 never pads, because the conversion always returns at least "0".
				places = 1;
			}

			// For example, dec2bin(5, 4) turns "101" into "0101".
			while ( val2.Length < places )
			{
				val2 = string.Format( "{0}{1}", "0", val2 );
			}
			return new UltraCalcValue( val2 );
		}

		#endregion //Functions

		#region Properties

		/// <summary>
		/// The first argument is the number and the optional second one is places.
		/// </summary>
		public override int MinArgs { get { return 1; } }
		public override int MaxArgs { get { return 2; } }

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Writes the number in the given radix as two's complement, with a width set by the range.
		/// Non-negative values inside the range come out as plain digits.
		/// </summary>
		internal static string ConvertToNumberSystem( long number, int numberSystem, long minNumber, long maxNumber )
		{
			bool isNeg = false;
			if ( number < 0 )
			{
				// Subtracting minNumber adds 2^k and moves a negative value into the lower half:
				// -1 in the binary range becomes 511.
				number -= minNumber;
				isNeg = true;
			}

			long leftNum = number & maxNumber;

			if ( isNeg )
			{
				// Setting the sign bit finishes the encoding: 511 | 512 = 1023, which prints as
				// "1111111111".
				leftNum |= -minNumber;
			}

			string returnString = string.Empty;
			// Zero needs its own case because the loop below would not run and the result would
			// stay empty.
			if ( leftNum == 0 )
			{
				returnString = "0";
			}
			while ( leftNum > 0 )
			{
				// Each remainder is the next digit, written from least to most significant and
				// prepended. Remainders of 10 and up become letters, so 11 prints as 'B'.
				long remainder = leftNum % numberSystem;
				string temp;

				if ( remainder < 10 )
				{
					temp = remainder.ToString();
				}
				else
				{
					remainder -= 10;
					temp = ((char)( remainder + 65 )).ToString();
				}

				returnString = string.Format( "{0}{1}", temp, returnString );

				leftNum /= numberSystem;
			}

			return returnString;
		}

		#endregion //Methods
	}

	/// <summary>
	/// Each subclass gives only its function name, range and radix and inherits all behaviour from
	/// the base class.
	/// </summary>
	public class UltraCalcFunctionDec2Bin: UltraCalcFunctionDec2XBase
	{
		public override string Name { get { return "dec2bin"; } }
		protected internal override long MinNumber { get { return UltraCalcFunctionDec2XBase.MinNumberBin; } }
		protected internal override long MaxNumber { get { return UltraCalcFunctionDec2XBase.MaxNumberBin; } }
		protected internal override int NumberSystem { get { return 2; } }
	}

	public class UltraCalcFunctionDec2Hex: UltraCalcFunctionDec2XBase
	{
		public override string Name { get { return "dec2hex"; } }
		protected internal override long MinNumber { get { return UltraCalcFunctionDec2XBase.MinNumberHex; } }
		protected internal override long MaxNumber { get { return UltraCalcFunctionDec2XBase.MaxNumberHex; } }
		protected internal override int NumberSystem { get { return 16; } }
	}

	public class UltraCalcFunctionDec2Oct: UltraCalcFunctionDec2XBase
	{
		public override string Name { get { return "dec2oct"; } }
		protected internal override long MinNumber { get { return UltraCalcFunctionDec2XBase.MinNumberOct; } }
		protected internal override long MaxNumber { get { return UltraCalcFunctionDec2XBase.MaxNumberOct; } }
		protected internal override int NumberSystem { get { return 8; } }
	}
}
