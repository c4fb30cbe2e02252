namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Primary Key of the <see cref="PRSDepartment"/> entity
	/// </summary>
	public class PRSDepartmentKey
	{
		/// <summary>
		/// Sole key field; one record per department code.
		/// </summary>
		public string Department { get; set; }
	}
}
