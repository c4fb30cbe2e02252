/*
 * Stores a set of cost and price totals keyed by a plain double. Each total is held in the private
 * PJChangeOrderTotalData struct and exposed through a property whose setter writes the field and
 * then raises OnPropertyChanged with its own name. The class does no arithmetic: subtotals, totals
 * and add-on figures are each stored as assigned, so keeping them consistent with their parts is
 * up to whoever fills them in. PrimaryKey and ChangeOrderIndex share one struct field.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class PJChangeOrderTotal : EntityBase<double>
    {
        #region struct and internal variable
        /// <summary>
        /// New instances start with the struct defaults: every amount at 0, OperatorStamp null and
        /// DateTimeStamp at DateTime.MinValue.
        /// </summary>
        private PJChangeOrderTotalData _data;

        /// <summary>
        /// Field names here drop the underscores used by PJChangeOrder. The struct has no Row_ID or
        /// Row_Version fields, so this entity exposes neither.
        /// </summary>
        private struct PJChangeOrderTotalData
        {
            internal double ChangeOrderIndex;
            internal double TotalCost;
            internal double TotalPrice;
            internal double TotalLaborCost;
            internal double TotalMaterialCost;
            internal double TotalSubcontractCost;
            internal double TotalEquipmentCost;
            internal double TotalOverheadCost;
            internal double TotalOtherCost;
            internal double SubtotalCost;
            internal double TotalLaborPrice;
            internal double TotalMaterialPrice;
            internal double TotalSubcontractPrice;
            internal double TotalEquipmentPrice;
            internal double TotalOverheadPrice;
            internal double TotalOtherPrice;
            internal double SubtotalPrice;
            internal double TotalAddonCost;
            internal double TotalAddonPrice;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        };
        #endregion

        #region 8.10 Entity structure

        /// <summary>
        /// EntityBase&lt;double&gt; makes the key the raw index, so no key object is built. The
        /// getter and setter use _data.ChangeOrderIndex, the same field as ChangeOrderIndex, but
        /// raise only PrimaryKey. A listener watching ChangeOrderIndex is not told when the key is
        /// set this way.
        /// </summary>
        public override double PrimaryKey
        {
            get { return _data.ChangeOrderIndex; }
            set
            {
                _data.ChangeOrderIndex = value;
                OnPropertyChanged("PrimaryKey");
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Writing here changes PrimaryKey too, yet only ChangeOrderIndex is announced, so code
        /// that must observe both names has to handle either notification.
        /// </summary>
        public double ChangeOrderIndex {
            get { return _data.ChangeOrderIndex; }
            set
            {
                _data.ChangeOrderIndex = value;
                OnPropertyChanged("ChangeOrderIndex");
            }
        }

        /// <summary>
        /// TotalCost and TotalPrice are stored values, and setting a component such as
        /// TotalLaborCost leaves them and SubtotalCost unchanged. For example, with TotalLaborCost
        /// 100 and TotalCost 100, setting TotalMaterialCost to 50 still leaves TotalCost at 100
        /// until it is assigned.
        /// </summary>
        public double TotalCost {
            get { return _data.TotalCost; }
            set
            {
                _data.TotalCost = value;
                OnPropertyChanged("TotalCost");
            }
        }

        public double TotalPrice {
            get { return _data.TotalPrice; }
            set
            {
                _data.TotalPrice = value;
                OnPropertyChanged("TotalPrice");
            }
        }

        public double TotalLaborCost {
            get { return _data.TotalLaborCost; }
            set
            {
                _data.TotalLaborCost = value;
                OnPropertyChanged("TotalLaborCost");
            }
        }

        public double TotalMaterialCost {
            get { return _data.TotalMaterialCost; }
            set
            {
                _data.TotalMaterialCost = value;
                OnPropertyChanged("TotalMaterialCost");
            }
        }

        public double TotalSubcontractCost {
            get { return _data.TotalSubcontractCost; }
            set
            {
                _data.TotalSubcontractCost = value;
                OnPropertyChanged("TotalSubcontractCost");
            }
        }

        public double TotalEquipmentCost {
            get { return _data.TotalEquipmentCost; }
            set
            {
                _data.TotalEquipmentCost = value;
                OnPropertyChanged("TotalEquipmentCost");
            }
        }

        public double TotalOverheadCost {
            get { return _data.TotalOverheadCost; }
            set
            {
                _data.TotalOverheadCost = value;
                OnPropertyChanged("TotalOverheadCost");
            }
        }

        public double TotalOtherCost {
            get { return _data.TotalOtherCost; }
            set
            {
                _data.TotalOtherCost = value;
                OnPropertyChanged("TotalOtherCost");
            }
        }

        /// <summary>
        /// SubtotalCost sits between the category costs and TotalAddonCost in the struct but is
        /// derived from neither; it reports only what was last assigned, as SubtotalPrice does.
        /// </summary>
        public double SubtotalCost {
            get { return _data.SubtotalCost; }
            set
            {
                _data.SubtotalCost = value;
                OnPropertyChanged("SubtotalCost");
            }
        }

        public double TotalLaborPrice {
            get { return _data.TotalLaborPrice; }
            set
            {
                _data.TotalLaborPrice = value;
                OnPropertyChanged("TotalLaborPrice");
            }
        }

        public double TotalMaterialPrice {
            get { return _data.TotalMaterialPrice; }
            set
            {
                _data.TotalMaterialPrice = value;
                OnPropertyChanged("TotalMaterialPrice");
            }
        }

        public double TotalSubcontractPrice {
            get { return _data.TotalSubcontractPrice; }
            set
            {
                _data.TotalSubcontractPrice = value;
                OnPropertyChanged("TotalSubcontractPrice");
            }
        }

        public double TotalEquipmentPrice {
            get { return _data.TotalEquipmentPrice; }
            set
            {
                _data.TotalEquipmentPrice = value;
                OnPropertyChanged("TotalEquipmentPrice");
            }
        }

        public double TotalOverheadPrice {
            get { return _data.TotalOverheadPrice; }
            set
            {
                _data.TotalOverheadPrice = value;
                OnPropertyChanged("TotalOverheadPrice");
            }
        }

        public double TotalOtherPrice {
            get { return _data.TotalOtherPrice; }
            set
            {
                _data.TotalOtherPrice = value;
                OnPropertyChanged("TotalOtherPrice");
            }
        }

        public double SubtotalPrice {
            get { return _data.SubtotalPrice; }
            set
            {
                _data.SubtotalPrice = value;
                OnPropertyChanged("SubtotalPrice");
            }
        }

        /// <summary>
        /// Each of the six categories has its own cost field and its own price field, and the
        /// add-on pair is separate again. Changing a cost therefore never alters the matching
        /// price, nor the reverse.
        /// </summary>
        public double TotalAddonCost {
            get { return _data.TotalAddonCost; }
            set
            {
                _data.TotalAddonCost = value;
                OnPropertyChanged("TotalAddonCost");
            }
        }

        public double TotalAddonPrice {
            get { return _data.TotalAddonPrice; }
            set
            {
                _data.TotalAddonPrice = value;
                OnPropertyChanged("TotalAddonPrice");
            }
        }

        /// <summary>
        /// OperatorStamp changes only by direct assignment; no other setter in this class updates
        /// it when amounts change.
        /// </summary>
        public string OperatorStamp {
            get { return _data.OperatorStamp; }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// This overrides the base member, so code holding the object as its base type reads and
        /// writes the same struct field.
        /// </summary>
        public override DateTime DateTimeStamp {
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        #endregion
    }
}
