namespace VelreLor.AccountingCore.DTO
{
	/// <summary>
	/// A name and its value as text, such as a custom label or a custom field value.
	/// </summary>
	public class KeyValuePairDTO
	{
		public KeyValuePairDTO()
		{
		}

		public KeyValuePairDTO(string key, string value)
		{
			Key = key;
			Value = value;
		}

		public string Key { get; set; }
		public string Value { get; set; }
	}
}
