using System;
using System.Web.Services.Protocols;
using System.Reflection;

namespace Talvolia.Belmevel.CommonSecurity
{
	public class ServicesAgent
	{
		static bool _userLoggedIn;
		protected static TicketCache _ticketCache;
		protected static int _ticketValidDurationMinutes;
		protected static DateTime _ticketIssuedTime;

		/// <summary>
		/// All state is static and set up once, so every agent shares the login and the ticket cache.
		/// </summary>
		static ServicesAgent()
		{
			_userLoggedIn = false;
			_ticketCache = new TicketCache();
		}

		protected void InitializeProxy(SoapHttpClientProtocol proxy)
		{
			// With no cached ticket the proxy is left without a header rather than sent an empty
			// one.
			if ((_ticketCache != null) && (_ticketCache.HaveTicket))
			{
				// Looked up by name, so a proxy lacking a public SecurityHeaderValue field is
				// silently skipped.
				FieldInfo finfo = proxy.GetType().GetField("SecurityHeaderValue");
				if (finfo != null)
				{
					// pull header type from proxy and copy ticket value into it
					object o = Activator.CreateInstance(finfo.FieldType);
					// The header type must expose a public field named Ticket; otherwise fi is
					// null and SetValue throws.
					FieldInfo fi = o.GetType().GetField("Ticket");
					fi.SetValue(o, _ticketCache.CurrentTicket);

					// set proxy's header
					finfo.SetValue(proxy, o);
				}
			}
		}

		protected static DateTime TicketIssuedTime
		{
			get{ return _ticketIssuedTime; }
			set{_ticketIssuedTime = value;}
		}

		protected static int TicketValidDurationMinutes
		{
			get{ return _ticketValidDurationMinutes; }
			set{_ticketValidDurationMinutes = value;}
		}

		public static bool UserLoggedIn
		{
			get
			{
				// Expiry is checked lazily on read; e.g. issued 10:00 with 30 minutes stays logged
				// in until just after 10:30, then the flag is cleared.
				if (_userLoggedIn)
				{
					if (DateTime.Now > (TicketIssuedTime.AddMinutes( Convert.ToDouble(TicketValidDurationMinutes))))
					{
						_userLoggedIn = false;
					}
				}

				return _userLoggedIn;
			}
			set
			{
				_userLoggedIn = value;
			}
		}

		public static TicketCache SecurityTickets
		{
			get{return _ticketCache;}
			set{_ticketCache = value;}
		}
	}
}
