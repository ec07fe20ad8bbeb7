/*
 * Wraps the photo and group methods of the VK API. Each public call builds a ParametersCollection
 * and sends it through ExcecuteMethod as an XML request carrying the user id and token held by
 * AuthHelper. It then checks the reply root with ThrowIfError and maps the XML to Album, Photo or
 * VkGroup objects. An upload takes three requests in order: GetUploadUrl asks for a server,
 * PostAndSave posts the file there and hands the server's reply to photos.save, and
 * GetPhotoDetails reads the saved photo back. AuthHelper.Auth must have succeeded first, since
 * every request reads its static Token and UserID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using vkUpploaderLib.Objects;
using vkUpploaderLib.HttpHelpers;
using vkUpploaderLib.Exceptions;
using vkUpploaderLib.Resourses;

namespace vkUpploaderLib
{
    public static class ApiHelper
    {
        #region Constants
        private const string BaseUrl = "http://api.vkontakte.ru/api.php";
        private const string ApiId = AuthHelper.AuthClientID;
        private const string Key = "YOUR_CLIENT_SECRET";//Client Secret
        #endregion
        #region Public Methods

        #region GetAlbums
        /// <summary>
        /// Same as GetAlbumsForUserOrGroup(null): the albums of the signed-in user's own page.
        /// </summary>
        public static List<Album> GetAlbums()
        {
			return GetAlbumsForUserOrGroup(null);
		}

		/// <summary>
		/// The albums of the user's own page when groupId is null or empty (a saved null reads
		/// back empty), else of that group's.
		/// </summary>
		public static List<Album> GetAlbumsForUserOrGroup(string groupId)
		{
			ParametersCollection parameters = new ParametersCollection();
			// Without gid the request lists the albums of the uid that ExcecuteMethod adds to
			// every request.
			if (!string.IsNullOrEmpty(groupId))
				parameters.Add("gid", groupId);
			XDocument xDoc = ExcecuteMethod(ApiMethods.GetAlbums, parameters);

            XElement root = xDoc.Root;

			// Must run before the loop, or the error_code and error_msg children of an error reply
			// would be read as albums.
			ThrowIfError(root);

            List<Album> retVal = new List<Album>();

            // Each child of the root is one album; an empty root gives an empty list.
            foreach (XElement item in root.Elements())
            {
                Album album = GetAlbum(item);

                retVal.Add(album);
            }

            return retVal;
        }

		/// <summary>
		/// The groups of the user, read by GroupsHelper.Parse.
		/// </summary>
		public static List<VkGroup> GetGroups()
		{
			ParametersCollection parameters = new ParametersCollection();
			parameters.Add("extended", "1");
			XDocument xDoc = ExcecuteMethod(ApiMethods.GetGroups, parameters);
			ThrowIfError(xDoc.Root);
			return GroupsHelper.Parse(xDoc.Root);
		}
	
		private static void ThrowIfError(XElement root)
		{
			// An error reply has the root element "error" holding error_code and error_msg; the
			// code is also passed on so VkException can map it to VkExceptionsEnum.
			if (root.Name == "error")
			{
				throw new VkException(
					string.Format(
						"{0}: {1}\n{2}: {3}",
						StringResources.Error,
						root.Element("error_code").Value,
						StringResources.ErrorDescription,
						root.Element("error_msg").Value),
						root.Element("error_code").Value
					);
			}
		}

		
        private static Album GetAlbum(XElement node)
        {
            Album album = new Album();

            // A missing title, aid or thumb_id element makes .Value throw a
            // NullReferenceException.
            album.Name = node.Element("title").Value;
            album.Id = node.Element("aid").Value;
            album.Thumb = node.Element("thumb_id").Value;

            int num;
            // A size that is not an integer leaves Count at its default instead of failing.
            if (int.TryParse(node.Element("size").Value, out num))
                album.Count = num;
            return album;
        }
        #endregion

        #region UploadImage
        /// <summary>
        /// Three steps in order: get an upload server for the album, post the file and save it,
        /// then fetch the saved photo's details. A null or empty targetId is the user's own page,
        /// else the id of a group.
        /// </summary>
        public static Photo UploadImage(string fileName, string albumId, string targetId)
        {
            string uploadUrl = GetUploadUrl(albumId, targetId);
           
            string photoId = PostAndSave(uploadUrl, fileName, targetId);
				
            return GetPhotoDetails(photoId, albumId, targetId);
        }

        private static Photo GetPhotoDetails(string photoId, string albumId, string groupId)
        {
			ParametersCollection parameters = new ParametersCollection();
			// uid or gid selects whose album aid is searched; pids holds the single photo id that
			// PostAndSave returned.
			if (string.IsNullOrEmpty(groupId))
				parameters.Add("uid",AuthHelper.UserID);
			else
				parameters.Add("gid", groupId);
			parameters.Add("aid",albumId);
			parameters.Add("pids", photoId);
			XDocument xDoc = ExcecuteMethod(ApiMethods.GetPhotoById,parameters);
			ThrowIfError(xDoc.Root);
			// Only the first photo element of the reply becomes a Photo.
			return new Photo(xDoc.Root.Element("photo"));
        }

		public static string GetOriginalUrl(string photoId, string albumId)
		{
			GetPhotoDetails(photoId,albumId,null);
			
			
			HrefExctractor extractor = new HrefExctractor(AuthHelper.UserID, photoId);
			return extractor.GetOriginalUrl(AuthHelper.UserID, photoId);
		}
      

		private static string PostAndSave(string url, string fileName, string groupId)
		{
			// The file is posted as form field file1 with content type image/jpeg whatever its
			// real type; the reply is the upload server's JSON text.
			string result = HttpPostUtil.HttpUploadFile(url, fileName,"file1", "image/jpeg", null);

			// The JSON fields become the parameters of photos.save; gid is added after them, so a
			// group upload is saved to the group's album.
			ParametersCollection parameters = ParseJsonString(result);
			if (!string.IsNullOrEmpty(groupId))
				parameters.Add("gid", groupId);
			XDocument xDoc = ExcecuteMethod(ApiMethods.PhotosSave, parameters);
			ThrowIfError(xDoc.Root); 
			// The id of the saved photo, read from the first photo element.
			return xDoc.Root.Element("photo").Element("pid").Value;
		}

		

		private static string GetUploadUrl(string albumId, string groupId)
		{
			ParametersCollection parameters = new ParametersCollection();
			parameters.Add("aid",albumId);
			if (!string.IsNullOrEmpty(groupId))
				parameters.Add("gid", groupId);
			// save_big is sent here and again to photos.save through ParseJsonString.
			parameters.Add("save_big","1");
			XDocument xDoc = ExcecuteMethod(ApiMethods.GetUploadServer,parameters);
			XElement root = xDoc.Root;
			ThrowIfError(root);
			return root.Element("upload_url").Value;
		}

		private static ParametersCollection ParseJsonString(string jsonString)
        {
			// The reply is cut at braces and at comma-space, so the fields must be separated by ",
			// " and come in the order server, photos_list, aid, hash.
			string[] fields =  jsonString.Split(new string[] { "{", "}", ", " }, StringSplitOptions.RemoveEmptyEntries);

			// Splitting on each run of quotes turns a field such as "hash": "abc" into "", "hash",
			// ": ", "abc", "", so index 3 is the value; a field whose value is unquoted, such as
			// "server": 123, gives only three parts and throws IndexOutOfRangeException.
			string server = Regex.Split(fields[0], "\"*\"")[3];
			string photoList = Regex.Split(fields[1], "\"*\"")[3];
			string albumId =Regex.Split(fields[2], "\"*\"")[3];
			string hash = Regex.Split(fields[3], "\"*\"")[3];

			ParametersCollection parameters = new ParametersCollection();
			parameters.Add("aid", albumId);
			parameters.Add("server", server);
			parameters.Add("photos_list", photoList);
			parameters.Add("hash", hash);
			parameters.Add("save_big", "1");

	        return parameters;
        }
        #endregion

		public static XDocument ExcecuteMethod(string method, ParametersCollection parameters = null)
        {
			// Example: for photos.get with aid=1&pids=2 the URL is
			// {ApiAddress}/method/photos.get.xml?uid={UserID}&access_token={Token}&aid=1&pids=2.
			// With no parameters it ends in "&".
			string urlPattern = "{0}/method/{1}.xml?uid={2}&access_token={3}&{4}";
			string url = string.Format(urlPattern, AuthHelper.ApiAddress, method, AuthHelper.UserID, AuthHelper.Token, parameters != null ? parameters.ToString() : string.Empty);
			// Disposing the client and the reader closes the response and frees its connection.
			using (WebClient client = new WebClient())
			using (StreamReader reader = new StreamReader(client.OpenRead(url)))
			{
				string result = reader.ReadToEnd();
				// The XML is returned without checking; callers run ThrowIfError on the root. A
				// reply that is not XML makes Parse throw XmlException.
				return XDocument.Parse(result);
			}
        }

        #region CreateAlbum
        /// <summary>
        /// The permission values are the keys in PermissionsDictionary; a null or empty groupId
        /// creates the album on the user's own page.
        /// </summary>
        public static Album CreateNewAlbum(int viewPermission, int commentPermission, string name, string groupId)
        {
			ParametersCollection parameters = new ParametersCollection();
			if (!string.IsNullOrEmpty(groupId))
				parameters.Add("gid", groupId);
			parameters.Add("title",name);
			// privacy and comment_privacy carry the integer keys of PermissionsDictionary; the
			// group lists there offer only 0.
			parameters.Add("privacy",viewPermission.ToString());
			parameters.Add("comment_privacy",commentPermission.ToString());
			XDocument xDoc = ExcecuteMethod(ApiMethods.CreateAlbum,parameters);
			XElement root = xDoc.Root;
			ThrowIfError(root);

			// The new album comes back as an album element with the same children GetAlbum reads
			// for GetAlbums.
			return GetAlbum(root.Element("album"));
        }
        #endregion
        #endregion
    }
}
