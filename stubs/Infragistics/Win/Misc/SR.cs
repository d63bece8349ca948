// Stand-in for the missing rest of the control library: the Misc assembly's string resources, read through the shared string table.
namespace Infragistics.Win.Misc
{
	/// <summary>The string resources of the Misc controls (read from the shared string table).</summary>
	internal static class SR
	{
		/// <summary>Returns the string with a name.</summary>
		public static string GetString(string name)
		{
			return Infragistics.Shared.SR.GetString(name);
		}

		/// <summary>Returns the string with a name, formatted with arguments.</summary>
		public static string GetString(string name, params object[] args)
		{
			return Infragistics.Shared.SR.GetString(name, args);
		}
	}
}
