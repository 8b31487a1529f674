/*
 * Static helpers that turn raw values into display text. They cover delivery types, prices, pickup
 * times, phone numbers and multi-line contact addresses. Each b_ method is a ConvertEventArgs
 * handler: it reads e.Value, passes it to its matching plain formatter and writes the string back
 * into e.Value. The class holds no state of its own. It also fits a form onto the primary screen
 * and builds a list of pickup hours from app settings, wrapping past midnight when needed.
 */
using System;
using System.Text;

using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Configuration;

namespace Talvolia.Belmevel.GUI {
	/// <summary>
	/// Utility formatter class to handle common GUI formatting functions.
	/// Primarily used by the generic formatting delegates used in Xceed grids.
	/// </summary>
	public abstract class GUIFormat {
//////************************* START Presentation Format Handlers *****************************************/
		#region method FormatDeliveryType
        public static string FormatDeliveryType(ShippingType deliveryTypeEnum) {
            // Only Pickup, PriraVik and Unintialized have localized text; any other value falls back
            // to its enum name.
            switch (deliveryTypeEnum) {
                case ShippingType.Pickup:
                    return MessagesText.GetText("PICKDEL"); 
					case ShippingType.PriraVik:
                    return MessagesText.GetText("FEDDEL"); 
                case ShippingType.Unintialized:
                    return MessagesText.GetText("UNDDEL"); 
			default:
				return deliveryTypeEnum.ToString();
			}

        }

        /// <summary>
        /// Unboxing e.Value requires a boxed ShippingType; any other boxed type throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public static void b_FormatDeliveryType(object sender, ConvertEventArgs e) {
            ShippingType deliveryTypeEnum = (ShippingType) e.Value;
            e.Value = FormatDeliveryType(deliveryTypeEnum);
        }
		#endregion method FormatDeliveryType
//////////////////////////////////////////////////////////////////////
        #region method GetElement
        public static string MultilineAddress(IContact contact, params ContactField[] useFields) {
            // Lines come out in a fixed order whatever order useFields has; a field appears only
            // if it is listed and has text.
            StringBuilder b = new StringBuilder();
            // The params array is copied into an ArrayList so GetElement can test membership with
            // Contains.
            ArrayList fields = new ArrayList();
            foreach (ContactField outerField in useFields) fields.Add(outerField);

            b.Append(GetElement(fields, ContactField.FullName, contact.FullName, true));
            b.Append(GetElement(fields, ContactField.Company, contact.Company, true));
            b.Append(GetElement(fields, ContactField.Address, contact.Address.Address1, true));
            b.Append(GetElement(fields, ContactField.Address2, contact.Address.Address2, true));
            b.Append(GetElement(fields, ContactField.CityStateZip, contact.Address.CityStateZip, true));
            // The phone line gets no newline here, so an extension can be appended to the same
            // line.
            b.Append(GetElement(fields, ContactField.PhoneNo, FormatPhone(contact.Address.Phone), false));
            // The extension is governed by the PhoneNo flag; it has no field of its own.
            string phoneExt = GetElement(fields, ContactField.PhoneNo, contact.Address.Extension, true);
            // Either branch ends the phone line, because a non-empty extension already carries a
            // newline. Example: phone "5551234567" and extension "12" give "(555) 123-4567  Ext.
            // 12" plus a newline.
            if (phoneExt.Length > 0) b.Append("  Ext. " + phoneExt);
            else b.Append(Environment.NewLine);
            b.Append(GetElement(fields, ContactField.Email, contact.Address.Email, false));
            return b.ToString();
        }

        /// <summary>
        /// DateTime.MinValue marks "no time" (b_FormatPickupDateTime passes it for non-dates), so
        /// boundary values yield an empty string. The output is the hour with AM/PM, then the
        /// weekday, month name, two-digit day and four-digit year.
        /// </summary>
        public static string FormatPickupDateTime(DateTime dt) {
            if ((dt > DateTime.MinValue) && (dt < DateTime.MaxValue))
                return "Requested Pickup Time: " + dt.ToString("h tt") + " " + dt.ToString("dddd, MMMM dd, yyyy");
            else return string.Empty;
        }

        /// <summary>
        /// The length test runs before trimming, so a whitespace-only value yields just a newline
        /// when useCR is true.
        /// </summary>
        private static string GetElement(ArrayList list, ContactField field, string val, bool useCR) {
            if (list.Contains(field) && (val != null) && (val.Length > 0)) {
                return val.Trim() + (useCR ? Environment.NewLine : "");
            } else return  "";
        }
        #endregion method GetElement
//////////////////////////////////////////////////////////////////////
        #region method NumericalOnly
        public static string NumericalOnly(string orig) {
            StringBuilder b = new StringBuilder();

            foreach (char c in orig) {
                // char.IsDigit also accepts non-ASCII Unicode decimal digits, not only 0-9.
                if (char.IsDigit(c)) b.Append(c);
            }
            return b.ToString();
        }
        #endregion method NumericalOnly
//////////////////////////////////////////////////////////////////////
        #region method FormatPhone
        public static string FormatPhone(string orig) {
            // An empty input returns "" at once; a null input throws on the Length access.
            if (orig.Length == 0) return "";

            char[] splChar = {'-', ')', '('};
            ArrayList splChars = new ArrayList(splChar);

            // The last character is saved before the digits are stripped, so a trailing '-', ')'
            // or '(' in partial input can be re-appended at the end.
            char finalChar = orig[orig.Length - 1];

            string phNum = "";
            // Eleven digits are allowed only when the raw text itself starts with '1'. A prefix
            // such as "(1" keeps the ten-digit limit.
            int ignoreinitial = ((orig.Length > 0) && (orig[0] == '1')) ? 11 : 10;

            foreach (char c in orig) {
                if (char.IsDigit(c)) phNum += c;
            }
            if (phNum.Length > ignoreinitial) phNum = phNum.Substring(0, ignoreinitial);

            // Example: "1-555-123-4567" gives the digits "15551234567", which stay at 11; the
            // leading 1 is dropped, leaving "5551234567".
            if ((phNum.Length > 0) && (phNum[0] == '1')) {
                phNum = phNum.Substring(1);
            }

            string formattedStr = (phNum.Length > 0) ? "(" : "";
            for (int i = 0; i < phNum.Length; i++) {
                char c = phNum[i];
                // Separators are added only when more digits follow. "5551234567" becomes "(555)
                // 123-4567", "555" becomes "(555" and "5551" becomes "(555) 1".
                if ((i == 2) && (phNum.Length > 3)) formattedStr += c + ") ";
                else if ((i == 5) && (phNum.Length > 6)) formattedStr += c + "-";
                else formattedStr += c;
            }

            // Example: "555-" gives "(555" and then "(555-".
            if (splChars.Contains(finalChar)) formattedStr += finalChar; 
            return formattedStr;
        }
        #endregion method  FormatPhone

//////////////////////////////////////////////////////////////////////

        #region method b_FormatPickupDateTime
        public static void b_FormatPickupDateTime(object sender, ConvertEventArgs e) {
            if (e != null) {
                DateTime dt;
                // Values that are not DateTime, such as DBNull, fall back to MinValue and
                // therefore format as an empty string.
                if ((e.Value is DateTime)) dt = (DateTime) e.Value;
                else dt = DateTime.MinValue;
                e.Value = FormatPickupDateTime(dt);
            }
        }
        #endregion method b_FormatPickupDateTime
//////////////////////////////////////////////////////////////////////
        public static void b_FormatPrice(object sender, ConvertEventArgs e) {
            // The unboxing cast needs a boxed decimal; a boxed int or double throws
            // InvalidCastException.
            decimal val = (decimal) e.Value;
            e.Value =  FormatPrice(val);
        }

        public static string FormatSubordinatePrice(decimal val) {
            // Three sections cover positive, zero and negative values. Zero shows "TBD", and
            // negatives show no minus sign: 1234.5 gives "1,234.50" and -5 gives "5.00".
            return val.ToString("#,###,##0.00;TBD;#,###,##0.00");
        }

        public static string FormatPrice(decimal val) {
            // Same sections with a dollar sign: 0 gives "TBD" and -12.5 gives "$12.50".
            return val.ToString("$#,###,##0.00;TBD;$#,###,##0.00");
        }
//////////////////////////////////////////////////////////////////////
        public static void b_FormatDiscountPrice(object sender, ConvertEventArgs e) {
            decimal val = (decimal) e.Value;
            e.Value = FormatDiscountPrice(val);
        }
        public static string FormatDiscountPrice(decimal val) {
            // Two sections: positives and zero use the first, negatives the second. Every result
            // is in parentheses without a minus sign: 10 gives "($10.00)", -10 gives "($10.00)"
            // and 0 gives "($0.00)".
            return (val.ToString("($#,###,##0.00);($#,###,##0.00)"));
        }
//////////////////////////////////////////////////////////////////////
//////////////// Screen Real Estate Management ///////////////////////
//////////////////////////////////////////////////////////////////////
        #region method VerifyScreenRealEstate
        public static void VerifyScreenRealEstate(Form window) {
            // Edges are compared with the working area's Width and Height, not its Right and
            // Bottom. The form is moved first and shrunk only if it still overflows. Example:
            // width 1024, Left 600 and Width 600 move to Left 0; Width 1200 is also cut to 1024.
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            if ((window.Left + window.Width) > workingArea.Width) {
                window.Left = 0;
            }
            if ((window.Left + window.Width) > workingArea.Width) {
                window.Width = workingArea.Width;
            }
            if ((window.Top + window.Height) > workingArea.Height) {
                window.Top = 0;
            }
            if ((window.Top + window.Height) > workingArea.Height) {
                window.Height = workingArea.Height;
            }
        }
        #endregion method VerifyScreenRealEstate

        
		#region CreatePickupHourList
		/// <summary>
		/// This method is responsile to create a list of days and 
		/// specific hours from FirstHour (which will be a configurable
		/// setting) to LastHour setting
		/// </summary>
		public static IList CreatePickupHourList()
		{
			int firstHour = (int) AppSettings.GetIntegerAppSetting("PickupHourFirst", (long)7);
			// With 7 and 6, the last hour is below the first, so CreateHourList wraps: 7 to 23,
			// then 0 to 6, 24 items.
			int lastHour = (int) AppSettings.GetIntegerAppSetting("PickupHourLast", (long)6);
            return CreateHourList(firstHour, lastHour);
		}
		#endregion   CreatePickupHourList

		#region CreateHourList
        public static IList CreateHourList(int firstHour, int lastHour) {
            // Both bounds must be 0-23; the exception receives the offending parameter's name.
            if (firstHour < 0 || firstHour > 23) {
                throw new HourOutOfRangeExcep("firstHour");
            }
            if (lastHour < 0 || lastHour > 23) {
                throw new HourOutOfRangeExcep("lastHour");
            }
            ArrayList l_list;
            // If lastHour < firsthour, then it means the 
            // last hour went into the next day
            int endHr = (lastHour < firstHour) ? (lastHour + 24) : lastHour;
            // Example: first 7 and last 6 give endHr 30 and 24 items; equal hours give one item.
            int itemsCnt = endHr - firstHour + 1;
            if (itemsCnt >=  1 ) { 
				l_list = new ArrayList(itemsCnt);
                int actualHour;		
                for(int currHr = firstHour; currHr <= endHr; currHr++) {

                    // incase we are starting on one day and 
                    // ending on the next one, the hour needs to be converted
                    // to a 24 hour clock again
                    actualHour = (currHr <= 23) ? currHr : (currHr - 24);
                    l_list.Add(new HourItem(actualHour));
                }

            }
            else {
                l_list = new ArrayList(0);
            }
            return l_list;
        }  // end CreateHourList
		#endregion CreateHourList
    }
}
