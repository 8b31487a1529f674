/*
 * Pairs one Document with a copy count and keeps the item's estimated costs equal to the
 * document's estimates multiplied by that count. The item listens to its document's estimated
 * binding and printing cost events. Those events and the NumCopies setter both lead to
 * RefreshPricingInfo, which pushes the copy count into the document, refreshes the document, and
 * then recalculates the binding and printing costs. A flag set during that refresh makes further
 * change notifications skip, so the refresh does not re-enter itself. An item built through the
 * private constructor has no handlers until ResetListeners runs.
 */
using System;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
    /// <summary>
    /// Summary description for ShipmentItem.
    /// </summary>
    [XmlSerializable()]
    public class ShipmentItem: IShipmentItem
    {
        #region Events: Change Events
        #region NumCopies
        private EventHandler NumCopiesChangedEvent = null;
        public event EventHandler NumCopiesChanged
        {
            add
            {
                NumCopiesChangedEvent += value;
            }
            remove
            {
                NumCopiesChangedEvent -= value;
            }
        }
        #endregion
        #region CanCollate
        private EventHandler CanCollateChangedEvent = null;
        public event EventHandler CanCollateChanged
        {
            add
            {
                CanCollateChangedEvent += value;
            }
            remove
            {
                CanCollateChangedEvent -= value;
            }
        }
        #endregion
        #endregion
        #region Member Variables
        [XmlSerializable()]
        private Guid _shipmentItemID = Guid.NewGuid();
        [XmlSerializable()]
        private Document _document = null;
        /// <summary>
        /// Starts at 1; the setter places no limit on it, so 0 or a negative count goes straight
        /// into the cost products.
        /// </summary>
        [XmlSerializable()]
        private int _numCopies = 1;
        [XmlSerializable()]
        private string _clientTag = System.Guid.NewGuid().ToString();

        private IEstimatedPrintPrice _estPrintPrice = new EstimatedPrintPrice();
        private IPrintPrice _printPrice = new PrintPrice();
        /// <summary>
        /// True only while RefreshPricingInfo is running; OnPriceFieldChanged reads it.
        /// </summary>
        private bool _inPricingRefresh = false;
        
        #endregion
        #region Constructor
        /// <summary>
        /// The document must not be null, because its estimated price is dereferenced at once to
        /// subscribe OnPriceFieldChanged.
        /// </summary>
        internal ShipmentItem(Document document)
        {
            _document = document;
            _document.EstimatedPrintPrice.EstimatedBindingCostChanged += new EventHandler(OnPriceFieldChanged);
            _document.EstimatedPrintPrice.EstimatedPrintingCostChanged += new EventHandler(OnPriceFieldChanged);
        }
        
        //For XML Serialization reasons
        private ShipmentItem()
        {
        }

        /// <summary>
        /// Attaches again the price handlers of an item read back from a file.
        /// </summary>
        internal void ResetListeners()
        {
            // The document restores its own listeners before this item subscribes to it again.
            _document.ResetListeners();
            _document.EstimatedPrintPrice.EstimatedBindingCostChanged += new EventHandler(OnPriceFieldChanged);
            _document.EstimatedPrintPrice.EstimatedPrintingCostChanged += new EventHandler(OnPriceFieldChanged);
        }
        #endregion
        #region Public Interface
        #region ShipmentItemID
        /// <summary>
        /// The unique identifier for this shipment item.
        /// </summary>
        public Guid ShipmentItemID
        {
            get
            {
                return _shipmentItemID;
            }
        }
        #endregion
        #region NumCopies
        public int NumCopies
        {
            get
            {
                return _numCopies;
            }
            // The count is stored and pushed to the document, pricing is refreshed, and only then
            // do both events fire, so handlers read updated costs. CanCollateChanged fires as well
            // because CanCollate depends on the count.
            set 
            {
                _numCopies = value;
                this.Document.NumberOfCopies = value;
                this.OnPriceFieldChanged(this, new System.EventArgs());
                //calls the NumCopiesChanged event
                OnChangeEvent(this.NumCopiesChangedEvent);
                //calls the CanCollateChanged event
                OnChangeEvent(this.CanCollateChangedEvent);
            }
        }
        #endregion
        #region CanCollate
        public bool CanCollate
        {
            get
            {
                // Example: a 2-sheet document with 1 copy gives false; with 3 copies it gives
                // true.
                return (this._document.GetSheetCount() > 1 && this.NumCopies > 1);
            }
        }
        #endregion
        #region ClientTag
        public string ClientTag
        {
            get { return _clientTag; }
            set
            {
                this._clientTag = value;
            }
        }
        #endregion
        #region Validate
        public void Validate()
        {
            // Validation is left entirely to the document.
            this.Document.Validate();
        }
        #endregion
        #region EstimatedPrintPrice
        /// <summary>
        /// Returns a Price() object that is an estimate of the printing cost.
        /// </summary>
        public IEstimatedPrintPrice EstimatedPrintPrice
        {
            get
            {
                return _estPrintPrice;
            }
        }
        #endregion
        #region Document
        /// <summary>
        /// The IDocument in this shipment.
        /// </summary>
        public IDocument Document
        {
            get
            {
                return this._document;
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
        #endregion
        #region Private and Internal Methods
        private void OnChangeEvent(EventHandler ev)
        {
            if (ev != null)
            {
                ev(this, new System.EventArgs());
            }
        }
        private void OnPriceFieldChanged(object sender, System.EventArgs e)
        {
            this.OnPriceFieldChanged();
        }

        private void OnPriceFieldChanged()
        {
            // Skips when a refresh is already running, which stops the refresh from recursing into
            // itself.
            if (!_inPricingRefresh)
                this.RefreshPricingInfo();
        }

        internal void RefreshPricingInfo()
        {
            try
            {
                // The finally block clears the flag even if the document refresh throws, so later
                // changes are still priced.
                this._inPricingRefresh = true;

                if(this._document != null)
                {
                    // The copy count is pushed again before the document refreshes, so the
                    // document's pricing uses the current count.
                    this._document.NumberOfCopies = this.NumCopies;
                    this._document.RefreshPricingInfo();
                }

                this.UpdateBindingCost();
                this.UpdatePrintingCost();
            }
            finally
            {
                this._inPricingRefresh = false;
            }
        }

        private void UpdatePrintingCost()
        {
            // Example: 3 copies of a document estimated at 2.50 printing give 7.50; the
            // undiscounted cost scales the same way.
            this.EstimatedPrintPrice.EstimatedPrintingCost = (decimal)this.NumCopies * this._document.EstimatedPrintPrice.EstimatedPrintingCost;
            this.EstimatedPrintPrice.EstimatedUndiscountedPrintingCost = (decimal)this.NumCopies * this._document.EstimatedPrintPrice.EstimatedUndiscountedPrintingCost;
        }

        private void UpdateBindingCost()
        {
            // Example: 4 copies at 1.20 binding give 4.80.
            this.EstimatedPrintPrice.EstimatedBindingCost = (decimal)this.NumCopies * this._document.EstimatedPrintPrice.EstimatedBindingCost;
        }
        #endregion

        #region Hashcode override
        public override int GetHashCode()
        {
            // The hash follows ShipmentItemID, which has no setter.
            return this.ShipmentItemID.GetHashCode();
        }

        #endregion
    }
}
