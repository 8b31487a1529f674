using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Talvolia.Belmevel.BO.Interfaces;

using Talvolia.Belmevel.BO.Classes.OptionEngine;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Serialization;


namespace Talvolia.Belmevel.BO.Classes
{
	[XmlSerializable]
	public class Order : IOrder
	{
		/// <summary>
		/// OptionsEngine is built once when the Order type is first touched, and every order shares
		/// it.
		/// </summary>
		private static OptionsEngine _staticOptionsEngine = OptionsEngine.GetOptionsEngine();

		/// <summary>
		/// A promotion code must have exactly 6 or 7 characters; empty or null means there is no
		/// code. Any other length fails Validate.
		/// </summary>
		const int PROMO_CODE_LENGTH = 6;
		const int SINGLE_USE_PROMO_CODE_LENGTH = 7;
		
		[XmlSerializable]
		private Guid _orderID = Guid.NewGuid();

		[XmlSerializable]
		private ArrayList _shipments = new ArrayList();

		[XmlSerializable]
		private ArrayList _documents = new ArrayList();

		[XmlSerializable]
		private string _gtn = "";

		// Order
		[XmlSerializable]
		private IContact _orderContact = new Contact();

		[XmlSerializable]
		private DateTime _produceByDate = DateTime.MinValue;

		[XmlSerializable]
		private IBillingInfo _billingInfo = new BillingInfo();
		[XmlSerializable]
		private DateTime _orderCreated = DateTime.Now;

		/// <summary>
		/// GTNChanged has custom accessors, so this delegate is the event's only backing store.
		/// </summary>
		private EventHandler eo;

		

		[XmlSerializable]
		private string promotionCode;
		public string PromotionCode
		{
			get { return promotionCode; }
			set { promotionCode = value; }
		}
		
		/// <summary>
		/// This is the value that determines the minimum amount permissible on an order.
		/// This value can be overridden by the UI thread.
		/// </summary>
		[XmlSerializable]
		private double minimumAllowableOrderAmount = 1;

		/// <summary>
		/// These read-only wrappers hold references to the live lists, so they must never be
		/// rebuilt from a new ArrayList, or clients would keep seeing the old one.
		/// </summary>
		private ROCollection _clientViewShipments = null;
		private ROCollection _clientViewDocuments = null;

		private IDeliveryPrice _estDeliveryPrice = new DeliveryPrice();
		private IDeliveryPrice _deliveryPrice =new DeliveryPrice();
		private IPrintPrice _estPrintPrice = new PrintPrice();
		private IPrintPrice _printPrice = new PrintPrice();

		public Order()
		{
			_clientViewShipments = new ROCollection(_shipments);
			_clientViewDocuments = new ROCollection(_documents);
		}

		public void RefreshEstimatedPricing()
		{
			foreach (IShipment shipment in this.Shipments)
				shipment.RefreshPricingInfo();
		}
		#region IOrder Members

		/// <summary>
		/// Immutable Unique Identifier 
		/// </summary>
		public string OrderID
		{
			get {return _orderID.ToString(); }
		}

		/// <summary>
		/// Immutable value. Time the order was created
		/// </summary>
		public DateTime OrderCreationTime
		{
			get { return _orderCreated; }
		}

		public DateTime ProduceByDate
		{
			get 
			{
				// Orders are expected to always have one shipment, because
				// OrderManager.CreateOrder adds one. The date comes only from the first shipment's
				// delivery method.
				if (this.Shipments.Count==0)
					throw new Exception("One shipment must be defined. Programming error.");

				IShipment shipment = this.Shipments[0] as IShipment;

				IDeliveryMethod method = shipment.CurrentDeliveryMethod;

				return method.ProduceByDate;
			}
		}

		public IDeliveryPrice EstimatedDeliveryPrice { get { return _estDeliveryPrice; } }

		public void Validate ()
		{
			// Delivery method must be defined already
			foreach (Shipment ship in _shipments)
			{
				// Each shipment is checked for a delivery method before its own Validate runs, so
				// that specific exception is thrown first.
				if (ship.ShippingType == ShippingType.None)
					throw new DeliveryMethodNotDefinedException();		

				ship.Validate();
			}

            // For example, "ABC123" (6) or "ABC1234" (7) passes and "AB12" fails.
            if (!string.IsNullOrEmpty(this.PromotionCode) && this.PromotionCode.Length != PROMO_CODE_LENGTH && this.PromotionCode.Length != SINGLE_USE_PROMO_CODE_LENGTH)
				throw new InvalidPromotionCodeException();

			// Billing is checked last, so errors in shipments or the promotion code are reported
			// before billing errors.
			BillingInfo.Validate();
		}

		/// <summary>
		/// Read-only collection of Shipment objects
		/// </summary>
		public IROCollection Shipments
		{
			get { return _clientViewShipments; }
		}

		/// <summary>
		/// Adds an already formed Shipment to the order after validating it
		/// </summary>
		/// <param name="shipment"></param>
		public void AddShipment (IShipment shipment)
		{
			// Validate runs first, so a shipment that throws is never added or subscribed to. This
			// method then rebuilds the document list.
			shipment.Validate();
			_shipments.Add (shipment);
			
			// Listen for documents to be added or removed from the shipment
			shipment.ShipmentItemAdded += new EventHandler (shipment_ShipmentItemAdded);
			shipment.ShipmentItemRemoved +=new EventHandler (shipment_ShipmentItemRemoved);

			// Shipment list changed, so the document list needs to be reconciled
			ReconcileDocsList();
		}

		public IROCollection AvailableDeliveryMethods
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Read-only delivery price.
		/// </summary>
		public IDeliveryPrice DeliveryPrice
		{
			get { return _deliveryPrice; }
		}

		/// <summary>
		/// Billing information for the order
		/// </summary>
		public IBillingInfo BillingInfo
		{
			get { return _billingInfo; }
		}

		/// <summary>
		/// Read-only collection for ClientView
		/// </summary>
		public IROCollection Documents
		{
			get { return _clientViewDocuments; }
		}

		/// <summary>
		/// Read-only estimated print price
		/// </summary>
		public IPrintPrice EstimatedPrintPrice
		{
			get { return _estPrintPrice; }
		}

		/// <summary>
		/// Gift Tracking Number
		/// </summary>
		public string GTN
		{
			get
			{
				return _gtn;
			}
			set
			{
				// The event fires only on a real change; setting the same value again raises
				// nothing.
				if (_gtn != value)
				{
					_gtn = value;
					OnChangeEvent (eo);
				}
			}
		}

		public event EventHandler GTNChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { eo += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { eo -= value; }
		}

		/// <summary>
		/// Read-only print price
		/// </summary>
		public IPrintPrice PrintPrice
		{
			get { return _printPrice; }
		}

		/// <summary>
		/// Information for who the Sender is. Null values are ignored
		/// </summary>
		public IContact Sender
		{
			get { return _orderContact; }
			// Passing null leaves the current sender in place, so Sender is never null unless a
			// deserialized value is null.
			set {if (value!=null) _orderContact = value; }
		}
		
		/// <summary>
		/// Returns a newly added shipment. All new shipments have default attributes
		/// </summary>
		/// <returns>fresh new shipment</returns>
		public IShipment AddNewShipment()
		{
			IShipment shipment = new Shipment();
			_shipments.Add (shipment);

			// Listen for documents to be added or removed from the shipment
			shipment.ShipmentItemAdded += new EventHandler (shipment_ShipmentItemAdded);
			shipment.ShipmentItemRemoved +=new EventHandler (shipment_ShipmentItemRemoved);
			
			// Shipment list changed, so the document list needs to be reconciled
			ReconcileDocsList();

			return shipment;
		}

		/// <summary>
		/// Gets or sets the minimum allowable order amount validation constraint
		/// </summary>
		public double MinimumAllowableOrderAmount
		{
			get { return minimumAllowableOrderAmount; }
			set { minimumAllowableOrderAmount = value; }
		}

		/// <summary>
		/// Removes the shipment from the order. Eg, back button from options pane
		/// 
		/// </summary>
		/// <param name="shipment"></param>
		public void RemoveShipment(IShipment shipment)
		{
			_shipments.Remove (shipment);
			
			// Shipment list changed, so the document list needs to be reconciled
			ReconcileDocsList();
		}

		#endregion

		public IApplication GetAppInstance()
		{
			IApplication appData = Talvolia.Belmevel.BO.Classes.ApplicationInstance.GetInstance();
			IStatisticCollection collection = appData.Statistics;

			// Only the first document's statistics are merged into the shared application
			// statistics, and a merge happens on every call.
			if (Documents.Count > 0)
				collection.Merge ((IStatisticCollection)((IDocument)Documents[0]).Statistics);

			return appData;
		}
		
		/// <summary>
		/// Raise the change event
		/// </summary>
		private void OnChangeEvent (EventHandler ev)
		{
			if (ev != null)
				ev (this, new EventArgs());
		}

		/// <summary>
		/// Handles the add event for a shipment. Just calls reconcile
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void shipment_ShipmentItemAdded (object sender, EventArgs e)
		{
			ReconcileDocsList();
		}

		/// <summary>
		/// Looks at all shipment information and pieces up the complete document list. Since the order doesn't keep an explicit reference to 
		/// the document list -- just to the collection of shipments, we must inform the clients somehow that there has been a change
		/// 
		/// This routine is relatively quick. While it reconstructs the document list constantly, there will not be more than ~10-20 items in the list
		/// </summary>
		private void ReconcileDocsList ()
		{
			// The list is cleared in place rather than replaced, so the ROCollection wrapper stays
			// valid.
			_documents.Clear();

			foreach (Shipment ship in _shipments)
				foreach (ShipmentItem item in ship.ShipmentItems)
					_documents.Add (item.Document);
				
		}

		/// <summary>
		/// Called when a ShipmentItem has been removed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void shipment_ShipmentItemRemoved (object sender, EventArgs e)
		{
			ReconcileDocsList();
		}

		public override int GetHashCode ()
		{
			return this.OrderID.GetHashCode();
		}

		/// <summary>
		/// Informs the order that the underlying data in the XML has changed. Since 
		/// the listeners (eg, event handlers) may be defined in pre-deserialized running object
		/// we need to readd them. 
		/// </summary>
		public void ResetListeners ()
		{
			// Look at all shipments, add listeners back
			foreach (IShipment shipment in this.Shipments)
			{
				// After deserialization these handlers are added again. Calling this twice on the
				// same shipments subscribes twice.
				shipment.ShipmentItemAdded += new EventHandler (shipment_ShipmentItemAdded);
				shipment.ShipmentItemRemoved +=new EventHandler (shipment_ShipmentItemRemoved);
				((Shipment)shipment).ResetListeners ();
			}

			ReconcileDocsList();

		}
	}
}
