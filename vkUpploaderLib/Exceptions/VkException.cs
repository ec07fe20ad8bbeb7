/*
 * An API error carrying its code as a VkExceptionsEnum; a code that is not an integer or not a
 * defined member leaves Code at its default.
 */
using System;


namespace vkUpploaderLib.Exceptions
{
	public class VkException:Exception
	{
		public VkExceptionsEnum Code;

		public VkException(string message, string code)
			:base(message)
		{
			try
			{
				int num = int.Parse(code);
				if (Enum.IsDefined(typeof(VkExceptionsEnum), num))
				{
					Code = (VkExceptionsEnum)Enum.Parse(typeof(VkExceptionsEnum), code);
				}
			}
			catch
			{ }
		}
	}
}
