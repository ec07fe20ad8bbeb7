namespace vkUpploaderLib.Exceptions
{
	/// <summary>
	/// The API's error codes, as error_code gives them.
	/// </summary>
	public enum VkExceptionsEnum
	{
		/// <summary>
		/// User authorization failed: the token is unknown or has expired.
		/// </summary>
		Authorization = 5
	}
}
