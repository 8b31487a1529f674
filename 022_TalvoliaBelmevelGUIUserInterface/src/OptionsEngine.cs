namespace Talvolia.Belmevel.GUI.UserInterface
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using Talvolia.Belmevel.BO.Interfaces;
	using Talvolia.Belmevel.GUI.Controls;

	/// <summary>
	/// Returns the image list index to show beside a combo item; implementations decide the default
	/// when no picture matches.
	/// </summary>
	public delegate int GetImageIndexDelegate(object item);

	/// <summary>
	/// Fills option drop-downs without losing the user's current choice, and maps paper colours and
	/// binding types to picture indexes.
	/// </summary>
	public class OptionsEngineUtils
	{
		private static OptionsEngineUtils _instance = new OptionsEngineUtils();

		public static OptionsEngineUtils Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// Keyed by the boxed int from IPaperColor.Value, so a key of another numeric type will not
		/// match and falls back to index zero.
		/// </summary>
		private IDictionary _paperColorImageMap = new Hashtable();

		public OptionsEngineUtils()
		{
			// Add throws on a repeated key, so each colour value may appear only once in this
			// table.
			_paperColorImageMap.Add(1001, 36);
			_paperColorImageMap.Add(1002, 36);
			_paperColorImageMap.Add(1003, 36);
			_paperColorImageMap.Add(1004, 36);
			_paperColorImageMap.Add(1005, 36);
			_paperColorImageMap.Add(1006, 36);
			_paperColorImageMap.Add(1007, 36);
			_paperColorImageMap.Add(1008, 36);
			_paperColorImageMap.Add(1009, 36);
			_paperColorImageMap.Add(2001, 36);
			_paperColorImageMap.Add(2002, 36);
			_paperColorImageMap.Add(2003, 15);
			_paperColorImageMap.Add(2004, 8);
			_paperColorImageMap.Add(3001, 12);
			_paperColorImageMap.Add(3002, 6);
			_paperColorImageMap.Add(3003, 9);
			_paperColorImageMap.Add(3004, 20);
			_paperColorImageMap.Add(3005, 18);
			_paperColorImageMap.Add(3006, 16);
			_paperColorImageMap.Add(3007, 4);
			_paperColorImageMap.Add(3008, 11);
			_paperColorImageMap.Add(3009, 31);
			_paperColorImageMap.Add(3010, 26);
			_paperColorImageMap.Add(3011, 33);
			_paperColorImageMap.Add(3012, 30);
			_paperColorImageMap.Add(3013, 19);
			_paperColorImageMap.Add(3014, 34);
			_paperColorImageMap.Add(3015, 28);
			_paperColorImageMap.Add(3016, 29);
			_paperColorImageMap.Add(3017, 3);
			_paperColorImageMap.Add(3018, 10);
			_paperColorImageMap.Add(3019, 32);
			_paperColorImageMap.Add(4001, 36);
			_paperColorImageMap.Add(4002, 36);
			_paperColorImageMap.Add(4003, 36);
			_paperColorImageMap.Add(4004, 36);
			_paperColorImageMap.Add(4005, 15);
			_paperColorImageMap.Add(4006, 8);
			_paperColorImageMap.Add(4007, 12);
			_paperColorImageMap.Add(4008, 6);
			_paperColorImageMap.Add(4009, 4);
			_paperColorImageMap.Add(4010, 11);
			_paperColorImageMap.Add(4011, 26);
			_paperColorImageMap.Add(4012, 33);
			_paperColorImageMap.Add(4013, 30);
			_paperColorImageMap.Add(4014, 19);
			_paperColorImageMap.Add(4015, 28);
			_paperColorImageMap.Add(4016, 3);
			_paperColorImageMap.Add(4017, 32);
		}

		public void ReloadComboBox(ComboBox comboBox, IList listDataSource)
		{
			if(comboBox == null)
			{
				throw new ArgumentNullException("comboBox");
			}

			if(listDataSource == null)
			{
				throw new ArgumentNullException("listDataSource", "The data source argument for reloading the specified combo is null.");
			}

			try
			{
				comboBox.SuspendLayout();

				object selectedItem		= comboBox.SelectedItem;
				// IndexOf relies on the item's own equality, so a freshly loaded but equal object
				// still counts as the current choice.
				int selectedItemIndex	= (null == selectedItem) ? -1 : listDataSource.IndexOf(selectedItem);
				
				/*  If the selected item is in the list then remove all items in the combo that  */
				/*  aren't the currently selected item.  Otherwise remove all items.			 */
				if(selectedItemIndex >= 0)
				{
					// Items are copied first because removing from the live collection while
					// enumerating it would throw.
					object[] comboItems = new object[comboBox.Items.Count];
					comboBox.Items.CopyTo(comboItems, 0);

					foreach(object comboItem in comboItems)
					{
						// Reference comparison: only the exact selected instance stays in the
						// combo, even if another item is equal to it.
						if(comboItem != selectedItem)
						{
							comboBox.Items.Remove(comboItem);
						}
					}
				}
				else
				{
					comboBox.Items.Clear();
				}

				int sourceCnt = listDataSource.Count;
				// The kept item ends up at the same position it has in the source, e.g. source
				// index 2 gets items 0 and 1 inserted before it and the rest appended after.
				if(selectedItemIndex >= 0)
				{
					for(int i = 0; i < sourceCnt; ++i)
					{
						/*  Insert any items in the list prior to that of the  */
						/*  selected item that appear before the selected item.		 */
						if(i < selectedItemIndex)
						{
							comboBox.Items.Insert(i, listDataSource[i]);
						}
						else if(i > selectedItemIndex)
						{
							comboBox.Items.Add(listDataSource[i]);
						}
					}
				}
				else
				{
					for(int i = 0; i < sourceCnt; ++i)
					{
						comboBox.Items.Add(listDataSource[i]);
					}
				}

				/*  Select the selected item.  If there is no currently selected item then select the first in the list.  */
				if(selectedItemIndex >= 0)
				{
					// Reassigning keeps the selection on the retained instance after the
					// surrounding items were rebuilt.
					comboBox.SelectedItem = selectedItem;
				}
				else if(comboBox.Items.Count > 0)
				{
					// With no prior choice, or one missing from the new list, the first option is
					// picked so the combo never sits empty while it has items.
					comboBox.SelectedItem = comboBox.Items[0];
				}

				// An empty source leaves the combo disabled rather than showing a blank list.
				comboBox.Enabled = (comboBox.Items.Count > 0) ;
			}
			catch(Exception e)
			{
				string message = "Failed to reload options list for combo box '"
					+ comboBox.Name
					+ "' using a list source of type '"
					+ listDataSource.GetType().FullName + "':  " 
					+ "{" + e.GetType().FullName + "} " + e.Message;

				// Wraps any failure with the combo name and source type so the failing drop-down
				// can be identified.
				throw new Talvolia.Belmevel.Exceptions.BaseApplicationException(message, e);
			}
			finally
			{
				// Runs even on failure so the layout suspension never stays in force.
				comboBox.ResumeLayout();
			}
		}

		/// <summary>
		/// Reload image combo box options.
		/// </summary>
		public void ReloadImageComboBox(ImageComboBox box, ICollection dataSource, GetImageIndexDelegate indexDelegate)
		{
			// A null data source or delegate fails here, before the combo is touched.
			ArrayList items = new ArrayList(dataSource.Count);

			foreach(object item in dataSource)
			{
				int index = indexDelegate(item);
				ImageComboBoxItem cboItem = new ImageComboBoxItem(item.ToString(), index, item);
				items.Add(cboItem);
			}

			// Clearing first means the current choice is never kept, because the wrapper items are
			// new instances each time.
			box.Items.Clear();
			ReloadComboBox(box, items);
		}

		/// <summary>
		/// Returns the image index given a paper color item.  If no matching image index
		/// is found a default value of zero is returned.
		/// </summary>
		public int GetPaperColorImageIndex(object item)
		{
			int index = 0;

			// Throws InvalidCastException when the item is not an IPaperColor.
			IPaperColor pc = (IPaperColor)item;
			if(_paperColorImageMap.Contains(pc.Value))
			{
				index = (int)_paperColorImageMap[pc.Value];
			}

			return index;
		}

		/// <summary>
		/// Returns the image index given a binding type option instance.  If no matching 
		/// value is found a default value of zero is returned.
		/// </summary>
		public int GetBindingImageIndex(object item)
		{
			int index = 0;

			IBindingType bt = (IBindingType)item;
			// Any binding type other than the two laminates gets index zero, the same picture as
			// ColorLaminate.
			switch(bt.BindingTypeID)
			{
				case BindingTypeEnum.ClearLaminate:
				{
					index = 1;
				}
					break;

				case BindingTypeEnum.ColorLaminate:
				{
					index = 0;
				}
					break;
			}
			
			return index;
		}
	}
}
