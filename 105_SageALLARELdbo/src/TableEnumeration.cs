namespace Sage.ALLAREL.dbo
{
	/// <summary>
	/// The [dbo] tables whose rows carry attachments through a "Table↔Attachments" junction table;
	/// the name is the table name. Values run from zero without gaps (the mobile table list relies on it).
	/// </summary>
	public enum TableEnumeration
	{
		PJDFR,
		PJRFI
	}
}
