namespace Talvolia.Belmevel.BO.Classes {
    using Talvolia.Belmevel.BO.Interfaces;
    using Talvolia.Belmevel.Serialization;

    /// <summary>
    /// Business class for Price Grid
    /// </summary>
    [XmlSerializable()]
    public class PriceGridItem : IPriceGridItem {
        private double _price;
        private int _threshold;
        /// <summary>
        /// Starts as an empty string so a new item's SkuCode is not null, but the setter stores
        /// whatever it is given, null included.
        /// </summary>
        private string _skuCode = "";

        /// <summary>
        /// Default constructor for PriceGridItem class
        /// </summary>
        public PriceGridItem() {}

        /// <summary>
        /// sku code property
        /// </summary>
        [XmlSerializable()]
        public string SkuCode {
            get {return _skuCode;}
            set {_skuCode = value;}
        }

        /// <summary>
        /// threshold value
        /// </summary>
        [XmlSerializable()]
        public int Threshold {
            get {return _threshold;}
            // Stored as given, with no range check, so zero and negative thresholds are kept.
            set {_threshold = value;}
        }

        /// <summary>
        /// Price property
        /// </summary>
        [XmlSerializable()]
        public double Price {
            get {return _price;}
            set {_price = value;}
        }
    }
}
