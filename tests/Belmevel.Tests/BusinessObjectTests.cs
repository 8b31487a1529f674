/*
 * Builds small PDF files and orders through the singleton OrderManager to check the option engine,
 * price estimates, saving and reloading orders, the MRU catalog, card number encryption and page
 * ripping. WritePdf is the common source of content and is also called by the other test classes.
 * Tests that use OrderManager.Instance replace its current order with CreateOrder before they add
 * documents.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Classes.OptionEngine;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Configuration;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class BusinessObjectTests
	{
		/// <summary>
		/// Writes a catalog, a page tree whose /Count is the requested number, and one page object
		/// per page numbered from 3, so a 4-page file holds objects 3 to 6. Each file gets a new
		/// GUID name in the temp folder, so tests never share content.
		/// </summary>
		internal static string WritePdf(int pages)
		{
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
			// The 612 by 792 media box is the size that later tests read back as the page height
			// of 792.
			pdf.AppendFormat("2 0 obj << /Type /Pages /Count {0} /MediaBox [0 0 612 792] >> endobj\n", pages);
			for (int page = 0; page < pages; page++)
				pdf.AppendFormat("{0} 0 obj << /Type /Page /Parent 2 0 R >> endobj\n", page + 3);
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
			File.WriteAllText(path, pdf.Append("%%EOF\n").ToString());
			return path;
		}

		/// <summary>
		/// Gives the document its content before adding it to the shipment, so the shipment item
		/// has pages to price.
		/// </summary>
		static IDocument AddDocument(IShipment shipment, int pages)
		{
			Document document = new Document();
			document.AddNewContent(WritePdf(pages));
			shipment.AddNewShipmentItem(document);
			return document;
		}

		/// <summary>
		/// Each item is cast to IOptionsListItem and only its Name is kept, so Assert.Equal can
		/// compare whole sequences in order.
		/// </summary>
		static string[] Names(IList options)
		{
			ArrayList names = new ArrayList();
			foreach (IOptionsListItem option in options)
				names.Add(option.Name);
			return (string[])names.ToArray(typeof(string));
		}

		[Fact]
		public void OptionEngineListsChoicesAndCorrectsAnInvalidCombination()
		{
			FilteredOptionsEngine engine = new FilteredOptionsEngine();
			Assert.Equal(new[] { "Standard", "Resume", "Pastel", "Cardstock" }, Names(engine.PaperTypeOptions));

			IOptionSelectionSet options = engine.FilterSettings;
			// Choosing Cardstock narrows the binding choices to None and Stapling, so Coil becomes
			// an invalid combination.
			options.PaperTypeID = PaperTypeEnum.Cardstock;
			Assert.Equal(new[] { "None", "Stapling" }, Names(engine.BindingTypeOptions));

			options.BindingTypeID = BindingTypeEnum.Coil;
			Assert.False(options.CheckIsValid());
			// The correction reports which option it had to change, here the binding.
			ICorrectedOptions corrected = options.CorrectInvalid();
			Assert.Equal(OptionType.BindingType, corrected.AdjustedOption);
			Assert.True(corrected.CheckIsValid());
		}

		[Fact]
		public void OrderOfTwoDocumentsIsEstimatedFromThePricingGrid()
		{
			// Eight pages in all across the two documents; at 0.59 a sheet that gives 4.72.
			OrderManager.Instance.CreateOrder();
			IShipment shipment = OrderManager.Instance.Shipment;
			AddDocument(shipment, 3);
			AddDocument(shipment, 5);

			// Colour, single-sided on standard white letter paper costs 0.59 a sheet; no binding.
			Assert.Equal(4.72m, shipment.EstimatedPrintPrice.EstimatedPrintingCost);
			// A document not yet given its content has no binding option and nothing to price.
			Assert.Empty(new Document().GetSkuGroup());
		}

		[Fact]
		public void OrderManagerSavesTheOrderAndLoadsItBackWithItsPricing()
		{
			// Removes saved orders left by earlier runs, so the load below can only find the order
			// saved here.
			foreach (string file in Directory.GetFiles(ConfigurationSettings.UserBaseSavePath, "FPK_*.order.xml"))
				File.Delete(file);
			OrderManager manager = OrderManager.Instance;
			manager.CreateOrder();
			IDocument document = AddDocument(manager.Shipment, 2);
			manager.GetShipmentItem(0).NumCopies = 3;
			document.Statistics.PreviewTabUsage.Increment();
			string orderID = manager.Order.OrderID;
			manager.SaveToPermanentFile(true);

			// Starting a fresh order first proves the values checked below come from the file
			// rather than from memory.
			manager.CreateOrder();
			manager.LoadFromPermanentFile();
			Assert.Equal(orderID, manager.Order.OrderID);
			Assert.Equal(3, manager.GetShipmentItem(0).NumCopies);
			Assert.Equal(document.Name, manager.GetDocument(0).Name);
			Assert.Equal(2, manager.GetDocument(0).PageCount);
			Assert.True(manager.GetDocument(0).WasPreviewed);

			// The reloaded order still re-totals when the paper changes.
			decimal standard = manager.Shipment.EstimatedPrintPrice.EstimatedPrintingCost;
			// Both paper type and colour are changed before the estimate is read again.
			manager.GetContent(0).DocumentPaper.PaperType = OptionsEngine.Instance.GetPaperType(PaperTypeEnum.Pastel);
			manager.GetContent(0).DocumentPaper.PaperColor = OptionsEngine.Instance.GetPaperColor(PaperColorEnum.Pastel_Canary);
			Assert.True(manager.Shipment.EstimatedPrintPrice.EstimatedPrintingCost > standard);
			manager.DeletePermanentFile();
		}

		// A start of the program on a private install: adds the store to the MRU catalog it loads, saves it, and
		// hands back the list, most recent first.
		static string[] StartAndAddStore(string configFile, string storeNumber)
		{
			// The new domain copies this domain's setup but reads the edited config file, so it
			// sees a private install and loads its own MRUCatalog singleton from disk.
			AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
			setup.ConfigurationFile = configFile;
			AppDomain start = AppDomain.CreateDomain(storeNumber, null, setup);
			// DoCallBack runs a static method with no arguments, so the store number goes in and
			// the list comes out through domain data.
			start.SetData("store", storeNumber);
			start.DoCallBack(AddStore);
			string[] list = (string[])start.GetData("list");
			// Unloading discards that domain's catalog, so the next call has to load the list back
			// from the saved file.
			AppDomain.Unload(start);
			return list;
		}

		/// <summary>
		/// Runs inside the new domain and records the display text of each entry of the store MRU
		/// type.
		/// </summary>
		static void AddStore()
		{
			TalvoliaProductionLocation store = new TalvoliaProductionLocation();
			store.StoreName = "Store";
			store.StoreNumber = (string)AppDomain.CurrentDomain.GetData("store");
			MRUCatalog.Instance.Add(store);
			MRUCatalog.Instance.Save();
			ArrayList list = new ArrayList();
			foreach (MRUBase entry in MRUCatalog.Instance.GetMRUList(TalvoliaProductionLocation.MRUTYPEKEY))
				list.Add(entry.MRUDisplay);
			AppDomain.CurrentDomain.SetData("list", list.ToArray(typeof(string)));
		}

		[Fact]
		public void MRUCatalogKeepsRecentEntriesAndReloadsThem()
		{
			string config = Path.GetTempFileName();
			File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
				.Replace("\"IsPrivateInstall\" value=\"false\"", "\"IsPrivateInstall\" value=\"true\""));
			// Deletes the saved MRU file, so the first start begins with an empty list and shows
			// one store.
			File.Delete(ConfigurationSettings.UserBaseSavePath + "mrus.xml");

			Assert.Equal(new[] { "Store (0042)" }, StartAndAddStore(config, "0042"));
			Assert.Equal(new[] { "Store (0043)", "Store (0042)" }, StartAndAddStore(config, "0043"));
			File.Delete(config);
		}

		[Fact]
		public void BillingInfoStoresTheCardNumberEncrypted()
		{
			BillingInfo billing = new BillingInfo();
			billing.CreditCardNumber = "4111111111111111";
			string stored = billing.EncryptedCCNumber;
			Assert.DoesNotContain("4111111111111111", stored);

			// A new instance given only the stored form must give back the original number.
			BillingInfo copy = new BillingInfo();
			copy.EncryptedCCNumber = stored;
			Assert.Equal("4111111111111111", copy.CreditCardNumber);
		}

		[Fact]
		public void JAWSRipCountsThePagesAndRendersThemAtThePageSize()
		{
			string path = WritePdf(4);
			Assert.Equal(4, JAWSRip.GetJaws().PageCount(path));
			// 850 by 1100 pixels matches the 612 by 792 point page at 100 pixels per inch.
			Assert.Equal(792, JAWSRip.GetJaws().GetPageHeight(path, 4));
			Assert.Equal(new Size(850, 1100), JAWSRip.GetJaws().RipPage(path, 2).Image.Size);
		}
	}
}
