// Stand-in for the missing rest of the control library: the rotation and flow of text.
using System;

namespace Infragistics.Win
{
	/// <summary>The rotation (in degrees) and flow direction of text.</summary>
	[Serializable]
	public class TextOrientationInfo
	{
		private int degrees;
		private TextFlowDirection flowDirection;

		/// <summary>Creates the orientation.</summary>
		public TextOrientationInfo(int degrees, TextFlowDirection flowDirection)
		{
			this.degrees = degrees;
			this.flowDirection = flowDirection;
		}

		/// <summary>The rotation in degrees.</summary>
		public int Degrees { get { return this.degrees; } }

		/// <summary>The flow direction.</summary>
		public TextFlowDirection FlowDirection { get { return this.flowDirection; } }

		/// <summary>True if the text is not rotated and flows horizontally.</summary>
		public bool IsHorizontal { get { return this.degrees % 360 == 0 && this.flowDirection == TextFlowDirection.Horizontal; } }

		/// <summary>Equal rotation and flow.</summary>
		public override bool Equals(object obj)
		{
			TextOrientationInfo other = obj as TextOrientationInfo;
			return other != null && other.degrees == this.degrees && other.flowDirection == this.flowDirection;
		}

		/// <summary>A hash of rotation and flow.</summary>
		public override int GetHashCode() { return this.degrees * 2 + (int)this.flowDirection; }

		/// <summary>Degrees and flow.</summary>
		public override string ToString() { return this.degrees + "°, " + this.flowDirection; }
	}
}
