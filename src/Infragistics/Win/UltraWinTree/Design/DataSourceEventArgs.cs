using System;

namespace Infragistics.Win.UltraWinTree.Design
{
	/// <summary>
	/// Event arguments carrying a new data source and data member.
	/// </summary>
	public class DataSourceEventArgs : System.EventArgs
	{
		/// <summary>
		/// Both values are kept exactly as given, and either may be null.
		/// </summary>
		private object newDataSource;
		private String newDataMember;

		public DataSourceEventArgs(object newDataSource, String newDataMember)
		{
			this.newDataSource = newDataSource;
			this.newDataMember = newDataMember;
		}

		public object NewDataSource 
		{
			get 
			{
				return this.newDataSource;
			}
		}

		public String NewDataMember 
		{
			get 
			{
				return this.newDataMember;
			}
		}
	}
}
