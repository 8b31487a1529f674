using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Classes.OptionEngine;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.Exceptions;
using System.Media;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// Summary description for frmOptionSelection.
	/// </summary>
	public class frmOptionSelection : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// The private constructor subscribes to a singleton's network event, and Dispose
		/// unsubscribes it.
		/// </summary>
		private frmOptionSelection()
		{
			SetStyle
			(
				ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer
				| ControlStyles.UserPaint
				, true
			);

			// Network events
			GUIConnection.SharedInstance.NetworkConnectedChanged += new EventHandler( OnNetConnStatusChanged );
		}

		public frmOptionSelection( IOrder order ) : this()
		{
			SetStyle
			(
				ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer
				| ControlStyles.UserPaint
				, true
			);


			// CTOR argument validation
			if( order == null )
			{
				// An order is required; the Order setter then checks its shipment, item, document
				// and content.
				throw( new ArgumentNullException( "order", "Cannot create an instance of the " + GetType().FullName + " form without providing an assigned " + typeof( IOrder ).Name + " reference." ) );
			}

			// Assign the provided order
			this.Order = order;

			// Price Order Once at start, once a specific action happens
			_pricer.PriceComplete += new PricerAsyncCompleteEventHandler( OnPriceOrderComplete );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				GUIConnection.SharedInstance.NetworkConnectedChanged -= new EventHandler( OnNetConnStatusChanged );
			}
			base.Dispose( disposing );
		}
		#region Private Members
		/// <summary>
		/// This is the upper limit on copies; a larger value is rolled back to the last accepted
		/// count.
		/// </summary>
		private const int MAX_COPIES_COUNT = 99999;

		private IOrder _order;
		private IShipment _shipment;

		/// <summary>
		/// A reference to the document that is the subject of the option selection UI
		/// </summary>
		protected IDocument _document;

		/// <summary>
		/// Reference to the content for the document of which our option settings
		/// concern themselves
		/// </summary>
		protected IContent _content;

		protected IShipmentItem _shipmentItem;
		#endregion Private Members

		#region Protected Members
		/// <summary>
		/// Prevents recursive and reentrant option setting processing
		/// </summary>
		private bool _inOptionsChange  = false;

		/// <summary>
		/// Indicate the last numCopies calculated successfully (to restore the number of copies 
		/// if an error occurred while calculating the actual number of copies)
		/// </summary>
		private int _lastNumCopies = 1;

		/// <summary>
		/// The options engine providing control over the options interoperability matrix
		/// </summary>
		protected IOptionsEngine _optionsEngine = new FilteredOptionsEngine();

		/// <summary>
		/// Dialog to show while pricing
		/// </summary>
		private dlgStatus	_statusDialog = new dlgStatus();

		/// <summary>
		/// Object to price orders
		/// </summary>
		private Pricer		_pricer = new Pricer();
		#endregion Protected Members

		#region Event Handlers
		/// <summary>
		/// Binds all relevant event handlers for control manipulation on the form
		/// </summary>
		protected virtual void OnBindEventHandlers()
		{
			PaperTypeComboBox.SelectedIndexChanged		+= new EventHandler( OnPaperTypeChanged );
			BindingTypeComboBox.SelectedIndexChanged	+= new EventHandler( OnBindingTypeChanged );
			FrontCoverComboBox.SelectedIndexChanged		+= new EventHandler( OnFrontCoverTypeChanged );
			BackCoverComboBox.SelectedIndexChanged		+= new EventHandler( OnBackCoverTypeChanged );
			FrontCoverColorComboBox.SelectedIndexChanged+= new EventHandler( OnFrontCoverColorChanged );
			BackCoverColorComboBox.SelectedIndexChanged	+= new EventHandler( OnBackCoverColorChanged );
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnColorPrintChanged( object sender, EventArgs e )
		{
			if ( false == _inOptionsChange && _optionsEngine != null )
			{
				// Assign the defining feature to the options engine criteria
				_optionsEngine.FilterSettings.PrintColor = this.SelectedColorPrintID;
				// Update the paper type combo with the expanded selection
				this.ReloadComboBox( PaperTypeComboBox, _optionsEngine.PaperTypeOptions );
				this.OnOptionChanged();
			}
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnPrintSidesChanged( object sender, EventArgs e )
		{
			if ( false == _inOptionsChange )
			{
				this.OnOptionChanged();
			}
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnPaperTypeChanged( object sender, EventArgs e )
		{
			object selectedObj = PaperTypeComboBox.SelectedItem;

			this.OnOptionChanged();
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnBindingTypeChanged( object sender, EventArgs e )
		{
			if ( false == _inOptionsChange && _document != null && _optionsEngine != null)
			{
				// The flag is raised before the cover types are reloaded, so the
				// SelectedIndexChanged events they fire return without starting an option pass. It
				// is cleared in finally so a failed reload cannot leave every handler disabled.
				_inOptionsChange = true;
				try
				{
					_inOptionsChange = true;

					// Binding Type
					IBindingType bindingType = SelectedBindingType;
					_document.DocumentBinding.BindingType = bindingType;
					_optionsEngine.FilterSettings.BindingType = bindingType;

					// Cover Types
					ICoverTypeOptions coverTypeOptions = this._optionsEngine.CoverTypeOptions;
					this.ReloadCoverTypes( coverTypeOptions );
				}
				finally
				{
					_inOptionsChange = false;
				}
				// OnOptionChanged is not run here; after the binding change, only the after-change
				// hook runs.
				this.OnAfterOptionsChanged();
			}
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnFrontCoverTypeChanged( object sender, EventArgs e )
		{
			// Cover Type
			ICoverType coverType = SelectedFrontCoverType;

			if ( _document != null )
			{
				// Update the value in the document object
				_document.DocumentBinding.FrontCover = coverType;
			}
			if ( _optionsEngine != null )
			{
				// Update the cover criteria with the new selection
				_optionsEngine.FilterSettings.FrontCoverTypeID = coverType.CoverTypeID;

				// Reload the list for the color of coverstock
				IOptionsList coverColorList = _optionsEngine.FrontCoverColorOptions;
				ReloadComboBox( FrontCoverColorComboBox, coverColorList );
			}

			// Go the to calculation of price and subsequent updates
			OnAfterOptionsChanged();
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnBackCoverTypeChanged( object sender, EventArgs e )
		{
			ICoverType coverType = SelectedBackCoverType;

			if( _document != null )
			{
				_document.DocumentBinding.BackCover = coverType;
			}
			if( _optionsEngine != null )
			{
				// The cover type is updated before the back cover color list is read, so the
				// colors are filtered by the new cover.
				_optionsEngine.FilterSettings.BackCoverTypeID = coverType.CoverTypeID;

				IOptionsList coverColorList = _optionsEngine.BackCoverColorOptions;
				ReloadComboBox( BackCoverColorComboBox, coverColorList );
			}

			OnAfterOptionsChanged();
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnFrontCoverColorChanged( object sender, EventArgs e )
		{
			if ( _document != null )
			{
				// Update the value in the document object
				_document.DocumentBinding.FrontCoverColor = FrontCoverColorComboBox.SelectedItem as ICoverColorType;
			}
			OnAfterOptionsChanged();
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnBackCoverColorChanged( object sender, EventArgs e )
		{
			if ( _document != null )
			{
				// Update the value in the document object
				_document.DocumentBinding.BackCoverColor = BackCoverColorComboBox.SelectedItem as ICoverColorType;
			}
			OnAfterOptionsChanged();
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnSelNumCopiesChanged( object sender, KeyEventArgs e )
		{
			//This will keep backwards comaptibility if other classes use the numcopies with
			//the keyboard event
			EventArgs evt = new EventArgs();
			this.OnSelNumCopiesChanged( sender, evt );
			evt = null;
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference.  Numcopies textbox uses this
		/// </summary>
		protected virtual void OnSelNumCopiesChanged( object sender, EventArgs e )
		{
			try
			{
				// The copies getter can also throw, for example when a derived form cannot parse
				// its input. Both that case and a count above MAX_COPIES_COUNT restore the last
				// accepted count.
				if( SelectedNumCopies > MAX_COPIES_COUNT )
				{
					throw( new Exception( "Too many" ) );
				}
				else
				{
					// Only values that pass the limit check are stored as the fallback count,
					// which starts at 1.
					_lastNumCopies = SelectedNumCopies;
				}
			}
			catch
			{
				SelectedNumCopies = _lastNumCopies;
			}

			// Update the model
			if ( _shipmentItem != null )
			{
				_shipmentItem.NumCopies = SelectedNumCopies;
			}

			// Force collation when it is required
			if ( MustCollate )
			{
				SelectedCollation = true;
			}

			// Do not call option changed because number of copies will effect only the final message and price
		}

		/// <summary>
		/// Derived methods must implement this method to call the private methods above this
		/// comment has been left for reference
		/// </summary>
		protected virtual void OnCollateSelChanged( object sender, EventArgs e )
		{
			bool isCollated = SelectedCollation;
			if ( _document != null )
			{
				// Update the value in the document object
				_document.Collate = isCollated;
			}
			OnOptionChanged();
		}
		#endregion Event Handlers

		#region Public Properties
		/// <summary>
		/// The selected color printing ID - Define in sub classes
		/// </summary>
		public virtual ColorPrintEnum SelectedColorPrintID
		{
			get
			{
				throw( new NotImplementedException() );
			}

			set
			{
				throw( new NotImplementedException() );
			}
		}

		/// <summary>
		/// Retrieves the selected color print type option based on the combo box selection
		/// </summary>
		public IPrintColorType SelectedColorPrintOption
		{
			get { return( OptionsEngine.Instance.GetPrintColorType( SelectedColorPrintID ) ); }
		}		

		/// <summary>
		/// The selected print sides - Define in subclasses
		/// </summary>
		public virtual PrintSidesEnum SelectedPrintSides
		{
			get
			{
				throw( new NotImplementedException() );
			}

			set
			{
				throw( new NotImplementedException() );
			}
		}
		
		/// <summary>
		/// The selected binding type - Define in subclasses
		/// </summary>
		/// <remarks>
		/// Set attempts to select the bind type provided within the list of available binding selections.  
		/// Get attempts to return the selected item within the list to which the UserControl is 
		/// initialized without regard to any validity criteria within the list.
		/// </remarks>
		public virtual IBindingType SelectedBindingType
		{
			get
			{
				if ( BindingTypeComboBox.SelectedItem != null )
				{
					return( (IBindingType) BindingTypeComboBox.SelectedItem );
				}
				else
				{
					return( OptionsEngine.Instance.GetBindingType( BindingTypeEnum.None ) );
				}
			}
			set
			{
				SetSelectedItem( BindingTypeComboBox, value );
			}
		}

		/// <summary>
		/// The selected type for the frontcover stock - Define in subclasses
		/// </summary>
		/// <remarks>
		/// Set attempts to select the cover type provided within the list of available cover selections.  
		/// Get attempts to return the selected item within the list to which the UserControl is 
		/// initialized without regard to any validity criteria within the list.
		/// </remarks>
		public virtual ICoverType SelectedFrontCoverType
		{
			get
			{
				if ( FrontCoverComboBox.SelectedItem != null )
				{
					return( (ICoverType) FrontCoverComboBox.SelectedItem );
				}
				else
				{
					return( OptionsEngine.Instance.GetCoverType( CoverTypeEnum.None ) );
				}
			}
			set
			{
				SetSelectedItem( FrontCoverComboBox, value );
			}
		}

		/// <summary>
		/// The selected type for the backcover stock - Define in subclasses
		/// </summary>
		/// <remarks>
		/// Set attempts to select the cover type provided within the list of available cover selections.  
		/// Get attempts to return the selected item within the list to which the UserControl is 
		/// initialized without regard to any validity criteria within the list.
		/// </remarks>
		public virtual ICoverType SelectedBackCoverType
		{
			get
			{
				if ( BackCoverComboBox.SelectedItem != null )
				{
					return( (ICoverType) BackCoverComboBox.SelectedItem );
				}
				else
				{
					return( OptionsEngine.Instance.GetCoverType( CoverTypeEnum.None ) );
				}
			}
			set
			{
				SetSelectedItem( BackCoverComboBox, value );
			}
		}

		/// <summary>
		/// The selected color for the frontcover stock - Define in subclasses
		/// </summary>
		public virtual ICoverColorType SelectedFrontCoverColor
		{
			get
			{
				if ( FrontCoverColorComboBox.SelectedItem != null )
				{
					return( (ICoverColorType) FrontCoverColorComboBox.SelectedItem );
				}
				else
				{
					return( OptionsEngine.Instance.GetCoverColor( Color.Transparent ) );
				}
			}
			set
			{
				SetSelectedItem( FrontCoverColorComboBox, value );
			}
		}

		/// <summary>
		/// The selected color for the backcover stock - Define in subclasses
		/// </summary>
		public virtual ICoverColorType SelectedBackCoverColor
		{
			get
			{
				if ( BackCoverColorComboBox.SelectedItem != null )
				{
					return( (ICoverColorType) BackCoverColorComboBox.SelectedItem );
				}
				else
				{
					return( OptionsEngine.Instance.GetCoverColor( Color.Transparent ) );
				}
			}
			set
			{
				this.SetSelectedItem( BackCoverColorComboBox, value );
			}
		}

		/// <summary>
		/// The current selection for the paper/insert type combo
		/// </summary>
		public virtual IPaperType SelectedPaperType
		{
			get
			{
				return( PaperTypeComboBox.SelectedItem as IPaperType );
			}
			set
			{
				this.SetSelectedItem( PaperTypeComboBox, value );
			}
		}

		/// <summary>
		/// Returns true if there is currently any cover type other than none selected for the front
		/// cover.
		/// </summary>
		public bool IsFrontCoverSelected
		{
			get
			{
				ICoverType cover = SelectedFrontCoverType;
				bool result = !( cover.IsNone );
				return result;
			}
		}

		/// <summary>
		/// Returns true if there is currently any cover type other than none selected for the back
		/// cover.
		/// </summary>
		public bool IsBackCoverSelected
		{
			get
			{
				ICoverType cover = SelectedBackCoverType;
				bool result = !( cover.IsNone );
				return result;
			}
		}

		/// <summary>
		/// A flag to indicate whether or not collation is forced given the 
		/// current state of the configuration
		/// </summary>
		public bool MustCollate
		{
			get
			{
				// If there is no document, one sheet or fewer, or fewer than two copies, collation
				// is reported as required. Example: 3 copies of a 1-sheet document gives true; 3
				// copies of 5 sheets gives false.
				if
				(
					null == _document
					|| _document.GetSheetCount() <= 1
					|| !( SelectedNumCopies > 1 )
				)
				{
					return( true );
				}
				else
				{
					return( false );
				}
			}
		}

		/// <summary>
		/// Gets or sets the number of copies
		/// </summary>
		public virtual int SelectedNumCopies
		{
			get
			{
				throw( new NotImplementedException() );
			}

			set
			{
				throw( new NotImplementedException() );
			}
		}

		/// <summary>
		/// Gets/sets the current collation selection
		/// </summary>
		public virtual bool SelectedCollation
		{
			get
			{
				// When collation is forced, the getter returns true whatever _document.Collate
				// holds.
				if ( MustCollate)
				{
					return( true );
				}
				else if ( null == _document )
				{
					return( true );
				}
				else
				{
					return( _document.Collate );
				}
			}
			set
			{
				if ( null != _document )
				{
					_document.Collate = value;
				}
			}
		}
		#endregion Public Properties

		#region Protected Properties
		/// <summary>
		/// The combo box on the form providing paper type selection
		/// </summary>
		protected virtual ComboBox PaperTypeComboBox
		{
			get
			{
				throw( new NotImplementedException() );
			}
		}

		/// <summary>
		/// The combo box on the form providing binding type selection
		/// </summary>
		protected virtual ComboBox BindingTypeComboBox
		{
			get
			{
				throw( new NotImplementedException() );
			}
		}

		/// <summary>
		/// The combo box on the form providing selection of cover stock for the front cover 
		/// </summary>
		protected virtual ComboBox FrontCoverComboBox
		{
			get
			{
				throw( new NotImplementedException() );
			}
		}

		/// <summary>
		/// The combo box on the form providing selection of cover stock for the back cover 
		/// </summary>
		protected virtual ComboBox BackCoverComboBox
		{
			get
			{
				throw( new NotImplementedException() );
			}
		}

		/// <summary>
		/// The combo box on the form providing color selection for the stock selected within the
		/// front cover selection combo box
		/// </summary>
		protected virtual ComboBox FrontCoverColorComboBox
		{
			get
			{
				throw( new NotImplementedException() );
			}
		}

		/// <summary>
		/// The combo box on the form providing color selection for the stock selected within the
		/// back cover selection combo box
		/// </summary>
		protected virtual ComboBox BackCoverColorComboBox
		{
			get
			{
				throw( new NotImplementedException() );
			}
		}
		#endregion Protected Properties

		#region Protected Methods

		private void ReloadCoverColors()
		{
			IOptionsList coverColorList;
			coverColorList = _optionsEngine.FrontCoverColorOptions;
			ReloadComboBox( FrontCoverColorComboBox, coverColorList );
			coverColorList = _optionsEngine.BackCoverColorOptions;
			ReloadComboBox( BackCoverColorComboBox, coverColorList );
		}

		protected virtual void OnLoadOptionsEngine()
		{
			// Create the option engine if needed
			if ( null == _optionsEngine )
			{
				_optionsEngine = new FilteredOptionsEngine();
			}

			// Reset option fills
			_inOptionsChange = true;
			try
			{
				// Read all document/content/whatever information that the options panel needs
				// into an option selection set
				IOptionSelectionSet optionSettings = ReadContentOptions();
				// assign the option selection set to the options engine where it will update its
				// list data before we reload the display for master options chosen here
				ReloadListOptions( optionSettings );
				// and fill the options controls according to the optionSelectionSet values
				FillOptionSettings( optionSettings );
			}
			finally
			{
				_inOptionsChange = false;
			}
		}


		/// <summary>
		/// Requires connection to the Internet to function properly
		/// </summary>
		protected virtual bool MustBeOnline
		{
			get
			{
				throw( new NotImplementedException( "Logically abstract MustBeOnline property not overriden by " + GetType().FullName + "." ) );
			}
		}

		/// <summary>
		/// Indicates if the system itself has an internet connection
		/// </summary>
		protected bool NetworkConnected
		{
			get
			{
				return( GUIConnection.SharedInstance.NetworkConnected );
			}
		}

		protected virtual void OnNetConnStatusChanged( bool isConnected )
		{
			// If entering option fill and we are not connected "force" us back to the previous form
			if ( !isConnected && MustBeOnline )
			{
				Controller.ShowMustBeOnlineMessage( this );
				this.Close();
			}
		}

		protected virtual void OnNetConnStatusChanged( object sender, EventArgs e )
		{
			ProcessNetConnStatus();
		}

		internal virtual void ProcessNetConnStatus()
		{
			bool isConnected = GUIConnection.SharedInstance.NetworkConnected;
			OnNetConnStatusChanged( isConnected );
		}

		/// <summary>
		/// Return the options selections based upon the content, document, shipment, order, etc.
		/// This is a great function for defining the proper pricing parameters based upon the
		/// composition of the Job (Order/Shipment/Document/Content/Item/PageSet)
		/// </summary>
		public IOptionSelectionSet ReadContentOptions()
		{
			try
			{
				// Make a copy from the current selection set of filter criteria, which will retain
				// app/custom specified parameters that have led to the existing selection of options
				// as such, we wish to honor these settings and retain the custom settings for the app
				// variation as much as possible when the pop-up is presented... by default, the financial
				// pop-up should only present options that are relevant and not filter any of the financial
				// options out that have already been selected in the case where the control is
				// displayed twice... the second time it is displayed, the user may modify options in such
				// a way that options that were previously selected become invalid, and in such a case we
				// allow the transition, but we reset the option that has been made invalid back to the
				// option that will be the default choice on the pop-up...
				//
				// in any case, the filter settings always take priority over any settings on the document
				// or content, etc. if there is a conflict that may occur when the pop-up is presented
				// to the customer as to why a certain option will not be included, etc.
				//
				IOptionSelectionSet selectionSettings = _optionsEngine.FilterSettings.Copy() as IOptionSelectionSet;
				
				if ( _content != null )
				{
					selectionSettings.PrintColor		= ( _content.IsColor ) ? ColorPrintEnum.Color : ColorPrintEnum.BlackAndWhite;
					selectionSettings.PrintSides		= ( _content.IsDoubleSided ) ? PrintSidesEnum.TwoSided: PrintSidesEnum.OneSided;
					selectionSettings.PaperSize			= _content.ContentSize;
					selectionSettings.PaperType			= _content.DocumentPaper.PaperType;
				}
				if ( _document != null )
				{
					selectionSettings.BindingType		= _document.DocumentBinding.BindingType;
					selectionSettings.SheetCount		= _document.GetSheetCount();
					selectionSettings.Collate			= _document.Collate;
					selectionSettings.FrontCoverType	= _document.DocumentBinding.FrontCover;
					selectionSettings.BackCoverType		= _document.DocumentBinding.BackCover;
				}
				return( selectionSettings );
			}
			catch( Exception ex )
			{
				throw( new Exception( "Failed to populate option selections using order/document/content object information:  " + ex.GetType().FullName + " - " + ex.Message, ex ) );
			}
		}
		/// <summary>
		/// Apply the provided option settings to the objects within the controls of the popup
		/// </summary>
		protected void FillOptionSettings( IOptionSelectionSet optionSettings )
		{
			if ( optionSettings == null )
			{
				throw( new ArgumentNullException( typeof( IOptionSelectionSet ).FullName ) );
			}

			try
			{
				// The filter settings are updated first, so OnOptionsInvalid can later revert to
				// this set.
				this._optionsEngine.FilterSettings.CopyFrom( optionSettings );

			
				this.SelectedColorPrintID			= optionSettings.PrintColor;

				this.SelectedPrintSides				= optionSettings.PrintSides;
				this.SelectedPaperType				= optionSettings.PaperType;
				this.SelectedBindingType			= optionSettings.BindingType;
				this.SelectedFrontCoverType			= optionSettings.FrontCoverType;
				this.SelectedBackCoverType			= optionSettings.BackCoverType;
				// The number of copies lives on the shipment item, not in the option set.
				if ( _shipmentItem != null )
				{
					this.SelectedNumCopies			= _shipmentItem.NumCopies;
				}
				this.SelectedCollation				= optionSettings.Collate;
			}
			catch( Exception ex )
			{
				throw( new BaseApplicationException( "Failed to fill option settings from " + optionSettings.GetType().Name + " object:  [" + ex.GetType().FullName + "] " + ex.Message, ex ) );
			}
		}

		/// <summary>
		/// Retrieve the options criteria and propapatet it to the content/document object
		/// </summary>
		/// <remarks>
		/// In this method, any options that require application into sub-objects by an action
		/// within the form must be applied.  Options that belong directly to the document or
		/// content object, etc., which will retain a persistent value that is not potentially
		/// of conflict with any state that the content/document object may be in at this time
		/// should be retrieved inside the ReadContentOptions() method so that these values are
		/// always, carried with the set of criteria for the options.  ReadContentOptions is a
		/// more basic level function that is common between some derivatives of the
		/// frmOptionSelection class.  In this method, write any options to the content/document
		/// object that is unique to the extended class that overrides frmOptionSelection.
		/// </remarks>
		private void WriteContentOptions( IOptionSelectionSet options )
		{
			if( options == null )
			{
				throw( new ArgumentNullException( typeof( IOptionSelectionSet ).FullName ) );
			}

			if( _content != null )
			{
				_content.IsBlackAndWhite	= (options.PrintColor == ColorPrintEnum.BlackAndWhite);
				_content.IsDoubleSided		= (options.PrintSides == PrintSidesEnum.TwoSided);
				_content.DocumentPaper.PaperType	= options.PaperType;
				_content.DocumentPaper.PaperColor	= options.PaperColor;
			}
			if( _document != null )
			{
				_document.DocumentBinding.BindingType = options.BindingType;
				_document.DocumentBinding.FrontCover  = SelectedFrontCoverType;
				_document.DocumentBinding.BackCover   = SelectedBackCoverType;
			
				try
				{
					// A combo item that is not a cover color becomes null through the as cast.
					_document.DocumentBinding.FrontCoverColor = FrontCoverColorComboBox.SelectedItem as ICoverColorType;
				}
				catch
				{
					_document.DocumentBinding.FrontCoverColor = null;
				}

				try
				{
					_document.DocumentBinding.BackCoverColor  = BackCoverColorComboBox.SelectedItem as ICoverColorType;
				}
				catch
				{
					_document.DocumentBinding.BackCoverColor = null;
				}


				_document.Collate = options.Collate;
			}
		}


		/// <summary>
		/// Sets the selected item to the provided item
		/// </summary>
		protected void SetSelectedItem( ComboBox comboBox, object selectedItem )
		{
			SetSelectedItem(comboBox, selectedItem, false);
		}

		/// <summary>
		/// Sets the selected item to the provided item if it exists within the data provided to
		/// the dropdown.  Requires that the item be in the list, otherwise it ignores the change.
		/// An override sets the item if it exists.
		/// </summary>
		protected void SetSelectedItem( ComboBox comboBox, object selectedItem, bool ifExists )
		{
			if ( comboBox == null )
			{
				throw( new ArgumentNullException( "comboBox" ) );
			}

			if ( selectedItem == null )
			{
				// A null item clears the selection; it does not look for a matching entry.
				comboBox.SelectedIndex = -1;
			}
			else if ( !ifExists || true == comboBox.Items.Contains( selectedItem ) )
			{
				comboBox.SelectedItem = selectedItem;
			}
		}

		/// <summary>
		///		In order to maintain any selection while performing this operation, extract any
		///		selected value, then perform the necessary changes and then retain either the 
		///		selection if it is still in the list, otherwise the top item in the list, or
		///		no selection if none of the items are in this list.
		/// </summary>
		protected void ReloadComboBox( ComboBox comboBox, IList listDataSource )
		{
			if ( comboBox == null )
			{
				throw( new ArgumentNullException( "comboBox" ) );
			}
			if ( listDataSource == null )
			{
				throw( new ArgumentNullException( "listDataSource", "The data source argument for reloading the specified combo is null." ) );
			}

			try
			{
				// Remove all elements from the combo except those that exist in the upcoming list
				// Suspend layout during the state of flux in the combo
				comboBox.SuspendLayout();
				// The current selection is captured before any item is removed, so it can be kept
				// in place and the SelectedIndexChanged handlers do not see it drop and come back.
				object selectedObj = comboBox.SelectedItem;
				// Find the index for the previously selected item in the new data source
				int selectedIndex = ( ( selectedObj != null ) ? listDataSource.IndexOf( selectedObj ) : -1 );
				// If the element exists in the new list
				if( selectedIndex >= 0 )
				{
					// Only remove the items in the original comboBox that do not belong in the final item list
					object[] arrayItemSet = new object[ comboBox.Items.Count ];
					// Create a complete copy of the items already in the combobox
					comboBox.Items.CopyTo( arrayItemSet, 0 );
					// Remove all items not equal to those already in the combo from left to right
					foreach( object item in arrayItemSet )
					{
						// Items are compared by reference, so only the exact selected instance
						// survives the removal pass; an equal but separate object in the combo is
						// removed.
						if ( item != selectedObj )
						{
							comboBox.Items.Remove( item );
						}
					}
				}
				else
				{
					// In this case, all items are invalid, so remove all of them
					comboBox.Items.Clear();
				}
				// Get the count of the final list
				int count = listDataSource.Count;
				// For each item in the new list
				if( selectedIndex >= 0 )
				{
					/*
						Cannot iterate and insert or add an item to an empty list during any direction
						when previously we detected that an item somewhere in the list had been selected
					*/
					for(int index = 0;index < count;index++)
					{
						// Items before the kept selection are inserted at their own index, because
						// the kept item sits at position 0 after the removal loop and each insert
						// pushes it one place right. Example: new list A,B,S,C with S selected
						// gives S, then A,S, then A,B,S, then A,B,S,C, so the final order matches
						// the source list.
						if( index < selectedIndex )
						{
							// If it is less than the selected item, insert it left of it
							comboBox.Items.Insert( index, listDataSource[ index ] );
						}
						else if ( index > selectedIndex )
						{
							// If it is greater than the selected item left to right, add it to the right
							comboBox.Items.Add( listDataSource[ index ] );
						}
						// Otherwise it is already in the comboBox or is the previously selected item
					}
				}
				else
				{
					for(int index = 0;index < count;index++)
					{
						// Append all the items to the existing base of items retained from the interception
						// of the vb list
						comboBox.Items.Add( listDataSource[ index ] );
					}
				}
				// Reselect the originally selected object if it was contained in this list
				if( selectedIndex >= 0 )
				{
					comboBox.SelectedItem = selectedObj;
				}
				else
				{
					// Otherwise, select the first item
					if( comboBox.Items.Count > 0 )
					{
						// When the old selection is no longer offered, the first entry becomes the
						// selection; an empty list leaves the combo with no selection.
						comboBox.SelectedItem = comboBox.Items[0];
					}
				}
				// Setup the enabled/disabled flag for this control based upon the list
				comboBox.Enabled = ( comboBox.Items.Count >= 2 );
			}
			catch( Exception ex )
			{
				string msg = "Failed to reload options list for combo box '" + comboBox.Name + "' using a list source of type '" + listDataSource.GetType().FullName + "':  {" + ex.GetType().FullName + "} " + ex.Message;
				throw( new BaseApplicationException( msg, ex ) );
			}
			finally
			{
				comboBox.ResumeLayout();
			}
		}

		/// <summary>
		/// A common exception handling method for option changes.
		/// </summary>
		protected void ShowUnhandledException( Exception ex, string context )
		{
			string titles;
			if ( ex is BaseApplicationException )
			{
				titles = "Trapped Exception";
			}
			else
			{
				titles = "Unhandled Exception";
			}
			
			// Use the context if provided
			if (  context != null && context.Trim() != string.Empty )
			{
				titles = context.Trim() + " - " + titles;
			}
			string exceptionInfo = "[" + ex.GetType().FullName + "] " + ex.Message;
			Trace.WriteLine( exceptionInfo, titles );
		}

		private void OnPriceOrderComplete(object sender, PricerAsyncCompleteEventArgs e)
		{
			// The dialog can be missing or disposed when pricing completes, for example after the
			// form has closed, so the result is dropped and a trace line is written.
			if (_statusDialog == null || _statusDialog.IsDisposed)
			{
				Trace.WriteLine("No status dialog loaded upon order pricing complete on " + this.Name + ".");
				return;
			}

			bool hasCanceled = _statusDialog.Canceled;
			_statusDialog.Close();

			if (!hasCanceled)
			{
				// The pricer's completion event may arrive off the UI thread, so the result
				// handler is marshalled to the form with BeginInvoke. A run the user canceled only
				// closes the dialog.
				this.BeginInvoke( new PricerAsyncCompleteEventHandler( this.PriceComplete ), new object[] { sender, e } );
			}
		}

		/// <summary>
		/// Derived formOptionSelection classes must override this method to aid in the process
		/// of writing the results of the pricer
		/// </summary>
		protected virtual void PriceComplete(object sender, PricerAsyncCompleteEventArgs e)
		{
			throw( new NotImplementedException() );
		}
		
		/// <summary>
		/// Class dervied from frmOptionSelection classes can override this method for
		/// any special instruction at the end of price order.  Eg Fast/Pack
		/// </summary>
		protected void PriceOrderFinal()
		{	
			PriceOrder(true);
		}
		/// <summary>
		/// Price the order in regards to selections 
		/// </summary>
		internal void PriceOrderTemp()
		{
			PriceOrder(false);
		}

		private void PriceOrder(bool usePaymentInfo)
		{
			IOrder order			= this.Order;
			IShipment shipment		= this.Shipment;
			IBillingInfo billingInfo= order.BillingInfo;
			bool hasCompleteInfo	= false;

			// Always price against default billing info because the price can vary based upon your geographic location
			if ( null == billingInfo || false == billingInfo.CheckIsValid(usePaymentInfo))
			{
				billingInfo = BillingInfo.GetPricerBillingInfo( out hasCompleteInfo );
				if ( hasCompleteInfo )
				{
					Trace.WriteLine("Using billing information from previously placed order for pricing of currently incomplete order.");
				}
				else
				{
					Trace.WriteLine("Using dummy data for pricing of currently incomplete order.");
				}

				if ( null != shipment && null != shipment.Recipient)
				{
					//
					// Set the card holder name
					//
					string cardholder = shipment.Recipient.FullName;
					if ( cardholder != null )
					{
						cardholder = cardholder.Trim();
						if( cardholder != string.Empty && cardholder != billingInfo.NameOnCard )
						{
							Trace.WriteLine( "Cardholder name '" + cardholder + "' was applied to default billing info used for pricing." );
							// Only the billing info used for pricing gets the recipient's name,
							// and the untrimmed name is assigned.
							billingInfo.NameOnCard = shipment.Recipient.FullName;
						}
					}
				}
				// Validate to make sure we got some good data out of the model
				try
				{
					billingInfo.Validate(usePaymentInfo);
				}
				catch( Exception ex )
				{
					string errorMessage = "Unable to use default billing information to price order.";
					throw( new Exception(errorMessage, ex ));
				}
			}

			CancelObject cancelObj = new CancelObject();
			// Pricing starts before the status dialog is shown. The dialog shares cancelObj with
			// the pricer, so canceling the dialog can stop the run.
			_pricer.Price(Order, billingInfo, usePaymentInfo, cancelObj );

			if ( _statusDialog == null || _statusDialog.IsDisposed )
			{
				_statusDialog = new dlgStatus();
			}

			_statusDialog.ShowWait( this, MessagesText.GetText( "PRICER_STATUS" ), true, cancelObj );
		}

		/// <summary>
		/// Method where derived classes can write their own data to the shipment (image list)
		/// </summary>
		protected virtual void WriteShipmentInfo( IShipment shipment )
		{
			// Empty
		}
		#endregion Protected Methods

		#region Public Properties
		/// <summary>
		/// The current order, objects within the order will be assigned as the object graph moves forward
		/// </summary>
		public IOrder Order
		{
			get
			{
				if( _order == null )
				{
					throw( new Exception( "Order object missing for " + this.Name + "." ) );
				}
				return( _order );
			}
			set
			{
				// Validate
				if ( null == value )
				{
					throw( new ArgumentNullException( "value", "Cannot assign null to the Order property of " + this.Name + "." ) );
				}
				// The order needs at least one shipment, and the first shipment needs at least one
				// item whose document has content. The form only works with the first of each.
				if ( value.Shipments.Count <= 0 )
				{
					throw( new ArgumentException( "The object provided for Order in " + this.Name + " does not have any related Shipments." ) );
				}
				IShipment shipment			= value.Shipments[0] as IShipment;
				if ( shipment.ShipmentItems.Count <= 0 )
				{
					throw( new ArgumentException( "The object provided for Order in " + this.Name + " does not contain any ShipmentItems with the associated Shipment." ) );
				}
				IShipmentItem shipmentItem	= shipment.ShipmentItems[0] as IShipmentItem;
				IDocument document			= shipmentItem.Document;
				if ( null == document )
				{
					throw( new ArgumentException( "The object provided for Order in " + this.Name + " returned a null Document reference from the ShipmentItem found within." ) );
				}
				if ( document.Content.Count <= 0 )
				{
					throw( new ArgumentException( "The object provided for Order in " + this.Name + " returned a null Content reference from the Document object found within." ) );
				}
				IContent content			= (IContent) document.Content[0];

				// Assign
				_order							= value;
				_shipment						= shipment;
				_shipmentItem					= shipmentItem;
				_document						= document;
				_content						= content;

				// Feed it on after the assignment of the order
				OnAfterSetOrder();
			}
		}

		/// <summary>
		/// Fired after the Order property is assigned, allowing the upstream classes to react
		/// to the arrival of the order
		/// </summary>
		protected virtual void OnAfterSetOrder()
		{
		}

		/// <summary>
		/// Returns the shipment container based upon the shipment reference that arrives
		/// in the same order that it arrives
		/// </summary>
		/// <remarks>
		/// Currently in the application this is marked to only retrieve the first shipment
		/// on the order, hopefully this will become as normalized as the ordering of the
		/// shipment collection
		/// </remarks>
		public IShipment Shipment
		{
			get
			{
				if ( null == _shipment )
				{
					// Now this method will always extract the shipments before it based
					// upon the order of the shipments in the order of the shipments field
					// when the shipment is first requested from this property
					_shipment					= Order.Shipments[0] as IShipment;
					if( _shipment == null )
					{
						throw( new Exception( "Shipment object missing for " + this.Name + "." ) );
					}
				}
				return( _shipment );
			}
		}

		/// <summary>
		/// The IOptionSelection set object that assembles the options requirements for
		/// an option change and passes them to the option engine
		/// </summary>
		private IOptionSelectionSet ReadSelectedOptions()
		{
			IOptionSelectionSet selectedOptions;
			selectedOptions = _optionsEngine.FilterSettings.Copy() as IOptionSelectionSet;
			// Calling AcceptChanges on the copy before any value is assigned means that only
			// values that differ from the current filter count as changes.
			selectedOptions.AcceptChanges();
			selectedOptions.PrintColor		= this.SelectedColorPrintID;
			selectedOptions.PrintSides		= this.SelectedPrintSides;
			if ( _document != null )
			{
				// The sheet count is recalculated for the selected print sides, while
				// ReadContentOptions takes the document's own count.
				selectedOptions.SheetCount		= Document.GetSheetCount( _document, selectedOptions.PrintSides );
			}
			else
			{
				selectedOptions.SheetCount		= 0;
			}
			selectedOptions.Collate			= this.SelectedCollation;
			if ( _content != null )
			{
				selectedOptions.PaperSize		= _content.ContentSize;
			}
			else
			{
				selectedOptions.PaperSize		= PaperSizeEnum.Unspecified;
			}
			selectedOptions.PaperType		= SelectedPaperType;
			selectedOptions.BindingType		= SelectedBindingType;
			selectedOptions.FrontCoverType	= SelectedFrontCoverType;
			selectedOptions.BackCoverType	= SelectedBackCoverType;

			return( selectedOptions );
		}

		/// <summary>
		/// Reloads all the options inside the controls of the document according the option
		/// selection set provided as the filter.  The filter represents any options of which
		/// were previously selected based upon content/document/order/shipment information
		/// as well as criteria obtained from the user interface after an option selection has been
		/// made by a user interface control
		/// </summary>
		/// <remarks>
		/// The default implementation removes the dependencies between various controls that have
		/// a selfish relation.  For instance, if one execution of the method sets the Cover Color
		/// for the Front Cover, and there is not a compatible color on the Back Cover Color after
		/// the control updates because of other controls dependencies combos, the selection for the
		/// front and back cover colors should then match because the requirement is that they must
		/// be the same.
		/// </remarks>
		protected virtual void ReloadListOptions( IOptionSelectionSet filterCriteria )
		{
			if ( filterCriteria == null )
			{
				throw( new ArgumentNullException( typeof( IOptionSelectionSet ).FullName ) );
			}

			// Copy the criteria requested for the filter into the options engine for the options
			// component, then apply it, saving any change state that the everything else cares about.
			IOptionSelectionSet tmpObj	= _optionsEngine.FilterSettings;
			// AcceptChanges follows the copy so the engine's change tracking treats the new
			// criteria as its baseline.
			tmpObj.CopyFrom( filterCriteria );
			tmpObj.AcceptChanges();

			// Many types
			this.ReloadComboBox( PaperTypeComboBox, _optionsEngine.PaperTypeOptions );

			// Binding types are reloaded before cover types because ReloadCoverTypes reads
			// SelectedBindingType from this combo.
			this.ReloadComboBox( BindingTypeComboBox, _optionsEngine.BindingTypeOptions );

			// Covers
			this.ReloadCoverTypes( _optionsEngine.CoverTypeOptions );

			// CoverColors
			this.ReloadCoverColors();
		}

		protected virtual void ReloadCoverTypes( ICoverTypeOptions coverTypes )
		{
			this.ReloadCoverTypes( FrontCoverComboBox, coverTypes );
			this.ReloadCoverTypes( BackCoverComboBox, coverTypes );
		}

		protected virtual void ReloadCoverTypes( ComboBox comboBox, ICoverTypeOptions coverTypes )
		{
			if( comboBox == null )
			{
				throw( new ArgumentNullException( "comboBox" ) );
			}

			IBindingType bindingType = SelectedBindingType;

			bool prevEnabled = comboBox.Enabled;
			this.ReloadComboBox( comboBox, coverTypes );
			// The default cover type is applied only when the combo goes from disabled to enabled,
			// so a choice the user made while the list was already enabled is kept. With ifExists
			// true, a default that is not in the list is ignored.
			if( comboBox.Enabled && !prevEnabled )
			{
				SetSelectedItem( comboBox, OptionsEngine.Instance.DefaultCoverType, true );
			}
		}

		/// <summary>
		/// The master onOption(s)Change
		/// </summary>
		protected virtual void OnOptionChanged()
		{
			// This flag is also set while the engine is loaded and while the binding type is
			// reloaded, so programmatic changes to the combos during those phases do not start
			// another option pass.
			if ( _inOptionsChange )
			{
				// Recursion guard
				return;
			}

			try
			{
				_inOptionsChange = true;

				this.Cursor = Cursors.WaitCursor;

				IOptionSelectionSet selectedOptions = ReadSelectedOptions();
				if ( null == selectedOptions )
				{
					throw( new Exception( "Unable to read current option settings." ) );
				}
				// A valid set is written to the content and document first, and the lists are then
				// reloaded from it. An invalid set reverts the controls to the engine's last
				// accepted filter settings.
				if ( selectedOptions.CheckIsValid() )
				{
					// Apply the selection to the content object as applicable inside the derived object
					WriteContentOptions( selectedOptions );
					ReloadListOptions( selectedOptions );
				}
				else
				{
					OnOptionsInvalid();				
				}
			}
			catch( Exception ex )
			{
				// Errors here are only written to Trace, so a failed option change shows nothing
				// to the user.
				this.ShowUnhandledException( ex, "Option Change Handler" );
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
				_inOptionsChange = false;
			}
			// This runs only after a pass that did not throw; the catch block returns early and
			// skips it, while the finally block still restores the cursor and clears the flag.
			this.OnAfterOptionsChanged();
		}

		/// <summary>
		/// You attempted to do something that will not go.  The change has been backed out.
		/// </summary>
		protected virtual void OnOptionsInvalid()
		{
			// The option handlers have already written the invalid choice into the engine's filter
			// settings, so they are rolled back to the set ReloadListOptions last accepted, the last
			// one that passed validation.
			IOptionSelectionSet optionSettings = _optionsEngine.FilterSettings;
			optionSettings.RejectChanges();
			this.FillOptionSettings( optionSettings );
			string title	= MessagesText.GetText("INVALID_OPTIONS_DLG_TITLE");
			string message	= MessagesText.GetText("INVALID_OPTIONS_CAPTION");
			MessageBox.Show( this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Information );	
		}

		/// <summary>
		/// Allow the dependencies between price logic and controls that have changed
		/// to react changes that they would care to go to lengths about
		/// </summary>
		protected virtual void OnAfterOptionsChanged()
		{
		}
		#endregion
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOptionSelection));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmOptionSelection";
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if ( DesignMode )
			{
				return;
			}

			// OnAfterSetOrder also runs from the Order setter during construction, so overrides
			// must allow it to run more than once.
			OnAfterSetOrder();

			// Must program the options engine first, because we need to know the control options
			// for loading the additional options from the document/content objects, then apply
			// the ones from the document/content to the control.
			this.OnLoadOptionsEngine();

			// In case the last option fill cancelled w/o release, ensure 
			this.OnBeforeBindEventHandlers();
			this.OnBindEventHandlers();
			this.OnAfterBindEventHandlers();

			/* Make sure the form is not too large for the screen */
			GUIFormat.VerifyScreenRealEstate( this );
		}
		
		protected virtual void OnBeforeBindEventHandlers()
		{
			//Empty
		}
		//
		//	Now explicitly bind the SelectedIndexChange event handlers only once.  Using
		//	VisualStudio Designer or WindowsFormsDesigner, this can only be accomplished
		//	once in the dreaded InitializeComponent() method, but for reasons that may not be
		//	evident because of its dependency upon the paper size and style combo box (well
		//	even these paper size/check is a bad idea because it prevents real objects
		//	from being visualized like a drag and drop to the Order object for all the
		//	options).
		protected virtual void OnSetBindings()
		{
			// Empty
		}
		protected virtual void OnAfterBindEventHandlers()
		{
			// Empty
		}
		
		protected void RegisterCurrencyLabel(Label labelControl)
		{
			if( labelControl == null )
			{
				return;
			}
			labelControl.TextChanged += new EventHandler( handleCurrencyTextChanged );
		}

		
		/// <summary>
		/// Selects a state abbreviation within a list of  with case insensitivity
		/// </summary>
		protected void SelectAddrState( ComboBox comboBox, string stateAbbrev )
		{
			if( comboBox == null )
			{
				throw( new ArgumentNullException( "comboBox" ) );
			}
			if ( stateAbbrev == null || stateAbbrev.Trim() == string.Empty )
			{
				comboBox.SelectedItem = null;
			}
			else
			{
				comboBox.FindString( stateAbbrev.Trim().ToUpper() );
			}
			// The final match uses the raw abbreviation; FindString is case-insensitive, so a
			// lowercase abbreviation still matches.
			int index = comboBox.FindString(stateAbbrev);
			if ( index >= 0 )
			{
				comboBox.SelectedIndex = index;
			}
			else
			{
				comboBox.SelectedItem = null;
			}
		}

		protected virtual void handleCurrencyTextChanged(object sender, EventArgs e)
		{
			Label tbox = sender as Label;
			if( tbox == null )
			{
				return;
			}
			decimal dec;
			try
			{
				dec = decimal.Parse( tbox.Text );
			}
			catch
			{
				// Text that cannot be parsed becomes -0.01, which fails the check below, so the
				// label text is left unchanged.
				dec = -0.01M;
			}
			if ( dec > -0.01M )
			{
				// Values above -0.01 are reformatted as currency; any negative value in that
				// range, such as -0.005, takes the middle section and shows "TBD".
				tbox.Text = dec.ToString( "$#,###,##0.00;TBD;$#,###,##0.00" );
			}

		}

	}

}
