using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.Controls
{
	/// <summary>
	/// Summary description for ImageComboBox.
	/// </summary>
	public class ImageComboBox : System.Windows.Forms.ComboBox
	{
		private int _tallestItemHeight;
		private System.Windows.Forms.ImageList _imageList;
		private int _dropDownHeight;

		private const int VerticalPadding = 1;
		private const int HorizontalPadding = 1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ImageComboBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Items of different heights need OwnerDrawVariable, because only that mode raises
			// MeasureItem for each item.
			this.DrawMode = DrawMode.OwnerDrawVariable;
			// IntegralHeight is turned off so the drop-down height can be set from the measured
			// items.
			this.IntegralHeight = false;

			this.DrawItem += new DrawItemEventHandler( ImageComboBox_DrawItem );
			this.MeasureItem += new MeasureItemEventHandler( ImageComboBox_MeasureItem );
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Additional Code
		private void InitializeComponent()
		{
			this.DropDown += new System.EventHandler(ImageComboBox_DropDown);
		}
		#endregion
		#endregion

		public System.Windows.Forms.ImageList ImageList
		{
			get
			{
				return _imageList;
			}
			set
			{
				_imageList = value;
			}
		}

		private void ImageComboBox_DrawItem( object sender, DrawItemEventArgs e )
		{
			//Need to skip if no item is selected - such as when funny cordination happens.
			if ( e.Index >= 0 )
			{
				// Every entry must be an ImageComboBoxItem. Any other type gives null here and
				// fails on first use.
				ImageComboBoxItem __item = this.Items[e.Index] as ImageComboBoxItem;
			
				//Draw border and background
				e.DrawBackground();

				//Draw Image if Image available.
				if ( ( __item.ImageIndex != -1 ) && ( ( e.State & DrawItemState.ComboBoxEdit ) == 0 ) )
				{
					// An item with an image index needs ImageList to be set, or this lookup fails.
					e.Graphics.DrawImage( _imageList.Images[__item.ImageIndex], e.Bounds.Left + HorizontalPadding, e.Bounds.Top + VerticalPadding );
				}

				//Draw Selected Text
				bool __isSelected = !( ( e.State & DrawItemState.Focus ) == 0 );
				Color __textcolor = __isSelected? SystemColors.HighlightText : this.ForeColor;
				Brush __textBrush = new SolidBrush( __textcolor );

				RectangleF __rectangle;

				if ( ( e.State & DrawItemState.ComboBoxEdit ) == 0 )
				{
					int __imageWidth = ( __item.ImageIndex != -1 ) ? _imageList.Images[__item.ImageIndex].Width : 0;
					__rectangle = new RectangleF( e.Bounds.X + HorizontalPadding + __imageWidth + 1,
						e.Bounds.Y + HorizontalPadding,
						e.Bounds.Width - 1,
						e.Bounds.Height - 1 );
				}
				else
				{
					// In the edit area the text fills the whole bounds with no image offset.
					__rectangle = new RectangleF( e.Bounds.X,
						e.Bounds.Y,
						e.Bounds.Width,
						e.Bounds.Height );
				}

				StringFormat __formatter = new StringFormat( StringFormat.GenericDefault );
				__formatter.Alignment = StringAlignment.Near;
				__formatter.LineAlignment = StringAlignment.Center; //Centralize text.

				e.Graphics.DrawString( __item.Name,
					this.Font,
					__textBrush,
					__rectangle,
					__formatter );

				//Focus box around cell
				if ( __isSelected )
				{
					e.DrawFocusRectangle();
				}
				__textBrush.Dispose();
			}
		}

		private void ImageComboBox_MeasureItem( object sender, MeasureItemEventArgs e )
		{
			//Need to skip if no item is selected - such as when funny cordination happens.
			if ( e.Index >= 0 )
			{
				ImageComboBoxItem __item = this.Items[e.Index] as ImageComboBoxItem;

				//Get Height and Width dimensions for text.
				SizeF __size = e.Graphics.MeasureString( __item.Name, this.Font );

				// One pixel of padding is added to the truncated text size on each axis.
				int __textHeight = (int)__size.Height + VerticalPadding;
				int __textWidth = (int)__size.Width + HorizontalPadding;

				int __imageHeight = 0;
				int __imageWidth = 0;

				//Get Height and Width dimensions for image
				if ( __item.ImageIndex != -1 )
				{
					__imageHeight = _imageList.Images[__item.ImageIndex].Height;
					__imageWidth = _imageList.Images[__item.ImageIndex].Width;
				}

				//Set the actual item height by padding the larger of the two dimensions with the Vertical Padding
				e.ItemHeight = Math.Max( __textHeight, __imageHeight ) + 2;

				//Set the actual item width by padding the combined widths of the image and text with a padding.
				e.ItemWidth = __imageWidth + __textWidth + 3;

				// No item is shorter or narrower than the combo box itself.
				e.ItemHeight = Math.Max( e.ItemHeight, this.Bounds.Height );

				e.ItemWidth = Math.Max( e.ItemWidth, this.Bounds.Width );

				//Make the overall dropdown width large enough for the entire item with padding on both sides.
				if ( this.DropDownWidth < e.ItemWidth )
				{
					// The list only ever widens. It is never narrowed back when items are removed.
					this.DropDownWidth = e.ItemWidth + ( HorizontalPadding * 2 );
				}

				if ( _tallestItemHeight < e.ItemHeight )
				{
					_tallestItemHeight = e.ItemHeight;
				}

				// The height covers at most MaxDropDownItems rows at the tallest item height. It
				// is taken from the item measured last, so it assumes items are measured in index
				// order.
				_dropDownHeight = Math.Min( e.Index + 1, this.MaxDropDownItems ) * _tallestItemHeight;
			}
		}

		// Size the dropdown under the combo to the measured items
		private void ImageComboBox_DropDown( object sender, System.EventArgs e )
		{
			// No item measured yet leaves a height of 0, which DropDownHeight does not take.
			this.DropDownHeight = Math.Max( 1, _dropDownHeight );
		}
	}

	/// <summary>
	/// Summary description for ImageComboBoxItem.
	/// </summary>
	public class ImageComboBoxItem
	{
		private string _name;
		/// <summary>
		/// An image index of -1 means the item has no image.
		/// </summary>
		private int _imageIndex = -1;
		private object _tag;

		public ImageComboBoxItem( string name ) : this( name, -1, null ) 
		{
		}

		public ImageComboBoxItem( string name, int imageIndex ) : 
			this( name, imageIndex, null )
		{
		}

		public ImageComboBoxItem( string name, int imageIndex, object data )
		{
			// A null name is stored as empty, so Name never returns null and Equals and
			// GetHashCode do not throw.
			_name = ( name == null ? "" : name );
			_imageIndex = imageIndex;
			_tag = data;
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = ( value == null ? "" : value );
			}
		}

		public int ImageIndex
		{
			get
			{
				return _imageIndex;
			}
			set
			{
				_imageIndex = value;
			}
		}

		public object Tag
		{
			get
			{
				return _tag;
			}
			set
			{
				_tag = value;
			}
		}

		public override string ToString ()
		{
			return _name;
		}

		/// <summary>
		/// Two items are equal only when their names match. Image and Tag are ignored, so items in
		/// Items with the same name count as duplicates.
		/// </summary>
		public override bool Equals( object obj )
		{
			ImageComboBoxItem __item = obj as ImageComboBoxItem;

			return ( ( __item != null ) && ( Name.Equals( __item.Name ) ) );
		}

		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}
	}
}
