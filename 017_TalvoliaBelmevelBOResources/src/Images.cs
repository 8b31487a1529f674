/*
 * Loads bitmaps embedded as manifest resources in the assembly that defines Images, under three
 * name prefixes: thumbnails, overlays and paper colors. A lazily created instance is used only to
 * reach that assembly through GetType(). Each getter appends the given name to its prefix and
 * returns null if loading fails.
 */
using System.Drawing;
using System.IO;
using System.Resources;

namespace Talvolia.Belmevel.BO.Resources
{
    public class Images
    {
        public Images()
        {
        }
     
        /// <summary>
        /// Creates the single instance on first use and reuses it on every later call.
        /// </summary>
        private static Images SingleThis
        {
            get
            {
                if(_this == null)
                {
                    _this = new Images();
                }
                return _this;
            }
        }

        public static Image GetThumbnailImage(string name)
        {
            try
            {
                // For example, the name "a.png" is looked up as
                // "Talvolia.Belmevel.BO.Resources.ThumbnailImages.a.png"; the stream is null if no
                // resource has that name.
                Stream imageStream = SingleThis.GetType().Assembly.GetManifestResourceStream("Talvolia.Belmevel.BO.Resources.ThumbnailImages" + "." + name);
                if (imageStream != null)
                {
                    return new Bitmap(imageStream);
                }
                return null;
            }
            catch 
            {
                return null;
            }
        }  
    
        public static Image GetOverlayImage(string name)
        {
            try
            {
                // Unlike the other getters, a missing resource passes a null stream to the Bitmap
                // constructor; the resulting exception is caught and becomes null.
                return new Bitmap(SingleThis.GetType().Assembly.GetManifestResourceStream("Talvolia.Belmevel.BO.Resources.OverlayImages." + name));
            }
            catch
            {
                return null;
            }
        }
        public static Image GetPaperColorImage(string name)
        {
            try
            {
                Stream imageStream = SingleThis.GetType().Assembly.GetManifestResourceStream("Talvolia.Belmevel.BO.Resources.PaperColorImages" + "." + name);
                if (imageStream != null)
                {
                    return new Bitmap(imageStream);
                }
                return null;
            }
            catch 
            {
                return null;
            }
        }     
       private static Images _this=null; 
    }
}
