/*
 * Parses binary, octal or hexadecimal text into a signed decimal number for the calc engine's
 * bin2dec, oct2dec and hex2dec functions. Each subclass gives a radix, a signed range and a
 * ten-character length limit. Evaluate pops the single argument, passes errors on, rejects text
 * that is too long and hands the string to the static ConvertFromNumberSystem, which the X2X
 * conversions also use. A parsed value whose sign bit is set is read as a negative
 * two's-complement number.
 */
using System;

namespace Infragistics.Win.CalcEngine
{
	/// <summary>
	/// Abstract class for the X2Dec conversion functions.
	/// </summary>
	public abstract class UltraCalcFunctionXBase2Dec : BuiltInFunctionBase
	{
		#region Properties

		/// <summary>
		/// MinNumber must be -2^k, because its negation is the sign bit tested after parsing.
		/// </summary>
		protected internal abstract long MinNumber { get; }
		protected internal abstract long MaxNumber { get; }
		protected internal abstract int NumberSystem { get; }
		protected internal abstract long MaxLength { get; }

		#endregion //Properties

		#region Functions

		protected override UltraCalcValue Evaluate( UltraCalcNumberStack numberStack, int argumentCount )
		{
			UltraCalcValue value = numberStack.Pop();
			if ( value.IsError )
			{
				return new UltraCalcValue( value.ToErrorValue() );
			}
		
			string num = value.ToString();
			// The length is measured before ConvertFromNumberSystem trims the text, so surrounding
			// whitespace counts toward the limit.
			if ( num.Length > this.MaxLength )
			{
				return new UltraCalcValue( new UltraCalcErrorValue( UltraCalcErrorCode.ValueParameter ) );
			}
			return new UltraCalcValue( ConvertFromNumberSystem( num, NumberSystem, MinNumber, MaxNumber ) );
		}

		#endregion //Functions
		
		#region Properties

		public override int MinArgs { get { return 1; } }
		public override int MaxArgs { get { return 1; } }

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Adds up the digit values times powers of the radix, then turns the sum negative if its
		/// sign bit is set.
		/// </summary>
		internal static long ConvertFromNumberSystem( string number, int numberSystem, long minNumber, long maxNumber )
		{
			number = number.Trim();
			long sum = 0;
			int length = number.Length;
			char [] numberArray = number.ToCharArray();
			long baseAdd = 1;

			// The digits are walked from right to left while baseAdd holds radix^position. A '-'
			// is skipped and does not move to the next position.
			for ( int i = length - 1; i >= 0; i-- )
			{
				char num = numberArray[i];

				if ( num != '-' )
				{
					long val;

					// Each character is parsed on its own, so only 0 to 9 succeed here.
					if ( !long.TryParse( num.ToString() ,
						System.Globalization.NumberStyles.AllowLeadingWhite |
						System.Globalization.NumberStyles.AllowTrailingWhite |
						System.Globalization.NumberStyles.AllowLeadingSign |
						System.Globalization.NumberStyles.AllowDecimalPoint |
						System.Globalization.NumberStyles.AllowThousands |
						System.Globalization.NumberStyles.AllowExponent,
						System.Globalization.CultureInfo.InvariantCulture, out val ) )
					{
						// Any other character is read as a letter digit, counting from 'A' as 10.
						// Letters of either case produce values in 10 to 15.
						val = (long)char.ToUpperInvariant( num ) - 65;
						val += 10;
					}

					// For example, hex "1A" gives 10*1 + 1*16 = 26.
					sum  += val * baseAdd;
					baseAdd *= numberSystem;
				}
			}

			// With -minNumber as the sign bit, binary "1111111111" sums to 1023. Clearing 512
			// leaves 511, and adding -512 gives -1.
			if ( ( sum & -minNumber ) != 0 )
			{
				sum &= ~-minNumber;
				sum += minNumber;
			}

			return sum;
		}

		#endregion //Methods
	}

	/// <summary>
	/// A ten-digit limit exactly fills each width: 10 bits for binary, 30 for octal and 40 for
	/// hexadecimal.
	/// </summary>
	public class UltraCalcFunctionBin2Dec: UltraCalcFunctionXBase2Dec
	{
		public override string Name { get { return "bin2dec"; } }
		protected internal override long MinNumber { get { return -512; } }
		protected internal override long MaxNumber { get { return 511; } }
		protected internal override int NumberSystem { get { return 2; } }
		protected internal override long MaxLength { get { return 10; } }
	}

	public class UltraCalcFunctionHex2Dec: UltraCalcFunctionXBase2Dec
	{
		public override string Name { get { return "hex2dec"; } }
		protected internal override long MinNumber { get { return -549755813888; } }
		protected internal override long MaxNumber { get { return 549755813887; } }
		protected internal override int NumberSystem { get { return 16; } }
		protected internal override long MaxLength { get { return 10; } }
	}

	public class UltraCalcFunctionOct2Dec: UltraCalcFunctionXBase2Dec
	{
		public override string Name { get { return "oct2dec"; } }
		protected internal override long MinNumber { get { return -536870912; } }
		protected internal override long MaxNumber { get { return 536870911; } }
		protected internal override int NumberSystem { get { return 8; } }
		protected internal override long MaxLength { get { return 10; } }
	}
}
