/*
 * Adds a group name to Album; ToString formats it as "*group: album (count)".
 */
namespace vkUpploaderLib.Objects
{
    public class GroupAlbum : Album
    {
        public string GroupName { get; set; }

        public override string ToString()
        {
            return string.Format("*{0}: {1} ({2})", GroupName, Name, Count);
        }
    }
}
