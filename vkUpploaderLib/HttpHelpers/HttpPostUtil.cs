using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace vkUpploaderLib.HttpHelpers
{
	/// <summary>
	/// Posts a file as multipart/form-data, the form the upload server takes.
	/// </summary>
	public static class HttpPostUtil
	{
		/// <summary>
		/// Sends the form fields (when fields is not null) and the file under paramName with the
		/// given content type; returns the body of the reply.
		/// </summary>
		public static string HttpUploadFile(string url, string file, string paramName, string contentType, NameValueCollection fields)
		{
			string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
			byte[] boundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.ContentType = "multipart/form-data; boundary=" + boundary;
			request.Method = "POST";

			using (Stream stream = request.GetRequestStream())
			{
				if (fields != null)
				{
					foreach (string key in fields.Keys)
					{
						stream.Write(boundaryBytes, 0, boundaryBytes.Length);
						byte[] field = Encoding.UTF8.GetBytes(string.Format(
							"Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}", key, fields[key]));
						stream.Write(field, 0, field.Length);
					}
				}

				stream.Write(boundaryBytes, 0, boundaryBytes.Length);
				byte[] header = Encoding.UTF8.GetBytes(string.Format(
					"Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n",
					paramName, Path.GetFileName(file), contentType));
				stream.Write(header, 0, header.Length);

				byte[] content = File.ReadAllBytes(file);
				stream.Write(content, 0, content.Length);

				byte[] trailer = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
				stream.Write(trailer, 0, trailer.Length);
			}

			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				return reader.ReadToEnd();
		}
	}
}
