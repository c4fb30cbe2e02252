// Interop layouts of the native data-file engine and its C++ runtime glue (the engine is not here): plain structs with the fields the code uses.
using System;
using System.Runtime.InteropServices;

/// <summary>A filter term handed to the native engine (tsio_set_filter / xio_set_filter).</summary>
public struct xio_filter_def
{
	public enum COMP_OP { NULL_COMP = 0, NE = 1, GT = 2, GE = 3, LT = 4, LE = 5 }

	public enum STRING_COMP { CASE_SENSITIVE = 0, CASE_INSENSITIVE = 1 }

	public enum CONNECTOR { NO_CONNECTOR = 0, AND_CONNECTOR = 1, OR_CONNECTOR = 2 }
}

/// <summary>How the native engine applies a record-level security authorization.</summary>
public enum RLS_AUTH_POLICY { RLS_AUTH_DISABLED_POLICY = 0, RLS_AUTH_ENABLED_POLICY = 1 }

/// <summary>Which locks tsio_unlock releases.</summary>
public enum tsio_unlock_mode_type { TSIO_ALL_UNLOCK = 0 }

/// <summary>The transaction manager a tsio transaction runs under.</summary>
public enum tsio_transaction_managers { TSIO_DEFAULT_MANAGER = 0 }

public struct _GUID { internal uint Data1; internal ushort Data2; internal ushort Data3; internal unsafe fixed byte Data4[8]; }

public struct _EXCEPTION_POINTERS { internal IntPtr ExceptionRecord; internal IntPtr ContextRecord; }

public struct __std_exception_data { internal unsafe sbyte* _What; internal bool _DoFree; }

public struct _STRRET { }

public struct _ITEMIDLIST { }

public struct IShellFolder { }

/// <summary>C++ standard library objects the module's startup glue touches (std::string, allocators, exception_ptr).</summary>
public struct std
{
	public struct fj { }

	public struct ff { internal struct _Bxty { } }

	public struct ew { }

	public struct fa { }

	public struct exception_ptr { }

	public struct _Container_base12 { }

	public struct _Container_base0 { }

	public struct _Iterator_base12 { }

	public struct dl { }

	public struct dk { }
}

/// <summary>The C++/CLI module startup types (load progress, language support, load exceptions, unload handler).</summary>
public struct CrtImplementationDetails
{
	public struct Progress { }

	public struct LanguageSupport { }

	public class ThisModule { }

	public class ModuleLoadException : Exception
	{
		internal ModuleLoadException(string message) : base(message) { }

		internal ModuleLoadException(string message, Exception inner) : base(message, inner) { }
	}

	public class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		internal Exception NestedException;

		internal ModuleLoadExceptionHandlerException(string message, Exception inner, Exception nested) : base(message, inner)
		{
			NestedException = nested;
		}
	}

	public class ModuleUninitializer
	{
		internal static class _ModuleUninitializer
		{
			internal static void AddHandler(EventHandler handler)
			{
				AppDomain.CurrentDomain.DomainUnload += handler;
				AppDomain.CurrentDomain.ProcessExit += handler;
			}
		}
	}
}

public struct iu { }

public struct cc { }

public struct a { internal struct cf { } }

/// <summary>
/// One field value exchanged with the engine, at the offsets Converter reads: text at 0, a pointer to Unicode
/// text or binary data at 82, a number at 86, a logical at 94, month/day/year at 96, hour/minute/second/hundredth at 102.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 110)]
public unsafe struct x_value_def
{
	[FieldOffset(0)] internal fixed sbyte value_text[82];
	[FieldOffset(82)] internal int value_pointer;
	[FieldOffset(86)] internal double value_number;
	[FieldOffset(94)] internal short value_logical;
	[FieldOffset(96)] internal short value_month;
	[FieldOffset(98)] internal short value_day;
	[FieldOffset(100)] internal short value_year;
	[FieldOffset(102)] internal short value_hour;
	[FieldOffset(104)] internal short value_minute;
	[FieldOffset(106)] internal short value_second;
	[FieldOffset(108)] internal short value_hundredth;
}

/// <summary>A data file's definition as the engine returns it.</summary>
public unsafe struct xio_file_def
{
	internal short file_id;
	internal fixed sbyte file_name[80];
	internal fixed sbyte file_desc[80];
	internal short num_headers;
	internal short num_records;
	internal short num_fields;
	internal short num_alt_keys;
	internal short num_secure_defs;
	internal short num_auth_defs;
	internal short file_code;
}

/// <summary>A header definition: its fields run from start_field for num_fields.</summary>
public unsafe struct xio_head_def
{
	internal short head_id;
	internal fixed sbyte head_desc[80];
	internal short start_field;
	internal short num_fields;
}

/// <summary>A record type definition: its fields run from start_field for num_fields.</summary>
public unsafe struct xio_rec_def
{
	internal short rec_id;
	internal fixed sbyte rec_desc[80];
	internal short start_field;
	internal short num_fields;
	internal short num_key_fields;
	internal short rec_custom;
}

/// <summary>A key (index) definition.</summary>
public unsafe struct xio_key_def
{
	internal short key_id;
	internal fixed sbyte key_desc[80];
	internal short key_rec;
	internal short key_field;
	internal short key_num_fields;
}

/// <summary>
/// A field definition. Module1.GetFieldType reads it by offset: the field class at byte 34, the decimals at 92,
/// the sign at 96 and the fixed subtype at 122; SimpleFieldDefinition copies the value-layout part of it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 124)]
public unsafe struct xio_fld_def
{
	[FieldOffset(0)] internal short field_id;
	[FieldOffset(2)] internal fixed sbyte field_name[26];
	[FieldOffset(28)] internal short field_type;
	[FieldOffset(30)] internal short field_text;
	[FieldOffset(32)] internal short field_bytes;
	[FieldOffset(34)] internal short field_class;
	[FieldOffset(36)] internal fixed sbyte field_desc[40];
	[FieldOffset(76)] internal short field_length;
	[FieldOffset(78)] internal short field_elapsedtime;
	[FieldOffset(80)] internal short field_timeused;
	[FieldOffset(82)] internal short field_dateused;
	[FieldOffset(84)] internal short field_formatted;
	[FieldOffset(86)] internal short field_section;
	[FieldOffset(88)] internal short field_code;
	[FieldOffset(90)] internal short field_num_items;
	[FieldOffset(92)] internal short field_decimal;
	[FieldOffset(94)] internal short field_noreport;
	[FieldOffset(96)] internal short field_sign;
	[FieldOffset(98)] internal fixed sbyte field_init[24];
	[FieldOffset(122)] internal short field_fixed_type;
}

/// <summary>The engine's field classes (xio_fld_def.field_class).</summary>
public enum TSDataField
{
	tsString = 0, tsFixed = 1, tsBoolean = 2, tsDate = 3, tsTime = 4, tsSeqNum = 5, tsPreEncodedString = 6,
	tsHandle32 = 7, tsTimestamp64 = 8, tsCounter64 = 9, tsBinary = 10
}

/// <summary>The subtypes of a fixed field (xio_fld_def.field_fixed_type); 4 and below are integers.</summary>
public enum TSDataType { TSFIX_TYPE_INT = 1, TSFIX_TYPE_SHORT = 2, TSFIX_TYPE_LONG = 3, TSFIX_TYPE_BIGINT = 4, TSFIX_TYPE_DOUBLE = 5 }

/// <summary>A record-level security definition.</summary>
public unsafe struct xio_rls_secure_def
{
	internal short secure_id;
	internal fixed sbyte secure_desc[80];
}

/// <summary>A record-level security authorization.</summary>
public unsafe struct xio_rls_auth_def
{
	internal short auth_id;
	internal fixed sbyte auth_desc[80];
}

/// <summary>What the engine needs to open a dictionary file; it answers with the file number.</summary>
public unsafe struct xio_open_dict_def
{
	internal sbyte* open_name;
	internal ushort open_lock;
	internal short open_file_num;
}

/// <summary>What the engine needs to open a data file; it answers with the file number.</summary>
public unsafe struct xio_open_def
{
	internal sbyte* open_name;
	internal ushort open_direction;
	internal ushort open_lock;
	internal short open_tgn;
	internal short open_file_num;
}

public struct xio_create_def { }

/// <summary>What the engine needs to open a data file; it answers with the file number.</summary>
public unsafe struct tsio_open_def
{
	internal sbyte* open_name;
	internal ushort open_direction;
	internal ushort open_lock;
	internal short open_tgn;
	internal short open_file_num;
}

public struct tsio_create_def { }

/// <summary>One entry of the control file's file locations: the file type's abbreviation and its data path.</summary>
public unsafe struct xc_file_def
{
	internal sbyte* file_abbr;
	internal sbyte* data_path;
}

public struct x_ts_nam_info { }

public struct tsfield_def { }

/// <summary>How far the module's native startup has gone.</summary>
public enum __scrt_native_startup_state { uninitialized = 0, initializing = 1, initialized = 2 }
