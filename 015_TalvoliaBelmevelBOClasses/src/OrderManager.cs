using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes.OptionEngine;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Singleton that manages the current order and its persistence.
	/// </summary>
	public class OrderManager
	{
		/// <summary>
		/// The instance is created eagerly in the static initializer, so its access needs no lock.
		/// </summary>
		private static OrderManager _instance = new OrderManager();

		private Order _order; 

		public static OrderManager Instance
		{
			get
			{
				return _instance;
			}
		}

		private OrdersCatalog _catalog = new OrdersCatalog();

		private OrderManager()
		{
		}

		public IOrder Order
		{
			get { return _order;}
		}

		public IShipment Shipment
		{
			get
			{
				// ClientView designed for shipment collection to hold only a single item
				IShipment ship = (IShipment)this.Order.Shipments[0];

				// move onto shipment levels
				return ship;
			}
		}

		public IROCollection ShipmentItems
		{
			get
			{
				return this.Shipment.ShipmentItems;
			}
		}

		/// <summary>
		/// Every call reads the permanent file from disk again.
		/// </summary>
		public bool PersistedOrderExists
		{
			get
			{
				// Look for any orders on disk
				OrdersCatalog catalog = new OrdersCatalog();
				catalog.LoadFromPermanentFile();

				// If there are any orders, return true
				return catalog.Count!=0;
			}
		}
		
		public IShipmentItem GetShipmentItem (int index)
		{
			return (IShipmentItem)ShipmentItems[index];
		}

		public IDocument GetDocument (int index)
		{
			IShipmentItem item = GetShipmentItem (index);
			
			return item.Document;
		}

		public IContent GetContent (int index)
		{
			IDocument doc = GetDocument(index);
			
			return (IContent)doc.Content[0];
		}

		public int GetPersistedShipmentItemCount()
		{
			// Look for any orders on disk
			int count = 0;

			if (this.PersistedOrderExists)
			{
				OrdersCatalog catalog = new OrdersCatalog();
				catalog.LoadFromPermanentFile();

				// The count comes only from the first saved order's first shipment.
				IShipment shipment = (IShipment)catalog[0].Shipments[0];
			
				count = shipment.ShipmentItems.Count;
			}

			return count;
		}

		public IOptionSelectionSet GetSelectionSet (int index)
		{
			IOptionsEngine engine = new FilteredOptionsEngine();
			// The engine defaults are copied so that the shared filter settings are not changed by
			// the overrides below.
			IOptionSelectionSet resultSet =  engine.FilterSettings.Copy();
			resultSet.AcceptChanges();

			IContent content = OrderManager.Instance.GetContent (index);
			IDocument doc = OrderManager.Instance.GetDocument (index);

			resultSet.PaperSize = content.ContentSize;
			resultSet.SheetCount = Document.GetSheetCount (doc, content.IsSingleSided? PrintSidesEnum.SingleSided : PrintSidesEnum.DoubleSided);
			resultSet.Collate = doc.Collate;
			resultSet.PrintColor = content.IsBlackAndWhite ? ColorPrintEnum.BlackAndWhite : ColorPrintEnum.Color;
			resultSet.PrintSides = content.IsSingleSided ? PrintSidesEnum.SingleSided : PrintSidesEnum.DoubleSided;
			resultSet.PaperType = content.DocumentPaper.PaperType;
			resultSet.PaperColor = content.DocumentPaper.PaperColor;
			resultSet.BindingType = doc.DocumentBinding.BindingType;
			
			resultSet.FrontCoverType = doc.DocumentBinding.FrontCover;
			resultSet.FrontCoverTypeID = doc.DocumentBinding.FrontCover.CoverTypeID;
			
			resultSet.BackCoverType =doc.DocumentBinding.BackCover;
			resultSet.BackCoverTypeID = doc.DocumentBinding.BackCover.CoverTypeID;

			return resultSet;
		}
		
		public void CreateOrder ()
		{
			_order = new Order();
			_order.AddNewShipment();
		}

		public void LoadFromTemporaryFile ()
		{
			_catalog = new OrdersCatalog();
			
			_catalog.LoadFromTemporaryFile();

			if (_catalog.Count >0)
				_order = _catalog[0];
		}

		public void LoadFromPermanentFile ()
		{
			_catalog = new OrdersCatalog();

			_catalog.LoadFromPermanentFile();
			if (_catalog.Count>0)
			{
				_order = _catalog[0];
			}

			// If the catalog was empty, _order keeps its previous value, and that order's items
			// are checked instead.
			if(_order != null && this.ShipmentItems.Count == 1)
			{
				// Default rules on opening a saved file
				IOptionSelectionSet selectionSet = this.GetSelectionSet(0);
				// A false result means the saved options are no longer valid. Paper, binding and
				// covers are then reset to defaults, pricing is refreshed, and the file is saved
				// even on shared installs.
				bool result = selectionSet.AcceptChanges();

				if (!result)
				{
					OptionsEngine engine = OptionsEngine.Instance;
					IContent content = GetContent(0);
					IDocument doc =GetDocument(0);
					// Set some defaults in case the current selections aren't valid
					content.DocumentPaper.PaperType = engine.GetPaperType (PaperTypeEnum.TEXT);
					content.DocumentPaper.PaperColor = engine.GetPaperColor (PaperColorEnum.WHITE);
					doc.DocumentBinding.BindingType = engine.GetBindingType (BindingTypeEnum.UNSET);
					doc.DocumentBinding.FrontCover = (ICoverType)engine.GetCoverType (CoverTypeEnum.UNSET);
					doc.DocumentBinding.BackCover = (ICoverType)engine.GetCoverType (CoverTypeEnum.UNSET);
					this.Order.RefreshEstimatedPricing();
					this.SaveToPermanentFile(true);
				}
			}
		}

		/// <summary>
		/// The whole enchilada. Mimics the old behavior where multiple merged orders
		/// are not kept track of separately, but also put the ability to save newly
		/// spooled orders into the catalog.
		/// </summary>
		public void LoadAndMerge ()
		{
			// New catalog without serialization of the old temporary state
			_catalog = new OrdersCatalog();
				
			// Load the permanent files, if any
			_catalog.LoadFromPermanentFile();

			// More orders in the merge?
			if (_catalog.Count >0)
			{
				// Keep a reference to the old shipment item
				IShipmentItem item = this.GetShipmentItem(0);


				// Grab the first order
				_order = _catalog[0];
				
				// Create a new shipment item with the copy of the document
				IShipmentItem newShipItem = this.Shipment.AddNewShipmentItem (item.Document);

				// Copy the scalar properties
				newShipItem.NumCopies = item.NumCopies;
			}
		}
		
		public void SaveToTemporaryFile ()
		{
			// Save the file
			_catalog.SaveToTemporaryFile (_order);
		}

		public void SaveToPermanentFile ()
		{
			SaveToPermanentFile (false);
		}

		public void SaveToPermanentFile (bool ignorePublicPrivate)
		{
			// ignorePublicPrivate forces the save; otherwise only private installs write the
			// permanent file.
			if (ignorePublicPrivate || Talvolia.Belmevel.Configuration.ConfigurationSettings.IsPrivateInstall)
				_catalog.SaveToPermanentFile (_order);
		}

		public void DeletePermanentFile ()
		{
			_catalog.DeleteOrder (this.Order.OrderID);
		}

		public void DeleteTemporaryFile ()
		{
			_catalog.DeleteTemporaryFile (_order);
		}
		
	}
}
