/*
 * Parses the program's argument strings once, when the object is built, into print-order settings.
 * A two-character tag such as -O, -N or -G picks the option, and any other argument must name an
 * existing file. Arguments are read in order, so a repeated tag or a second file path overwrites
 * the earlier value. The properties return strings trimmed, with null as empty, and build the
 * file's FileInfo on first use for FileSize and FileFound.
 */
using System;
using System.IO;

using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.BO.Interfaces;

using Talvolia.Belmevel.GUI.SingleInstanceFramework;
using Talvolia.Belmevel.GUI.UserInterface.Formatting;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// Summary description for GUIStartupArguments.
	/// </summary>
	public class GUIStartupArguments
	{
		#region private members
		private bool   _commercialConfiguration;
		private bool   _collate           = true;
		private int    _numCopies = 1;
		private string _filePath          = string.Empty;
		private string _orderKey          = string.Empty;
		private string _contentName       = string.Empty;
		private FileInfo _fileInfo        = null;
		private string _traceEventLogName = string.Empty;
		/// <summary>
		/// -1 stays in these two fields when no -P or -E argument is given.
		/// </summary>
		private int _previewIndex = -1;
		private int _editIndex = -1;
		#endregion private members 
		
		public GUIStartupArguments(StartupArgumentsEventArgs appArgs)
		{
			if(appArgs == null)
			{
				throw new ArgumentNullException(typeof(StartupArgumentsEventArgs).FullName);
			}

			this.Load(appArgs.Arguments);
		}

		public GUIStartupArguments(StringCollection appArgs)
		{
			this.Load(appArgs);
		}

		#region private methods
		private void Load(StringCollection appArgs)
		{
			if( appArgs == null)
			{
				throw new ArgumentNullException("appArgs");
			}
			string tag;
			foreach(string arg in appArgs)
			{
				// An argument too short to hold a tag, such as "" from a shell, is no option.
				if (arg.Length < 2)
				{
					continue;
				}
				// Upper-casing makes tags case-insensitive, so "-o" and "-O" both reach the -O
				// case.
				tag = arg.Substring(0, 2).ToUpper();
				switch( tag ) 
				{
					case "-O":
						this._contentName  = FileNameFormatter.FormatFileName(arg.Substring(2));
						break;
					case "-C":
						// Only the first character after the tag counts: "-C0" turns collation
						// off, while "-C1" or "-Cx" keep it on.
						this._collate      = (arg.Substring(2, 1) != "0");
						break;
					case "-N":
						// A count that does not parse is ignored, and the previous value (1 by
						// default) stays.
						try 
						{
							this._numCopies       = Int32.Parse(arg.Substring(2));
						} 
						catch
						{}
						break;
					case "-G":
						// The value starts at the fourth character, skipping one character after
						// the tag, so "-G:AB12" gives "AB12". -E and -P below read the same way,
						// but their parse errors are not caught and leave Load.
						this._orderKey = arg.Substring(3);
						break;
					case "-E":
						this._editIndex = Int32.Parse(arg.Substring(3));
						break;
					case "-P":
						this._previewIndex = Int32.Parse(arg.Substring(3));
						break;
					case "-T":
						this._traceEventLogName = arg.Substring(2);
						break;
					case "-Z":
						this._commercialConfiguration = true;
						break;
					default:
						// An argument with no known tag is taken as a file path. A missing file
						// stops parsing with an exception whose message ends with the argument
						// text.
						if (File.Exists(arg))
						{
							this._filePath      = arg;
						}
						else
						{
							throw new Exception(MessagesText.GetText("NFILE")+ arg);
						}
						break;
				}
			}
		}
		#endregion private methods

		#region public methods
		public string KDFFilePath
		{
			get 
			{
				if(this._filePath != null)
				{
					return this._filePath.Trim();
				}

				return string.Empty;
			}
		}

		public string ContentName
		{
			get 
			{
				if(this._contentName != null)
				{
					return this._contentName.Trim();
				}

				return string.Empty;
			}
		}

		public string OrderKey
		{
			get 
			{
				if(this._orderKey != null)
				{
					return this._orderKey.Trim();
				}

				return string.Empty;
			}
		}

		public FileInfo KDFFileInfo
		{
			get 
			{
				// The FileInfo is built once and cached. If construction throws, the field stays
				// null and the next read tries again.
				if( this._fileInfo == null && this.KDFFilePath != string.Empty)
				{
					try 
					{
						this._fileInfo     = new FileInfo(this.KDFFilePath);
					}catch
					{
						this._fileInfo     = null;
					}
				}
				return this._fileInfo;
			}
		}

		public long FileSize
		{
			get 
			{
				// With no usable path, the size is reported as 0 instead of throwing.
				if(this.KDFFileInfo == null)
				{
					return 0;
				}
		
				return this.KDFFileInfo.Length;
			}
		}

		public bool FileFound
		{
			get 
			{
				if(this.KDFFileInfo != null && this.KDFFileInfo.Exists)
				{	
					return true;
				}
				
				return false;
			}
		}

		public string SourceDocumentID
		{
			get 
			{
				return this.ContentName;
			}
		}

		public bool Collate
		{
			get 
			{
				return this._collate;
			}
		}

		public int NumCopies
		{
			get 
			{
				return this._numCopies;
			}
		}

		public string TraceEventLogName
		{
			get 
			{
				return this._traceEventLogName;
			}
		}

		public int EditIndex 
		{
			get 
			{
				return _editIndex;
			}
		}

		public int PreviewIndex 
		{
			get 
			{
				return _previewIndex;
			}
		}

		public bool CommercialConfiguration
		{
			get 
			{
				return this._commercialConfiguration;
			}
		}

		/// <summary>
		/// Adds to the count that -N set, so the total grows on each call. A negative argument
		/// lowers it.
		/// </summary>
		internal void IncrementCopies(int copiesAdded)
		{
			this._numCopies += copiesAdded;
		}
		#endregion
	}
}
