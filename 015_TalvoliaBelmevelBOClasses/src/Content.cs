/*
 * Wraps a document file for printing. The constructor moves the given file into the user storage
 * folder under a new GUID-based ".jup" name. Setting LocalFilePath reads the page count and sizes
 * through JAWSRip.GetJaws and rejects unrecognized or mixed page sizes. Sides, colour, paper size
 * and the attached DocumentPaper's type and colour feed an IPrintOptionInfo cached from
 * OptionsEngine. Any change to these clears the cache, so GetPrintingInfo rebuilds it on its next
 * call. EncryptedFileLocation lazily writes an encrypted copy through EncryptBlowfish to a
 * separate folder, and the finalizer tries to delete it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Serialization;
using Talvolia.Belmevel.Configuration;

using Talvolia.Belmevel.BO.Classes.OptionEngine;
using Talvolia.Encryption;

namespace Talvolia.Belmevel.BO.Classes
{
	[XmlSerializable()]
	public class Content : Talvolia.Belmevel.BO.Interfaces.IContent
	{
		#region Events
		#region IsBlackAndWhiteChanged
		public event EventHandler IsBlackAndWhiteChanged;
		#endregion
		#region NumPagesChanged
		public event EventHandler NumPagesChanged;
		#endregion
		#region IsDoubleSidedChanged
		public event EventHandler IsDoubleSidedChanged;
		#endregion
		#region NameChanged
		public event EventHandler NameChanged;
		#endregion
		#region PreviewThumbNailImageChanged
		public event EventHandler PreviewThumbNailImageChanged;
		#endregion PreviewThumbNailImageChanged
		#endregion

		#region Fields
		[XmlSerializable()]
		private Guid _contentID = Guid.NewGuid();
		[XmlSerializable()]
		private string _serverPath = "";
		[XmlSerializable()]
		private string _localFilePath = "";
		[XmlSerializable()]
		private bool _singleSided = false;
		[XmlSerializable()]
		private int _numPages = 0;
		[XmlSerializable()]
		private PaperSizeEnum _paperSize = PaperSizeEnum.Unspecified;
		[XmlSerializable()]
		private string _name = "";
		[XmlSerializable()]
		private string _encryptedFileLocation = null;
		[XmlSerializable()]
		private bool _isBlackAndWhite = false;
		[XmlSerializable()]
		private DocumentPaper _documentPaper = null;
		/// <summary>
		/// Ensures the DocumentPaper handlers are attached only once; once set it never goes back
		/// to false.
		/// </summary>
		private bool _documentPaperEventsPluggedIn = false;

		/// <summary>
		/// Cached result of GetPrintingInfo; null means it must be recomputed, and
		/// OnPrintOptionsChanged resets it.
		/// </summary>
		private IPrintOptionInfo _printOptionInfo = null;
		#endregion

		#region Constructors
		private Content() {}

		/// <summary>
		/// The source is copied and then deleted, so the caller's file is gone afterwards. The
		/// storage path is joined by plain concatenation, so UserKDFStoragePath must end with a
		/// separator. Because LocalFilePath parses the copy after the delete, a page-size exception
		/// leaves only the stored copy.
		/// </summary>
		public Content(string filename):this()
		{
			if (File.Exists(filename))
			{
				if (!Directory.Exists(ConfigurationSettings.UserKDFStoragePath))
				{	Directory.CreateDirectory(ConfigurationSettings.UserKDFStoragePath); }
				string content = ConfigurationSettings.UserKDFStoragePath + Guid.NewGuid().ToString() + ".jup";
				File.Copy(filename, content);
				
				File.Delete(filename);

				LocalFilePath = content;
			}
			else
			{
				throw new ApplicationException("File does not exist.");
			}
			// Fields are assigned directly rather than through properties, so no events fire; a
			// content built from a file starts single-sided.
			_isBlackAndWhite = false;
            _singleSided = true;
        }
		#endregion

		#region Public Methods

		public bool CheckIsDrilled()
		{
			// With no option info available, the content counts as not drilled.
			IPrintOptionInfo printInfo = this.GetPrintingInfo();
			if (printInfo == null)
			{	return false; }
			return printInfo.DrillingFlag;
		}

		#endregion Public Methods

		#region Public Properties
		#region ContentID
		public Guid ContentID
		{
			get { return _contentID; }
		} 
		#endregion
		#region EncryptedFileLocation
		public string EncryptedFileLocation
		{
			get
			{
				// The copy is regenerated when no path is recorded or the file has vanished, each
				// time under a new GUID name. An existing encrypted file is reused as is, even if
				// LocalFilePath has since changed.
				if ((_encryptedFileLocation == null) || (!File.Exists(_encryptedFileLocation)))
				{
					if (!Directory.Exists(ConfigurationSettings.UserEncKDFStoragePath))
					{	Directory.CreateDirectory(ConfigurationSettings.UserEncKDFStoragePath); }

					_encryptedFileLocation = ConfigurationSettings.UserEncKDFStoragePath + Guid.NewGuid().ToString() + ".kdf";
					EncryptBlowfish.EncryptFile(LocalFilePath, _encryptedFileLocation);
				}
				return _encryptedFileLocation;
			}
        }



		#endregion
		#region ContentSize

		public PaperSizeEnum ContentSize
		{
			get{ return _paperSize; }
		} 
		#endregion
		#region ContentSizeDescription

		public string ContentSizeDescription
		{
			get
			{
				if (_paperSize == PaperSizeEnum.Letter)
				{ return "8.5 in. x 11 in.";}
				else if (_paperSize == PaperSizeEnum.Legal)
				{ return "8.5 in. x 14 in."; }
				else if (_paperSize == PaperSizeEnum.Tabloid)
				{ return "11 in. x 17 in."; }
				else
				{ return "Unspecified"; }
			}
		} 
		#endregion
		#region IsSingleSided

		public bool IsSingleSided
		{
			get{ return _singleSided; }
			set{ 
				// Only a real change clears the cache and raises events. This keeps repeated
				// assignments of the same value from notifying listeners.
				if (value != _singleSided)
				{
					_singleSided = value; 
					OnPrintSidesChanged();
				}
			}
		} 
		private void OnPrintSidesChanged()
		{
			// The cache is cleared before the events fire, so handlers that call GetPrintingInfo
			// see fresh data.
			OnPrintOptionsChanged();
			OnChangeEvent(IsDoubleSidedChanged);
			OnChangeEvent(PreviewThumbNailImageChanged);
		}
		#endregion
		#region IsDoubleSided

		public bool IsDoubleSided
		{
			get{ return !IsSingleSided; }
			// Routes through IsSingleSided, so change detection and events come from one place.
			set{ IsSingleSided = !value; }
		} 
		#endregion
		#region IContent.DocumentPaper

		IDocumentPaper IContent.DocumentPaper
		{
			get
			{
				// Returns the same lazily created paper as the public property, so its handlers
				// are wired through that path.
				return this.DocumentPaper;
			}
		} 
		#endregion
		#region DocumentPaper

		/// <summary>
		/// Gets the paper persistently bound to this content.
		/// It is up to the caller to assign change events to 
		/// this document paper.
		/// </summary>
		public DocumentPaper DocumentPaper
		{
			get
			{
				// The paper is created on first access, and its PaperTypeChanged and
				// PaperColorChanged events are then wired to clear the print-option cache.
				if(_documentPaper == null)
				{
					_documentPaper = new DocumentPaper();
				}
				
				if(!_documentPaperEventsPluggedIn)
				{
					// wire up the change events
					_documentPaper.PaperTypeChanged += new EventHandler(_documentPaper_PaperTypeChanged);
					_documentPaper.PaperColorChanged += new EventHandler(_documentPaper_PaperColorChanged);
					_documentPaperEventsPluggedIn = true;
				}
				
				return _documentPaper;
			}
		} 
		#endregion
		#region GetPrintingOptions

		public IPrintOptionSet GetPrintingOptions()
		{
			// Builds a new option set from the current state on every call; GetPrintingInfo is
			// what caches.
			return Talvolia.Belmevel.BO.Classes.OptionEngine.PrintOptionSet.FromContent(this);
		}
		#endregion GetPrintingOptions
		#region GetPrintingInfo
		public IPrintOptionInfo GetPrintingInfo()
		{
			if (_printOptionInfo == null)
			{
				// Computed only when the cache is empty, so after a change the first caller pays
				// for OptionsEngine.
				IPrintOptionSet optSet = ((IContent)this).GetPrintingOptions();
				_printOptionInfo = OptionsEngine.Instance.GetPrintOptionInfo(optSet);
			}
			
			return _printOptionInfo;
		} 
		#endregion GetPrintingInfo
		#region ServerPath

		public string ServerPath
		{
			get{ return _serverPath; }
			set{ _serverPath = value; }
		}
		#endregion
		#region LocalFilePath

		public string LocalFilePath
		{
			get
			{ return _localFilePath; }
			set
			{
				// The value is stored before the file is parsed. If parsing throws, the new path
				// and page count remain but _paperSize keeps its old value.
				_localFilePath = value;
				UpdateFromContentFile();
			}
		}
		#endregion
		#region PreviewThumbNailImage

		public Image PreviewThumbNailImage
		{
			// Not cached; each get asks ThumbnailFactory for a new thumbnail.
			get
			{ return ThumbnailFactory.getInstance().GetPrintingThumbnail(this); }
		} 
		#endregion
		#region Name

		public string Name
		{
			get{ return _name; }
			set{ _name = value; 
					OnChangeEvent(NameChanged);
				}
		}
		#endregion
		#region NumPages

		public int NumPages
		{
			get
			{ return _numPages; }
			set
			{ if (value != _numPages)
				{
					_numPages = value; 
					OnChangeEvent(NumPagesChanged);
				}
			}
		}
		#endregion
		#region SheetCount
		
		public int SheetCount
		{
			get
			{
				if (this.IsDoubleSided)
				{
					int total = this.NumPages;
					// Rounds up for double-sided printing: 7 pages give 3 + 1 = 4 sheets, and 0
					// pages give 0.
					return ( (total/2) + (total%2) );
				}
				else
				{
					return this.NumPages;
				}
			}
		}
		#endregion
		#region ColorPrintFlag

		public ColorPrintEnum ColorPrintFlag
		{
			get{ return PrintColorType.GetColorPrintEnum(!this.IsBlackAndWhite); }
			// Goes through IsBlackAndWhite, so events fire only on an actual change.
			set{ this.IsBlackAndWhite = !PrintColorType.GetIsColorPrint(value); }
		}
		#endregion
		#region IsBlackAndWhite

		public bool IsBlackAndWhite
		{
			get
			{ return _isBlackAndWhite; }
			set
			{ if (value != _isBlackAndWhite)
				{
					_isBlackAndWhite = value; 
					OnPrintColorChanged();
				}
			}
		}

		public bool IsColor
		{
			get
			{ return !IsBlackAndWhite; }
			set
			{ IsBlackAndWhite = !value; }
		}
		#endregion IsBlackAndWhite
		#endregion Public Properties
		#region Private Methods
		#region +MapToPaperType
		private static PaperSizeEnum MapToPaperType(int width, int height)
		{
			// Either orientation is accepted, but values must match exactly; any other pair maps
			// to Unspecified.
			if (((width == 612) && (height == 792)) || (((width == 792) && (height == 612))))
			{
				return PaperSizeEnum.Letter;
			}
			else if (((width == 612) && (height == 1008)) || (((width == 1008) && (height == 612))))
			{
				return PaperSizeEnum.Legal;
			}
			else if (((width == 792) && (height == 1224)) || (((width == 1224) && (height == 792))))
			{
				return PaperSizeEnum.Tabloid;
			}
			else
			{
				return PaperSizeEnum.Unspecified;
			}
		}
		#endregion +MapToPaperType
		private void OnChangeEvent(EventHandler ev)
		{
			if(ev != null)
				ev(this,EventArgs.Empty);
		}

		private void UpdateFromContentFile()
		{
			Talvolia.Belmevel.BO.Interfaces.IRipIt jaws = JAWSRip.GetJaws();
			// Setting NumPages through the property raises NumPagesChanged before the sizes are
			// checked.
			this.NumPages = jaws.PageCount(LocalFilePath);

			// Page numbers start at 1, and page 1 sets the size every other page must match; page
			// 1 is queried even when the count is 0.
			PaperSizeEnum bSize = MapToPaperType(jaws.GetPageWidth(LocalFilePath,1),jaws.GetPageHeight(LocalFilePath,1));
			if (bSize == PaperSizeEnum.Unspecified)
			{
				throw new InvalidPageSizeException();
			}

			for (int i=2; i<= NumPages; i++)
			{
				PaperSizeEnum tSize = MapToPaperType(jaws.GetPageWidth(LocalFilePath,i),jaws.GetPageHeight(LocalFilePath,i));
				if (tSize == PaperSizeEnum.Unspecified)
				{
					throw new InvalidPageSizeException();
				}
				else if (tSize != bSize)
				{
					throw new MultiplePageDimensionsException();
				}
			}
			// _paperSize is assigned only after every page passes; clearing the cache afterwards
			// makes option lookups use the new size.
			this._paperSize = bSize;
			this.OnPaperSizeChanged();
		}

		private void OnPaperSizeChanged()
		{
			this.OnPrintOptionsChanged();
		}

		private void _documentPaper_PaperTypeChanged(object sender, EventArgs e)
		{
			// an option engine dependent property just changed
			this.OnPrintOptionsChanged();
			// A paper type change also affects the thumbnail, while a colour change only clears
			// the cache.
			this.OnChangeEvent(PreviewThumbNailImageChanged);
		}

		private void _documentPaper_PaperColorChanged(object sender, EventArgs e)
		{
			// an option engine dependent property just changed
			this.OnPrintOptionsChanged();
		}

		~Content()
		{ // clean up locally encrypted content file 
			// Only the encrypted copy is removed; the ".jup" file at LocalFilePath is left in
			// place. Failures are traced instead of propagating.
			if ((_encryptedFileLocation != null) && (File.Exists(_encryptedFileLocation)))
			{
				try
				{
					File.Delete(_encryptedFileLocation);
				}
				catch (Exception exc)
				{
					string traceMes;
					traceMes = this.GetType().Name + " object failed to remove content encrypted file \"" +
						_encryptedFileLocation + "\".  " +
						"Exception:  " + exc.GetType().FullName + " - " + exc.Message;
					Trace.WriteLine(traceMes);
				}
			}
		}


		private void OnPrintColorChanged()
		{
			// As with sides, the cache is cleared before listeners hear of the change.
			OnPrintOptionsChanged();
			OnChangeEvent(IsBlackAndWhiteChanged);
			OnChangeEvent(PreviewThumbNailImageChanged);
		}

		/// <summary>
		/// Direct invoker to indicate print option data 
		/// is changed on this content.
		/// </summary>
		private void OnPrintOptionsChanged()
		{
			// we null this out whenever any print option occurs
			this._printOptionInfo = null;
		}
		#endregion
		#region Content Expertise
		public override int GetHashCode()
		{
			// Hashes only the per-instance ContentID, so two contents of the same file hash
			// differently.
			return ContentID.GetHashCode();
		}
        #endregion Content Expertise
    }
}
