using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Talvolia.Belmevel.Mapping;
using Talvolia.Belmevel.MappingObjects;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class MappingTests
	{
		static MappingTests()
		{
			// The stand-in the test config points at is the one ServiceAgentTests starts.
			RuntimeHelpers.RunClassConstructor(typeof(ServiceAgentTests).TypeHandle);
		}

		private static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		[Fact]
		public void LocatorReturnsTheNearestStoreToAZipCode()
		{
			// Plays the user: a zip and Find in the search dialog, then Select on the first store
			// listed; after half a minute it cancels whatever is open instead.
			Timer user = new Timer();
			user.Interval = 200;
			int ticks = 0;
			user.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (++ticks > 150)
					{
						form.DialogResult = DialogResult.Cancel;
						return;
					}
					if (form.Visible && form.GetType().Name == "dlgSearchAddress" && ((Button)Field(form, "btnOK")).Enabled)
					{
						((TextBox)Field(form, "edZip")).Text = "75201";
						((Button)Field(form, "btnOK")).PerformClick();
						return;
					}
					if (form.Visible && form is frmStoreLocator)
					{
						object map = Field(form, "ctlMapControl1");
						foreach (Control panel in ((Control)Field(map, "pnlResults")).Controls)
						{
							if (((Location)panel.Tag).MapNumber == 1)
								map.GetType().GetMethod("panel_SelectItClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, new object[] { panel, EventArgs.Empty });
						}
						return;
					}
				}
			};
			user.Start();
			LocatorResult result = new Locator().GetLocation(null, null, DateTime.Today.AddDays(1).AddHours(12));
			user.Stop();

			Assert.Equal(DialogResult.OK, result.LocatorDialogResult);
			Assert.Equal("1002", result.TalvoliaProductionLocation.StoreNumber);
		}
	}
}
