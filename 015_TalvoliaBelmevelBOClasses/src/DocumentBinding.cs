/*
 * Holds a document's binding choices (binding type, front and back cover types, front and back
 * cover colors) and raises an event whenever one of them changes. Assigning a new binding type
 * fires its own events and then resets the covers through SetCoverDefaults, so one assignment can
 * set off several cover, color and thumbnail events in a row. Options come from the OptionsEngine
 * singleton, and unset selections fall back to defaults when read: Tape binding, None covers and
 * Black colors. The thumbnail and UniqueID are recomputed from the current selections on every
 * read.
 */
using System;
using System.Drawing;

using Talvolia.Belmevel.Serialization;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes 
{
	[XmlSerializable]
	public class DocumentBinding : IDocumentBinding
	{

		[XmlSerializable]
		private IBindingType _selectedBinding = null;
		[XmlSerializable]
		private ICoverType _selectedFrontCover = null;
		[XmlSerializable]
		private ICoverType _selectedBackCover = null;
		[XmlSerializable]
		private ICoverColorType _selectedFrontCoverColor = null;
		[XmlSerializable]
		private ICoverColorType _selectedBackCoverColor = null;

		/// <summary>
		/// Taken once per instance and read only by the two available-color lists; every other
		/// member asks OptionsEngine.Instance directly. It has no XmlSerializable mark, unlike the
		/// selection fields above.
		/// </summary>
		private OptionEngine.OptionsEngine _optionEngine =
			OptionEngine.OptionsEngine.Instance;
		
		#region events	

		/// <summary>
		/// Each event keeps its handlers in a private delegate field so that the field itself can
		/// be passed to OnChangeEvent; the same pattern repeats for every event below.
		/// </summary>
		private EventHandler FrontCoverColorChangedEvent;
		public event EventHandler FrontCoverColorChanged
		{
			add
			{
				FrontCoverColorChangedEvent += value;
			}
			remove
			{
				FrontCoverColorChangedEvent -= value;
			}
		}


		private EventHandler FrontCoverColorValidChangedEvent;
		public event EventHandler FrontCoverColorValidChanged
		{
			add
			{
				FrontCoverColorValidChangedEvent += value;
			}
			remove
			{
				FrontCoverColorValidChangedEvent -= value;
			}
		}

		private EventHandler FrontCoverChangedEvent;
		public event EventHandler FrontCoverChanged
		{
			add
			{
				FrontCoverChangedEvent += value;
			}
			remove
			{
				FrontCoverChangedEvent -= value;
			}
		}

		private EventHandler BackCoverColorValidChangedEvent;
		public event EventHandler BackCoverColorValidChanged
		{
			add
			{
				BackCoverColorValidChangedEvent += value;
			}
			remove
			{
				BackCoverColorValidChangedEvent -= value;
			}
		}

		private EventHandler BackCoverChangedEvent;
		public event EventHandler BackCoverChanged
		{
			add
			{
				BackCoverChangedEvent += value;
			}
			remove
			{
				BackCoverChangedEvent -= value;
			}
		}
		
		private EventHandler PreviewThumbNailImageChangedEvent;
		public event EventHandler PreviewThumbNailImageChanged
		{
			add
			{
				PreviewThumbNailImageChangedEvent += value;
			}
			remove
			{
				PreviewThumbNailImageChangedEvent -= value;
			}
		}
		
		private EventHandler BackCoverColorChangedEvent;
		public event EventHandler BackCoverColorChanged
		{
			add
			{
				BackCoverColorChangedEvent += value;
			}
			remove
			{
				BackCoverColorChangedEvent -= value;
			}
		}

		private EventHandler BindingTypeChangedEvent;
		public event EventHandler BindingTypeChanged
		{
			add
			{
				BindingTypeChangedEvent += value;
			}
			remove
			{
				BindingTypeChangedEvent -= value;
			}
		}
		#endregion events
		
		#region properties
		public IROCollection AvailableBackCoverColors 
		{
			get 
			{	
				return new ROCollection(_optionEngine.BackCoverColorOptions);
			}
		}

		public IROCollection AvailableFrontCoverColors 
		{
			get 
			{
				return new ROCollection(_optionEngine.FrontCoverColorOptions);
			}
		}

		/// <summary>
		/// Front and back lists are identical: both are the cover types of the current binding,
		/// which is Tape if none has been chosen yet.
		/// </summary>
		public IROCollection AvailableBackCover 
		{
			get 
			{
				return new ROCollection(this.BindingType.GetCoverTypes());
			}
		}
		
		public IROCollection AvailableFrontCover 
		{
			get 
			{
				return new ROCollection(this.BindingType.GetCoverTypes());
			}
		}

		/// <summary>
		/// True only when the front cover's Value matches CoverTypeEnum.CoverType; a None cover
		/// reports false. That is why FrontCoverColorValidChanged fires together with
		/// FrontCoverChanged.
		/// </summary>
		public Boolean FrontCoverColorValid 
		{
			get 
			{			
				if (this.FrontCover != null &&
					this.FrontCover.Value == (int)CoverTypeEnum.CoverType)
				{
					return true;
				}
				return false;
			}
		}

		public Boolean BackCoverColorValid 
		{
			get 
			{	
				if (this.BackCover != null &&
					this.BackCover.Value ==  (int)CoverTypeEnum.CoverType)
				{
					return true;
				}
				return false;
			}
		}

		public IBindingType BindingType 
		{
			get
			{
				if (_selectedBinding == null)
				{
					_selectedBinding = OptionEngine.OptionsEngine.Instance.GetBindingType(
						BindingTypeEnum.Tape);					
				}
				return _selectedBinding;
			}
			set
			{			
				// The check uses the stored field, not the getter, so on a fresh object assigning
				// Tape still counts as a change. BindingTypeChanged handlers run before
				// SetCoverDefaults and still see the old covers.
				if (!Object.Equals(value, _selectedBinding))
				{
					_selectedBinding = value;
					OnChangeEvent(BindingTypeChangedEvent);
					OnChangeEvent(PreviewThumbNailImageChangedEvent);
					this.SetCoverDefaults();
				}
			}
		}

		
		/// <summary>
		/// Spiral and ImpressaCoil get the CoverType cover on both sides, a Transparent front and a
		/// Black back. Every other binding gets None on both sides and keeps its colors. Each value
		/// goes through the public setters, so each real change raises its own events. A null
		/// binding skips the reset.
		/// </summary>
		private void SetCoverDefaults()
		{	
			if (_selectedBinding != null)
			{
				ICoverType CoverTypeLocal = OptionEngine.OptionsEngine.Instance.GetCoverType(
					CoverTypeEnum.CoverType);
				ICoverType None = OptionEngine.OptionsEngine.Instance.GetCoverType(
					CoverTypeEnum.None);				
				ICoverColorType Black = OptionEngine.OptionsEngine.Instance.GetCoverColor(
					Color.Black);
				ICoverColorType Transparent = OptionEngine.OptionsEngine.Instance.GetCoverColor(
					Color.Transparent);
				switch (_selectedBinding.BindingTypeID)
				{
					case BindingTypeEnum.Spiral:
					case BindingTypeEnum.ImpressaCoil:
						this.FrontCover = CoverTypeLocal;
						this.BackCover = CoverTypeLocal;
						this.FrontCoverColor = Transparent;
						this.BackCoverColor = Black;
						break;
					default:					
						this.FrontCover = None;
						this.BackCover = None;
						break;
				}
			}
		}

		public Boolean HasFrontCover 
		{
			get 
			{			
				if (this.FrontCover.Value == (int)CoverTypeEnum.None)
				{
					return false;
				}
				return true;
			}
		}

		public Boolean HasBackCover 
		{
			get 
			{
				if (this.BackCover.Value == (int)CoverTypeEnum.None)
				{
					return false;
				}
				return true;
			}
		}
		
		public ICoverType BackCover 
		{
			get 
			{
				// The None fallback is returned but not stored, so the field stays null and a
				// later assignment of None still counts as a change.
				if (this._selectedBackCover == null)
				{
					return OptionEngine.OptionsEngine.Instance.GetCoverType(
						CoverTypeEnum.None);
				}									
				return this._selectedBackCover;			
			}
			set 
			{
				// A change means old null and new non-null, or old non-null and new null or
				// unequal by Equals. For example, null to None fires, but None to an equal None
				// does not. Color-validity and thumbnail events follow because both depend on the
				// cover.
				Boolean NewValue = false;
				if (_selectedBackCover != null)
				{
					NewValue = value == null || !_selectedBackCover.Equals(value);
				}
				else
				{
					NewValue = value != null;
				}
				_selectedBackCover = value;
				if (NewValue)
				{
					OnChangeEvent(BackCoverChangedEvent);
					OnChangeEvent(BackCoverColorValidChangedEvent);
					OnChangeEvent(PreviewThumbNailImageChangedEvent);
				}
			}
		}

		public ICoverType FrontCover 
		{
			get 
			{
				if (this._selectedFrontCover == null)
				{
					return OptionEngine.OptionsEngine.Instance.GetCoverType(
						CoverTypeEnum.None);
				}				
				return this._selectedFrontCover;					
			}
			set 
			{				
				Boolean NewValue = false;
				if (_selectedFrontCover != null)
				{
					NewValue = value == null || !_selectedFrontCover.Equals(value);
				}
				else
				{
					NewValue = value != null;
				}
				_selectedFrontCover = value;

				if (NewValue)
				{
					OnChangeEvent(FrontCoverChangedEvent);					
					OnChangeEvent(FrontCoverColorValidChangedEvent);
					OnChangeEvent(PreviewThumbNailImageChangedEvent);
				}
			}			
		}
		
		public ICoverColorType FrontCoverColor 
		{
			get 
			{
				if (this._selectedFrontCoverColor == null)
				{					
					// Unlike the cover getters, this stores the Black default, so once it has been
					// read, assigning Black is no longer a change and raises nothing.
					this._selectedFrontCoverColor = OptionEngine.OptionsEngine.Instance.GetCoverColor(Color.Black);
				}				
				return this._selectedFrontCoverColor;		
			}
			set 
			{
				Boolean NewValue = !Object.Equals(_selectedFrontCoverColor, value);
				this._selectedFrontCoverColor = value;
				if (NewValue)
				{
					OnChangeEvent(FrontCoverColorChangedEvent);
					OnChangeEvent(PreviewThumbNailImageChangedEvent);
				}
			}
		}

		
		public ICoverColorType BackCoverColor 
		{
			get 
			{		
				if (this._selectedBackCoverColor == null)
				{
					this._selectedBackCoverColor = OptionEngine.OptionsEngine.Instance.GetCoverColor(Color.Black);
				}
				return this._selectedBackCoverColor;	
			}
			set 
			{
				Boolean NewValue = !Object.Equals(_selectedBackCoverColor, value);
				this._selectedBackCoverColor = value;
				if (NewValue)
				{
					OnChangeEvent(BackCoverColorChangedEvent);
					OnChangeEvent(PreviewThumbNailImageChangedEvent);
				}
			}
		}    
		
		public System.Drawing.Image PreviewThumbNailImage
		{
			get
			{
				// ThumbnailFactory builds the image from this object's current selections on every
				// read; nothing is cached here.
				return ThumbnailFactory.getInstance().GetBindingThumbnail(this);
			}
		}
		#endregion properties        

		#region methods

		private void OnChangeEvent(EventHandler ev)
		{
			if (ev != null)
			{
				EventArgs NewEvent = new EventArgs();
				ev(this, NewEvent);
				NewEvent = null;			
			}			
		}

		public string UniqueID
		{
			get
			{
				// Reading this applies the lazy defaults. The key is the type name and a colon,
				// then binding ID, front cover value, front color ID, back cover value and back
				// color ID joined by '|'. Equal selections therefore give equal strings.
				return this.GetType().Name + ":" +
					this.BindingType.BindingTypeID + "|" +
					this.FrontCover.Value + "|" +
					this.FrontCoverColor.CoverColorID + "|" +
					this.BackCover.Value + "|" +
					this.BackCoverColor.CoverColorID;
			}
		}

		#endregion	
	}
}
