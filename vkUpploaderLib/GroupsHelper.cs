/*
 * Builds VkGroup objects from the group children of an XML element, in document order.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using vkUpploaderLib.Objects;

namespace vkUpploaderLib
{
    public static class GroupsHelper
    {
        public static List<VkGroup> Parse(XElement root)
        {
            var result = new List<VkGroup>();

            foreach (var el in root.Elements()) {
                // Non-group children are skipped, so a root with none yields an empty list.
                if (el.Name != "group")
                    continue;

                var g = new VkGroup(){
                    Name = el.Element("name").Value,
                    Id = el.Element("gid").Value
                };

                result.Add(g);
            }

            return result;
        }
    }
}
