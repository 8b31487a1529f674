using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;

using Talvolia.Belmevel.BO.Resources;

// Belmevel exceptions
using Talvolia.Belmevel.Exceptions;

// Belmevel security code
using Talvolia.Encryption;

// Object Model interfaces
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
   /// <summary>
   /// The OptionSelectionSet class defines a set of options that have been
   /// selected by a user from a series of dialogs and/or dropdowns.
   /// </summary>
   public class OptionSelectionSet : IOptionSelectionSet
   {
      #region Constants
      /// <summary>
      /// The name of the default option value that indicates that a particular 
      /// filter is not active.
      /// </summary>
      public const string UNFILTERED_ENUM_VALUE_NAME = "Unspecified";
      /// <summary>
      /// Zero means no sheet count is set; IsSheetCountSet treats only positive counts as set.
      /// </summary>
      public const int NULL_SHEET_COUNT = 0;
      /// <summary>
      /// Collate returns true when its column is null, which matches this default.
      /// </summary>
      public const bool COLLATE_BY_DEFAULT = true;

      #endregion

      #region Private Instance Variables (objects)

      /// <summary>
      /// Each instance owns a single-row dataset. The row's RowState tracks the difference from the
      /// last accepted state, and this supports AcceptChanges, RejectChanges and the batch methods.
      /// </summary>
      private OptionSelectionSetDS.OptionSelectionSetRow _stateDataRow;
      
      #endregion

      #region Private Instance Variables (primitive Types)

      /// <summary>
      /// While a batch is active, AcceptChanges and RejectChanges throw, so only EndBatchChange or
      /// CancelBatchChange can close the batch.
      /// </summary>
      private bool _batchChangeActive = false;

      #endregion

      #region Public Events

      internal event EventHandler SettingsChanged;
      internal event EventHandler FrontCoverTypeChanged;
      internal event EventHandler BackCoverTypeChanged;
      public event FilterChangeHandler AfterSettingsChanged;

      #endregion

      #region Static Operator Functions

      /// <summary>
      /// Determines whether two OptionSelectionSet references appear to represent
      /// the same underlying object.
      /// </summary>
      public static bool operator==(OptionSelectionSet obj1, OptionSelectionSet obj2)
      {
         if((object)obj1 == null)
         {
            // A null reference is equal only to another null reference. Otherwise equality follows
            // Equals, which compares the row values.
            return (object)obj2 == null;
         }
         return obj1.Equals(obj2);
      }
      /// <summary>
      /// Determines whether two OptionSelectionSet references appear to represent
      /// the same underlying object.
      /// </summary>
      public static bool operator!=(OptionSelectionSet obj1, OptionSelectionSet obj2)
      {
         return !(obj1 == obj2);
      }

      #endregion


      #region Private Instance Variables (primitive types)

      /// <summary>
      /// This is a cache of the combined front and back cover id. The cover change handlers reset
      /// it.
      /// </summary>
      private CoverTypeEnum _pricingCoverTypeID = CoverTypeEnum.Unspecified;

      #endregion

      #region Constructors, Destructors etc.

      /// <summary>
      /// Constructor first creates all the child objects as placeholders.
      /// </summary>
      public OptionSelectionSet()
      {
         OptionSelectionSetDS dataSet = new OptionSelectionSetDS();
         _stateDataRow = dataSet.OptionSelectionSet.NewOptionSelectionSetRow();
         _stateDataRow.PaperSizeID = (int)PaperSizeEnum.Unspecified;
         _stateDataRow.PaperColorID = (int)PaperColorEnum.Unspecified;
         _stateDataRow.PrintColorID = (int)ColorPrintEnum.Unspecified;
         _stateDataRow.PrintSidesID = (int)PrintSidesEnum.Unspecified;
         _stateDataRow.PaperTypeID = (int)PaperTypeEnum.Unspecified;
         // Binding and covers start at None rather than Unspecified, so a new set counts them as
         // chosen with no binding and no covers.
         _stateDataRow.BindingTypeID = (int)BindingTypeEnum.None;
         _stateDataRow.FrontCoverTypeID = (int)CoverTypeEnum.None;
         _stateDataRow.BackCoverTypeID = (int)CoverTypeEnum.None;
         _stateDataRow.SheetCount = NULL_SHEET_COUNT;
         _stateDataRow.Collate = COLLATE_BY_DEFAULT;
         // The defaults are accepted as the baseline, so RejectChanges before any accept returns
         // to these values.
         dataSet.OptionSelectionSet.AddOptionSelectionSetRow(_stateDataRow);
         dataSet.AcceptChanges();
      }

      /// <summary>
      /// Private constructor is called to create copies.
      /// </summary>
      private OptionSelectionSet(OptionSelectionSetDS.OptionSelectionSetRow stateDataRow)
      {
         if(stateDataRow == null)
         {
            throw new ArgumentNullException("stateDataRow");
         }
         // The row is shared, not copied, so this instance and the row's owner see the same state.
         this._stateDataRow = stateDataRow;
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// Gets or sets the selected paper size.
      /// </summary>
      /// <value><see cref="Talvolia.Belmevel.BO.Interfaces.PaperSizeEnum"/> enum value indicating the paper size, or <see cref="Talvolia.Belmevel.BO.Interfaces.PaperSizeEnum.Unspecified"/> if no paper size has been selected.</value>
      public PaperSizeEnum PaperSize
      {
         get
         {
            return (PaperSizeEnum)this._stateDataRow.PaperSizeID;
         }
         set
         {
            // If the value changes, set the new value and notify all
            // interested parties

            if (value != this.PaperSize)
            {
               _stateDataRow.PaperSizeID = (int)value;
               OnSettingChanged();
            }
         }
      }

      /// <summary>
      /// Gets the <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum" /> id for the combination of front and
      /// back covers, or Unspecified if neither front nor back cover is specified.
      /// </summary>
      /// <returns><see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum" /> id for the combination of front and
      /// back covers, or Unspecified if neither front nor back cover is specified.</returns>
      public CoverTypeEnum PricingCoverTypeID
      {
         get
         {
            // If the combined pricing cover type ID has not
            // been initialized yet, then set the value
            // so that future calls to this property can return
            // the same value without having to repeat the steps
            // of determining the value.
            if(_pricingCoverTypeID == CoverTypeEnum.Unspecified)
            {
               CoverTypeEnum coverTypeIDFront = this.FrontCoverTypeID;
               CoverTypeEnum coverTypeIDBack = this.BackCoverTypeID;

               // If they haven't specified any cover types, return nothing
               if(coverTypeIDFront == CoverTypeEnum.Unspecified && coverTypeIDBack == CoverTypeEnum.Unspecified)
               {
                  _pricingCoverTypeID = CoverTypeEnum.Unspecified;
                  return this._pricingCoverTypeID;
               }
               
               // Get the pricing cover type ID for this
               // combination of front and back cover selections.
               _pricingCoverTypeID =  OptionsEngine.Instance.GetPricingCoverTypeID(coverTypeIDFront, coverTypeIDBack);
            }

            return this._pricingCoverTypeID;
         }
      }

      /// <summary>
      /// Gets or sets the <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum" /> id for the front cover.
      /// </summary>
      /// <exception cref="System.ArgumentException">If value is <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum.Mixed" />. The <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum.Mixed" />
      /// value is a special search value and cannot be an assigned cover type.</exception>
      public CoverTypeEnum FrontCoverTypeID
      {
         get
         {
            if(this._stateDataRow.IsFrontCoverTypeIDNull())
            {
               // A null column reads as None, the same default the constructor sets.
               return CoverTypeEnum.None;
            }
            else
            {
               return (CoverTypeEnum)this._stateDataRow.FrontCoverTypeID;
            }
         }
         set
         {
            // Mixed is rejected before the comparison, so it throws even when the current value is
            // also Mixed.
            if(value == CoverTypeEnum.Mixed)
            {
               throw new ArgumentException("Mixed is not permitted as an assigned cover type.");
            }
            if(value != this.FrontCoverTypeID)
            {
               this._stateDataRow.FrontCoverTypeID = (int)value;
               // Only the front cover handler runs. SettingsChanged is not raised for cover
               // changes.
               OnFrontCoverTypeChanged();
            }
         }
      }

      /// <summary>
      /// Gets or sets the <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum" /> id for the back cover.
      /// </summary>
      /// <exception cref="System.ArgumentException">If value is <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum.Mixed" />. The <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum.Mixed" />
      /// value is a special search value and cannot be an assigned cover type.</exception>
      public CoverTypeEnum BackCoverTypeID
      {
         get
         {
            if(this._stateDataRow.IsBackCoverTypeIDNull())
            {
               return CoverTypeEnum.None;
            }
            else
            {
               return (CoverTypeEnum)this._stateDataRow.BackCoverTypeID;
            }
         }
         set
         {
            if(value == CoverTypeEnum.Mixed)
            {
               throw new ArgumentException("Mixed is not permitted as an assigned cover type.");
            }
            if(value != this.BackCoverTypeID)
            {
               this._stateDataRow.BackCoverTypeID = (int)value;
               OnBackCoverTypeChanged();
            }
         }
      }

      /// <summary>
      /// Gets or sets a reference to an object indicating the cover that has been
      /// selected for the front of the document.
      /// </summary>
      /// <value>ICoverType object specifying the desired front cover.</value>
      /// <exception cref="System.ArgumentException">If value is <see cref="Talvolia.Belmevel.BO.Interfaces.ICoverType" /> of <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum.Mixed" />. The <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum.Mixed" />
      /// value is a special search value and cannot be an assigned cover type.</exception>
      public ICoverType FrontCoverType
      {
         get
         {
            // The engine returns the cover object for the stored id. Unspecified is passed through
            // unchanged.
            return OptionsEngine.Instance.GetCoverType(this.FrontCoverTypeID);
         }
         set
         {
            if(value != null)
            {
               this.FrontCoverTypeID = value.CoverTypeID;
            }
            else
            {
               // A null object means no cover, so it is stored as None rather than Unspecified.
               this.FrontCoverTypeID = CoverTypeEnum.None;
            }
         }
      }

      /// <summary>
      /// Gets or sets a reference to an object indicating the cover that has been
      /// selected for the back of the document.
      /// </summary>
      /// <value>ICoverType object specifying the desired back cover.</value>
      /// <exception cref="System.ArgumentException">If value is <see cref="Talvolia.Belmevel.BO.Interfaces.ICoverType" /> of <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum.Mixed" />. The <see cref="Talvolia.Belmevel.BO.Interfaces.CoverTypeEnum.Mixed" />
      /// value is a special search value and cannot be an assigned cover type.</exception>
      public ICoverType BackCoverType
      {
         get
         {
            return OptionsEngine.Instance.GetCoverType(this.BackCoverTypeID);
         }
         set
         {
            if(value != null)
            {
               this.BackCoverTypeID = value.CoverTypeID;
            }
            else
            {
               this.BackCoverTypeID = CoverTypeEnum.None;
            }
         }
      }

      /// <summary>
      /// Gets or sets the the color output style.
      /// </summary>
      /// <value><see cref="Talvolia.Belmevel.BO.Interfaces.ColorPrintEnum"/> enum value indicating the color setting, or <see cref="Talvolia.Belmevel.BO.Interfaces.ColorPrintEnum.Unspecified"/> if no output color has been selected.</value>
      public ColorPrintEnum PrintColor
      {
         get
         {
            if (this._stateDataRow.IsPrintColorIDNull())
            {
              return ColorPrintEnum.Unspecified;
            }
            else
            {
              return (ColorPrintEnum) this._stateDataRow.PrintColorID;
            }
         }
         set
         {
            if (value != this.PrintColor)
            {
               _stateDataRow.PrintColorID = (int)value;
               OnSettingChanged();
            }
         }
      }

      /// <summary>
      /// Gets or sets the printing output style, 1-sided, 2-sided, etc.
      /// </summary>
      /// <value><see cref="Talvolia.Belmevel.BO.Interfaces.PrintSidesEnum"/> enum value indicating print output style, or <see cref="Talvolia.Belmevel.BO.Interfaces.PrintSidesEnum.Unspecified"/> if no print sides style has been selected.</value>
      public PrintSidesEnum PrintSides
      {
         get
         {
            if(!this._stateDataRow.IsPrintSidesIDNull())
            {
               return (PrintSidesEnum)this._stateDataRow.PrintSidesID;
            }
            else
            {
               return PrintSidesEnum.Unspecified;
            }
         }
         set
         {
            if(value != this.PrintSides)
            {
               _stateDataRow.PrintSidesID = (int)value;
               OnSettingChanged();
            }
         }
      }

      /// <summary>
      /// Gets or sets a reference to an object indicating the type of binding that has
      /// been selected.
      /// </summary>
      /// <value>IBindingType object specifying the desired binding type.</value>
      public IBindingType BindingType
      {
         get
         {
            BindingTypeEnum bindingTypeID = this.BindingTypeID;
            // Unspecified is looked up as None, so the getter returns the no-binding object even
            // when the filter is unset.
            if(bindingTypeID == BindingTypeEnum.Unspecified)
            {
               bindingTypeID = BindingTypeEnum.None;
            }
            return OptionsEngine.Instance.GetBindingType(bindingTypeID);
         }
         set
         {
            if(value != null)
            {
               this.BindingTypeID = value.BindingTypeID;
            }
            else
            {
               this.BindingTypeID = BindingTypeEnum.None;
            }
         }
      }

      /// <summary>
      /// Gets or sets the <see cref="Talvolia.Belmevel.BO.Interfaces.BindingTypeEnum" /> ID of the selected binding type
      /// using the <see cref="Talvolia.Belmevel.BO.Interfaces.BindingTypeEnum" />.
      /// </summary>
      public BindingTypeEnum BindingTypeID
      {
         get
         {
            if(!this._stateDataRow.IsBindingTypeIDNull())
            {
               return (BindingTypeEnum)this._stateDataRow.BindingTypeID;
            }
            else
            {
               return BindingTypeEnum.Unspecified;
            }
         }
         set
         {
            if (value != this.BindingTypeID)
            {
               _stateDataRow.BindingTypeID = (int)value;

               OnSettingChanged();
            }
         }
      }

      /// <summary>
      /// Gets a Boolean indicating if the binding is currently set as an option.
      /// </summary>
      /// <value>Boolean indicating true if binding is set, otherwise false.</value>
      public bool IsBindingUsed
      {
         get
         {
            BindingTypeEnum bindingTypeID = this.BindingTypeID;
            // Binding counts as used only when a real binding type is chosen, not None and not
            // Unspecified.
            return bindingTypeID != BindingTypeEnum.Unspecified && bindingTypeID != BindingTypeEnum.None;
         }
      }

      /// <summary>
      /// Gets or sets the sheet count filter, used to limit valid items to
      /// those that can be produced from a set number of sheets.
      /// </summary>
      /// <value>Integer indicating the number of sheets desired.</value>
      public int SheetCount
      {
         get
         {
            if(!_stateDataRow.IsSheetCountNull())
            {
               return this._stateDataRow.SheetCount;
            }
            else
            {
               return NULL_SHEET_COUNT;
            }
         }
         set
         {
            if(value != this.SheetCount)
            {
               // No range check is made. Zero or a negative count means "not set" wherever
               // IsSheetCountSet is used.
               this._stateDataRow.SheetCount = value;
               OnSettingChanged();
            }
         }
      }

      /// <summary>
      /// Gets or sets the Option Type ID that defines the type of paper.
      /// </summary>
      public PaperTypeEnum PaperTypeID
      {
         get
         {
            if(!this._stateDataRow.IsPaperTypeIDNull())
            {
               return (PaperTypeEnum)this._stateDataRow.PaperTypeID;
            }
            else
            {
               return PaperTypeEnum.Unspecified;
            }
         }
         set
         {
            if(value != this.PaperTypeID)
            {
               this._stateDataRow.PaperTypeID = (int)value;
               OnSettingChanged();
            }
         }
      }
       
       public PaperColorEnum PaperColorID
       {
           get
           {
               if (!this._stateDataRow.IsPaperColorIDNull())
               {
                   return (PaperColorEnum)this._stateDataRow.PaperColorID;
               }
               else
               {
                   return PaperColorEnum.Unspecified;
               }
           }
           set
           {
               if (value != this.PaperColorID)
               {
                   this._stateDataRow.PaperColorID = (int)value;
                   OnSettingChanged();
               }
           }
       }

      /// <summary>
      /// Gets or sets a flag indicating if collation is set.
      /// </summary>
      public bool Collate
      {
         get
         {
            // A null column reads as collated, which matches COLLATE_BY_DEFAULT.
            return this._stateDataRow.IsCollateNull() ? true : this._stateDataRow.Collate;
         }
         set
         {
            // Just set the value... no event notification for no-op setting.
            this._stateDataRow.Collate = value;
         }
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Makes a copy of this object.
      /// </summary>
      /// <returns>New copy of this object.</returns>
      public IOptionSelectionSet Copy()
      {
         OptionSelectionSetDS oldDataSet = (OptionSelectionSetDS) _stateDataRow.Table.DataSet;
         // DataSet.Copy copies the row, including its original and current versions, so the copy
         // keeps the same pending changes and accept point.
         OptionSelectionSetDS newDataSet = (OptionSelectionSetDS) oldDataSet.Copy();
         // The table always holds exactly one row, so index 0 is this state's row.
         OptionSelectionSet returnObject = new OptionSelectionSet(newDataSet.OptionSelectionSet[0]);
         return returnObject;
      }
      
      /// <summary>
      /// Copies all the option values from one object to the current instance.
      /// </summary>
      /// <param name="sourceCriteria">Object from which to copy values.</param>
      public void CopyFrom(IOptionSelectionSet sourceCriteria)
      {
         if(sourceCriteria == null)
         {
            throw new ArgumentNullException(typeof(IOptionSelectionSet).FullName);
         }
         // The cast throws InvalidCastException for any other IOptionSelectionSet implementation,
         // because the copy reads this class's private data row.
         OptionSelectionSet optionSet = (OptionSelectionSet)sourceCriteria;

         // If not identical, synchronize the state data TableRows 
         // and notify that the state has changed.
         if(!Equals(sourceCriteria))
         {
            // Copying the ItemArray replaces every column at once and marks the row Modified. The
            // accepted values stay, so a later RejectChanges restores this object's own accepted
            // state, not the source's.
            this._stateDataRow.ItemArray = optionSet._stateDataRow.ItemArray;
            this.OnSettingChanged();
            // All three handlers are raised because the cover types may have changed. The cover
            // handlers also clear the cached pricing cover type.
            this.OnFrontCoverTypeChanged();
            this.OnBackCoverTypeChanged();
         }
      }

      /// <summary>
      /// Gets a value indicating if options are different, and if so, what is different.
      /// </summary>
      /// <param name="compareOptions"></param>
      /// <returns></returns>
      public OptionType GetOptionChanged(IOptionSelectionSet compareOptions)
      {
         if(compareOptions == null)
         {
            throw new ArgumentNullException("compareOptions");
         }
         OptionType optionTypeID = OptionType.None;

         // Hits is tallied so that at the end of the function, if it is greater
         // than 1, we can return -1 indicating that more than one option has
         // been changed and we don't handle that situation.
         int hits = 0;
         if(compareOptions.PrintColor != this.PrintColor)
         {
            optionTypeID = OptionType.PrintColor;
            hits ++;
         }
         if(compareOptions.PrintSides != this.PrintSides)
         {
            optionTypeID = OptionType.PrintSides;
            hits ++;
         }
         if(compareOptions.PaperSize != this.PaperSize)
         {
            optionTypeID = OptionType.PaperSize;
            hits ++;
         }
         if(compareOptions.PaperTypeID != this.PaperTypeID)
         {
            optionTypeID = OptionType.PaperType;
            hits ++;
         }
         if(compareOptions.BindingTypeID != this.BindingTypeID)
         {
            optionTypeID = OptionType.BindingType;
            hits ++;
         }
         // Covers are compared through the combined pricing id, so changing one cover that maps to
         // the same combination counts as no change.
         if(compareOptions.PricingCoverTypeID != this.PricingCoverTypeID)
         {
            optionTypeID = OptionType.PricingCoverType;
            hits ++;
         }
          
          if (compareOptions.PaperColorID != this.PaperColorID)
          {
              optionTypeID = OptionType.PaperColorID;
              hits++;
          }

         // With several differences, optionTypeID holds only the last one checked, so it is
         // replaced.
         if(hits > 1)
         {
            return OptionType.NotImplemented;
         }

         return optionTypeID;
      }

      /// <summary>
      /// Gets a value indicating if an option filter has been set for a particular
      /// option, using the Type of the option enum to determine which option is being
      /// checked (So if we pass it PaperSizeEnum, we are asking if the Option property
      /// referring to PaperSize has been set to any value other than "All Specified").
      /// </summary>
      /// <param name="OptionEnumType">Type of enum that defines the options.</param>
      /// <returns>Boolean indicating true if the associated option has been set, otherwise false.</returns>
      public bool IsFilterSet(Type OptionEnumType)
      {
         return CheckIsFilterSet(this, OptionEnumType);
      }

      /// <summary>
      /// Gets a value indicating if the sheet count option has been set.
      /// </summary>
      /// <value>Boolean indicating true if set, otherwise false.</value>
      public bool IsSheetCountSet
      {
         get
         {
            // Only counts above zero are set. Zero and negative counts mean no sheet limit.
            return this.SheetCount > 0;
         }
      }

      /// <summary>
      /// Gets a value indicating if the print options have been set.
      /// Print options include: paper size, paper type, color and sides
      /// </summary>
      /// <value>Boolean indicating true if all set, otherwise false.</value>
      public bool IsPrintOptionsSet
      {
         get
         {
            // Each check treats only the name "Unspecified" as unset, so None or any other named
            // value counts as set.
            return IsOptionSet(this.PrintColor) 
               && IsOptionSet(this.PaperSize) 
               && IsOptionSet(this.PrintSides) 
               && IsOptionSet(this.PaperTypeID) 
               && IsOptionSet(this.PaperColorID);
         }
      }
      /// <summary>
      /// Gets a value indicating if the bind options have been set.
      /// Bind options include: binding type and cover type.
      /// </summary>
      /// <value>Boolean indicating true if all set, otherwise false.</value>
      public bool IsBindOptionsSet
      {
         get
         {
            // The covers are checked through the combined id, so the group counts as set when
            // either cover is chosen.
            return IsOptionSet(this.BindingTypeID)
               && IsOptionSet(this.PricingCoverTypeID) 
               && IsSheetCountSet;
         }
      }

      /// <summary>
      /// Gets a value indicating if all of the options in a full document have been set.
      /// </summary>
      /// <value>Boolean indicating true if all set, otherwise false.</value>
      public bool IsAllOptionsSet
      {
         get
         {
            return IsPrintOptionsSet && IsBindOptionsSet;
         }
      }

      /// <summary>
      /// Gets a value indicating if an option has been set using the enum value passed.
      /// </summary>
      /// <param name="optionEnumVal">Any option enum value, such as PaperSizeEnum.Letter.</param>
      /// <returns>Boolean indicating true if the option is set, otherwise false.</returns>
      public bool IsOptionSet(Enum optionEnumVal)
      {
         return CheckIsFilterSet(optionEnumVal);
      }

      /// <summary>
      /// Performs full validation logic on the object to determine if the current
      /// state is correctly reflected by the values of the object.
      /// </summary>
      /// <param name="requireComplete">
      /// Boolean indicating if validation can pass without all options being set or if all options are required.
      /// Use true if all options are required to pass validation.
      /// </param>
      /// <returns>IOptionSetValidation object indicating pass or fail and the invalid option, if any.</returns>
      public IOptionSetValidation Validate(bool requireComplete)
      {
         return OptionSetValidation.Validate(this, requireComplete);
      }

      /// <summary>
      /// Validates the object.
      /// </summary>
      /// <returns>Boolean indicating valid</returns>
      public bool CheckIsValid(bool requireComplete)
      {
         // Validation is delegated to OptionSetValidation, which may use option data beyond this
         // object.
         return this.Validate(requireComplete).Validity == OptionSetValidity.Valid;
      }

      /// <summary>
      /// Validates the object.
      /// </summary>
      /// <returns>Boolean indicating valid</returns>
      public bool CheckIsValid()
      {
         // Non-strict validation lets a partly filled set pass.
         return this.Validate(false).Validity == OptionSetValidity.Valid;
      }

      /// <summary>
      /// Corrects invalid options by attempting different possibilities in order to
      /// determine which option needs to be backed-out (reset) and returns
      /// an object that indicates both the corrected option set and the previous
      /// option that was reset.
      /// </summary>
      /// <remarks>
      /// The corrective steps are tried in this order:
      ///
      /// 1) Reset Front and Back Covers
      /// 2) Reset Front and Back Covers and Binding Type
      /// 3) Reset Front and Back Covers
      /// 4) Reset Binding Type to Previous
      /// 5) Reset Paper Type to Previous
      /// 6) Reset Paper Size to Previous
      /// 7) Reset Print Color to Previous
      /// 8) Reset Print Sides to Previous
      /// </remarks>
      /// <returns>Corrected object, if unable to correct, will return the last accepted state.</returns>
      public ICorrectedOptions CorrectInvalid()
      {
         // The copy is rolled back to the last accepted state and is the fallback result. If that
         // state is itself invalid, there is nothing known-good to return, so the method throws
         // instead.
         IOptionSelectionSet previousState = this.Copy();
         previousState.RejectChanges();
         if(!previousState.CheckIsValid())
         {
            throw new Exception("The CorrectInvalid() method of " + this.GetType().FullName + " can only be called when the last accepted state of the object was valid.");
         }
         // The working copy accepts the current, possibly invalid, values as its baseline. Each
         // later RejectChanges then returns to these values, not to the last accepted state.
         IOptionSelectionSet currentCorrected = this.Copy();
         // The row is accepted directly, without the validity check, so the working copy's
         // baseline holds the current values even when they are invalid.
         ((OptionSelectionSet)currentCorrected)._stateDataRow.AcceptChanges();

         //Try resetting front and back covers to fix validity
         currentCorrected.FrontCoverTypeID = CoverTypeEnum.Unspecified;
         currentCorrected.BackCoverTypeID = CoverTypeEnum.Unspecified;

         if(currentCorrected.CheckIsValid() == true)
         {
            return new CorrectedOptionSet(currentCorrected, OptionType.PricingCoverType);
         }
         // Each failed attempt is rolled back so the next attempt starts from the same baseline
         // and changes only its own options.
         currentCorrected.RejectChanges();

         //Try resetting all cover types and binding to fix validity
         currentCorrected.FrontCoverTypeID = CoverTypeEnum.Unspecified;
         currentCorrected.BackCoverTypeID = CoverTypeEnum.Unspecified;
         currentCorrected.BindingTypeID = BindingTypeEnum.Unspecified;
         if(currentCorrected.CheckIsValid() == true)
         {
            return new CorrectedOptionSet(currentCorrected, OptionType.BindingType);
         }
         // Steps 1 and 3 set the same values, so step 3 can only pass if the validity check gives
         // a different answer on the same selections.
         currentCorrected.RejectChanges();
         currentCorrected.FrontCoverTypeID = CoverTypeEnum.Unspecified;
         currentCorrected.BackCoverTypeID = CoverTypeEnum.Unspecified;

         if(currentCorrected.CheckIsValid() == true)
         {
            return new CorrectedOptionSet(currentCorrected, OptionType.PricingCoverType);
         }
         currentCorrected.RejectChanges();

         //Try resetting binding
         //then try resetting paper-type
         //try resetting paper-size
         //try resetting print-color
         //try resetting print-sides
         currentCorrected.BindingTypeID = previousState.BindingTypeID;
         if(currentCorrected.CheckIsValid() == true)
         {
            return new CorrectedOptionSet(currentCorrected, OptionType.BindingType);
         }
         currentCorrected.RejectChanges();

         currentCorrected.PaperType = previousState.PaperType;
         if(currentCorrected.CheckIsValid() == true)
         {
            return new CorrectedOptionSet(currentCorrected, OptionType.PaperType);
         }
         currentCorrected.RejectChanges();

         currentCorrected.PaperSize = previousState.PaperSize;
         if(currentCorrected.CheckIsValid() == true)
         {
            return new CorrectedOptionSet(currentCorrected, OptionType.PaperSize);
         }
         currentCorrected.RejectChanges();
         
         currentCorrected.PrintColor = previousState.PrintColor;
         if(currentCorrected.CheckIsValid() == true)
         {
            return new CorrectedOptionSet(currentCorrected, OptionType.PrintColor);
         }
         currentCorrected.RejectChanges();
         
         currentCorrected.PrintSides = previousState.PrintSides;
         if(currentCorrected.CheckIsValid() == true)
         {
            return new CorrectedOptionSet(currentCorrected, OptionType.PrintSides);
         }
         
         // Resetting previous state to initial validated state 	
         return new CorrectedOptionSet(previousState, OptionType.None);;
      }

      /// <summary>
      /// Gets or sets the selected paper type via the IPaperType object,
      /// using the <see cref="Talvolia.Belmevel.BO.Interfaces.IOptionsListItem.Value" /> property to obtain (or set) the <see cref="Talvolia.Belmevel.BO.Interfaces.PaperTypeEnum"/> ID.
      /// </summary>
      /// <value>IPaperType object indicating desired paper type.</value>
      public IPaperType PaperType
      {
         get
         {
            return OptionsEngine.Instance.GetPaperType(this.PaperTypeID);
         }
         set
         {
            if(value != null)
            {
               // The list item's Value is cast to the enum without a check, so it must hold a
               // PaperTypeEnum id.
               this.PaperTypeID = (PaperTypeEnum)value.Value;
            }
            else
            {
               this.PaperTypeID = PaperTypeEnum.Unspecified;
            }
         }
      }
       
       /// <summary>
       /// Gets or sets the selected paper color via the IPaperColor object,
       /// using the <see cref="Talvolia.Belmevel.BO.Interfaces.IOptionsListItem.Value" /> property to obtain (or set) the <see cref="Talvolia.Belmevel.BO.Interfaces.PaperColorEnum"/> ID.
       /// </summary>
       /// <value>IPaperColor object indicating desired paper color.</value>
       public IPaperColor PaperColor
       {
           get
           {
               return OptionsEngine.Instance.GetPaperColor(this.PaperColorID);
           }
           set
           {
               if (value != null)
               {
                   // As with PaperType, Value must hold a PaperColorEnum id.
                   this.PaperColorID = (PaperColorEnum)value.Value;
               }
               else
               {
                   this.PaperColorID = PaperColorEnum.Unspecified;
               }
           }
       }

      #endregion

      #region Private Methods

      /// <summary>
      /// Performs validation that doesn't require a call to the database, indicating
      /// if we can call ToFilterString or not by returning the validation status for
      /// this object's instance settings.
      /// </summary>
      /// <returns>Boolean indicating that ToFilterString call will succeed if true.</returns>
      private bool SimpleValidate()
      {
         // Binding requires collation. When no binding is chosen, either Collate value passes.
         return this.Collate || ! this.IsBindingUsed;
      }

      /// <summary>
      /// Gets a filter string containing all the currently set options for the option set.
      /// </summary>
      /// <returns>FilterString object indicating the filter options active for this object.</returns>
      public FilterString ToFilterString()
      {
         IOptionSelectionSet settings = this;
         try
         {
            FilterString filterString = new FilterString();
            // Binding without collation cannot match any row, so an impossible filter is returned
            // instead of a partial one.
            if(this.SimpleValidate())
            {
               OptionsEngineDS.OptionUsageDenormDataTable table = OptionsEngine.DataTemplate.OptionUsageDenorm;

               // Start with Boolean comparison row, if not available, we block the rest of the filter settings
               filterString.AppendFilter(table.IsAvailableColumn, true);

               // For constant options, we don't consider the option if it's not set.
               filterString.AppendFilter(table.PaperTypeIDColumn, settings.PaperTypeID);
               filterString.AppendFilter(table.PaperSizeIDColumn, settings.PaperSize);

               // For all enum options, 'Unspecified' at the database means 'ALL SPECIFIED'
               filterString.AppendFilter(table.PrintColorTypeIDColumn, settings.PrintColor);
               filterString.AppendFilter(table.PrintSidesTypeIDColumn, settings.PrintSides);
               filterString.AppendFilter(table.BindingTypeIDColumn, settings.BindingTypeID);
               // The combined cover id is used here, so a lookup may query the engine the first
               // time it runs.
               filterString.AppendFilter(table.CoverTypeIDColumn, settings.PricingCoverTypeID);
                filterString.AppendFilter(table.PaperColorIDColumn, settings.PaperColorID); 

               //  BETWEEN Min and Max Sheet count
               if(this.IsSheetCountSet)
               {
                  // The sheet range is written as strict comparisons. For example, with SheetCount
                  // 50 the filter is Min < 51 and Max > 49, which keeps rows whose range includes
                  // 50.
                  filterString.AppendLessThan(table.MinSheetCountColumn.ColumnName, this.SheetCount + 1);
                  filterString.AppendGreaterThan(table.MaxSheetCountColumn.ColumnName, this.SheetCount - 1);
               }
            }
            else
            {
               filterString.AppendImpossible();
            }
            return filterString;
         }
         catch(Exception exc)
         {
            // Any failure is wrapped with the type name, and the original exception is kept as the
            // inner exception.
            throw new Exception("An unhandled exception occurred in " + GetType().FullName 
               + " while attempting to build the ADO.NET data filter string from the "
               + typeof(OptionSelectionSet).FullName 
               + " component that makes-up the internal object state for this type.",
               exc);
         }
      }

      /// <summary>
      /// Gets a filter string containing all the currently set options for the option set.
      /// </summary>
      /// <returns>FilterString object indicating the filter options active for this object.</returns>
      public FilterString ToPrintingFilterString()
      {
         FilterString filterString = new FilterString();
         try
         {
            if(this.SimpleValidate())
            {
               OptionsEngineDS.OptionUsageDenormDataTable table = OptionsEngine.DataTemplate.OptionUsageDenorm;

               // For constant options, we don't consider the option if it's not set.
               filterString.AppendFilter(table.PaperTypeIDColumn, this.PaperTypeID);
               filterString.AppendFilter(table.PaperSizeIDColumn, this.PaperSize);

               // For all enum options, 'Unspecified' at the database means 'ALL SPECIFIED'
               filterString.AppendFilter(table.PrintColorTypeIDColumn, this.PrintColor);
               filterString.AppendFilter(table.PrintSidesTypeIDColumn, this.PrintSides);
                filterString.AppendFilter(table.PaperColorIDColumn, this.PaperColorID);
            }
            else
            {
               filterString.AppendImpossible();
            }
         }
         catch(Exception exc)
         {
            throw new Exception("An unhandled exception occurred in " + GetType().FullName 
               + " while attempting to build the ADO.NET data filter string from the "
               + typeof(OptionSelectionSet).FullName 
               + " component that makes-up the internal object state for this type.",
               exc);
         }
         // Unlike ToFilterString, this filter has no availability filter and no binding, cover or
         // sheet filters.
         return filterString;
      }

      /// <summary>
      /// Gets a filter string containing all the currently set options for the option set.
      /// </summary>
      /// <returns>FilterString object indicating the filter options active for this object.</returns>
      public FilterString ToBindingFilterString()
      {
         FilterString filterString = new FilterString();
         try
         {
            if(this.SimpleValidate())
            {
               OptionsEngineDS.OptionUsageDenormDataTable table = OptionsEngine.DataTemplate.OptionUsageDenorm;

               // For all enum options, 'Unspecified' at the database means 'ALL SPECIFIED'
               filterString.AppendFilter(table.BindingTypeIDColumn, this.BindingTypeID);
               filterString.AppendFilter(table.CoverTypeIDColumn, this.PricingCoverTypeID);

               // BETWEEN Min and Max Sheet count
               if(this.IsSheetCountSet)
               {
                  filterString.AppendLessThan(table.MinSheetCountColumn.ColumnName, this.SheetCount + 1);
                  filterString.AppendGreaterThan(table.MaxSheetCountColumn.ColumnName, this.SheetCount - 1);
               }
            }
            else
            {
               filterString.AppendImpossible();
            }
         }
         catch(Exception exc)
         {
            throw new Exception("An unhandled exception occurred in " + GetType().FullName 
               + " while attempting to build the ADO.NET data filter string from the "
               + typeof(OptionSelectionSet).FullName 
               + " component that makes-up the internal object state for this type.",
               exc);
         }
         return filterString;
      }

      /// <summary>
      /// Gets a string representation of all options set for the current object, useful
      /// for debugging in most cases.
      /// </summary>
      /// <returns>String indicating all options set on this object via ToString.</returns>
      public override string ToString()
      {
         // ToString builds a full filter, so it reads OptionsEngine data and can throw or be slow.
         return this.ToFilterString().ToString();
      }

      /// <summary>
      /// Indicates a batch change is about to occur.
      /// 
      /// The current state is accepted first. Call EndBatchChange to finish the batch,
      /// or CancelBatchChange to reject the changes made since BeginBatchChange.
      /// </summary>
      /// <exception cref="System.Exception">If a batch change is already active.</exception>
      public void BeginBatchChange()
      {
         if(_batchChangeActive)
         {
            throw new Exception("A batch change is already active.");
         } 

         // BeginBatchChange accepts first so that CancelBatchChange can return to this point. If
         // the state is invalid, the accept does nothing and the baseline stays at the last valid
         // state.
         AcceptChanges();
         _batchChangeActive = true;
      }

      /// <summary>
      /// Cancels a batch change, restoring the pre-batch update, and leaving the
      /// object in the state it was in before BeginBatchChange.
      /// </summary>
      /// <exception cref="System.Exception">If a batch change is not active.</exception>
      public void CancelBatchChange()
      {
         if( ! _batchChangeActive)
         {
            throw new Exception("No batch change currently active.");
         } 

         // The flag is cleared first because RejectChanges throws while a batch is active.
         _batchChangeActive = false;
         RejectChanges();
      }

      /// <summary>
      /// Ends a batch change, causing the change event to fire if the data has changed.
      /// </summary>
      /// <exception cref="System.Exception">If a batch change is not active.</exception>
      public void EndBatchChange()
      {
         if( ! _batchChangeActive)
         {
            throw new Exception("No batch change currently active.");
         } 
			
         _batchChangeActive = false;
         // Only a Modified row raises the event, so a batch whose sets all matched the accepted
         // values stays silent. Events are not held back during the batch; each setter still
         // raises its own as it runs.
         if (_stateDataRow.RowState == DataRowState.Modified)
            OnSettingChanged();
      }


      /// <summary>
      /// Accepts the changes, provided the object state can be validated by the Validate function,
      /// and will return a boolean indicating if the change was successfully accepted.
      /// 
      /// This function is intended to be used by UI components that are implementing combined filters
      /// for all options. If the new options aren't valid, we want to not update the object so that
      /// we persist the last value and simply continue using the last valid selections until last good
      /// settings are saved.
      /// </summary>
      /// <returns>Boolean indicating true if accepted, else false.</returns>
      public bool AcceptChanges()
      {
         // During a batch the accept point must stay fixed so that CancelBatchChange has a
         // baseline to return to.
         if(_batchChangeActive)
         {
            throw new Exception("Must call EndBatchChange or CancelBatchChange instead after BeginBatchChange has been called.");
         }
         // Invalid selections are kept as pending changes and the method returns false. The last
         // valid state stays the rollback point.
         if(CheckIsValid())
         {
            _stateDataRow.AcceptChanges();
            return true;
         }
         return false;
      }

      /// <summary>
      /// Rejects any changes made since the last accepted data set (or since object creation
      /// if no changes are accepted).
      /// </summary>
      public void RejectChanges()
      {
         if(_batchChangeActive)
         {
            throw new Exception("Must call EndBatchChange or CancelBatchChange instead after BeginBatchChange has been called.");
         }
         // The event is raised only when there was something to undo, which avoids extra
         // notifications.
         if (_stateDataRow.RowState != DataRowState.Unchanged)
         {
            _stateDataRow.RejectChanges();
            // The cover ids may have been rolled back, so the cached combined id is cleared.
            this._pricingCoverTypeID = CoverTypeEnum.Unspecified;
            OnSettingChanged();
         }
      }

      #endregion

      #region Static Methods

      /// <summary>
      /// Gets a value indicating if the enum passed is currently set as a filter value within an
      /// option filter set.
      /// </summary>
      /// <param name="OptionsEnumValue">Instance enum value that is currently being considered.</param>
      /// <returns>Boolean indicating true if the enum value is part of a filter that is set, otherwise false.</returns>
      public static bool CheckIsFilterSet(Enum OptionsEnumValue)
      {
         try
         {
            // GetName returns null for a value that is not one of the enum's named members, so
            // such a value counts as set.
            return Enum.GetName(OptionsEnumValue.GetType(), OptionsEnumValue) != UNFILTERED_ENUM_VALUE_NAME;
         }
         catch
         {
            return false;
         }
      }

      /// <summary>
      /// Gets a value indicating if the Options object instance currently has a filter set of
      /// a particular type (specify the type via the OptionsEnumType parameter).
      /// </summary>
      /// <param name="objFilterSettings">Reference to Options object we are examining.</param>
      /// <param name="OptionsEnumType">Type of enum which defines the filter we are trying to determine the value of.</param>
      /// <returns>Boolean indicating true if filter is set, otherwise false</returns>
      public static bool CheckIsFilterSet(OptionSelectionSet objFilterSettings, Type OptionsEnumType)
      {
         return OptionSelectionSet.CheckIsFilterSet(objFilterSettings, OptionsEnumType, true);
      }

      /// <summary>
      /// Gets a value indicating if the Options object instance currently has a filter set of
      /// a particular type (specify the type via the OptionsEnumType parameter).
      /// </summary>
      /// <param name="objFilterSettings">Reference to Options object we are examining.</param>
      /// <param name="OptionsEnumType">Type of enum which defines the filter we are trying to determine the value of.</param>
      /// <param name="ErrorIfMissing">Boolean indicating if we should error if we can't determine the existence of the property to check.</param>
      /// <returns>Boolean indicating true if filter is set, otherwise false.</returns>
      public static bool CheckIsFilterSet(OptionSelectionSet objFilterSettings, Type OptionsEnumType, bool ErrorIfMissing)
      {
         if(objFilterSettings == null)
         {
            return false;
         }
         // The no-filter value may be an enum value, false or null. A null value makes the first
         // property with a matching type count as set.
         object objNoFilterVal = GetNoFilterValue(OptionsEnumType);

         foreach(System.Reflection.PropertyInfo objProp in objFilterSettings.GetType().GetProperties())
         {
            // The first property whose declared type is the enum type decides the result.
            if(objProp.PropertyType == OptionsEnumType)
            {
               // The boxed values are compared by value, and the filter is set when the property
               // does not hold the no-filter value.
               return objNoFilterVal == null || !objNoFilterVal.Equals(objProp.GetValue(objFilterSettings, null));
            }
         }
         if(ErrorIfMissing)
         {
            throw new Exception("No property was found for the " + objFilterSettings.GetType().FullName 
               + " object using the specified enum type " + OptionsEnumType.FullName + ".");
         }
         return false;
      }

      /// <summary>
      /// Gets the value associated with the Options Enum parameters that indicates the filter is not being applied,
      /// which is always the enum corresponding to the string "Unspecified, and will return the enum with the 
      /// string "Unspecified" from the Options Enum type parameter.
      /// </summary>
      /// <param name="OptionsEnumType">Any Type corresponding to one of the filter Option Enums.</param>
      /// <returns>Enum corresponding to the "Unspecified" enum, always the same for any of the filter option enums.</returns>
      public static object GetNoFilterValue(Type OptionsEnumType)
      {
         if (OptionsEnumType == null)
         {
            throw new ArgumentNullException("Options Enum Type");
         }
         if(!OptionsEnumType.IsEnum)
         {
            throw new ArgumentException("Specified type does not an Enum.");
         }

         // If the enum contains no values, then it definitely won't
         // include "Unspecified" so we can simply return false here.
         string[] arrEnumNames;
         try
         {
            arrEnumNames = Enum.GetNames(OptionsEnumType);
         }
         catch
         {
            arrEnumNames = new string[0];
         }
         if(arrEnumNames == null || arrEnumNames.Length == 0)
         {
            // A boxed false is returned, not an enum value, when the enum has no names. Callers
            // therefore get either an enum value, false or null.
            return false;
         }

         // If the enum does not include an "Unspecified" value,
         // then return false.
         System.Collections.ArrayList objNames = new System.Collections.ArrayList(arrEnumNames);
         // The match is exact and case-sensitive, so "unspecified" is not found.
         int intFilterIndex = objNames.IndexOf(UNFILTERED_ENUM_VALUE_NAME);
         if(intFilterIndex < 0)
         {
            return false;
         }

         // If we get to this point, the string "Unspecified" is a member of the enum,
         // so we can convert the string to the actual enum value and return the enum.
         try
         {
            // The name was checked above, so Parse fails only in unusual cases, and then null is
            // returned.
            return Enum.Parse(OptionsEnumType, UNFILTERED_ENUM_VALUE_NAME);
         }
         catch
         {
            return null;
         }
      }

      #endregion

      #region Event Notification Members

      /// <summary>
      /// Notifies any interested observers that the data in this object has changed so that they
      /// can refresh their own views of the object state (used databinding changes).
      /// </summary>
      private void OnSettingChanged()
      {
         if(this.SettingsChanged != null)
         {
            EventArgs e = new EventArgs();
            this.SettingsChanged(this, e);
            e = null;
         }

         if (this.AfterSettingsChanged != null)
         {
            // The event args carry this set so a handler can inspect it and cancel the change.
            FilterChangeEventArgs e = new FilterChangeEventArgs(this);
            this.AfterSettingsChanged(this, e);
            
            // A handler can veto the change. RejectChanges rolls back every change since the last
            // accept, not just the most recent one, and raises this event again.
            if (e.Cancel)
            {
               // RejectChanges throws while a batch is active, so a veto during a batch surfaces
               // as an exception from the property setter.
               this.RejectChanges();
            }
            e = null;
         }

      }

      /// <summary>
      /// Forces an update by triggering data binding change update for the CoverType
      /// property, since the CoverType property is a read-only value that is a combination
      /// of both front and back cover types.
      /// </summary>
      private void OnFrontCoverTypeChanged()
      {
         // Clear existing pricing cover type ID
         this._pricingCoverTypeID = CoverTypeEnum.Unspecified;
         if(this.FrontCoverTypeChanged != null)
         {
            EventArgs e = new EventArgs();
            this.FrontCoverTypeChanged(this, e);
            e = null;
         }
      }

      /// <summary>
      /// Forces an update by triggering data binding change update for the CoverType
      /// property, since the CoverType property is a read-only value that is a combination
      /// of both front and back cover types.
      /// </summary>
      private void OnBackCoverTypeChanged()
      {
         // Clear existing pricing cover type ID
         this._pricingCoverTypeID = CoverTypeEnum.Unspecified;
         if(this.BackCoverTypeChanged != null)
         {
            EventArgs e = new EventArgs();
            this.BackCoverTypeChanged(this, e);
            e = null;
         }
      }

      #endregion

      #region Comparison / Hash Code Gen. methods

      /// <summary>
      /// Overrides the GetHashCode method to return a hash of the row values.
      /// </summary>
      /// <returns>Hash code of the joined values of the underlying data row for this object.</returns>
      public override int GetHashCode()
      {
         // The hash is built from the current row values, so it changes whenever a selection
         // changes. A set kept as a dictionary key or hash set entry will not be found after it is
         // edited.
         object[] arrRowValues = _stateDataRow.ItemArray;
         string[] arrRowValuesAsStrings = new string[arrRowValues.Length];
         int intItemIndex = -1;
         foreach(object objRowValue in arrRowValues)
         {
            intItemIndex++;
            // Values are joined with "|" in column order. For example, the values 1, 2 and True
            // give "1|2|True", so equal selections in the same column order give equal strings.
            arrRowValuesAsStrings[intItemIndex] = objRowValue == null ? string.Empty : objRowValue.ToString();
         }
         string strRowValues = string.Join("|", arrRowValuesAsStrings);
         return strRowValues.GetHashCode();
      }

      /// <summary>
      /// Overrides the Equals method to return a value indicating if two
      /// DataRows represent the same underlying data.
      /// </summary>
      /// <param name="obj">Object or null reference</param>
      /// <returns>Boolean indicating true if DataRow are the same (Represent the same underlying data), otherwise false.</returns>
      public override bool Equals(object obj)
      {
         return obj != null 
            && obj is OptionSelectionSet 
            && obj.GetHashCode() == GetHashCode();
      }

      #endregion
   }
}
