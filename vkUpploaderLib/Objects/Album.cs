/*
 * Holds one album's id, name, thumbnail, photo count and cover URL as plain settable properties,
 * with no checks on any value.
 */
namespace vkUpploaderLib.Objects
{
	public class Album
	{
		string id;
		string name;
		string thumb;
		int count;
		string coverUrl;

		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Thumb
		{
			get { return thumb; }
			set { thumb = value; }
		}
		
		public int Count
		{
			get { return count; }
			set { count = value; }
		}

		public string CoverUrl
		{
			get { return coverUrl; }
			set { coverUrl = value; }
		}

		/// <summary>
		/// Renders the name followed by the count in parentheses, so Name "Trip" with Count 12
		/// gives "Trip (12)".
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} ({1})", Name, Count);
		}
	}
}
