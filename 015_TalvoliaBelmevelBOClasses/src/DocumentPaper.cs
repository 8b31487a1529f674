/*
 * Holds a document's paper type and color, both looked up in the OptionsEngine singleton, and
 * raises an event when either one changes. The constructor presets NONE and WHITE, and the getters
 * restore those defaults whenever the stored value is null.
 */
using System;

using Talvolia.Belmevel.Serialization;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	[XmlSerializable]
	public class DocumentPaper : IDocumentPaper
	{
		#region Fields
		[XmlSerializable]
		private IPaperType _selectedPaperType = null;
		[XmlSerializable]
        private IPaperColor _selectedPaperColor = null;
		#endregion Fields

		public DocumentPaper()
		{
			_selectedPaperType = OptionEngine.OptionsEngine.Instance.GetPaperType(
				PaperTypeEnum.NONE);
			_selectedPaperColor = OptionEngine.OptionsEngine.Instance.GetPaperColor(
				PaperColorEnum.WHITE);
		}
		
		#region Properties

		private EventHandler PaperColorChangedEvent;
		public event EventHandler PaperColorChanged
		{
			add
			{
				PaperColorChangedEvent += value;
			}
			remove
			{
				PaperColorChangedEvent -= value;
			}
		}

		private EventHandler PaperTypeChangedEvent;
		/// <summary>
		/// Internal, so only code in the same assembly can subscribe.
		/// </summary>
		internal event EventHandler PaperTypeChanged
		{
			add
			{
				PaperTypeChangedEvent += value;
			}
			remove
			{
				PaperTypeChangedEvent -= value;
			}
		}

		public System.Collections.IEnumerable AvailableColors
		{
			// Always throws, so paper colors cannot be listed through this member.
			get { throw new NotImplementedException("FPK currently does not support paper colors"); }
		}
		
		public PaperTypeEnum PaperTypeID
		{
			get
			{
				// Casts the type's Value to the enum. With no paper type the result is the enum's
				// zero value, default(PaperTypeEnum).
				IPaperType PaperTypeLocal = this.PaperType;
				if (PaperTypeLocal != null)
				{
					return (PaperTypeEnum)PaperTypeLocal.Value;
				}
				return default(PaperTypeEnum);
			}
		}	
		
		public IPaperType PaperType 
		{
			get 
			{
				if (_selectedPaperType == null)
				{
					_selectedPaperType = OptionEngine.OptionsEngine.Instance.GetPaperType(
						PaperTypeEnum.NONE);
				}
				return _selectedPaperType;
			}
			set 
			{				
				// A null assignment counts as a change and is stored, but the next read silently
				// puts NONE back without raising an event.
				if (!Object.Equals(value, _selectedPaperType))
				{
					_selectedPaperType = value;
					OnChangeEvent(this.PaperTypeChangedEvent);
				}
			}
		}

		public IPaperColor PaperColor 
		{
			get 
			{							
				if (_selectedPaperColor == null)
				{					
					_selectedPaperColor = OptionEngine.OptionsEngine.Instance.GetPaperColor(
						PaperColorEnum.WHITE);
				}
				return _selectedPaperColor;
			}
			set 
			{							
				if (!Object.Equals(value, _selectedPaperColor))
				{					
					_selectedPaperColor = value;
					OnChangeEvent(this.PaperColorChangedEvent);
				}
			}
		}

		#endregion Properties
		
		#region Methods

		private void OnChangeEvent(EventHandler ev)
		{
			if (ev != null)
			{
				ev(this, new EventArgs());
			}
		}
		#endregion Methods
	}
}
