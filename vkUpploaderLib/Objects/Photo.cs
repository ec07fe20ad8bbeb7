/*
 * Builds a photo record from an XML element, copying its id, album id, a thumbnail and up to four
 * image URLs, and exposes the largest URL present through BiggestSrc.
 */
using System.Xml.Linq;

namespace vkUpploaderLib.Objects
{
	public class Photo
	{
		string src;
		string srcBig;
		string srcxBig;
		string srcxxBig;
		string srcThumb;
		string id;
		string albumId;

		public string Src
		{
			get { return src; }
			set { src = value; }
		}

		public string SrcBig
		{
			get { return srcBig; }
			set { srcBig = value; }
		}

		public string SrcxBig
		{
			get { return srcxBig; }
			set { srcxBig = value; }
		}

		public string SrcxxBig
		{
			get { return srcxxBig; }
			set { srcxxBig = value; }
		}

		public string SrcThumb
		{
			get { return srcThumb; }
			set { srcThumb = value; }
		}

		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		public string AlbumId
		{
			get { return albumId; }
			set { albumId = value; }
		}

		/// <summary>
		/// Checks sizes from largest to smallest and returns the first non-null one, so a photo
		/// with only src gives Src; SrcThumb is never considered.
		/// </summary>
		public string BiggestSrc
		{
			get
			{
				if (SrcxxBig != null)
					return SrcxxBig;
				if (SrcxBig != null)
					return SrcxBig;
				if (SrcBig != null)
					return SrcBig;
				if (Src != null)
					return Src;

				return null;
			}
		}

		public Photo(XElement photoXmlNode)
		{
			// pid, aid and src_small are read unguarded, so a missing one throws
			// NullReferenceException, while absent size elements just leave their properties null.
			this.Id = photoXmlNode.Element("pid").Value;

			this.AlbumId = photoXmlNode.Element("aid").Value;

			if (photoXmlNode.Element("src") != null)
				this.Src = photoXmlNode.Element("src").Value;

			if(photoXmlNode.Element("src_xbig") != null)
				this.SrcxBig = photoXmlNode.Element("src_xbig").Value;

			if(photoXmlNode.Element("src_xxbig") != null)
				this.SrcxxBig = photoXmlNode.Element("src_xxbig").Value;

			if(photoXmlNode.Element("src_big") != null)
				this.SrcBig = photoXmlNode.Element("src_big").Value;
			
			this.SrcThumb = photoXmlNode.Element("src_small").Value;
		}
	}
}
