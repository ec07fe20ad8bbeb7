// Stand-in for the VK photo API and its sign-in, for running and testing the program on a machine
// that cannot reach the real service. Not the real API: a small HttpListener server on 127.0.0.1
// with one user, the groups named at its start and its state in memory, serving only the calls
// that the program makes.
// Usage: VkApiStub.exe <port> [<user id> [<group name> ...]]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace VkApiStub
{
	public class ApiStub
	{
		private class StubAlbum
		{
			public string Id, OwnerId, Title;
			public List<string> PhotoIds = new List<string>();
		}

		private class StubPhoto
		{
			public string Id, AlbumId, Hash;
			public byte[] Bytes;
		}

		private readonly HttpListener _listener = new HttpListener();
		private readonly string _userId;
		private readonly Dictionary<string, string> _groups = new Dictionary<string, string>();
		private readonly HashSet<string> _tokens = new HashSet<string>();
		private readonly Dictionary<string, StubAlbum> _albums = new Dictionary<string, StubAlbum>();
		private readonly Dictionary<string, StubPhoto> _uploads = new Dictionary<string, StubPhoto>();
		private readonly Dictionary<string, StubPhoto> _photos = new Dictionary<string, StubPhoto>();
		private readonly Random _random = new Random();
		private int _nextId = 1;

		public ApiStub(int port, string userId, IEnumerable<string> groupNames)
		{
			Address = "http://127.0.0.1:" + port;
			_userId = userId;
			foreach (string name in groupNames)
				_groups.Add(NewId(), name);
			_listener.Prefixes.Add(Address + "/");
		}

		public string Address { get; private set; }

		public static void Main(string[] args)
		{
			ApiStub stub = new ApiStub(int.Parse(args[0]), args.Length > 1 ? args[1] : "1", args.Skip(2));
			stub.Start();
			Console.WriteLine("VK API stand-in on " + stub.Address);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			_listener.Start();
			new Thread(() =>
			{
				while (_listener.IsListening)
				{
					HttpListenerContext context;
					try { context = _listener.GetContext(); }
					catch (HttpListenerException) { return; }
					catch (ObjectDisposedException) { return; }
					Handle(context);
				}
			}) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			_listener.Close();
		}

		private string NewId()
		{
			return (_nextId++).ToString();
		}

		private string NewSecret()
		{
			byte[] bytes = new byte[16];
			_random.NextBytes(bytes);
			return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
		}

		private void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			HttpListenerResponse response = context.Response;
			string path = request.Url.AbsolutePath;
			try
			{
				if (path == "/oauth/authorize")
					Authorize(request, response);
				else if (path == "/blank.html")
					Write(response, "text/html", Encoding.UTF8.GetBytes("<html></html>"));
				else if (path.StartsWith("/method/") && path.EndsWith(".xml"))
					Write(response, "text/xml", Encoding.UTF8.GetBytes(CallMethod(path.Substring(8, path.Length - 12), request).ToString()));
				else if (path == "/upload" && request.HttpMethod == "POST")
					Write(response, "application/json", Encoding.UTF8.GetBytes(Upload(request)));
				else if (path.StartsWith("/photos/") && _photos.ContainsKey(Path.GetFileNameWithoutExtension(path)))
					Write(response, "image/jpeg", _photos[Path.GetFileNameWithoutExtension(path)].Bytes);
				else
					response.StatusCode = 404;
			}
			catch (ArgumentException ex)
			{
				response.StatusCode = 400;
				Write(response, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
			}
			response.Close();
		}

		private static void Write(HttpListenerResponse response, string contentType, byte[] body)
		{
			response.ContentType = contentType;
			response.OutputStream.Write(body, 0, body.Length);
		}

		/// <summary>
		/// Grants every request: the redirect carries a new token in the fragment.
		/// </summary>
		private void Authorize(HttpListenerRequest request, HttpListenerResponse response)
		{
			string redirectUri = request.QueryString["redirect_uri"];
			if (string.IsNullOrEmpty(redirectUri) || request.QueryString["response_type"] != "token")
				throw new ArgumentException("redirect_uri and response_type=token are required");
			string token = NewSecret();
			_tokens.Add(token);
			// expires_in says 86400, but the token stays in _tokens until the listener stops;
			// unlike the real service, this stub never expires a token.
			response.Redirect(string.Format("{0}#access_token={1}&expires_in=86400&user_id={2}", redirectUri, token, _userId));
		}

		private static XElement Error(int code, string message)
		{
			return new XElement("error", new XElement("error_code", code), new XElement("error_msg", message));
		}

		private XElement CallMethod(string method, HttpListenerRequest request)
		{
			var query = request.QueryString;
			if (!_tokens.Contains(query["access_token"] ?? ""))
				return Error(5, "User authorization failed: invalid access_token.");
			try
			{
				switch (method)
				{
					case "photos.getAlbums":
						string ownerId = OwnerId(query["gid"]);
						return new XElement("response", new XAttribute("list", "true"),
							_albums.Values.Where(a => a.OwnerId == ownerId).Select(AlbumXml));
					case "photos.createAlbum":
						return CreateAlbum(query);
					case "photos.getUploadServer":
						StubAlbum album = FindAlbum(query["aid"], query["gid"]);
						return new XElement("response",
							new XElement("upload_url", Address + "/upload?aid=" + album.Id),
							new XElement("aid", album.Id), new XElement("mid", _userId));
					case "photos.save":
						return SavePhoto(query);
					case "photos.get":
						StubAlbum photoAlbum = FindAlbum(query["aid"], query["gid"]);
						string[] pids = Required(query, "pids").Split(',');
						return new XElement("response", new XAttribute("list", "true"),
							photoAlbum.PhotoIds.Where(pids.Contains).Select(pid => PhotoXml(_photos[pid])));
					case "groups.get":
						if (query["extended"] != "1")
							throw new ArgumentException("extended");
						return new XElement("response", new XAttribute("list", "true"),
							new XElement("count", _groups.Count),
							_groups.Select(g => new XElement("group", new XElement("gid", g.Key), new XElement("name", g.Value))));
					default:
						return Error(3, "Unknown method passed.");
				}
			}
			catch (ArgumentException ex)
			{
				return Error(100, "One of the parameters specified was missing or invalid: " + ex.Message);
			}
		}

		private static string Required(NameValueCollection query, string name)
		{
			string value = query[name];
			if (string.IsNullOrEmpty(value))
				throw new ArgumentException(name + " is missing");
			return value;
		}

		/// <summary>
		/// The user's id for the own page, or the group's id negated, as the API gives owner_id.
		/// </summary>
		private string OwnerId(string groupId)
		{
			if (groupId == null)
				return _userId;
			if (!_groups.ContainsKey(groupId))
				throw new ArgumentException("gid");
			return "-" + groupId;
		}

		private StubAlbum FindAlbum(string albumId, string groupId)
		{
			StubAlbum album;
			if (albumId == null || !_albums.TryGetValue(albumId, out album) || album.OwnerId != OwnerId(groupId))
				throw new ArgumentException("aid");
			return album;
		}

		private XElement CreateAlbum(NameValueCollection query)
		{
			string title = Required(query, "title");
			int privacy, commentPrivacy;
			// privacy and comment_privacy are range-checked and then dropped, so albums here carry
			// no privacy settings, unlike the real API, which keeps them on the album.
			if (!int.TryParse(query["privacy"] ?? "0", out privacy) || privacy < 0 || privacy > 3)
				throw new ArgumentException("privacy");
			if (!int.TryParse(query["comment_privacy"] ?? "0", out commentPrivacy) || commentPrivacy < 0 || commentPrivacy > 3)
				throw new ArgumentException("comment_privacy");
			StubAlbum album = new StubAlbum { Id = NewId(), OwnerId = OwnerId(query["gid"]), Title = title };
			_albums.Add(album.Id, album);
			return new XElement("response", AlbumXml(album));
		}

		private XElement AlbumXml(StubAlbum album)
		{
			return new XElement("album",
				new XElement("aid", album.Id),
				new XElement("thumb_id", album.PhotoIds.FirstOrDefault() ?? "0"),
				new XElement("owner_id", album.OwnerId),
				new XElement("title", album.Title),
				new XElement("size", album.PhotoIds.Count));
		}

		private XElement PhotoXml(StubPhoto photo)
		{
			// All three size links point at the same stored bytes, unlike the real service, whose
			// src, src_big and src_small are different sizes of the photo.
			string src = Address + "/photos/" + photo.Id + ".jpg";
			return new XElement("photo",
				new XElement("pid", photo.Id),
				new XElement("aid", photo.AlbumId),
				new XElement("owner_id", _albums[photo.AlbumId].OwnerId),
				new XElement("src", src),
				new XElement("src_big", src),
				new XElement("src_small", src));
		}

		/// <summary>
		/// Keeps the file posted under file1 and answers the fields that photos.save takes back.
		/// </summary>
		private string Upload(HttpListenerRequest request)
		{
			StubAlbum album;
			if (request.QueryString["aid"] == null || !_albums.TryGetValue(request.QueryString["aid"], out album))
				throw new ArgumentException("aid");
			byte[] file = ReadFilePart(request, "file1");
			StubPhoto upload = new StubPhoto { Id = NewId(), AlbumId = album.Id, Bytes = file, Hash = NewSecret() };
			_uploads.Add(upload.Id, upload);
			return string.Format("{{\"server\": \"{0}\", \"photos_list\": \"{1}\", \"aid\": \"{2}\", \"hash\": \"{3}\"}}",
				1, upload.Id, album.Id, upload.Hash);
		}

		private static byte[] ReadFilePart(HttpListenerRequest request, string name)
		{
			string contentType = request.ContentType ?? "";
			int boundaryAt = contentType.IndexOf("boundary=");
			if (!contentType.StartsWith("multipart/form-data") || boundaryAt < 0)
				throw new ArgumentException("multipart/form-data expected");
			MemoryStream body = new MemoryStream();
			request.InputStream.CopyTo(body);
			// Latin-1 maps every byte to one character, so the file's bytes survive the split.
			Encoding latin1 = Encoding.GetEncoding(28591);
			string boundary = "--" + contentType.Substring(boundaryAt + 9);
			foreach (string part in latin1.GetString(body.ToArray()).Split(new[] { boundary }, StringSplitOptions.None))
			{
				int headerEnd = part.IndexOf("\r\n\r\n");
				if (headerEnd < 0 || !part.Substring(0, headerEnd).Contains("name=\"" + name + "\""))
					continue;
				string data = part.Substring(headerEnd + 4);
				return latin1.GetBytes(data.Substring(0, data.Length - 2));
			}
			throw new ArgumentException(name + " is missing");
		}

		/// <summary>
		/// Adds the uploaded file to the album when server, photos_list, aid and hash are the ones
		/// that the upload returned.
		/// </summary>
		private XElement SavePhoto(NameValueCollection query)
		{
			string uploadId = Required(query, "photos_list");
			StubPhoto photo;
			if (Required(query, "server") != "1" || !_uploads.TryGetValue(uploadId, out photo)
				|| photo.Hash != Required(query, "hash"))
				throw new ArgumentException("server, photos_list or hash");
			StubAlbum album = FindAlbum(query["aid"], query["gid"]);
			if (album.Id != photo.AlbumId)
				throw new ArgumentException("aid");
			_uploads.Remove(uploadId);
			_photos.Add(photo.Id, photo);
			album.PhotoIds.Add(photo.Id);
			return new XElement("response", new XAttribute("list", "true"), PhotoXml(photo));
		}
	}
}
