/*
 * Holds the outcome of a serialize/deserialize check, built from either a failure message or a
 * diff data set. Message uses a non-blank stored message first and otherwise derives its text from
 * Result and DiffDataSet.
 */
using System;
using System.Data;

namespace Talvolia.Belmevel.Serialization
{
	public class VerifyResult
	{
		private string mstrMessage;
		public readonly DataSet DiffDataSet;

		public VerifyResult(string failureMessage)
		{
			DiffDataSet		= null;
			mstrMessage		= failureMessage;
		}

		public VerifyResult(DataSet diffDataSet)
		{
			DiffDataSet		= diffDataSet;
			mstrMessage		= null;
		}

		public string Message
		{
			get
			{
				// A whitespace-only message counts as absent.
				if(mstrMessage != null && mstrMessage.Trim() != string.Empty)
				{
					return mstrMessage;
				}
				
				if(Result)
				{
					return "Serialize/deserialize results verified.";
				}
				else if(DiffDataSet != null)
				{
					return "A desrepancy was detected in the comparison of reserialized objects.";
				}
				else
				{
					return "An unspecified problem was dectected by the serialize/deserialize verification.";
				}
			}
		}
		public bool Result
		{
			get
			{
				// A null diff set, as the message constructor leaves it, always gives false; true
				// needs a diff set with zero tables.
				return (DiffDataSet != null && DiffDataSet.Tables.Count == 0);
			}
		}
	}
}
