/*
 * Checks the configuration helpers against the test project's config file and the real per-user
 * folder under ApplicationData: settings read with fallbacks, the save folder and its client id
 * file, recreation of a missing folder, per-type user settings, an encryption round trip, the
 * error log and exception texts. The two Preferences structs at the end share a short name in
 * different namespaces, so saving both checks that UserSettings keeps them apart by full type
 * name.
 */
using System;
using System.Drawing;
using System.IO;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Encryption;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class ConfigurationTests
	{
		[Fact]
		public void AppSettingsReadTheConfigFileOrGiveTheDefault()
		{
			Assert.True(AppSettings.GetBooleanAppSetting("ShowMultiPrintWarning", false));
			// The second argument is the fallback: 9 against a fallback of 7 shows the config
			// supplies PickupHourFirst, while the next two expect their fallbacks and would pass
			// with or without the keys.
			Assert.Equal(9, AppSettings.GetIntegerAppSetting("PickupHourFirst", 7));
			Assert.Equal(6, AppSettings.GetIntegerAppSetting("PickupHourLast", 6));
			Assert.Equal("FPKMain.exe", AppSettings.GetAppSetting("MainClientExecutable", "FPKMain.exe"));
			Assert.Equal(TimeSpan.FromSeconds(45), AppSettings.NetConnDetectInterval);
			Assert.False(ConfigurationSettings.IsPrivateInstall);
		}

		[Fact]
		public void UserFolderComesFromTheConfigAndKeepsTheClientId()
		{
			// The path ends in a separator, so file names are appended straight to it, as with
			// ClientId.txt below.
			string expected = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talvolia/BelmevelTests") + Path.DirectorySeparatorChar;
			Assert.Equal(expected, ConfigurationSettings.UserBaseSavePath);
			Guid clientId = ConfigurationSettings.UpdaterIniGuid;
			Assert.NotEqual(Guid.Empty, clientId);
			Assert.Equal(clientId.ToString(), File.ReadAllText(expected + "ClientId.txt"));
		}

		[Fact]
		public void UserFolderIsMadeForANewUserAndTheOrdersCatalogLoadsThere()
		{
			string folder = ConfigurationSettings.UserBaseSavePath.TrimEnd(Path.DirectorySeparatorChar);
			// Moving the folder aside means reading UserBaseSavePath again must create it. The
			// finally block removes that new folder and moves the original back.
			Directory.Move(folder, folder + ".aside");
			try
			{
				Assert.True(Directory.Exists(ConfigurationSettings.UserBaseSavePath));
				BO.Classes.OrdersCatalog catalog = new BO.Classes.OrdersCatalog();
				catalog.LoadFromPermanentFile();
				Assert.Equal(0, catalog.Count);
			}
			finally
			{
				if (Directory.Exists(folder))
					Directory.Delete(folder, true);
				Directory.Move(folder + ".aside", folder);
			}
		}

		[Fact]
		public void UserSettingsAreKeptPerTypeFullName()
		{
			string folder = ConfigurationSettings.UserBaseSavePath + "UserSettings";
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			// With the settings folder deleted, Load gives a default struct, whose zip code is
			// null.
			Assert.Null(((Mapping.Preferences)UserSettings.Instance.Load(typeof(Mapping.Preferences))).LastLocatorZipCode);

			UserSettings.Instance.Save(new Mapping.Preferences { LastLocatorZipCode = "98052" });
			UserSettings.Instance.Save(new Queue.Preferences { WindowLocation = new Point(10, 20), DontShowInstructionsWindow = true });

			Assert.Equal("98052", ((Mapping.Preferences)UserSettings.Instance.Load(typeof(Mapping.Preferences))).LastLocatorZipCode);
			Queue.Preferences queue = (Queue.Preferences)UserSettings.Instance.Load(typeof(Queue.Preferences));
			Assert.Equal(new Point(10, 20), queue.WindowLocation);
			Assert.True(queue.DontShowInstructionsWindow);
		}

		[Fact]
		public void EncryptionRoundTrips()
		{
			IEncryption encryption = new EncryptionFactory().Create();
			string cipherText = encryption.Encrypt("4111111111111111");
			Assert.DoesNotContain("4111111111111111", cipherText);
			// A second instance from the factory decrypts the text, so the key is not tied to one
			// instance.
			Assert.Equal("4111111111111111", new EncryptionFactory().Create().Decrypt(cipherText));
		}

		[Fact]
		public void ExceptionManagerWritesErrorLog()
		{
			// A fresh Guid stops an entry from an earlier run from satisfying the check.
			string marker = "logged " + Guid.NewGuid();
			new ExceptionManager().HandleException(new InvalidOperationException(marker));
			Assert.Contains(marker, File.ReadAllText(ConfigurationSettings.UserBaseSavePath + "error.log"));
		}

		[Fact]
		public void ExceptionMessagesComeFromExceptionText()
		{
			Assert.StartsWith("The order total cannot be under one dollar.", new PriceCannotBeUnderADollar().Message);
			Assert.Contains(string.Format("{0:C}", 25.0), new MinimumOrderAmountNotMet(25).Message);
			Assert.Equal("Please fill in the required fields: City, Zip.", new ContactFieldsMissingException(new[] { "City", "Zip" }).Message);
		}
	}
}

namespace Talvolia.Belmevel.Tests.Mapping
{
	public struct Preferences
	{
		public string LastLocatorZipCode;
	}
}

namespace Talvolia.Belmevel.Tests.Queue
{
	public struct Preferences
	{
		public Point WindowLocation;
		public bool DontShowInstructionsWindow;
	}
}
