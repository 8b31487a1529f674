/*
 * Uploads a file to the configured upload URL and returns the name the server assigns, parsed from
 * an XML reply. UploadFile1 writes a multipart POST body by hand: a file part, a "systemId" part,
 * then a closing delimiter. It then waits for the response in a polling loop that keeps Windows
 * Forms messages flowing until the request completes or the timeout passes. UploadFile instead
 * gives WebClient a file path to send. Both parse the reply into UploadResponse and its File,
 * returning File.easName when hasErrors is false and throwing FileUploadException otherwise.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.ServiceAgents.Configuration;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.ServiceAgents
{
	public class FileUploadAgent
	{
		/// <summary>
		/// Builds the request body by hand over HttpWebRequest and returns the server-assigned
		/// name. The caller's stream is read from its start and closed before the method returns,
		/// and every failure is traced and rethrown.
		/// </summary>
		public string UploadFile1(string fileName, System.IO.Stream fileStream)
		{
			try
			{
				string Response = null;
				string easFileName=null;
				ASCIIEncoding encoding = new ASCIIEncoding();
						
				MemoryStream ms = new MemoryStream();
						
				byte[] postHeaderBytes = null;
				Stream request = null;
				Stream response = null;
						
				HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(ConfigurationSettings.FileUploadUrl);
				httpRequest.Proxy = ServiceAgentProxy.GetProxy(ConfigurationSettings.FileUploadUrl);
						
				// The same configured boundary value is written here and as the delimiter of each
				// body part, so the header and the body stay matched.
				httpRequest.ContentType="multipart/form-data; boundary = " + ConfigurationSettings.FileUploadContentBoundary;

				
				httpRequest.UserAgent="BRARANO client";
				httpRequest.Headers.Set("Accept-Language", "en-us");
				httpRequest.Headers.Set("Accept-Encoding", "gzip, deflate");
				httpRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
				httpRequest.Accept="image/gif, image/x-xbitmap, image / jpeg, image / pjpeg, application / vnd.ms - excel, application / msword, application / vnd.ms - powerpoint, application / pdf, application / x - comet,*/ * ";
				httpRequest.Headers.Set("CACHE-CONTROL", "no-cache");
				httpRequest.KeepAlive=true;
				// This is five minutes in milliseconds. Timeout does not govern BeginGetResponse,
				// so the value is reused below as the deadline for the polled asynchronous wait.
				httpRequest.Timeout=300000;
				httpRequest.Method="POST";
				
				try
				{
					request = httpRequest.GetRequestStream();	
				}
				catch(WebException we)
				{
					
					// Wrapping the failure lets the outer catch log just this exception's message,
					// which already names the web status.
					throw new FileUploadResponseException(we);
				}

				// These are the headers of the file part; the empty line after Content-Type ends
				// them, and fileName is written into the header exactly as given.
				postHeaderBytes = encoding.GetBytes(ConfigurationSettings.FileUploadContentBoundary + "\r\n" + 
					"Content-Disposition: form-data; name=\"uploadFile\"; " +
					"filename=\"" + fileName + "\"" + "\r\n" +
					"Content-Type: text/plain\r\n\r\n");				    

				request.Write(postHeaderBytes, 0, postHeaderBytes.Length);
							
				byte [] buffer = new byte[ConfigurationSettings.FileBufferSize];
				int bytesRead = -1;
				int totalBytesRead = 0;

				// Rewinds so the whole stream is sent even if it was read before; the stream must
				// support seeking.
				fileStream.Seek(0, System.IO.SeekOrigin.Begin); 
				bytesRead = fileStream.Read(buffer, 0, ConfigurationSettings.FileBufferSize);
							
				// Read returns 0 only at end of stream, so this copies the file in chunks of at
				// most FileBufferSize bytes.
				while (bytesRead != 0)
				{
					totalBytesRead += bytesRead;
					request.Write(buffer, 0, bytesRead);
					bytesRead = fileStream.Read(buffer, 0, ConfigurationSettings.FileBufferSize);
				}
							
				// The caller's stream is closed here, so the caller cannot read it again after the
				// upload.
				fileStream.Close();

				postHeaderBytes = encoding.GetBytes("\r\n" + ConfigurationSettings.FileUploadContentBoundary + "\r\n" + 
					"Content-Disposition: form-data; name=\"systemId\"" + "\r\n\r\n" +
					"2" + "\r\n"); // "2" CAS

				request.Write(postHeaderBytes, 0, postHeaderBytes.Length);

				// The delimiter followed by "--" closes the multipart body.
				postHeaderBytes = encoding.GetBytes("\r\n" + ConfigurationSettings.FileUploadContentBoundary + "--\r\n");
            
				request.Write(postHeaderBytes, 0, postHeaderBytes.Length);
				// Closing the request stream finishes the body before the response is requested.
				request.Close();
				IAsyncResult ar = null;
				// Polls instead of blocking, and calls Application.DoEvents so a Windows Forms
				// thread keeps handling messages while it waits.
				ar = httpRequest.BeginGetResponse(null, null);
				DateTime responseDeadline = DateTime.Now.AddMilliseconds(httpRequest.Timeout);
				while (!ar.IsCompleted)
				{
					if (DateTime.Now > responseDeadline)
					{
						// After Abort, EndGetResponse throws a WebException, which reaches the
						// outer catch.
						httpRequest.Abort();
						break;
					}
					Application.DoEvents();
				}
							
				HttpWebResponse webResponse = (HttpWebResponse)httpRequest.EndGetResponse(ar);
				response = webResponse.GetResponseStream();
							 
				char[] readBuffer = new char[ConfigurationSettings.FileBufferSize];
							
				StreamReader readStream = new StreamReader(response, encoding);

				// Response starts null and grows by concatenation. An empty body leaves it null,
				// so the StringReader below throws and the failure surfaces as
				// FileUploadException.
				int count = readStream.Read(readBuffer, 0, ConfigurationSettings.FileBufferSize);
							
				while (count != 0)
				{
					Response += new string(readBuffer, 0, count);
					count = readStream.Read(readBuffer, 0, ConfigurationSettings.FileBufferSize);
				}
               				       
				webResponse.Close();
				response.Close();
				readStream.Close();

                UploadResponse uploadResponse = null;
               
				try
				{
					// Obtain an XmlSerializer for use in serialization/deserialization
					XmlSerializer serializer = new XmlSerializer(typeof(UploadResponse));
					StringReader responseReader = new StringReader(Response);

					// Deserialize the XML into an UploadResponse object
					uploadResponse = (UploadResponse)serializer.Deserialize(responseReader);
				}
				catch(Exception badResponse)
				{
					throw new FileUploadException(badResponse);
				}

				// A server-reported error raises FileUploadException without the server's
				// errorMessage, unlike UploadFile.
				if(!uploadResponse.hasErrors)
				{
					easFileName = uploadResponse.File.easName;
				}
				else
				{
					throw new FileUploadException();
				}
			
				return easFileName;
			}
			catch(Exception send)
			{
				// FileUploadResponseException messages already describe the failure, so only other
				// exceptions are logged with their type name prefixed.
				if(send is FileUploadResponseException)
				{
					System.Diagnostics.Trace.WriteLine(send.Message);
				}
				else
				{
					System.Diagnostics.Trace.WriteLine("File upload exception:  " + send.GetType().FullName + " - " + send.Message);
				}

				throw send;
			}
		}


		
		
		/// <summary>
		/// Lets WebClient read the file at path fileName and POST it as multipart form data. The
		/// reply is decoded as ASCII and parsed the same way as in UploadFile1.
		/// </summary>
		public string UploadFile(string fileName, System.IO.Stream fileStream)
		{
				string Response = null;
				string easFileName = null;

				WebClient client = new WebClient();

				byte[] responseData = client.UploadFile(
					ConfigurationSettings.FileUploadUrl, "POST", fileName); // USE POST
           
				Response = System.Text.Encoding.ASCII.GetString(responseData);
            
                UploadResponse uploadResponse = null;
               
				try
				{
					// Obtain an XmlSerializer for use in serialization/deserialization
					XmlSerializer serializer = new XmlSerializer(typeof(UploadResponse));
					StringReader responseReader = new StringReader(Response);

					// Deserialize the XML into an UploadResponse object
					uploadResponse = (UploadResponse)serializer.Deserialize(responseReader);
				}
				catch(Exception badResponse)
				{
					throw new FileUploadException(badResponse);
				}

				if(!uploadResponse.hasErrors)
				{
					easFileName = uploadResponse.File.easName;
				}
				else
				{
					throw new FileUploadException(uploadResponse.File.errorMessage);
				}

				return easFileName;
		}
	}

	#region File Helper Classes
	/// <summary>
	/// Holds the per-file result attributes in the reply's schema namespace. errorCodeSpecified
	/// follows XmlSerializer's Specified convention and is true only when the errorCode attribute
	/// was present.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.talvolia.com/BRADADEX_Schema", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/BRADADEX_Schema")]
	public class File {
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string originalName;

		[System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
		public string easName;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public FileErrorCode errorCode;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool errorCodeSpecified;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string errorMessage;
	}
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvolia.com/BRADADEX_Schema")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.talvolia.com/BRADADEX_Schema", IsNullable=false)]
	public class UploadResponse {
		public File File;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool hasErrors;
	}

	public class FileUploadResponseException: System.ApplicationException
	{
		#region FileUploadResponseException Constructors
		/// <summary>
		/// The message is built from the inner exception before the base constructor runs.
		/// </summary>
		public FileUploadResponseException(Exception innerException): base(GetMessage(innerException), innerException)
		{
		}

		/// <summary>
		/// Used to rebuild the exception when it is deserialized.
		/// </summary>
		protected FileUploadResponseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context): base(info, context)
		{
		}
		#endregion

		#region Internal Methods

		/// <summary>
		/// For a WebException with status Timeout and message M, this returns "File-upload web
		/// request failed with a response status of 'Timeout':  M". TrustFailure gives the
		/// certificate text with no inner message, and null gives the base text ending in a period.
		/// </summary>
		private static string GetMessage(Exception innerException)
		{
			string message = "File-upload web request failed";

			// Refine message if an inner-exception was specified
			if(innerException != null)
			{
				bool appendInnerMessage = true;

				if(innerException is System.Net.WebException)
				{
					// Refine message further if we can parse information from a WebException
					System.Net.WebExceptionStatus status = ((System.Net.WebException)innerException).Status;

					if(status == System.Net.WebExceptionStatus.TrustFailure)
					{
						message += " due to an invalid server certificate.";
						appendInnerMessage = false;
					}
					else
					{
						message += " with a response status of '" + status.ToString() + "'";
					}
				}
				else
				{
					message += " with an exception of type '" + innerException.GetType().FullName + "'";
				}

				if(appendInnerMessage)
				{
					message += ":  " + innerException.Message;
				}
			}
			else
			{
				message += ".";
			}

			return message;
		}
		#endregion
	}
	#endregion
}
