/*
 * Holds the outcome of one connection check: its state, its speed and when it was taken. A new
 * instance reads as disconnected, with speed zero and checked at DateTime.MinValue. Only
 * SetNoConnection and SetConnFound change it, and each stamps DateTime.Now. BaseConnectionWatcher
 * compares State across successive instances to decide whether to raise its event.
 */
using System;

namespace Talvolia.Belmevel.Net
{
	/// <summary>
	/// Container for state data associated with a connection.
	/// </summary>
	public class ConnStateEventArgs : EventArgs
	{
		private const int NULL_CONN_SPEED = 0;

		#region properties

		public ConnectionState State
		{
			get {return _connectionState;}
		}
		public int ConnectionSpeed
		{
			get {return _connectionSpeed;}
		}
		public DateTime CheckedAt
		{
			get {return _checkedAt;}
		}

		public bool IsConnAvailable
		{
			get {return (_connectionState == ConnectionState.Connected);}
		}

		#endregion

		internal void SetNoConnection()
		{
			_connectionState = ConnectionState.Disconnected;
			// Disconnected always pairs with a speed of zero.
			_connectionSpeed = NULL_CONN_SPEED;
			_checkedAt = DateTime.Now;
		}
		internal void SetConnFound(int connectionSpeed)
		{
			_connectionState = ConnectionState.Connected;
			_connectionSpeed = connectionSpeed;
			_checkedAt = DateTime.Now;
		}

		#region member variables

		private ConnectionState _connectionState = ConnectionState.Disconnected;
		private int _connectionSpeed = NULL_CONN_SPEED;
		private DateTime _checkedAt = DateTime.MinValue;
		#endregion
	}
}
