/*
 * Converts text between binary, octal and hexadecimal for the calc engine's X2X functions. The
 * conversion goes through a signed decimal value. Evaluate reads the number and an optional places
 * argument, parses the number with UltraCalcFunctionXBase2Dec.ConvertFromNumberSystem using the
 * source radix and range, and writes it with UltraCalcFunctionDec2XBase.ConvertToNumberSystem
 * using the target radix and range. The padding and places check match the Dec2X functions. Each
 * subclass only names the function and supplies the two radixes and ranges, which must be -2^k and
 * 2^k-1 as the two helpers require.
 */
namespace Infragistics.Win.CalcEngine
{
	/// <summary>
	/// Abstract class for the X2X conversion functions.
	/// </summary>
	public abstract class UltraCalcFunctionXBase2XBase : BuiltInFunctionBase
	{
		#region Functions

		/// <summary>
		/// The Original values are used for parsing the input and the New values for writing the
		/// output.
		/// </summary>
		protected internal abstract long OriginalMinNumber { get; }
		protected internal abstract long OriginalMaxNumber { get; }
		protected internal abstract long NewMinNumber { get; }
		protected internal abstract long NewMaxNumber { get; }
		protected internal abstract int OriginalNumberSystem { get; }
		protected internal abstract int NewNumberSystem { get; }
		protected internal abstract long MaxLength { get; }

		protected override UltraCalcValue Evaluate( UltraCalcNumberStack numberStack, int argumentCount )
		{
			int places = 0;
			// places is the last argument, so it is on top of the stack and is popped before the
			// number.
			if ( argumentCount == 2 )
			{
				int val = numberStack.Pop().ToInt32();
				if ( val <= 0 )
				{
					return new UltraCalcValue( new UltraCalcErrorValue( UltraCalcErrorCode.ValueParameter ) );
				}

				places = val;
			}

			UltraCalcValue value = numberStack.Pop();
			if ( value.IsError )
			{
				return new UltraCalcValue( value.ToErrorValue() );
			}
		
			string num = value.ToString();
			// The text is checked before trimming, so surrounding whitespace counts toward
			// MaxLength.
			if ( num.Length > this.MaxLength )
			{
				return new UltraCalcValue( new UltraCalcErrorValue( UltraCalcErrorCode.ValueParameter ) );
			}

			// Ten characters is the widest output any range produces, and results of that width
			// skip the places check.
			int fblnMaxChars = 10;

			// Tracing hex2bin("FFFFFFFFFF"): the sum is 2^40-1, and because bit 2^39 is set the
			// value becomes -1.
			long decimalNum = UltraCalcFunctionXBase2Dec.ConvertFromNumberSystem( num, OriginalNumberSystem, OriginalMinNumber, OriginalMaxNumber );
			// The value is not compared with NewMinNumber and NewMaxNumber here.
			// ConvertToNumberSystem applies the new mask and sign bit, so -1 becomes "1111111111".
			string val2 = UltraCalcFunctionDec2XBase.ConvertToNumberSystem( decimalNum, NewNumberSystem, NewMinNumber, NewMaxNumber );

			if ( places > 0 )
			{
				// A result shorter than ten characters but longer than places is an error:
				// bin2hex("11111111", 1) gives "FF" and fails.
				if ( val2.Length < fblnMaxChars && val2.Length > places )
				{
					return new UltraCalcValue( new UltraCalcErrorValue( UltraCalcErrorCode.ValueParameter ) );
				}
			}
			else
			{
				// The conversion always yields at least one character, so a width of 1 adds no
				// padding.
				places = 1;
			}
			// For example, bin2oct("111", 3) converts to "7" and pads it to "007".
			while ( val2.Length < places )
			{
				val2 = string.Format( "{0}{1}", "0", val2 );
			}
			return new UltraCalcValue( val2 );
		}

		#endregion //Functions

		#region Properties

		/// <summary>
		/// The first argument is the number text and the optional second one is places.
		/// </summary>
		public override int MinArgs { get { return 1; } }
		public override int MaxArgs { get { return 2; } }

		#endregion //Properties
	}

	/// <summary>
	/// Each subclass pairs a source radix and range with a target radix and range, and every one of
	/// them uses a ten-character input limit.
	/// </summary>
	public class UltraCalcFunctionBin2Oct: UltraCalcFunctionXBase2XBase
	{
		public override string Name { get { return "bin2oct"; } }
		protected internal override long OriginalMinNumber { get { return -512; } }
		protected internal override long OriginalMaxNumber { get { return 511; } }
		protected internal override long NewMinNumber { get { return -536870912; } }
		protected internal override long NewMaxNumber { get { return 536870911; } }
		protected internal override int OriginalNumberSystem { get { return 2; } }
		protected internal override int NewNumberSystem { get { return 8; } }
		protected internal override long MaxLength { get { return 10; } }
	}

	public class UltraCalcFunctionBin2Hex: UltraCalcFunctionXBase2XBase
	{
		public override string Name { get { return "bin2hex"; } }
		protected internal override long OriginalMinNumber { get { return -512; } }
		protected internal override long OriginalMaxNumber { get { return 511; } }
		protected internal override long NewMinNumber { get { return -549755813888; } }
		protected internal override long NewMaxNumber { get { return 549755813887; } }
		protected internal override int OriginalNumberSystem { get { return 2; } }
		protected internal override int NewNumberSystem { get { return 16; } }
		protected internal override long MaxLength { get { return 10; } }
	}

	public class UltraCalcFunctionOct2Bin: UltraCalcFunctionXBase2XBase
	{
		public override string Name { get { return "oct2bin"; } }
		protected internal override long OriginalMinNumber { get { return -536870912; } }
		protected internal override long OriginalMaxNumber { get { return 536870911; } }
		protected internal override long NewMinNumber { get { return -512; } }
		protected internal override long NewMaxNumber { get { return 511; } }
		protected internal override int OriginalNumberSystem { get { return 8; } }
		protected internal override int NewNumberSystem { get { return 2; } }
		protected internal override long MaxLength { get { return 10; } }
	}

	public class UltraCalcFunctionOct2Hex: UltraCalcFunctionXBase2XBase
	{
		public override string Name { get { return "oct2hex"; } }
		protected internal override long OriginalMinNumber { get { return -536870912; } }
		protected internal override long OriginalMaxNumber { get { return 536870911; } }
		protected internal override long NewMinNumber { get { return -549755813888; } }
		protected internal override long NewMaxNumber { get { return 549755813887; } }
		protected internal override int OriginalNumberSystem { get { return 8; } }
		protected internal override int NewNumberSystem { get { return 16; } }
		protected internal override long MaxLength { get { return 10; } }
	}

	public class UltraCalcFunctionHex2Bin: UltraCalcFunctionXBase2XBase
	{
		public override string Name { get { return "hex2bin"; } }
		protected internal override long OriginalMinNumber { get { return -549755813888; } }
		protected internal override long OriginalMaxNumber { get { return 549755813887; } }
		protected internal override long NewMinNumber { get { return -512; } }
		protected internal override long NewMaxNumber { get { return 511; } }
		protected internal override int OriginalNumberSystem { get { return 16; } }
		protected internal override int NewNumberSystem { get { return 2; } }
		protected internal override long MaxLength { get { return 10; } }
	}

	public class UltraCalcFunctionHex2Oct: UltraCalcFunctionXBase2XBase
	{
		public override string Name { get { return "hex2oct"; } }
		protected internal override long OriginalMinNumber { get { return -549755813888; } }
		protected internal override long OriginalMaxNumber { get { return 549755813887; } }
		protected internal override long NewMinNumber { get { return -536870912; } }
		protected internal override long NewMaxNumber { get { return 536870911; } }
		protected internal override int OriginalNumberSystem { get { return 16; } }
		protected internal override int NewNumberSystem { get { return 8; } }
		protected internal override long MaxLength { get { return 10; } }
	}
}
