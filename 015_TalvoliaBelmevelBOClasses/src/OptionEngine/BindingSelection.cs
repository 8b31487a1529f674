/*
 * Records one binding selection: a binding type, front and back cover types and colors, and the
 * cover type used for pricing. The options engine computes the pricing cover type from the two
 * cover types, and it stays cached until a cover type setter clears it. Unset colors are filled
 * with a shared default color looked up once by Color.Black, and an unset binding type reads as
 * None. Key joins these values into one string that drives Equals and GetHashCode, so selections
 * with the same choices compare equal.
 */
using System.Drawing;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	internal class BindingSelection : IBindingSelection
	{
		#region Private state info

		private BindingTypeEnum menmBindingType = BindingTypeEnum.Unspecified;

		private CoverTypeEnum 
			menmFrontCoverType = CoverTypeEnum.Unspecified,
			menmBackCoverType = CoverTypeEnum.Unspecified,
			menmPriceCoverType = CoverTypeEnum.Unspecified;


		private ICoverColorType 
			mobjFrontCoverColor = null, 
			mobjBackCoverColor = null;
		
		/// <summary>
		/// Shared by all instances and never refreshed once filled. If the engine returns null, the
		/// lookup is retried on the next read.
		/// </summary>
		private static ICoverColorType _defaultCoverColor = null;

		#endregion



		#region Constructor & destructor

		public BindingSelection()
		{

		}
		#endregion


		#region Public properties



		public BindingTypeEnum BindingTypeID
		{
			get 
			{ 
				// An unset type is turned into None when read, so callers never see Unspecified here.
				if (menmBindingType == BindingTypeEnum.Unspecified)
				{
					menmBindingType = BindingTypeEnum.None;
				}

				return menmBindingType;
			}

			set
			{
				menmBindingType = value;
			}
		}

		public IBindingType BindingType
		{
			// Resolves the ID through the engine, so an unset type resolves as None.
			get { return OptionsEngine.Instance.GetBindingType(BindingTypeID); }
			
			set
			{
				// Clearing the type stores None rather than Unspecified.
				if (value == null)
				{
					BindingTypeID = BindingTypeEnum.None;
				}
				else
				{
					BindingTypeID = value.BindingTypeID;
				}
			}
		}


		/// <summary>
		/// Retrieve a default cover color option from the options engine
		/// </summary>
		public static ICoverColorType DefaultCoverColor
		{
			get 
			{ 
				if (_defaultCoverColor == null)
				{
					_defaultCoverColor = OptionsEngine.Instance.GetCoverColor(Color.Black);
				}
				return _defaultCoverColor;
			}
		}




		public CoverTypeEnum FrontCoverTypeID
		{
			get{ return menmFrontCoverType; }
 
			set
			{ 
				// Only a real change clears the cached pricing cover type, so assigning the same
				// value again keeps the cache.
				if (value != menmFrontCoverType)
				{
					menmFrontCoverType = value;
					menmPriceCoverType = CoverTypeEnum.Unspecified;
				}
			}
		}


		public CoverTypeEnum BackCoverTypeID
		{
			get	{ return menmBackCoverType;	}
			set
			{
				// Unlike the front cover, any assignment clears the cached pricing cover type,
				// even when the value is unchanged.
				menmBackCoverType = value;
				menmPriceCoverType = CoverTypeEnum.Unspecified;
			}
		}



		public CoverTypeEnum PricingCoverTypeID
		{
			get
			{
				// Unspecified doubles as "not yet computed", so with no covers at all the engine is asked
				// again on every read.
				if (menmPriceCoverType == CoverTypeEnum.Unspecified)
				{
					CoverTypeEnum liFrontCover = FrontCoverTypeID;
					CoverTypeEnum liBackCover = BackCoverTypeID;
					
					if (liFrontCover == CoverTypeEnum.Unspecified && liBackCover == CoverTypeEnum.Unspecified)
					{
						menmPriceCoverType = CoverTypeEnum.Unspecified;
					}
					else
					{
						//Determine which type of cover we need to get price for
						menmPriceCoverType = OptionsEngine.Instance.GetPricingCoverTypeID(liFrontCover, liBackCover);
					}
				}

				return menmPriceCoverType;
			}
		}




		public ICoverColorType FrontCoverColor
		{
			get 
			{ 
				// The first read stores the shared default in the field, so this selection keeps
				// that color from then on.
				if (mobjFrontCoverColor == null)
				{
					mobjFrontCoverColor = DefaultCoverColor;
				}
				return mobjFrontCoverColor;
			}

			set
			{
				mobjFrontCoverColor = value;
			}
		}


		public ICoverColorType BackCoverColor
		{
			get 
			{ 
				if (mobjBackCoverColor == null)
				{
					mobjBackCoverColor = DefaultCoverColor;
				}

				return mobjBackCoverColor;
			}

			set
			{
				mobjBackCoverColor = value;
			}
		}

		
		
		public bool HasFrontCover
		{
			get
			{
				return CheckCoverSelected(FrontCoverTypeID);
			}
		}

		
		public bool HasBackCover
		{
			get
			{
				return CheckCoverSelected(BackCoverTypeID);
			}
		}
		
		
		#endregion 



		#region Public static methods

		public static bool CheckCoverSelected (CoverTypeEnum coverType)
		{
			// Unspecified means no cover is chosen.
			return ((coverType != CoverTypeEnum.Unspecified) && (coverType != CoverTypeEnum.Unspecified));
		}


		#endregion




		#region Implementation of IBindingSelection

		public string Key
		{
			get
			{
				// Reading Key fills in defaults as a side effect: an unset binding type becomes
				// None and unset colors take the default color. Colors appear in their string
				// form.
				return
					this.GetType().Name + ":" +
					this.BindingTypeID + "|" +
					this.FrontCoverTypeID + "|" +
					this.FrontCoverColor + "|" +
					this.BackCoverTypeID + "|" +
					this.BackCoverColor;
					
			}
		}
		
		
		
		public override int GetHashCode()
		{
			return Key.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// Any IBindingSelection with the same Key counts as equal, not only instances of this
			// class.
			return obj != null && obj is IBindingSelection && ((IBindingSelection)obj).Key == this.Key;
		}
		#endregion
	}

}
