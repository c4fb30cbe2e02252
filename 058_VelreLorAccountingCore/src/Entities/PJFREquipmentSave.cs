/*
 * Carries an equipment record to save, with a renting-party contact key and field-report context;
 * Entity returns Equipment.
 */
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.Entities
{
	public class PJFREquipmentSave : PJFRObservationBase<PJFREquipment, PJFREquipmentKey>
	{
		public PJFREquipment Equipment { get; set; }

		public ABContactKey RentingParty { get; set; }

		public override PJFREquipment Entity { get { return Equipment; } }
	}
}
