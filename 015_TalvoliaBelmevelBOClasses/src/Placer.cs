using System;
using System.IO;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Places an order in the background: uploads each content's encrypted file, then submits the
	/// order that names the uploaded files. UploadStatusChanged reports the share done, and at the
	/// end 100 or the exception that stopped the placing.
	/// </summary>
	public class Placer
	{
		private delegate void PlaceDelegate(IOrder order, IApplication application);

		public event UploadStatusEventHandler UploadStatusChanged;

		public Placer()
		{
		}

		public void PlaceOrder(IOrder order, IApplication application)
		{
			if (order == null)
				throw new ArgumentNullException("order");

			PlaceDelegate place = new PlaceDelegate(BeginPlace);
			place.BeginInvoke(order, application, new AsyncCallback(PlaceCompleted), place);
		}

		private void BeginPlace(IOrder order, IApplication application)
		{
			int fileCount = 0;
			foreach (IDocument document in order.Documents)
				fileCount += document.Content.Count;

			FileUploadAgent uploader = new FileUploadAgent();
			int uploaded = 0;
			foreach (IDocument document in order.Documents)
			{
				foreach (Content content in document.Content)
				{
					string encryptedFile = content.EncryptedFileLocation;
					using (Stream fileStream = System.IO.File.OpenRead(encryptedFile))
					{
						content.ServerPath = uploader.UploadFile(encryptedFile, fileStream);
					}
					uploaded++;
					// The submit that follows counts as one more step.
					OnUploadStatusChanged(null, 100.0 * uploaded / (fileCount + 1));
				}
			}

			WebServiceAgent agent = new WebServiceAgent();
			agent.SubmitOrder(order, application);
		}

		private void PlaceCompleted(IAsyncResult result)
		{
			PlaceDelegate place = (PlaceDelegate)result.AsyncState;
			try
			{
				place.EndInvoke(result);
				OnUploadStatusChanged(null, 100);
			}
			catch (Exception ex)
			{
				OnUploadStatusChanged(ex, 0);
			}
		}

		private void OnUploadStatusChanged(Exception exception, double percentComplete)
		{
			if (UploadStatusChanged != null)
			{
				UploadStatusEventArgs args = new UploadStatusEventArgs();
				args.Exception = exception;
				args.PercentComplete = percentComplete;
				UploadStatusChanged(this, args);
			}
		}
	}
}
