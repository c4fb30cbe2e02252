namespace VelreLor.AccountingCore.BusinessEntity
{
	public class JCUsageSettings
	{
		/// <summary>
		/// Just a string value
		/// We already have a setting for 'trackign units' -- no need to add on
		/// </summary>
		private const string MagicStringTrackingExtras = "Tracking";
		/// <summary>
		/// user-facing label is 'Category Usage' -- using name for the Enum type below is perhaps easier to track, but if it became confusing we could rename
		/// </summary>
		private const string MagicStringCategoryUsage = "Always use";

		/// <summary>
		/// Simply a user setting: "Tracking" (-> true) or "Not Tracking" (-> false)
		/// </summary>
		public enum TrackingExtrasTypes
		{
			Tracking = 1,
			NotTracking = 2
		}

		/// <summary>
		/// Simply a user setting: "Tracking" (-> true) or "Not Tracking" (-> false).
		/// </summary>
		public string TrackingExtras_String { private get; set; }
		/// <summary>
		/// Derived only from TrackingExtras_String, which is write-only so callers read the enum.
		/// </summary>
		public TrackingExtrasTypes TrackingExtras
		{
			get
			{
				return (TrackingExtras_String == MagicStringTrackingExtras) ? TrackingExtrasTypes.Tracking : TrackingExtrasTypes.NotTracking;
			}
		}

		/// <summary>
		/// "Always use" (-> true) or "Never use" (-> false)
		/// </summary>
		public enum CategoryUsageTypes
		{
			AlwaysUse = 1,
			NeverUse = 2
		}

		/// <summary>
		/// "Always use" (-> true) or "Never use" (-> false)
		/// </summary>
		public string CategoryUsage_String { private get; set; }
		public CategoryUsageTypes CategoryUsage
		{
			get
			{
				// "always use" in another casing maps to NeverUse.
				return (CategoryUsage_String == MagicStringCategoryUsage) ? CategoryUsageTypes.AlwaysUse : CategoryUsageTypes.NeverUse;
			}
		}

		/// <summary>
		/// true if any of these are true
		/// </summary>
		public bool TrackingUnits
		{
			get
			{
				// True when at least one cost type tracks units, for example labor only still
				// gives true; all false gives false.
				return TrackingLaborUnits || TrackingMaterialUnits || TrackingSubcontractUnits || TrackingEquipmentUnits || TrackingOverheadUnits || TrackingOtherUnits;
			}
		}
		//Component properties are bool and map strait-through
		public bool TrackingLaborUnits { private get; set; }
		public bool TrackingMaterialUnits { private get; set; }
		public bool TrackingSubcontractUnits { private get; set; }
		public bool TrackingEquipmentUnits { private get; set; }
		public bool TrackingOverheadUnits { private get; set; }
		public bool TrackingOtherUnits { private get; set; }
	}
}
