/*
 * Holds one shipment: a recipient contact, a list of ShipmentItem line items, two delivery method
 * objects, and the price objects that total them. AddNewShipmentItem subscribes the shipment to
 * each new item's estimated cost events. Any of those events, and every add or remove, runs
 * RefreshPricingInfo, which refreshes each item and sums their estimates into the shipment's own
 * EstimatedPrintPrice. ShippingType chooses which stored delivery method is current. Validate
 * relies on that choice to set the recipient's required fields, then checks the method, the
 * recipient and the items in turn. A shipment built without AddNewShipmentItem, such as one read
 * back, needs ResetListeners before its totals follow item changes.
 */
using System;
using System.Collections;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
    /// <summary>
    /// Summary description for Shipment.
    /// </summary>
    [XmlSerializable()]
    public class Shipment : IShipment
    {
        #region Events: Change Events
        #region ShippingTypeChanged
        /// <summary>
        /// Backing delegate for ShippingTypeChanged; it is null until a handler is added, which
        /// OnChangeEvent checks before raising it.
        /// </summary>
        private EventHandler ShippingTypeChangedEvent;
        public event EventHandler ShippingTypeChanged
        {
            add
            {
                ShippingTypeChangedEvent += value;
            }
            remove
            {
                ShippingTypeChangedEvent -= value;
            }
        }
        #endregion
        #region ShipmentItemRemoved
        /// <summary>
        /// Raised by RemoveShipmentItem after the pricing refresh, so handlers read totals that no
        /// longer include the removed item.
        /// </summary>
        private EventHandler ShipmentItemRemovedEvent;
        public event EventHandler ShipmentItemRemoved
        {
            add
            {
                ShipmentItemRemovedEvent += value;
            }
            remove
            {
                ShipmentItemRemovedEvent -= value;
            }
        }
        #endregion
        #region ShipmentItemAdded
        /// <summary>
        /// Raised by AddNewShipmentItem before the pricing refresh runs, so handlers still see the
        /// totals from before the add.
        /// </summary>
        private EventHandler ShipmentItemAddedEvent;
        public event EventHandler ShipmentItemAdded
        {
            add
            {
                ShipmentItemAddedEvent += value;
            }
            remove
            {
                ShipmentItemAddedEvent -= value;
            }
        }
        #endregion
        #endregion
        #region Member Variables
        [XmlSerializable()]
        private Guid _shipmentID;
        [XmlSerializable()]
        private Contact _recipient;
        [XmlSerializable()]
        private ArrayList _shipmentItems;
        [XmlSerializable()]
        private IPickupDeliveryMethod _pickupMethod;
        [XmlSerializable()]
        private IPriraVikDeliveryMethod _priravikMethod;
        [XmlSerializable()]
        private IDeliveryMethod _deliveryMethod;
        [XmlSerializable()]
        private string _clientTag;

        /// <summary>
        /// Read-only view returned by ShipmentItems; the constructor builds it over _shipmentItems
        /// and nothing reassigns it.
        /// </summary>
        private IROCollection _clientViewShipmentItems;
        /// <summary>
        /// These price objects carry no serializer mark; of them only _estPrintPrice is written
        /// here, by RefreshPricingInfo, and the others are only exposed through their properties.
        /// </summary>
        private IEstimatedPrintPrice _estPrintPrice;
        private IPrintPrice _printPrice;
        private IDeliveryPrice _deliveryPrice;
        private IDeliveryPrice _estDeliveryPrice;

        /// <summary>
        /// Recipient fields that Validate demands for each shipping type; the constructor assigns
        /// them once.
        /// </summary>
        private ContactField[] requiredForPriraVik;
        private ContactField[] requiredForPickup;
        #endregion

        #region Constructor
        public Shipment()
        {
            // The ID and the client tag each get a fresh random GUID, so new shipments share
            // neither; only the tag can be changed later.
            _shipmentID = Guid.NewGuid();
            _recipient = new Contact();
            _shipmentItems = new ArrayList();
            _pickupMethod = new PickupDeliveryMethod();
            _priravikMethod = new PriraVikDeliveryMethod();
            _deliveryMethod = null;
            _clientTag = Guid.NewGuid().ToString();

            _clientViewShipmentItems = null;
            _estPrintPrice = new EstimatedPrintPrice();
            _printPrice = new PrintPrice();
            _deliveryPrice = new DeliveryPrice();
            _estDeliveryPrice = new DeliveryPrice();

            // The ship-to form (022 ctlShipPanel) asks the recipient no e-mail; the sender's is required there.
            requiredForPriraVik = new ContactField[]
										{
											ContactField.FirstName,
											ContactField.LastName,
											ContactField.Address1,
											ContactField.City,
											ContactField.StateOrProvince,
											ContactField.Phone
										};

            // Pickup needs only name, phone and e-mail, with no address fields.
            requiredForPickup = new ContactField[]
											{
												ContactField.FirstName,
												ContactField.LastName,
												ContactField.Phone,
												ContactField.Contact_Email
											};

            this._clientViewShipmentItems = new ROCollection(this._shipmentItems);
            this._deliveryMethod = null;
        }
        #endregion

        #region Public Interface
        public IPickupDeliveryMethod PickupDeliveryMethod
        {
            get { return _pickupMethod; }
        }

        public IDeliveryPrice EstimatedDeliveryPrice
        {
            get
            {
                return _estDeliveryPrice;
            }
        }

        #region ClientTag
        public string ClientTag
        {
            get { return _clientTag; }
            set
            {
                _clientTag = value;
            }
        }
        #endregion
        #region Validate
        /// <summary>
        /// Checks run in a fixed order and stop at the first exception: if no delivery method is
        /// set, DeliveryMethodNotDefinedException is thrown before the recipient or any item is
        /// examined.
        /// </summary>
        public void Validate()
        {
            //do we have the delivery methods filled out?
            if (this.CurrentDeliveryMethod != null)
            {
                this.CurrentDeliveryMethod.Validate();
            }
            else
            {
                throw new DeliveryMethodNotDefinedException();
            }

            //check required fields:
            switch (this.ShippingType)
            {
                // Reaching this point means a method is set, so ShippingType is Pickup or
                // PriraVikGround here. Required is reassigned on every call from that type; for
                // example, a Pickup shipment is checked for e-mail but not for an address.
                case ShippingType.Pickup:
                    _recipient.Required = this.requiredForPickup;
                    break;
                case ShippingType.PriraVikGround:
                    _recipient.Required = this.requiredForPriraVik;
                    break;
                case ShippingType.NotSpecified:
                    _recipient.Required = null;
                    break;
                case ShippingType.Bind:
                    _recipient.Required = null;
                    break;
            }

            //validate all of the fields in the recipient's contact information
            this.Recipient.Validate();

            //validate information for each shipment item
            foreach (ShipmentItem shipmentItem in _shipmentItems)
            {
                shipmentItem.Validate();
            }
        }
        #endregion
        #region PriraVikDeliveryMethod
        public IPriraVikDeliveryMethod PriraVikDeliveryMethod
        {
            get
            {
                return this._priravikMethod;
            }
        }
        #endregion
        #region RemoveShipmentItem
        /// <summary>
        /// ArrayList.Remove does nothing for an item that is not in the list, but the refresh and
        /// the ShipmentItemRemoved event still run.
        /// </summary>
        public void RemoveShipmentItem(IShipmentItem shipmentItem)
        {
            _shipmentItems.Remove(shipmentItem);
            RefreshPricingInfo();
            OnChangeEvent(ShipmentItemRemovedEvent);
        }
        #endregion
        #region AddNewShipmentItem
        /// <summary>
        /// Because of the cast, only Document instances are accepted; any other IDocument
        /// implementation throws InvalidCastException before anything is added.
        /// </summary>
        public IShipmentItem AddNewShipmentItem(IDocument document)
        {
            IShipmentItem shipmentItem = new ShipmentItem((Document)document);
            _shipmentItems.Add(shipmentItem);
            // This subscription makes later cost changes on the item re-run the shipment's
            // RefreshPricingInfo.
            AttachItemEvents(shipmentItem);
            OnChangeEvent(ShipmentItemAddedEvent);
            RefreshPricingInfo();
            return shipmentItem;
        }
        #endregion

        /// <summary>
        /// Only the item's estimated binding and printing cost events are watched, and both lead to
        /// a full RefreshPricingInfo.
        /// </summary>
        private void AttachItemEvents(IShipmentItem shipmentItem)
        {
            shipmentItem.EstimatedPrintPrice.EstimatedBindingCostChanged += new EventHandler(this.EstimatedPrintPrice_EstimatedBindingCostChanged);
            shipmentItem.EstimatedPrintPrice.EstimatedPrintingCostChanged += new EventHandler(this.EstimatedPrintPrice_EstimatedPrintingCostChanged);
        }

        /// <summary>
        /// Attaches again the price handlers of a shipment read back from a file, down to its
        /// documents.
        /// </summary>
        internal void ResetListeners()
        {
            // Each item first re-attaches its own handlers to its document, then the shipment
            // re-attaches to the item, rebuilding the chain that AddNewShipmentItem creates.
            foreach (ShipmentItem shipmentItem in _shipmentItems)
            {
                shipmentItem.ResetListeners();
                AttachItemEvents(shipmentItem);
            }
        }

        #region DeliveryPrice
        public IDeliveryPrice DeliveryPrice
        {
            get
            {
                return _deliveryPrice;
            }
        }
        #endregion
        #region ShipmentItems
        public IROCollection ShipmentItems
        {
            get
            {
                return this._clientViewShipmentItems;
            }
        }
        #endregion
        #region CurrentDeliveryMethod
        /// <summary>
        /// Null until ShippingType is set to Pickup or PriraVikGround.
        /// </summary>
        public IDeliveryMethod CurrentDeliveryMethod
        {
            get
            {
                return _deliveryMethod;
            }
        }
        #endregion
        #region EstimatedPrintPrice
        public IEstimatedPrintPrice EstimatedPrintPrice
        {
            get
            {
                return this._estPrintPrice;
            }
        }
        #endregion
        #region TotalTax
        /// <summary>
        /// Adds the print and delivery tax as they are stored; this class never sets either one.
        /// </summary>
        public decimal TotalTax
        {
            get
            {
                return (this.PrintPrice.PrintTax + this.DeliveryPrice.DeliveryTax);
            }
        }
        #endregion
        #region TotalPrice
        /// <summary>
        /// Example: print 10.00, delivery 5.00, print tax 0.80 and delivery tax 0.40 give TotalTax
        /// 1.20 and TotalPrice 16.20.
        /// </summary>
        public decimal TotalPrice
        {
            get
            {
                return (this.PrintPrice.PrintPrice + this.DeliveryPrice.DeliveryPrice + this.TotalTax);
            }
        }
        #endregion
        #region PrintPrice
        public IPrintPrice PrintPrice
        {
            get
            {
                return _printPrice;
            }
        }
        #endregion
        #region ShippingType
        /// <summary>
        /// The type is not stored but derived from the current method: null gives NotSpecified, a
        /// method implementing IPriraVikDeliveryMethod gives PriraVikGround, and any other method
        /// gives Pickup.
        /// </summary>
        public ShippingType ShippingType
        {
            get
            {
                if (_deliveryMethod == null)
                {
                    return ShippingType.NotSpecified;
                }
                else if (_deliveryMethod is IPriraVikDeliveryMethod)
                {
                    return ShippingType.PriraVikGround;
                }
                else
                {
                    return ShippingType.Pickup;
                }

            }
            set
            {
                // The event fires only when the requested type differs from the derived one, so
                // setting Pickup twice in a row raises ShippingTypeChanged once.
                if (value != this.ShippingType)
                {
                    switch (value)
                    {
                        case ShippingType.Pickup:
                            _deliveryMethod = this._pickupMethod;
                            break;
                        case ShippingType.PriraVikGround:
                            _deliveryMethod = this._priravikMethod;
                            break;
                        case ShippingType.NotSpecified:
                            _deliveryMethod = null;
                            break;
                        case ShippingType.Bind:
                            _deliveryMethod = null;
                            break;
                    }
                    OnChangeEvent(ShippingTypeChangedEvent);
                }
            }
        }
        #endregion
        #region Recipient
        public IContact Recipient
        {
            get
            {
                return _recipient;
            }
            // A null value is ignored and the current recipient stays; a non-null value that is
            // not a Contact throws InvalidCastException.
            set
            {
                if (value != null)
                {
                    _recipient = (Contact)value;
                }
            }
        }
        #endregion
        #region TotalQuantity
        /// <summary>
        /// Adds NumCopies over all items; for example, items with 2 and 3 copies give 5, and an
        /// empty list gives 0.
        /// </summary>
        public int TotalQuantity
        {
            get
            {
                int total = 0;
                if (this._shipmentItems != null)
                {
                    foreach (ShipmentItem item in this._shipmentItems)
                    {
                        total += item.NumCopies;
                    }
                }
                return total;
            }
        }
        #endregion
        #region ShipmentID
        /// <summary>
        /// The unique identifier for this shipment.
        /// </summary>
        public Guid ShipmentID
        {
            get
            {
                return _shipmentID;
            }
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        /// Invoking a null delegate would throw NullReferenceException, so nothing is raised when
        /// there are no subscribers.
        /// </summary>
        private void OnChangeEvent(EventHandler ev)
        {
            if (ev != null)
            {
                ev(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Recomputes the estimate from scratch: each item refreshes first, then its three
        /// estimated amounts are added. Example: items with printing costs 12.00 and 8.00 and
        /// binding costs 1.50 and 0 set the shipment to printing 20.00 and binding 1.50. With no
        /// items, all three become 0. The print, delivery and estimated delivery price objects are
        /// left unchanged.
        /// </summary>
        public void RefreshPricingInfo()
        {
            decimal estimatedBindingCost = 0;
            decimal estimatedPrintingCost = 0;
            decimal estimatedUndiscountPrintingCost = 0;

            foreach (ShipmentItem itm in this._shipmentItems)
            {
                itm.RefreshPricingInfo();
                estimatedBindingCost += itm.EstimatedPrintPrice.EstimatedBindingCost;
                estimatedPrintingCost += itm.EstimatedPrintPrice.EstimatedPrintingCost;
                estimatedUndiscountPrintingCost += itm.EstimatedPrintPrice.EstimatedUndiscountedPrintingCost;
            }

            this.EstimatedPrintPrice.EstimatedBindingCost = estimatedBindingCost;
            this.EstimatedPrintPrice.EstimatedPrintingCost = estimatedPrintingCost;
            this.EstimatedPrintPrice.EstimatedUndiscountedPrintingCost = estimatedUndiscountPrintingCost;
        }

        /// <summary>
        /// Neither handler looks at which item changed; both rebuild every total.
        /// </summary>
        private void EstimatedPrintPrice_EstimatedPrintingCostChanged(object sender, System.EventArgs e)
        {
            this.RefreshPricingInfo();
        }

        private void EstimatedPrintPrice_EstimatedBindingCostChanged(object sender, System.EventArgs e)
        {
            this.RefreshPricingInfo();
        }
        
        #endregion

        #region Hashcode override
        /// <summary>
        /// The hash follows ShipmentID, which is set once in the constructor and has no setter.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ShipmentID.GetHashCode();
        }

        #endregion
    }
}
