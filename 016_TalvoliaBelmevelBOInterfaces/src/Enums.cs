/*
 * Defines integer codes for paper color, size, type and print sides, shipping methods and queue
 * window messages. Many members are aliases holding another member's value, so they compare equal
 * and convert to the same integer.
 */
namespace Talvolia.Belmevel.BO.Interfaces
{
	#region Paper Enums...
	public enum PaperColorEnum
	{
		Unspecified    = 0,
		/// <summary>
		/// Each color code is its PaperTypeEnum value times 1000 plus a running number, e.g.
		/// Pastel_Canary 3002 / 1000 = 3 = Pastel and CardStock_Red 4014 / 1000 = 4 = Cardstock.
		/// </summary>
		Standard_StandardWeight20lb = 1001,
		Standard_3HoleStandardWeight20lb = 1002,
		Standard_100RecycledCopyPaper = 1003,
		Standard_70lbOffsetWhite = 1004,
		Standard_PhotoLaser = 1005,
		Standard_3HolePhotoLaser = 1006,
		Standard_GlossyFinish = 1007,
		Standard_ColorCopyCover = 1008,
		Standard_10ptGlossWhiteCover = 1009,

		Resume_UltraBrightWhite = 2001,
		Resume_PureWhite100Cotton = 2002,
		Resume_Natural = 2003,
		Resume_GlacierMist = 2004,

		Pastel_Ivory = 3001,
		Pastel_Canary = 3002,
		Pastel_Goldenrod = 3003,
		Pastel_Salmon = 3004,
		Pastel_Pink = 3005,
		Pastel_Orchid = 3006,
		Pastel_BluePastel = 3007,
		Pastel_GreenPastel = 3008,
		Pastel_UltraLemon = 3009, 
		Pastel_SunYellow = 3010,
		Pastel_UltraOrange = 3011,
		Pastel_UltraLava = 3012,
		Pastel_Red = 3013,
		Pastel_UltraPink = 3014,
		Pastel_UltraFuchia = 3015,
		Pastel_UltraGrape = 3016,
		Pastel_BlueBritehue = 3017,
		Pastel_GreenBritehue = 3018, 
		Pastel_UltraLime = 3019,

		CardStock_UltraBrightWhite = 4001,
		CardStock_BrightWhite = 4002,
		CardStock_MatteFinish90lb = 4003,
		CardStock_MatteFinish110lb = 4004,
		CardStock_Natural = 4005,
		CardStock_GlacierMist = 4006,
		CardStock_Ivory = 4007,
		CardStock_Canary = 4008,
		CardStock_BluePastel = 4009,
		CardStock_Green = 4010,
		CardStock_SunYellow = 4011,
		CardStock_UltraOrange = 4012,
		CardStock_UltraLava = 4013,
		CardStock_Red = 4014,
		CardStock_UltraFuchia = 4015,
		CardStock_BlueBritehue = 4016,
		CardStock_UltraLime = 4017,
		/// <summary>
		/// Default and WHITE both equal 1005, so ToString on that value may return any of the three
		/// names, not reliably Standard_PhotoLaser.
		/// </summary>
		Default		   = Standard_PhotoLaser,
		WHITE = Default
	}

	public enum PaperSizeEnum
	{
		Unspecified = 0,
		Size8p5x11 = 1,
		Size8p5x14 = 2,
		Size11x17 = 3,
		Letter = Size8p5x11,
		Ltr = Size8p5x11,
		Legal = Size8p5x14,
		Tabloid = Size11x17,
		Ledger = Size11x17
	}

	public enum PaperTypeEnum
	{
		Unspecified = 0,
		Standard = 1,
		Resume = 2,
		Pastel = 3,
		Cardstock = 4,
		Default		   = Standard,
		NONE = Standard,
		TEXT = Standard
	}

	public enum PrintSidesEnum
	{
		Unspecified	= 0,
		Single		= 1,
		Double		= 2,
		/// <summary>
		/// UseContentSettings is -1, separate from Unspecified 0, so a zero-initialized value never
		/// selects it.
		/// </summary>
		UseContentSettings = -1,
		SingleSided = Single,
		OneSided = Single,
		DoubleSided = Double,
		TwoSided = Double
	}
	#endregion

	#region Shipping Enums...
	public enum ShippingType
	{
		/// <summary>
		/// Values are listed out of numeric order; only LOCAL_SHIPPING 2 and Bind 4 have no alias
		/// names.
		/// </summary>
		COURIER_SHIPPING = 3,
		PICKUP_SHIPPING  = 1,
		LOCAL_SHIPPING   = 2,
		UNDEFINED = 0,
		Bind = 4,
		None = UNDEFINED,
		NONE = UNDEFINED,
		NotSpecified = UNDEFINED,
		Unintialized = UNDEFINED,
		Pickup = PICKUP_SHIPPING,
		ODS = PICKUP_SHIPPING,
		Store = PICKUP_SHIPPING,
		PriraVik = COURIER_SHIPPING,
		PRIRAVIK = COURIER_SHIPPING,
		PriraVikGround = COURIER_SHIPPING,
		PriraVikDelivery = COURIER_SHIPPING,
		SP = COURIER_SHIPPING,
		Ship = COURIER_SHIPPING
	}
	#endregion

    public enum QueueMessage
    {
        /// <summary>
        /// Without explicit values these get 0 and 1, so ShowQueue is also the default of an
        /// uninitialized QueueMessage.
        /// </summary>
        ShowQueue,
        ShowInstructions,
        SHOW_SYSTRAY_APPLICATION = ShowQueue,
        SHOW_SYSTRAY_INSTRUCTIONS = ShowInstructions
    }
}
