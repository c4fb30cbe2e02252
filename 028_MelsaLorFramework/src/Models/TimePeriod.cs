/*
 * A named time period whose Name, Type and Value are returned trimmed; CustomId identifies the
 * period by its Id, or by its Name when the Id is unset.
 */
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.CustomAttributes;
using Newtonsoft.Json;
using System;

namespace MelsaLor.Framework.Models
{
	public class TimePeriod
	{
		#region Fields

		private string _name;
		private string _type;
		private string _value;

		#endregion

		#region Properties
		[JsonConverter(typeof(NullToDefaultConverter<Guid>))]
		[HashCodeMember]
		public Guid Id  { get; set; }

		public string Name
		{
			get
			{
				return _name?.Trim();
			}
			set
			{
				_name = value;
			}
		}

		public string Type
		{
			get
			{
				return _type?.Trim();
			}
			set
			{
				_type = value;
			}
		}

		public string Value
		{
			get
			{
				return _value?.Trim();
			}
			set
			{
				_value = value;
			}
		}

		public bool IsCustomFilter { get; set; }

		public string CustomId
		{
			get
			{
				// An unset Id falls back to the trimmed Name, which is null if Name is null. Any
				// other Id gives the Guid's default string form.
				if (Id.Equals(Guid.Empty))
				{
					return Name;
				}

				return Id.ToString();
			}
		}

		#endregion
	}
}
