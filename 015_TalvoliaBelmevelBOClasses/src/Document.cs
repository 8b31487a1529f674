/*
 * Models a print document: a list of contents plus an optional binding, from which it derives
 * sheet counts, SKU groups and estimated printing and binding costs. The estimates are recomputed
 * from change events: the constructor subscribes the document to its own events, AddNewContent
 * hooks each new content, and the binding property hooks the binding it creates. A document
 * restored from serialized data must call ResetListeners to get these hooks back. Printing cost is
 * stored by UpdatePrintingPrice and binding cost by UpdateBindingPrice, and both write into
 * EstimatedPrintPrice.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Xml.Serialization;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.BO.Classes.OptionEngine;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
	[XmlSerializable]
	public class Document : IDocument
	{	
		public event EventHandler NameChanged;
		public event EventHandler SheetCountChanged;
		public event EventHandler CanBindChanged;
		public event EventHandler CollateChanged;

		[XmlSerializable]
		private  Guid _documentID = Guid.NewGuid();

		[XmlSerializable]
		private string _name = "Unspecified";

		[XmlSerializable]
		private bool _collate = true;

		[XmlSerializable]
		private IPreviewStatistics _previewStats = null;

		[XmlSerializable]
		private DocumentBinding _binding = null;

		[XmlSerializable]
		private SkuGroup _skuGroup = new SkuGroup();

		[XmlSerializable]
		private string _clientTag = Guid.NewGuid().ToString();
		
		/// <summary>
		/// The only store of contents; the constructor builds _ROContent over it, and RemoveContent
		/// removes from it.
		/// </summary>
		[XmlSerializable]
		private ArrayList _contentList;

		private Pricer _pricer;
		private OptionsEngine _optionEngine;
		private ROCollection _ROContent;
		private int _numCopies = 1;
		private IPrintPrice _printPrice = new PrintPrice();
		private IEstimatedPrintPrice _estimatedPrintPrice = new EstimatedPrintPrice();
		/// <summary>
		/// Stamped as SkuDiscountType on every SKU built here, both the binding SKU and those made
		/// by AddSku.
		/// </summary>
		private const int SKU_DISCOUNT_TYPE_CD = 11;

		public Document()
		{
			// At this point the list is empty, so UpdatePrintingPrice below sets both printing
			// estimates to 0. Setting Collate to its current value raises no event.
			_optionEngine = OptionsEngine.GetOptionsEngine();
			_contentList = new ArrayList();
			_ROContent = new ROCollection(_contentList);
			_pricer = new Pricer();
			this.Collate = true;
			UpdatePrintingPrice();
			// Self-subscription: a SheetCountChanged is followed by CanBindChanged.
			this.SheetCountChanged += new EventHandler (this.Document_SheetCountChanged);
			this.CanBindChanged += new EventHandler (this.Document_CanBindChanged);
		}

		public bool CanBind
		{
			get
			{
				bool isDrilled = false;

				// Every content is checked, and any drilled content blocks binding.
				foreach (IContent content in this.Content)
				{
					isDrilled = isDrilled || content.CheckIsDrilled ();
				}

				int sheetCount = this.GetSheetCount ();
				
				// Binding needs more than one sheet, counted over all contents.
				return sheetCount > 1 && !isDrilled;
			}
		}
		
		public IDocumentBinding DocumentBinding
		{
			get
			{
				// Created lazily, with its handlers (ResetListeners attaches them to a binding read back
				// from a file), so reach the binding through this property rather than the field.
				if (_binding == null)
				{
					_binding = new DocumentBinding ();
					AttachBindingEvents ();
				}
				
				return _binding;
			}
		}

		public IPrintPrice PrintPrice
		{
			get { return _printPrice; }
		}
		
		public int PageCount
		{
			get
			{
				int numPages = 0;
				
				foreach (Content content in this.Content)
				{
					// The pages of all contents, or 0 when there is no content.
					numPages += content.NumPages;
				}

				return numPages;
			}
		}

		public int GetSheetCount ()
		{
			// UseContentSettings lets each content's own IsDoubleSided decide.
			return GetSheetCount (this, PrintSidesEnum.UseContentSettings);
		}

		public int NumberOfCopies
		{
			get{return _numCopies;}
			set
			{
				// Only the printing estimate is refreshed; the binding cost does not depend on the
				// copy count.
				_numCopies = value;
				this.UpdatePrintingPrice ();
			}
		}

		public IROCollection Content
		{
			get { return _ROContent; }
		}

		public IEstimatedPrintPrice EstimatedPrintPrice
		{
			get { return _estimatedPrintPrice; }
		}

		public string Name
		{
			get 
			{
				// The first content's name takes precedence, so the setter's value is returned
				// only while the document has no content, although NameChanged fires either way.
				if (_contentList != null && _contentList.Count > 0)
				{
					return ((IContent)_contentList[0]).Name;
				}
				
				return _name;
			}

			set
			{
				_name = value;
				OnChangeEvent(NameChanged);
			}
		}

		public IPreviewStatistics Statistics
		{
			get 
			{
				// Created lazily, so WasPreviewed on a fresh document builds it and reports false.
				if(_previewStats == null)
				{
					_previewStats = new PreviewStatistics();
				}
				return _previewStats;
			}
		}

		public bool WasPreviewed
		{
			get
			{
				return this.Statistics.TotalPreviewCount > 0;
			}
		}

		public bool Collate
		{
			get{return _collate;}
			set
			{
				// Raises CollateChanged only on a real change.
				if(value != _collate)
				{
					_collate = value;
					OnChangeEvent(CollateChanged);
				}
			}
		}

		public PaperSizeEnum UniformPaperSize
		{
			get
			{
				// Unspecified covers both an empty document and mixed sizes.
				if (!this.IsPaperSizeUniform)
				{
					return PaperSizeEnum.Unspecified;
				}
				else return ((IContent)((IList)this.Content)[0]).ContentSize;
			}
		}

		public bool IsPaperSizeUniform
		{
			get
			{
				// With two or more contents each is compared to the first; one content is uniform
				// by definition; none is not, so an empty document has no uniform size.
				if (this.Content.Count > 1)
				{
					PaperSizeEnum firstContentSize = ((IContent)((IList)this.Content)[0]).ContentSize;

					foreach (IContent content in this.Content)
					{
						PaperSizeEnum currContentSize = content.ContentSize;

						if (currContentSize != firstContentSize)
						{
							return false;
						}
					}

					return true;
				}
				else if (this.Content.Count > 0)
				{
					return true;
				}
				else return false;

			}
		}
		
		public string ClientTag
		{
			get{return _clientTag;}
			set{_clientTag = value;}
		}

		public void Validate()
		{
			// Checked in this order: an empty document fails before its name is looked at, and
			// once content exists the name comes from the first content.
			if(_contentList.Count == 0)
				throw new EmptyDocumentException();

			if(this.Name.Trim().Length == 0)
				throw new UnnamedDocumentException();
		}
		
		public ICoverCode GetCoverCode (CoverSideEnum coverSide)
		{
			// No cover code without a uniform paper size; reading DocumentBinding below creates
			// the binding if none exists yet.
			PaperSizeEnum size = this.UniformPaperSize;

			if (size == PaperSizeEnum.Unspecified)
				return null;

			switch (coverSide)
			{
				case CoverSideEnum.FrontCover:
				{
					return OptionsEngine.Instance.GetCoverCode (	this.DocumentBinding.FrontCover.CoverTypeID,
						this.DocumentBinding.FrontCoverColor.ColorDesc,
						this.UniformPaperSize);
				}

				case CoverSideEnum.BackCover:
				{
					return OptionsEngine.Instance.GetCoverCode (	this.DocumentBinding.BackCover.CoverTypeID,
						this.DocumentBinding.BackCoverColor.ColorDesc,
						this.UniformPaperSize);
				}

				default:
					return null;
			}
		}

		public void RemoveContent (IContent content)
		{
			// No price update or event follows a removal.
			_contentList.Remove (content);
		}
		
		public ISkuGroup GetSkuGroup()
		{
			SkuGroup skuGroup = new SkuGroup();
			
			// The binding SKU goes first, and only when an option matches and its binding type is
			// not None.
			IBindingOption bindingOption = this.GetCurrentBindingOption();

			if (bindingOption != null && bindingOption.BindingType.BindingTypeID != BindingTypeEnum.None)
			{
				Sku bindingSku = new Sku ();
				bindingSku.Quantity = 1;
				bindingSku.SkuDiscount = 0.0;
				bindingSku.Impressions = 1;
				bindingSku.InvoiceDiscount = 0.0;
				bindingSku.SkuDiscountType = Document.SKU_DISCOUNT_TYPE_CD;
				bindingSku.SkuType.Code = bindingOption.BindingSKU.ToString();
				bindingSku.SkuType.Description = bindingOption.BindingType.Name;
				skuGroup.Add (bindingSku);
			}
			
			foreach (Content content in this.Content)
			{
				IPrintOptionInfo printingInfo = content.GetPrintingInfo();

				// A content without printing info is traced and left out, so the group may lack
				// that content's SKUs.
				if (printingInfo == null)
				{
					string source = this.GetType().Name + ".GetSkuGroup";
					IPrintOptionSet printingOptions = content.GetPrintingOptions();
					string message = InvalidPrintOptionsExcep.GetMessage(printingOptions,source);
					Trace.WriteLine(message);
					continue;
				}

				ISkuGroup printingSkuGroup = GetPrintingSkuGroup(content, printingInfo);

				if (printingSkuGroup != null)
				{
					skuGroup.Add (printingSkuGroup);
				}
			} 

			Trace.WriteLine("Sku group acquired for current " + this.GetType().Name + ":  " + skuGroup.ToString());
			return skuGroup;
		}

		public IContent AddNewContent(string filePath)
		{
			// The handlers make later changes to this content reprice the document; adding it does
			// not reprice by itself.
			Content content = new Content(filePath);
            _contentList.Add (content);
			AttachContentEvents (content);
			
			return content;
		}

		private void AttachBindingEvents ()
		{
			_binding.BackCoverChanged += new EventHandler (_binding_BackCoverChanged);
			_binding.FrontCoverChanged += new EventHandler (_binding_FrontCoverChanged);
			_binding.BackCoverColorChanged += new EventHandler (_binding_BackCoverColorChanged);
			_binding.FrontCoverColorChanged += new EventHandler (_binding_FrontCoverColorChanged);
			_binding.BindingTypeChanged += new EventHandler (_binding_BindingTypeChanged);
		}

		private void AttachContentEvents (Content content)
		{
			content.IsDoubleSidedChanged += new EventHandler(this.content_IsDoubleSidedChanged);
			content.IsBlackAndWhiteChanged += new EventHandler(this.content_IsBlackAndWhiteChanged);
			content.DocumentPaper.PaperTypeChanged += new EventHandler(this.DocumentPaper_PaperTypeChanged);
			content.DocumentPaper.PaperColorChanged += new EventHandler(this.DocumentPaper_PaperColorChanged);
		}

		/// <summary>
		/// Attaches again the handlers of a document read back from a file, whose binding and
		/// contents were restored without them.
		/// </summary>
		internal void ResetListeners ()
		{
			if (_binding != null)
				AttachBindingEvents ();
			foreach (Content content in _contentList)
				AttachContentEvents (content);
		}

		public Guid DocumentID
		{
			get{return _documentID;}
		}
		
		private void OnChangeEvent(EventHandler ev)
		{
			if (ev != null)
				ev(this, new EventArgs()); 

		}
		
		private void UpdatePrintingPrice ()
		{
			// For each content, the SKU prices are summed into a per-sheet rate and multiplied by
			// that content's sheet count. The discounted rate uses the quantity sheets times
			// copies and the undiscounted rate uses quantity 1.
			double estTotalPrice = 0; 
			double totalUndiscountedSkuPrice = 0;

			foreach (Content content in this.Content)
			{
				IPrintOptionInfo printingInfo = content.GetPrintingInfo();

				if (printingInfo == null)
				{
					string source = this.GetType().Name + ".UpdatePrintingPrice";
					IPrintOptionSet printingOptions = content.GetPrintingOptions();
					string message = InvalidPrintOptionsExcep.GetMessage(printingOptions,source);
					Trace.WriteLine(message);
					continue;
				}

				ISkuGroup printingSkuGroup = GetPrintingSkuGroup (content, printingInfo);

				if (printingSkuGroup != null)
				{
					int sheetCount = content.SheetCount;
					double undiscountedPrice = 0;
					double costPerPage = 0;

					foreach (ISku sku in printingSkuGroup)
					{
						if (sku != null && sku.SkuType != null)
						{
							string skuid = sku.SkuType.Code;
							// For example, 10 sheets and 3 copies look each SKU up at quantity 30,
							// while the next line always asks for the single-unit price.
							costPerPage += _pricer.GetPrice (skuid, sheetCount * this.NumberOfCopies);
							undiscountedPrice += _pricer.GetPrice (skuid, 1);
						}
						else
						{
							Trace.WriteLine("Null Sku found in printing SkuGroup collection while updating " + this.GetType().Name + " printing price.");
						}
					}

					// Each content adds its own price. With 10 sheets at 0.05 per sheet, it adds
					// 0.50. Copies affect only the rate lookup, not this product.
					estTotalPrice += costPerPage * sheetCount;
					totalUndiscountedSkuPrice += undiscountedPrice * sheetCount;
				}
			}
			
			// Both estimates are overwritten, with 0 when no content yields a SKU group.
			this.EstimatedPrintPrice.EstimatedPrintingCost = (decimal) estTotalPrice;
			this.EstimatedPrintPrice.EstimatedUndiscountedPrintingCost = (decimal) totalUndiscountedSkuPrice;
		}
		
		private void UpdateBindingPrice ()
		{
			// When no binding option matches, EstimatedBindingCost keeps its previous value.
			IBindingOption bindingOption = null;
			bindingOption = this.GetCurrentBindingOption();
			if (bindingOption != null)
			{
				// The document's total sheet count is the quantity for the lookup, and the result
				// is stored as is.
				double costPerBoundDocument = _pricer.GetPrice ((bindingOption.BindingSKU.ToString()), this.GetSheetCount());
				this.EstimatedPrintPrice.EstimatedBindingCost = (decimal) costPerBoundDocument;
			}
		}
        
		private IBindingOption GetCurrentBindingOption()
		{
			// With no content there is no option, as when none matches. Colour and print options
			// come from the first content only.
			if (this.Content.Count == 0)
				return null;
			// The query combines the binding's current selections with the total sheet count
			// across all contents.
			IBindingQuery bindingQuery = OptionsEngine.Instance.NewBindingQuery();
			IBindingSelection bindingSelection = bindingQuery.BindingSelection;
			IContent content = ((IContent)((IList)this.Content)[0]);

			bindingSelection.BindingType = this.DocumentBinding.BindingType;
			bindingSelection.FrontCoverTypeID = this.DocumentBinding.FrontCover.CoverTypeID;
			bindingSelection.FrontCoverColor = this.DocumentBinding.FrontCoverColor;
			bindingSelection.BackCoverTypeID = this.DocumentBinding.BackCover.CoverTypeID;
			bindingSelection.BackCoverColor = this.DocumentBinding.BackCoverColor;
			bindingQuery.SheetCount = this.GetSheetCount();
			bindingQuery.ColorPrinting = content.IsColor;
			
			return OptionsEngine.Instance.GetBindingOption (bindingQuery, ((Content)content).GetPrintingOptions() );
		}

		internal void RefreshPricingInfo()
		{
			// Printing is computed before binding; the two do not depend on each other.
			this.UpdatePrintingPrice ();
			this.UpdateBindingPrice ();
		}

		public static int GetSheetCount (IDocument document, PrintSidesEnum printSidesOption)
		{
			if(document == null)
				throw new ArgumentNullException("document");

			int sheetCount = 0;

			foreach (Content content in document.Content)
			{
				// An explicit option overrides every content: Double forces double-sided, and any
				// other value forces single-sided.
				bool doubleSided =
					printSidesOption == PrintSidesEnum.UseContentSettings ? content.IsDoubleSided : printSidesOption == PrintSidesEnum.Double;
				
				if (doubleSided)
				{
					// Rounds up for an odd page count: 7 pages double-sided gives 3 + 1 = 4
					// sheets. The contents' sheets are added up.
					sheetCount += content.NumPages / 2 + content.NumPages % 2;
				}
				else
				{
					sheetCount += content.NumPages;
				}
			}

			return sheetCount;
		}

		/// <summary>
		/// Impressions equal pages, while sheets halve and round up for double-sided content. For
		/// example, 5 double-sided pages give DivRem 2 remainder 1, so 3 sheets and 5 impressions.
		/// </summary>
		private static ISkuGroup GetPrintingSkuGroup (IContent content, IPrintOptionInfo printOptionInfo)
		{
			if (content == null)
			{
				throw new ArgumentNullException ("content");
			}

			if (printOptionInfo == null)
			{
				throw new ArgumentNullException (typeof(IPrintOptionInfo).Name);
			}

			SkuGroup skuGroup = new SkuGroup();
			int pageCount = content.NumPages;

			int sheetCount = pageCount;
			int impressionCount = pageCount;
			
			if (content.IsDoubleSided)
			{
				int remainder = 0;
				sheetCount = Math.DivRem (pageCount, 2, out remainder);
				sheetCount += remainder;
			}
			
			ISKUValue printingSKU = printOptionInfo.PrintingSKU;
			string paperCode = printOptionInfo.PaperCode;

			AddSku (skuGroup, printingSKU, paperCode, impressionCount, sheetCount);
						
			if (printOptionInfo.DrillingFlag)
			{
				// Drilling adds one impression and uses the content's own SheetCount as the
				// quantity.
				ISKUValue drillingSku = OptionsEngine.Instance.GetCommonSku ("Drilling", "0371");
				string desc = "Drilling";
				
				AddSku (skuGroup, drillingSku, desc, 1, content.SheetCount);
			}

			return skuGroup;
		}

		private static void AddSku (SkuGroup skuGroup, ISKUValue skuValue, string skuDesc, int impressions,  int quantity)
		{
			if (skuValue == null)
				throw new ArgumentNullException ("skuValue");

			string skuCode = skuValue.ToString();
			// SKUs are merged by code. If an entry with 5 impressions and 3 units exists, adding 1
			// and 4 gives 6 and 7 instead of a second entry.
			ISku sku = skuGroup[skuCode];

			if (sku != null)
			{
				sku.Impressions += impressions;
				sku.Quantity += quantity;
				return;
			}

			sku = new Sku();

			sku.Quantity = quantity;
			sku.SkuDiscount = 0.0;
			sku.Impressions = impressions;
			sku.InvoiceDiscount = 0.0;
			sku.IsTaxExempt = false;
			sku.SkuDiscountType = Document.SKU_DISCOUNT_TYPE_CD;
			sku.SkuType.Code = skuCode;
			sku.SkuType.Description = skuDesc;

			skuGroup.Add (sku);
		}

		#region Event Handler Callbacks

		private void content_IsDoubleSidedChanged (object sender, EventArgs e)
		{
			// SheetCountChanged also triggers CanBindChanged through the constructor's
			// subscription, but only the printing estimate is refreshed here.
			this.OnChangeEvent(this.SheetCountChanged);
			this.UpdatePrintingPrice ();
		}

		private void content_IsBlackAndWhiteChanged (object sender, EventArgs e)
		{
			this.UpdatePrintingPrice ();
		}

		private void DocumentPaper_PaperTypeChanged (object sender, EventArgs e)
		{
			// Paper changes reprice printing, and a change of paper type also raises
			// CanBindChanged.
			this.UpdatePrintingPrice ();
			this.OnChangeEvent(this.CanBindChanged);
		}
		
		private void DocumentPaper_PaperColorChanged (object sender, EventArgs e)
		{
			this.UpdatePrintingPrice ();
		}
		
		private void _binding_BackCoverChanged (object sender, EventArgs e)
		{
			// Binding changes touch only the binding cost, never the printing estimate.
			this.UpdateBindingPrice ();
		}
		
		private void _binding_FrontCoverChanged (object sender, EventArgs e)
		{
			this.UpdateBindingPrice ();
		}
		
		private void _binding_BackCoverColorChanged (object sender, EventArgs e)
		{
			this.UpdateBindingPrice ();
		}
		
		private void _binding_FrontCoverColorChanged (object sender, EventArgs e)
		{
			this.UpdateBindingPrice ();
		}
		
		private void _binding_BindingTypeChanged (object sender, EventArgs e)
		{
			this.UpdateBindingPrice ();
		}

		private void Document_SheetCountChanged(object sender, EventArgs e)
		{
			this.OnChangeEvent(this.CanBindChanged);
		}
		private void Document_CanBindChanged (object sender, EventArgs e)
		{
		}

		#endregion
		
		//The hash code is taken from the Document Id Guid, which is created when the document is created.
		public override int GetHashCode()
		{
			// DocumentID has no setter, so the hash stays the same while the name or contents
			// change.
			return  DocumentID.GetHashCode();
		}
		
	}
}
