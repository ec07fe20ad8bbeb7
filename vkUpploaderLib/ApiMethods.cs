/*
 * Names of the API methods that ApiHelper.ExcecuteMethod puts into the request path, followed by
 * ".xml" to get an XML reply.
 */
using System;

namespace vkUpploaderLib
{
	public static class ApiMethods
	{
		public static string GetAlbums = "photos.getAlbums";

		public static string CreateAlbum = "photos.createAlbum";

		public static string GetUploadServer = "photos.getUploadServer";

		
		public static string PhotosSave = "photos.save";

		public static string GetPhotoById = "photos.get";

		public static string GetGroups = "groups.get";

		[Obsolete]
		public static string GetWallUploadServer = "photos.getWallUploadServer";
	}
}
