/*
 * Describes one vendor entry for a combo box list: its vendor code, name, type and inactive flag.
 * It builds display text from the name and the code.
 */
using System;

namespace VelreLor.Accounting.Domain
{
	public class VendorComboItem : IVendorComboItem
	{
		#region IVendorComboItem Members

		private string _Vendor;
		[UseSectionedComparerForSort]
		public string Vendor
		{
			get { return _Vendor; }
			set { _Vendor = value; }
		}

		private string _Name;
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		private short _Type;
		public short Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		private bool _Inactive;
		public bool Inactive
		{
			get { return _Inactive; }
			set { _Inactive = value; }
		}
		#endregion

		public string VendorDisplayMember
		{
			get
			{
				// For name "North Yard" and vendor "V100" this gives "North Yard (V100)"; a null
				// part is written as empty.
				return string.Format("{0} ({1})", _Name, _Vendor);
			}
		}
	}
}
