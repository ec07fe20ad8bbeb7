/*
 * Holds a name and string id read from XML; ToString returns only the name.
 */
namespace vkUpploaderLib.Objects
{
    public class VkGroup
    {
        public string Name { get; set; }
        public string Id { get; set; }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
