/*
 * Pairs an untyped result with a CancelObject whose Cancelled flag can be set; both classes are
 * plain read-write property holders with no logic of their own.
 */
namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Summary description for CancelableResult.
	/// </summary>
	public class CancelableResult
	{
		private object _result;
		private CancelObject _cancelObject;
		public object Result
		{
			get{return _result;}
			set{_result = value;}
		}

		public CancelObject CancelObject
		{
			get{return _cancelObject;}
			set{_cancelObject = value;}
		}
	}

	public class CancelObject
	{
		private bool cancelled;

		public bool Cancelled
		{
			get{return cancelled;}
			set{cancelled = value;}
		}
	}
}
