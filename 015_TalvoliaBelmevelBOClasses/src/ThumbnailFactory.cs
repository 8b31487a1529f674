/*
 * Picks thumbnails by file name through Images.GetThumbnailImage: printing by the content's
 * black-and-white flag, binding by its type ID. getInstance creates one shared factory on first
 * use.
 */
using System.Drawing;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Picks the small pictures shown for a content's printing and a document's binding.
	/// </summary>
	public class ThumbnailFactory
	{
		private static ThumbnailFactory _instance = null;

		private ThumbnailFactory()
		{
		}

		public static ThumbnailFactory getInstance()
		{
			if (_instance == null)
				_instance = new ThumbnailFactory();
			return _instance;
		}

		public Image GetPrintingThumbnail(IContent content)
		{
			return Images.GetThumbnailImage(content.IsBlackAndWhite ? "bwprint.bmp" : "colorprint.bmp");
		}

		public Image GetBindingThumbnail(IDocumentBinding binding)
		{
			switch (binding.BindingType.BindingTypeID)
			{
				// Both coil kinds share one picture; any type not listed falls to document.bmp.
				case BindingTypeEnum.Coil:
				case BindingTypeEnum.ImpressaCoil:
					return Images.GetThumbnailImage("coil.bmp");
				case BindingTypeEnum.Comb:
					return Images.GetThumbnailImage("comb.bmp");
				case BindingTypeEnum.Velo:
					return Images.GetThumbnailImage("velo.bmp");
				case BindingTypeEnum.Stapling:
					return Images.GetThumbnailImage("staple.bmp");
				default:
					return Images.GetThumbnailImage("document.bmp");
			}
		}
	}
}
