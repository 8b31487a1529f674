/*
 * Keeps one shared CommercialConfiguration, loads it from or saves it to an XML file, and answers
 * per-key questions for bound controls. Opening replaces the shared object instead of updating it.
 * GetDefaultValue and IsEditable reach a field by reflecting on a property name. The Initialize
 * overloads use them to fill a control and lock it when its field is not editable.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.Configuration;
using System.Collections;


namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Open and save a commercial configuration document and maps fields to screen controls.
	/// </summary>
	public class CommercialConfigurationController
	{

		public const string DEFAULT_FILE_NAME="CommercialConfiguration.xml";

		#region singleton
		private CommercialConfigurationController()
		{
			
		}

		public static CommercialConfigurationController Instance
		{
			get
			{
				return _instance;
			}
		}
		
		/// <summary>
		/// Created once at type initialization. Every caller, including each MappedComboBox
		/// checking editability, shares this instance.
		/// </summary>
		private static CommercialConfigurationController _instance= new CommercialConfigurationController();

		#endregion

		#region instance fields
		private CommercialConfiguration _fields = new CommercialConfiguration();
		#endregion

		#region properties
		/// <summary>
		/// Open swaps the object behind this property, so a reference read earlier still points at
		/// the old settings.
		/// </summary>
		public CommercialConfiguration MappedFields
		{
			get {return _fields;}
		}
		#endregion

		#region open methods

		/// <summary>
		/// If neither the user folder file nor the application folder file exists, nothing is
		/// loaded and the current settings stay.
		/// </summary>
		public void Open()
		{
			//check location in user folder
			string path = GetPath(CommercialConfigurationLocationEnum.UserFolder);
			FileInfo doc = new FileInfo(path);

			if(!doc.Exists)
			{
				//check application directory
				path = GetPath(CommercialConfigurationLocationEnum.ApplicationFolder);
				doc = new FileInfo(path);
			}

			if(doc.Exists)
			{
				Open(path);
			}
		}

		public void Open(CommercialConfigurationLocationEnum location)
		{
			string path= GetPath(location);
			Open(path);
		}


		public void Open(string path)
		{
			StreamReader sr=null;
			try
			{
				XmlSerializer xSer = new XmlSerializer(typeof(CommercialConfiguration));

				sr = File.OpenText(path);
				XmlReaderSettings settings = new XmlReaderSettings();
				// A document containing a DTD raises an exception instead of being processed, and
				// with no resolver external resources are not fetched.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				// The shared object is replaced only after deserialization returns, so a malformed
				// file leaves the previous settings in place.
				this._fields = (CommercialConfiguration)xSer.Deserialize(XmlReader.Create(sr, settings));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(sr!=null) sr.Close();
			}

		}
		#endregion

		#region saving methods

		public void Save(CommercialConfigurationLocationEnum location)
		{
			string path= GetPath(location);
			Save(path);
		}

		public void Save(string path)
		{
			StreamWriter sw = null;
			try
			{
				XmlSerializer xSer = new XmlSerializer(typeof(CommercialConfiguration));
				sw = File.CreateText(path);
				xSer.Serialize(sw, this._fields);

			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(sw!=null) sw.Close();
			}
		}
		#endregion


		#region get defaults
		public object GetDefaultValue(string key)
		{
			object val=null;

			try
			{
				// An unknown key, a null field or a property that is not a MappedField throws
				// inside this try and yields null.
				MappedField mapped = GetField(key);
				val = mapped.GetDefaultValue();
				
				string sVal = val as string;
				if(sVal!=null)
				{
					// Turning an empty string into null makes a blank default count as no default,
					// so Initialize leaves the control's text untouched.
					if(sVal.Length==0)
					{
						val=null;
					}
				}
			}
			catch(Exception)
			{}

			return val;
		}
		
		public bool IsEditable(string key)
		{
			bool isEditable=true; //default to editable

			try
			{
				MappedField mapped = GetField(key);
				isEditable = mapped.Editable;
			}
			catch(Exception)
			{}
			
			return isEditable;
		}
		#endregion

		#region methods that format joining text or mapped controls

		public void Initialize(MappedTextBox textBox)
		{
			object defaultValue = GetDefaultValue(textBox.ConfigurationKey);
			if(defaultValue!=null)
			{
				string text = defaultValue.ToString();
				textBox.SetText(text);
			}
			
			textBox.ReadOnly = !IsEditable(textBox.ConfigurationKey);

		}

		public void Initialize(MappedComboBox comboBox)
		{
			object defaultValue = GetDefaultValue(comboBox.ConfigurationKey);
			if(defaultValue!=null)
			{
				comboBox.SetSelectedItem(defaultValue);
			}
			
			comboBox.ReadOnly = !IsEditable(comboBox.ConfigurationKey);
		}


		public void Initialize(MappedComboBox comboBox, ICollection mruItems)
		{
			ArrayList items =null;
			if(mruItems!=null && mruItems.Count>0)
			{
				items = new ArrayList(mruItems);
			}
			else
			{
				items = new ArrayList();
			}

			object defaultItem = GetDefaultValue(comboBox.ConfigurationKey);
			// Contains compares with Equals. A default missing from the recent items is appended,
			// and an MRUBase default is also added to the catalog and saved at once.
			if(defaultItem!=null && !items.Contains(defaultItem))
			{
				items.Add(defaultItem);

				MRUBase mru = defaultItem as MRUBase;
				if(mru!=null)
				{
					MRUCatalog.Instance.Add(mru);
					MRUCatalog.Instance.Save();
				}
			}

			comboBox.Items.Clear();
			comboBox.Items.AddRange(items.ToArray());
			// With a null default this selects the first item, or none if the list is empty. It
			// sets the index directly, so it works even when the field is not editable.
			comboBox.SetSelectedItem(defaultItem);
			comboBox.ReadOnly = !IsEditable(comboBox.ConfigurationKey);
		}
		#endregion

		#region Helper methods

		private string GetPath(CommercialConfigurationLocationEnum location)
		{
			string path="";

			switch(location)
			{
				case CommercialConfigurationLocationEnum.UserFolder:
					// The user base path is joined with no separator, while the application path
					// gets a backslash. Any other enum value leaves the path empty.
					path = ConfigurationSettings.UserBaseSavePath + CommercialConfigurationController.DEFAULT_FILE_NAME;
					break;
				
				case CommercialConfigurationLocationEnum.ApplicationFolder:
					path=Application.StartupPath + @"\" + CommercialConfigurationController.DEFAULT_FILE_NAME;
					break;
			}

			return path;
		}

		private MappedField GetField(string key)
		{
			Type fieldType = this._fields.GetType();
			
			// GetProperty matches the key case-sensitively against public properties.
			System.Reflection.PropertyInfo pi = fieldType.GetProperty(key);
			return (MappedField)pi.GetValue(this._fields, null);
		}

		#endregion

	}

	public enum CommercialConfigurationLocationEnum
	{
		UserFolder,
		ApplicationFolder
	}
}
