/*
 * Exercises Windows Forms parts of the program: the order grid, built here on the Xceed Grid stub,
 * listing two shipment items with prices and raising edit, preview and remove for the clicked row;
 * the image combo box drawing an item's image; the error message box; address and price
 * formatting; and message text lookup. Grid cells are found by walking the control tree for
 * visible labels with a given text. Clicks come from invoking the protected Control.OnClick
 * through reflection, which runs the control's Click handlers. Forms are shown first, since
 * Control.Visible is false for controls on a form that is not shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.Resources;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class GuiControlTests
	{
		static readonly MethodInfo OnClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

		static void Labels(Control parent, List<Label> labels)
		{
			foreach (Control control in parent.Controls)
			{
				// Recurses into every child in Controls order, so matches come out panel by panel
				// in the order the grid added them.
				if (control is Label && control.Visible) labels.Add((Label)control);
				Labels(control, labels);
			}
		}

		// The visible labels of the grid with this text, one a row, in row order.
		static List<Label> Cells(Control grid, string text)
		{
			List<Label> labels = new List<Label>();
			Labels(grid, labels);
			return labels.FindAll(delegate(Label label) { return label.Text == text; });
		}

		[Fact]
		public void OrderGridListsTheJobsWithTheirPricesAndRaisesTheEventsOfTheChosenRow()
		{
			OrderManager manager = OrderManager.Instance;
			manager.CreateOrder();
			foreach (int pages in new int[] { 3, 5 })
			{
				Document document = new Document();
				document.AddNewContent(BusinessObjectTests.WritePdf(pages)).Name = pages + " pages";
				manager.Shipment.AddNewShipmentItem(document);
			}
			// The second item, 5 pages, gets two copies. That is 10 sheets against the first
			// item's 3, giving $5.90 and $1.77 below.
			manager.GetShipmentItem(1).NumCopies = 2;

			using (Form form = new Form())
			{
				ctlOrderGridView grid = new ctlOrderGridView();
				form.Controls.Add(grid);
				form.Show();
				grid.SetViewType(OrderGridViewType.InProcessQueue);
				grid.ReloadOrder();

				Assert.Equal(2, grid.ItemCount);
				// Colour, single-sided on standard white letter paper: 0.59 a sheet.
				Assert.Single(Cells(grid, "3 pages"));
				Assert.Single(Cells(grid, "$1.77"));
				Assert.Single(Cells(grid, "$5.90"));
				Assert.Equal(2, Cells(grid, "Print Color: Color").Count);

				List<string> raised = new List<string>();
				grid.EditShipmentHandler += delegate(object sender, EventArgs e) { raised.Add("edit " + ((RowSelectedEventArgs)e).Row); };
				grid.PreviewShipmentHandler += delegate(object sender, EventArgs e) { raised.Add("preview " + ((RowSelectedEventArgs)e).Row); };
				grid.RemoveShipmentHandler += delegate(object sender, EventArgs e) { raised.Add("remove " + ((RowSelectedEventArgs)e).Row); };
				// Edit on the second row, Preview on the first and Remove on the second must
				// report rows 1, 0 and 1, in the order clicked.
				OnClick.Invoke(Cells(grid, "Edit")[1], new object[] { EventArgs.Empty });
				OnClick.Invoke(Cells(grid, "Preview")[0], new object[] { EventArgs.Empty });
				OnClick.Invoke(Cells(grid, "Remove")[1], new object[] { EventArgs.Empty });
				Assert.Equal(new[] { "edit 1", "preview 0", "remove 1" }, raised);
			}
		}

		[Fact]
		public void ImageComboBoxShowsAndSelectsItemsWithTheirImages()
		{
			ImageList images = new ImageList();
			images.Images.Add(Swatch(Color.White));
			images.Images.Add(Swatch(Color.Yellow));
			ImageComboBox combo = new ImageComboBox();
			combo.ImageList = images;
			combo.Items.Add(new ImageComboBoxItem("White", 0));
			combo.Items.Add(new ImageComboBoxItem("Canary", 1));
			using (Form form = new Form())
			{
				form.Controls.Add(combo);
				form.Show();
				combo.SelectedIndex = 1;
				Assert.Equal("Canary", combo.Text);

				using (Bitmap list = new Bitmap(100, 20))
				using (Graphics g = Graphics.FromImage(list))
				{
					g.Clear(Color.Black);
					DrawItemEventArgs e = new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 100, 20), 1, DrawItemState.None);
					// OnDrawItem is protected. Invoking it through ComboBox's MethodInfo still
					// runs ImageComboBox's override, since Invoke dispatches virtual methods, and
					// item 1's yellow swatch must replace the black at the left of the bounds.
					typeof(ComboBox).GetMethod("OnDrawItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { e });
					Assert.Equal(Color.Yellow.ToArgb(), list.GetPixel(5, 5).ToArgb());
				}
			}
		}

		[Fact]
		public void MessageBoxUtilityShowsItsText()
		{
			string shown = "";
			Timer timer = new Timer();
			timer.Interval = 100;
			// ShowError blocks until its form closes. This timer ticks on the same thread every
			// 100 ms, finds the form by caption, gathers its private string fields and closes it.
			// Application.OpenForms lists only Forms, so this relies on ShowError showing a Form
			// of its own.
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms)
				{
					if (box.Text != "Example Document Center (SM)") continue;
					timer.Stop();
					foreach (FieldInfo field in box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
					{
						if (field.FieldType == typeof(string)) shown += field.GetValue(box) + "|";
					}
					box.Close();
					return;
				}
			};
			timer.Start();
			MessageBoxUtility.ShowError("The file could not be opened.");
			Assert.Contains("The file could not be opened.", shown);
		}

		[Fact]
		public void GUIFormatFormatsAnAddressAndAPrice()
		{
			Contact contact = new Contact();
			contact.FullName = "Mary Lee";
			contact.Address.Address1 = "12 Main St";
			contact.Address.City = "Springfield";
			contact.Address.State = "IL";
			contact.Address.Zip = "62701";
			contact.Address.Phone = "5551234567";
			contact.Address.Extension = "12";
			string nl = Environment.NewLine;
			// Company and Address2 are unset and add no lines. The ten digits become "(555)
			// 123-4567" with two spaces before the extension, and every line, the last too, ends
			// in a newline.
			Assert.Equal("Mary Lee" + nl + "12 Main St" + nl + "Springfield, IL 62701" + nl + "(555) 123-4567  Ext. 12" + nl,
				GUIFormat.MultilineAddress(contact, ContactField.Name, ContactField.Company, ContactField.Address1, ContactField.Address2,
					ContactField.CityState, ContactField.Phone));

			Assert.Equal("$1,234.50", GUIFormat.FormatPrice(1234.5m));
			Assert.Equal("TBD", GUIFormat.FormatPrice(-1m));
		}

		[Fact]
		public void MessagesTextGivesTheTextOfAKeyAndEmptyForAMissingOne()
		{
			Assert.Equal("Ship via PriraVik", MessagesText.GetText("FEDDEL"));
			Assert.Equal("", MessagesText.GetText("NO_SUCH_KEY"));
		}

		static Bitmap Swatch(Color color)
		{
			Bitmap swatch = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(swatch))
			{
				g.Clear(color);
			}
			return swatch;
		}
	}
}
