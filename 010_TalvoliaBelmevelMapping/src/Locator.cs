using System;
using System.Windows.Forms;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.Mapping
{

	/// <summary>
	/// Shows the address search and the store list in turn until a store is chosen or the search is
	/// cancelled.
	/// </summary>
	public sealed class Locator
	{

		/// <summary>
		/// This method pops up the center locator form.
		/// </summary>
		/// <param name="formIcon">Calling form icon.</param>
		/// <param name="parent">Calling parent.</param>
		/// <param name="requestedDate">requested date from old belmevel</param>
		/// <returns>Filled out <see cref="LocatorResult" /> object.</returns>
		public LocatorResult GetLocation (System.Drawing.Icon formIcon, System.Windows.Forms.Form parent, DateTime requestedDate) {
			LocatorResult result=new LocatorResult();

			frmStoreLocator storesForm=null;
			ObtainAddressResult addressResult = new ObtainAddressResult();

			// When the user cancels the search, the loop ends and result keeps its defaults. When
			// the store list is cancelled, the loop goes back to the address search.
			while(addressResult.DialogResult!=DialogResult.Cancel) {
				// display dialog & get starting address from user
				addressResult=ObtainAddress(formIcon, parent, requestedDate);
				
				// if user chose a starting address, search for stores near it
				if (addressResult.DialogResult==DialogResult.OK && addressResult.FoundAddress!=null) {
					FindAddressResult addressInfo = new FindAddressResult();
					addressInfo.DisplayName = FoundResultToString(addressResult.FoundAddress);
					addressInfo.Tag = addressResult.FoundAddress;
				
					if (addressResult != null && addressResult.FoundAddress != null && addressResult.InitialResults != null) {
						// With zero nearby stores, the user is told so and asked for another
						// address.
						if(addressResult.InitialResults.NearbyLocations.Length == 0) {
							MessageBoxUtility.ShowInformation(exNoMoreLocs.Message);							
						}
						else {	
							storesForm=new frmStoreLocator();
							storesForm.SourceAddress=addressResult.FoundAddress;
						
							storesForm.RequestedDate=requestedDate;
							storesForm.InitialNearbyResults=addressResult.InitialResults;									   
							storesForm.ShowDialog(parent);

							// Any result other than Cancel is taken as a choice of store.
							if (storesForm.DialogResult!=DialogResult.Cancel) {
								result.SetTalvoliaProductionLocation(storesForm.SelectedAddress);
								result.SetLocatorDialogResult(DialogResult.OK);	
								result.RequestedDateTime = storesForm.RequestedDate;
								break;
							}
						}
					}
				}
			}	
			return result;
		}
		
		/// <summary>
		/// Obtain starting address from user.
		/// </summary>
		/// <param name="formIcon"></param>
		/// <param name="parent"></param>
		/// <param name="requestedDate"></param>
		/// <returns></returns>
		internal ObtainAddressResult ObtainAddress(System.Drawing.Icon formIcon, System.Windows.Forms.Form parent, DateTime requestedDate) {
			ObtainAddressResult result = new ObtainAddressResult();
			
			// assign form icon
			if(formIcon!=null) {
				// searchDialog is reused on every pass, so the icon is only replaced when one is
				// given.
				this.searchDialog.Icon=formIcon;	
			}
			
			// assign the date
			this.searchDialog.RequestedDate = requestedDate;
			
			// display dialog & get results
			result.DialogResult=searchDialog.ShowDialog(parent);
			// Address and NearbyResult are read whatever the dialog result was. GetLocation checks
			// for OK before using them.
			result.FoundAddress=searchDialog.Address;
			result.InitialResults=searchDialog.NearbyResult;
			return result;
		}

		/// <summary>
		/// Sets up and displays the display string for a found result to show in the dialog. 
		/// </summary>
		/// <param name="result"></param>
		/// <returns></returns>
		private string FoundResultToString(Location result) {
			string temp="";
			// This gives, for example, "Center, 1 Main St, Austin TX, 78701".
			temp = result.BusinessName + ", " + result.AddressLine1 + ", " + result.City + " " + result.State + ", " + result.PostalCode;	
			return temp;
		}
		
		
		/// <summary>
		/// Maps a single selected nearby result to a single Kinko's production location object.
		/// </summary>
		/// <param name="result"></param>
		/// <returns></returns>
		internal static Talvolia.Belmevel.BO.Interfaces.ITalvoliaProductionLocation MapTalvoliaLocation(Location result) {
			Talvolia.Belmevel.BO.Interfaces.ITalvoliaProductionLocation location = new Talvolia.Belmevel.BO.Classes.TalvoliaProductionLocation();
			location.LocationContactInfo.Address.Address1 = result.AddressLine1;
			location.LocationContactInfo.Address.City = result.City;
			location.LocationContactInfo.Address.State = result.State;
			location.LocationContactInfo.Address.Zip = result.PostalCode.ToString();
			location.LocationContactInfo.Address.Phone = result.PhoneNumber;
			location.StoreNumber = result.BusinessId. ToString ();
			location.StoreName = result.BusinessName;
			return location;
		}
		
		//exceptions
		private NoMoreNearbyResultsException exNoMoreLocs = new NoMoreNearbyResultsException();
		
		//indices into the array of strings that are returned from the web service
		internal const int TALVOLIA_BRANCHID_COLUMN=19;
		/// <summary>
		/// These are positions in each row of strings from the web service, and must follow that
		/// service's column order.
		/// </summary>
		internal const int TALVOLIA_BRANCHNAME_COLUMN=0;
		internal const int TALVOLIA_BRANCHPHONE_COLUMN=7;
		internal const int TALVOLIA_BRANCHFAX_COLUMN=8;
		internal const int TALVOLIA_BRANCHADDRESS2_COLUMN=2;
		internal const int TALVOLIA_BRANCHEMAIL_COLUMN=9;
		
		/// <summary>
		/// One dialog instance is created per Locator and shown again on each pass of the loop in
		/// GetLocation.
		/// </summary>
		private dlgSearchAddress searchDialog = new dlgSearchAddress(215, 400);
	}
}
