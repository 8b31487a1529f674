/*
 * Checks the shared commercial configuration controller in three ways: a saved configuration
 * reopens into a new field set that saves to the same text and gives back each default and lock;
 * mapped controls bound to locked fields keep the configured value whatever is typed; and starting
 * the program with -Z shows the configuration form and ends the program when it closes. The first
 * two run inside WithConfiguration, which saves the controller's state to a temporary file and
 * reopens it afterwards, even when an assertion fails.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.CommercialConfiguration;
using Talvolia.Belmevel.GUI.CommercialConfiguration.Tool;
using Xunit;

namespace Belmevel.Tests
{
	public class CommercialConfigurationTests
	{
		static CommercialConfigurationController Controller
		{
			get { return CommercialConfigurationController.Instance; }
		}

		// Runs the check on the shared configuration and puts the previous one back afterwards.
		static void WithConfiguration(System.Action<CommercialConfiguration> check)
		{
			string previous = Path.GetTempFileName();
			Controller.Save(previous);
			try
			{
				check(Controller.MappedFields);
			}
			finally
			{
				// Open puts a new field set in place of the one the check changed (the first test
				// asserts NotSame after Open), so a check's edits do not carry into later tests.
				Controller.Open(previous);
				File.Delete(previous);
			}
		}

		[Fact]
		public void SavedConfigurationReopensWithEveryValueAndLock()
		{
			WithConfiguration(fields =>
			{
				int i = 0;
				// Every public property of CommercialConfiguration is cast to MappedField, so a
				// property of any other type would throw here. String fields get their own
				// property name as default, which the GetDefaultValue("PickUpPhone") check relies
				// on.
				foreach (PropertyInfo property in typeof(CommercialConfiguration).GetProperties())
				{
					MappedField field = (MappedField)property.GetValue(fields, null);
					MappedStringField text = field as MappedStringField;
					if (text != null)
					{
						text.DefaultValue = property.Name;
					}
					// Locks alternate in property order: i = 0 stays editable, i = 1 is locked,
					// and so on, so both states get saved.
					field.Editable = (i++ % 2 == 0);
				}
				fields.SentToState.DefaultValue = "TX";
				TalvoliaProductionLocation store = new TalvoliaProductionLocation();
				store.StoreNumber = "0042";
				store.StoreName = "Main St";
				fields.ServiceLocation.DefaultValue = SimpleLocation.FromTalvoliaProductionLocation(store);
				ICreditCard card = (ICreditCard)((System.Collections.IList)CreditCards.SharedInstance)[1];
				fields.CreditCard.DefaultValue = SimpleCreditCard.FromCreditCard(card);
				IPriorityType priority = (IPriorityType)new PriraVikDeliveryMethod().AvailablePriorityOptions[1];
				fields.ShipDeliveryType.DefaultValue = SimplePriority.FromPriorityType(priority);
				string path = Path.GetTempFileName();
				Controller.Save(path);
				string saved = File.ReadAllText(path);

				Controller.Open(path);
				// Saving the reopened configuration must give the first save's text exactly, so a
				// load and save loses or changes nothing.
				Controller.Save(path);

				Assert.NotSame(fields, Controller.MappedFields);
				Assert.Equal(saved, File.ReadAllText(path));
				Assert.Equal(!fields.PickUpPhone.Editable, !Controller.IsEditable("PickUpPhone"));
				Assert.Equal("PickUpPhone", Controller.GetDefaultValue("PickUpPhone"));
				object state = Controller.GetDefaultValue("SentToState");
				// Same, not Equal: the state must come back as the very descriptor GetDescriptor
				// returns for "TX", as the card and priority must be the instances taken from
				// their shared lists.
				Assert.Same(StateDescriptor.GetDescriptor("TX"), state);
				Assert.Equal(store, Controller.GetDefaultValue("ServiceLocation"));
				Assert.Same(card, Controller.GetDefaultValue("CreditCard"));
				Assert.Same(priority, Controller.GetDefaultValue("ShipDeliveryType"));
				File.Delete(path);
			});
		}

		[Fact]
		public void LockedMappedControlsKeepTheConfiguredValue()
		{
			WithConfiguration(fields =>
			{
				fields.PickUpPhone.DefaultValue = "555-0100";
				fields.PickUpPhone.Editable = false;
				fields.CreditCardExpirationYear.DefaultValue = "2030";
				fields.CreditCardExpirationYear.Editable = false;
				MappedTextBox phone = new MappedTextBox();
				phone.ConfigurationKey = "PickUpPhone";
				MappedTextBox email = new MappedTextBox();
				email.ConfigurationKey = "PickUpEmail";
				MappedComboBox year = new MappedComboBox();
				year.ConfigurationKey = "CreditCardExpirationYear";
				year.Items.AddRange(new object[] { "2029", "2030" });
				Controller.Initialize(phone);
				Controller.Initialize(email);
				Controller.Initialize(year);

				phone.Text = "555-0199";
				email.Text = "a@example.com";
				year.SelectedIndex = 0;
				year.Text = "2029";

				// The locked phone reverts and turns read-only, the email keeps what was typed,
				// and the locked year shows "2030" again after both the index and the text changed
				// it.
				Assert.Equal("555-0100", phone.Text);
				Assert.True(phone.ReadOnly);
				Assert.Equal("a@example.com", email.Text);
				Assert.Equal("2030", year.SelectedItem);
			});
		}

		// Sets the install kind the main program reads from the .config.
		static void SetPrivateInstall(bool value)
		{
			// The IsPrivateInstall key must already be in the executable's config, since the
			// indexer gives null for a missing key and setting Value would then throw.
			System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
			config.AppSettings.Settings["IsPrivateInstall"].Value = value.ToString().ToLower();
			config.Save();
		}

		[Fact]
		public void MinusZOpensTheConfigurationAndClosingItEndsTheProgram()
		{
			Talvolia.Belmevel.GUI.UserInterface.Controller program = Talvolia.Belmevel.GUI.UserInterface.Controller.Instance;
			Form shown = null;
			bool stillRunning = false;
			// Runs whenever the message loop goes idle. The first time, the configuration form, if
			// open, is recorded and closed. If there is none, the program is ended so the test
			// cannot hang, and NotNull below fails. If a later idle still comes after the form was
			// closed, stillRunning is set and the program is ended.
			System.EventHandler idle = delegate
			{
				if (shown != null)
				{
					stillRunning = true;
					program.ExitThread();
					return;
				}
				foreach (Form form in Application.OpenForms)
				{
					if (form is CommercialConfigurationForm) shown = form;
				}
				if (shown == null) program.ExitThread();
				else shown.Close();
			};
			// A private install needs no network to start.
			SetPrivateInstall(true);
			Application.Idle += idle;
			try
			{
				program.Run(new string[] { "-Z" });
			}
			finally
			{
				Application.Idle -= idle;
				SetPrivateInstall(false);
			}

			Assert.NotNull(shown);
			Assert.False(stillRunning);
		}
	}
}
