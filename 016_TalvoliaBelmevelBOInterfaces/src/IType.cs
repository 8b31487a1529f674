namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// The misspelled member name Potrait is part of the contract.
	/// </summary>
	public enum JAWSOrientation
	{
		Potrait,Landscape,
		LANDSCAPE = Landscape
	}
	/// <summary>
	/// Options that are checked for validity.
	/// </summary>
	public enum OptionType
	{
		/// <summary>
		/// GetOptionChanged returns -1 when more than one option changed and 0 when none did. The
		/// other members count up from 1.
		/// </summary>
		Multiple=-1,
		None=0,
		PrintColor,
		PrintSides,
		PaperSize,
		PaperType,
		BindingType,
		CoverType,
		CoverColor,
		PaperColor,
		NotImplemented = Multiple,
		PricingCoverType = CoverType,
		PaperColorID = PaperColor
	}
	
	/// <summary>
	/// Validity settings of an IOptionSetValidation object.
	/// </summary>
	public enum OptionSetValidity
	{
		/// <summary>
		/// Options set are valid to and self-representing, within acceptable limits.
		/// </summary>
		Valid,
		/// <summary>
		/// One or more options in set, still in edit mode,
		/// has not been set; not a valid option.
		/// </summary>
		OptionNotSet,
		/// <summary>
		/// One or more options combination does not produce
		/// a valid result.
		/// </summary>
		OptionSetInvalid,
		Incomplete = OptionNotSet,
		Invalid = OptionSetInvalid
	}

	/// <summary>
	/// NotApplicable is 0, so it is the default value.
	/// </summary>
	public enum PageCollation
	{
		NotApplicable,
		Collated,
		Uncollated
	}

	/// <summary>
	/// Types of binding.
	/// </summary>
	public enum BindingTypeEnum
	{
		/// <summary>
		/// Unspecified (0) means not chosen, and None (5) means no binding.
		/// </summary>
		Unspecified=0,
		Comb=1,
		Velo=2,
		Coil=3,
		Stapling=4,
		None=5,
		ImpressaCoil=6,
		ClearLaminate=7,
		ColorLaminate=8,
		Spiral=Coil,
		Wire=Velo,
		Resin=Stapling,
		Staple=Stapling,
		StapleNoCover=Stapling,
		StapleForFee=Stapling,
		StapleAndCovers=Stapling,
		StapleAndNoCovers=Stapling,
		Tape=None,
		SpiralOnShortSide=None,
		UNSET=None
	}

	/// <summary>
	/// Color printing selections.
	/// </summary>
	public enum ColorPrintEnum
	{
		/// <summary>
		/// Unspecified is the default value, 0.
		/// </summary>
		Unspecified=0,
		BW=1,
		Color=2,
		BlackAndWhite=BW,
		BlackWhite=BW,
		NoColor=BW,
		FullColor=Color,
		YesColor=Color
	}

	/// <summary>
	/// Courier vendors.
	/// </summary>
	public enum CourierType
	{
		/// <summary>
		/// The numbers are not contiguous, with 2 and 3 unused, so the values must not be treated
		/// as an index.
		/// </summary>
		UNSPECIFIED=0,
		PRIRAVIK=1,
		UPS=4,
		AIRBORNE_EXPRESS=5
	}

	/// <summary>
	/// Sides of a document cover.
	/// </summary>
	public enum CoverSideEnum
	{
		Unspecified=0,
		Front=1,
		Back=2,
		None=3,
		All=4,
		FrontCover=Front,
		BackCover=Back
	}

	/// <summary>
	/// Types of cover.
	/// </summary>
	public enum CoverTypeEnum
	{
		/// <summary>
		/// 2 is unused. None (5) means no cover, whereas Unspecified (0) means not chosen.
		/// </summary>
		Unspecified=0,
		CardStock=1,
		Vinyl=3,
		Mixed=4,
		None=5,
		NoCover=None,
		UNSET=None,
		ThickCard_0_09=CardStock,
		VinylCover=CardStock,
		Heavy=Vinyl,
		CoverType=Vinyl,
		Plastic=Vinyl,
		StandardCover=Vinyl
	}
}
