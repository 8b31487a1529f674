/*
 * Temporarily makes the configured printer the Windows default and later restores the previous
 * default, through winspool's GetDefaultPrinter and SetDefaultPrinter. The constructor captures
 * both names, so SwitchToTalvoliaDriver and ReturnToDefaultDriver must be called on the same
 * instance, in that order. After each successful change, a WM_SETTINGCHANGE broadcast tells
 * running windows that a system setting changed.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.MCS.Components;

namespace Belmevel.Office
{
	public class PrinterControl
	{
		#region Private Fields
		private string _DefaultPrinterName;
		private string _BelmevelPrinterDriverName;
		#endregion Private Fields

		#region Win32
		class Win32
		{
			/// <summary>
			/// Passing 0xffff as the window handle sends the message to every top-level window.
			/// </summary>
			public const uint HWND_BROADCAST = 0xffff;
			public const uint WM_SETTINGCHANGE = 26;	//0x001A

			// Retrieves the name of the default printer for the local computer.
			[DllImport ("winspool.drv", CharSet = CharSet.Auto)]
			public static extern bool GetDefaultPrinter(
				System.Text.StringBuilder buffer,
				ref int bufSize);

			[DllImport ("winspool.drv", CharSet = CharSet.Auto)]
			public static extern bool SetDefaultPrinter(string printerName);


			// See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/win32/win32/broadcasting_system_messages.asp
			[DllImport ("user32.dll")]
			public static extern bool SendNotifyMessage(uint hWnd,
				uint message,
				int param1,
				int param2);

		}
		#endregion Win32

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public PrinterControl()
		{
			IntegrationConfiguration integrationConfiguration = new IntegrationConfiguration();
			this._BelmevelPrinterDriverName = integrationConfiguration.BelmevelPrinterDriverName;
			// Buffer of 255 characters, filled up to the terminating null.
			int bufferSize = 255;
			this._DefaultPrinterName = new string('\0', bufferSize);
			try
			{
				System.Text.StringBuilder buffer = new System.Text.StringBuilder(bufferSize);
				PrinterControl.Win32.GetDefaultPrinter(buffer, 
															ref bufferSize);
				this._DefaultPrinterName = buffer.ToString();
			}
			catch (Exception e)
			{
				MCSDebug.WriteError("Error: {0}", e.Message);
			}
		}	//	end of Constructor

		#endregion Constructor

		#region Public Methods	
	
		/// <summary>
		/// Reports success without changing anything when the default already equals the configured
		/// printer, and ReturnToDefaultDriver applies the same check. After a successful change, it
		/// broadcasts WM_SETTINGCHANGE and waits one second before returning, so the caller's print
		/// comes after the broadcast has had time to be handled.
		/// </summary>
		public bool SwitchToTalvoliaDriver()
		{
			if (this._DefaultPrinterName == this._BelmevelPrinterDriverName)
				return true;
			bool driverSet = PrinterControl.Win32.SetDefaultPrinter(this._BelmevelPrinterDriverName);
			if (driverSet)
			{
				PrinterControl.Win32.SendNotifyMessage(Win32.HWND_BROADCAST, Win32.WM_SETTINGCHANGE, 0, 0);
				Thread.Sleep(1000);
			}
			return driverSet;
		}	//	end of SwitchToTalvoliaDriver() method

		/// <summary>
		/// Mirrors the switch using the captured default name and the same equality shortcut, but
		/// without the one-second wait. If SetDefaultPrinter fails, it returns false and the
		/// configured printer stays the default.
		/// </summary>
		public bool ReturnToDefaultDriver()
		{ 
			if (this._DefaultPrinterName==this._BelmevelPrinterDriverName)
				return true;
			bool driverSet = PrinterControl.Win32.SetDefaultPrinter(this._DefaultPrinterName);
			if (driverSet)
				PrinterControl.Win32.SendNotifyMessage(Win32.HWND_BROADCAST, Win32.WM_SETTINGCHANGE, 0, 0);
			return driverSet;
		}	//	end of ReturnToDefaultDriver() method

		#endregion Public Methods

		#region Public Properties

		public string DefaultPrinterDriver
		{
			get {return this._DefaultPrinterName;}
		}	//	end of DefaultPrinterDriver Property

		public string BelmevelPrinterDriver
		{
			get {return this._BelmevelPrinterDriverName;}
		}	//	end of BelmevelPrinterDriver Property

		#endregion Public Properties
	}
}
