// Stand-in for the missing rest of the control library: the grid's commit of pending edits to its data source.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGrid
	{
		/// <summary>Commits the pending edit of the current row to the data source (ends the current edit of the bound list).</summary>
		public void UpdateData()
		{
			if ( this.DataSource == null )
				return;
			BindingContext context = this.BindingContext ?? new BindingContext();
			CurrencyManager cm = context[this.DataSource, this.DataMember] as CurrencyManager;
			if ( cm != null && cm.Count > 0 )
				cm.EndCurrentEdit();
		}
	}
}
