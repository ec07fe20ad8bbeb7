/*
 * Privacy choices offered for new albums, as pairs of the integer sent to the API and its
 * localized label; the user lists hold four levels, 0 to 3, and the group lists hold only 0.
 */
using System.Collections.Generic;
using vkUpploaderLib.Resourses;

namespace vkUpploaderLib
{
	public static class PermissionsDictionary
	{
		public static IList<KeyValuePair<int, string>> PermissionsView = new List<KeyValuePair<int, string>>()
		{
			new KeyValuePair<int,string>(0,StringResources.Everyone),
			new KeyValuePair<int,string>(1,StringResources.FriendsOnly),
			new KeyValuePair<int,string>(2,StringResources.FriendsAndFriends),
			new KeyValuePair<int,string>(3,StringResources.OnlyI),
		
		};

		/// <summary>
		/// A separate list holding the same pairs, so changing one list leaves the other as it is.
		/// </summary>
		public static IList<KeyValuePair<int, string>> PermissionsComment = new List<KeyValuePair<int, string>>(PermissionsView);

		/// <summary>
		/// A group's album takes one privacy level: everyone.
		/// </summary>
		public static IList<KeyValuePair<int, string>> PermissionsGroupView = new List<KeyValuePair<int, string>>()
		{
			new KeyValuePair<int,string>(0,StringResources.Everyone),
		};

		public static IList<KeyValuePair<int, string>> PermissionsGroupComment = new List<KeyValuePair<int, string>>(PermissionsGroupView);
	}
}
