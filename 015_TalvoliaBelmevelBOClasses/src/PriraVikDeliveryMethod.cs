/*
 * Describes delivery through PriraVik: an account number, a priority picked from the shared
 * PriraVikPriority list, a production location and a produce-by date. In serialized form the
 * account appears only as EncryptedPriraVikAccount, which encrypts on read and decrypts on write.
 * The class also serves as a most-recently-used entry through MRUBase, keyed by a GUID created per
 * instance and displayed as the plain account number.
 */
using System;

using Talvolia.Encryption;

using Talvolia.Belmevel.Serialization;

using Talvolia.Belmevel.ServiceAgents;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;

namespace Talvolia.Belmevel.BO.Classes
{
	[XmlSerializable]
	public class PriraVikDeliveryMethod : MRUBase, IPriraVikDeliveryMethod, IDeliveryMethod
	{
		/// <summary>
		/// Stays DateTime.MinValue until ProduceByDate is set.
		/// </summary>
		private DateTime _produceByDate;
		[XmlSerializable]
		public string EncryptedPriraVikAccount
		{
			get
			{
				// Returns an empty string when there is no account number, and also when creating
				// the encryptor or encrypting throws.
				try
				{
					if (this.accountNumber != null && this.accountNumber.Length > 0)
					{
						EncryptionFactory factory = new EncryptionFactory();
						IEncryption serviceCaller = factory.Create();
						return serviceCaller.Encrypt(this.accountNumber);
					}
					return string.Empty;
				}
				catch
				{
					return string.Empty;
				}
			}
			set
			{
				try
				{
					// Blank input is ignored, and a null value or a failed decryption is caught;
					// in each of these cases the account number keeps its earlier value.
					if (value.Trim().Length > 0)
					{
						EncryptionFactory factory = new EncryptionFactory();
						IEncryption serviceCaller = factory.Create();
						this.accountNumber = serviceCaller.Decrypt(value);
					}
				}
				catch
				{
					// nothing to do here,, if we can't decrypt default to blank
				}
			}
		}

		private string accountNumber;

		#region constructors
		public PriraVikDeliveryMethod()
		{
			// priority is hardcoded intentionally, as supported by PriraVik.
			_priority = new PriraVikPriority();
			// The new PriraVikPriority serves only to reach the shared list; when the list is
			// empty, the priority is left null.
			if (_priority.AvailablePriorityTypes.Count > 0)
			{				
				_priority = _priority.AvailablePriorityTypes[2] as IPriorityType; 
			}
			else
			{
				_priority = null;
			}

			_productionLocation = new TalvoliaProductionLocation();
			
			_productionLocation.StoreNumber = "0520";
		}
		#endregion
	
		#region properties
		#region uniqueID
		/// <summary>
		/// Created once per instance, so two objects with the same account still get different hash
		/// codes and MRU keys.
		/// </summary>
		private Guid _uniqueID = Guid.NewGuid();

		public Guid UniqueID
		{
			get { return _uniqueID ; }
		}
		#endregion
		#region methods
		public override int GetHashCode()
		{
			return this.UniqueID.GetHashCode();
		}
		#endregion
		#endregion

		#region events
		private EventHandler PriorityChangedEvent;
		public event EventHandler PriorityChanged
		{
			add
			{
				PriorityChangedEvent += value;
			}
			remove
			{
				PriorityChangedEvent -= value;
			}
		}
		#endregion
		

		#region PriraVikDeliveryMethod Interface Implementation
		#region PriraVikDeliveryMethod Public Properties
		
		private IPriorityType _priority = null;
		public IPriorityType Priority
		{
			get
			{
				return _priority;
			}
			set
			{
				// Raises PriorityChanged on every assignment, including one that repeats the
				// current value.
				_priority = value;
				this.OnChangeEvent(this.PriorityChangedEvent);			
			}
		}
		public IROCollection AvailablePriorityOptions
		{
			get
			{
				// Each call builds a throwaway PriraVikPriority only to reach the shared static list.
				return new PriraVikPriority().AvailablePriorityTypes;
			}
		}

		private bool _useDayLateDescription = false;
		//
		//When the usedaylatedescription flag is set this will use the
		//daylatedescription associated with each of the priority types
		//

		public bool UseDayLateDescription
		{
			get
			{
				return _useDayLateDescription;
			}
			set
			{
				// Likewise raises its event on every assignment, whether or not the flag actually
				// changed.
				_useDayLateDescription = value;
				this.OnChangeEvent(this.UseDayLateDescriptionEvent);
			}
		}

		//
		//PriraVik account number 
		//
		public string AccountNumber
		{
			get
			{
				return this.accountNumber;
			}
			set
			{
				this.accountNumber = value;
			}
		}
		#endregion

		#region PriraVikDeliveryMethod Events

		private EventHandler UseDayLateDescriptionEvent;
		public event EventHandler UseDayLateDescriptionChanged
		{
			add
			{
				UseDayLateDescriptionEvent += value;
			}
			remove
			{
				UseDayLateDescriptionEvent -= value;
			}
		}
		#endregion

		#region PriraVikDeliveryMethod Public Methods

		public string PriorityDescription 
		{
			get
			{
				// Picks the priority's normal or day-late text according to the flag. It reads
				// _priority directly, so a priority must be set before this is read.
				if (!this._useDayLateDescription)
				{
					return this._priority.Description;		
				}
				else
				{
					return this._priority.DateLaterDescription;				
				}
			}
		}
		#endregion

		#region private methods
		
		#region events

		
		
		private void OnChangeEvent(EventHandler ev)
		{
			if (ev != null)
			{
				ev(this, new EventArgs());
			}
		}
		#endregion
		#endregion
		#endregion                

		#region IDeliveryMethod Members
		private ITalvoliaProductionLocation _productionLocation = null;
		public ITalvoliaProductionLocation ProductionLocation
		{
			get
			{
				return _productionLocation;
			}
			set
			{
				_productionLocation = value;
			}
		}

		public void Validate()
		{
		}

		public DateTime ProduceByDate
		{
			get
			{
				return _produceByDate;
			}
			set
			{
				_produceByDate = value;
			}
		}

		public string Name
		{
			get
			{
				return "PriraVik";
			}
		}
		#endregion

		public bool ProductionLocationDefined
		{
			get
			{
				return this.ProductionLocation!= null;
			}
		}

		#region IMRUBase implementation
		public override int MaxItemsToStore
		{
			get
			{
				// Reports a limit of one stored item of this MRU type.
				return 1;
			}
		}


		public override string MRUDisplay
		{
			get
			{
				// Shows the plain, unencrypted account number.
				return this.accountNumber;
			}
		}

		/// <summary>
		/// Static so the MRU type key can be read without an instance; MRUType returns the same
		/// string.
		/// </summary>
		public static string MRUTYPEKEY
		{
			get
			{
				return "PriravikAccounts";
			}
		}

		public override string MRUType
		{
			get
			{
				return MRUTYPEKEY;
			}
		}


		public override string MRUUniqueKey
		{
			get
			{
				return this._uniqueID.ToString();
			}
		}
		#endregion
	}
}
