using System;

namespace Talvolia.Belmevel.Net
{
	/// <summary>
	/// Class encapsulation the result of a DNS host name to IP address
	/// lookup. Returned by class methods that accomplish a simple DNS name resolution task.
	/// </summary>
	public class NSLookupResult
	{
		//- Local Data Members ------------------------------------------------
		private string    _sourceHostName   = null;
		/// <summary>
		/// Null means no lookup results. The Results property hides this from callers by returning
		/// an empty array.
		/// </summary>
		private string[]  _results          = null;
		private Exception _error            = null;


		/// <summary>
		/// Constructor to create an instance based on a set of results.
		/// </summary>
		/// <param name="lookupHostString">Hostname or fully qualified domain name used as the source for the resolution.</param>
		/// <param name="results">Array of IP addresses matching the hostname or domain.</param>
		/// <param name="error">Any exception that occurred on the part of DNS or results of the lookup.</param>
		public NSLookupResult(string lookupHostString, string[] results, Exception error)
		{
			this._sourceHostName = lookupHostString;
			this._results        = results;
			this._error          = error;
		}     

		/// <summary>
		/// Constructor to create an instance based on an error received.
		/// </summary>
		/// <param name="lookupHostString">Hostname or fully qualified domain name used as the source for the resolution.</param>
		/// <param name="error">Any exception that occurred on the part of DNS or results of the lookup.</param>
		public NSLookupResult(string lookupHostString, Exception error) : this(lookupHostString, null, error)
		{ 
		}

		/// <summary>
		/// Constructor to create an instance based on an a successful result.
		/// </summary>
		/// <param name="lookupHostString">Hostname or fully qualified domain name used as the source for the resolution.</param>
		/// <param name="results">Array of IP addresses matching the hostname or domain.</param>
		public NSLookupResult(string lookupHostString, string[] results) : this(lookupHostString, results, null)
		{
		}

		/// <summary>
		/// True only when there is at least one address. Both a null array and an empty array count
		/// as no results.
		/// </summary>
		public bool ResultsFound
		{
			get
			{
				return(_results != null && _results.Length > 0);
			}
		}

		public bool ErrorOccurred
		{	
			get
			{
				return(_error != null);
			}
		}
		
		/// <summary>
		/// Never returns null. This lets callers such as ToString join or iterate over the result
		/// without checking.
		/// </summary>
		public string[] Results
		{	
			get
			{
				if(_results == null)
				{
					return new string[0];
				}
				else
				{
					return _results;
				}
			}
		}
		
		public Exception Error
		{	
			get
			{
				return _error;
			}
		}

		/// <summary>
		/// An error takes priority: if both an error and results were stored, only the error is
		/// reported.
		/// </summary>
		public override string ToString()
		{
			string retVal = this.GetType().Name + ":  ";
			// Error is never null inside this branch, because ErrorOccurred checks exactly that.
			if(ErrorOccurred)
			{
				retVal += "error occurred - {" + Error.GetType().FullName + "} " + Error.Message;
			}
			else
			{
				if(ResultsFound)
				{
					retVal += "success - " + String.Join(",", this.Results);
				}
				else
				{
					retVal += "no results found.";
				}
			}
			return retVal;
		}
	}
}
