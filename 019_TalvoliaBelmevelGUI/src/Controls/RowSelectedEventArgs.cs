/*
 * Event data that carries one row index, set by the constructor and readable but never changed
 * afterward.
 */
using System;
namespace Talvolia.Belmevel.GUI.Controls
{
	/// <summary>
	/// Summary description for RowSelectedEventArgs.
	/// </summary>
	public class RowSelectedEventArgs : EventArgs
	{
		/// <summary>
		/// The -1 default is always replaced by the constructor argument.
		/// </summary>
		private int _row = -1;
		public RowSelectedEventArgs(int row)
		{
			_row = row;
		}

		#region properties: Row
		
		public int Row
		{
			get
			{
				return _row;
			}
		}
		#endregion

		}
}
