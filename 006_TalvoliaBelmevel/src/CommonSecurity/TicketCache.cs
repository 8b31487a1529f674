/*
 * Holds one ticket string, where an empty string means no ticket; ServicesAgent copies it into
 * proxy headers only while HaveTicket is true.
 */
namespace Talvolia.Belmevel.CommonSecurity
{
	public class TicketCache
	{
		string _ticket = string.Empty;

		public TicketCache()
		{
		}

		public string CurrentTicket
		{
			get
			{
				return this._ticket;
			}
			set
			{
				this._ticket = value;
			}
		}

		public bool HaveTicket
		{
			get{return (this._ticket != string.Empty);}
		}

		public void Clear()
		{
			this._ticket = string.Empty;
		}
	}
}
