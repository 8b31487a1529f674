/*
 * Carries the pricing figures of one Sku: prices, total cost, quantity, impressions, discounts, a
 * tax exemption flag and a type object. Each value is a plain stored field marked for the
 * serializer and exposed through a get and set property. The properties make no checks and do no
 * calculation, so nothing in this class keeps related figures consistent with one another.
 */
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Serialization;


namespace Talvolia.Belmevel.BO.Classes
{
    /// <summary>
    /// Summary description for sku.
    /// </summary>
    ///
    [XmlSerializable()]
    public class Sku : ISku
    {
        #region Member Variables
        /// <summary>
        /// All numeric fields start at 0 and keep that value until set; amounts are held as double.
        /// </summary>
        [XmlSerializable()]
        private double _unitPrice = 0;
        /// <summary>
        /// Stored on its own: nothing here derives it from UnitPrice and Quantity, so whoever fills
        /// a Sku must set it.
        /// </summary>
        [XmlSerializable()]
        private double _totalCost = 0;
        [XmlSerializable()]
        private int _quantity = 0;
        [XmlSerializable()]
        private int _impressions = 0;
        [XmlSerializable()]
        private double _skuDiscount = 0;
        [XmlSerializable()]
        private double _invoiceDiscount = 0;
        /// <summary>
        /// Stored as a bare int; this class gives its values no meaning.
        /// </summary>
        [XmlSerializable()]
        private int _skuDiscountType = 0;
        [XmlSerializable()]
        private bool _isTaxExempt = false;
        /// <summary>
        /// Starts as a new SkuType instance, so a fresh Sku has a non-null SkuType until the setter
        /// replaces it.
        /// </summary>
        [XmlSerializable()]
        private ISkuType _skuType = new Talvolia.Belmevel.BO.Classes.SkuType();
        [XmlSerializable()]
        private double _baseRetailPrice = 0;
        #endregion
        #region Constructor
        public Sku()
        {
        }
        #endregion
        #region Public Interface
        #region SkuType
        public ISkuType SkuType
        {
            get
            {
                return _skuType;
            }
            // No check is made on the value, null included.
            set
            {
                _skuType = value;
            }
        }
        #endregion
        #region IsTaxExempt
        /// <summary>
        /// Defaults to false; no tax is applied anywhere in this class.
        /// </summary>
        public bool IsTaxExempt
        {
            get
            {
                return _isTaxExempt;
            }
            set
            {
                _isTaxExempt = value;
            }
        }
        #endregion
        #region Quantity
        public int Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
            }
        }
        #endregion
        #region Impressions
        public int Impressions
        {
            get
            {
                return _impressions;
            }
            set
            {
                _impressions = value;
            }
        }
        #endregion
        #region SkuDiscount
        /// <summary>
        /// SkuDiscount and InvoiceDiscount are separate values, and nothing here says how they
        /// combine or what range they take.
        /// </summary>
        public double SkuDiscount
        {
            get
            {
                return _skuDiscount;
            }
            set
            {
                _skuDiscount = value;
            }
        }
        #endregion
        #region SkuDiscountType
        public int SkuDiscountType
        {
            get
            {
                return _skuDiscountType;
            }
            set
            {
                _skuDiscountType = value;
            }
        }
        #endregion
        #region InvoiceDiscount
        public double InvoiceDiscount
        {
            get
            {
                return _invoiceDiscount;
            }
            set
            {
                _invoiceDiscount = value;
            }
        }
        #endregion
        #region TotalCost
        /// <summary>
        /// Returns only what was last assigned; changing Quantity or UnitPrice leaves it unchanged.
        /// </summary>
        public double TotalCost
        {
            get
            {
                return _totalCost;
            }
            set
            {
                _totalCost = value;
            }
        }
        #endregion
        #region UnitPrice
        public double UnitPrice
        {
            get
            {
                return _unitPrice;
            }
            set
            {
                _unitPrice = value;
            }
        }
        #endregion
        #region BaseRetailPrice
        /// <summary>
        /// Kept apart from UnitPrice; this class does not link the two.
        /// </summary>
        public double BaseRetailPrice
        {
            get
            {
                return _baseRetailPrice;
            }
            set
            {
                _baseRetailPrice = value;
            }
        }
        #endregion
        #endregion
    }

}
