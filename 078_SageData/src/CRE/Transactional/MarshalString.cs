namespace Sage.Data.CRE.Transactional
{
	/// <summary>An ANSI copy of a string for the native engine: Module1.InitMarshalString fills its first slot, FreeMarshalString frees it.</summary>
	public unsafe struct MarshalString
	{
		internal void* m_buffer;
	}
}
