/*
 * Holds an expired flag and an optional day count, where null means no count was set.
 */
namespace MelsaLor.Framework.Models.UserManagement
{
    public class Expiration
    {
        private bool _isExpired;
        private int? _notifyDuringDay;

        public bool IsExpired
        {
            get => _isExpired;
            set => _isExpired = value;
        }

        public int? NotifyDuringDay
        {
            get => _notifyDuringDay;
            set => _notifyDuringDay = value;
        }
    }
}
