/*
 * Holds role-list query parameters: a text filter, an enabled flag, and skip/take paging counts.
 */
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class RoleListDTO : IListPageable
    {
        public string ContainsText { get; set; }
        public bool Enabled { get => _enabled; set => _enabled = value; }
        public int Skip { get; set; }
        public int Take { get; set; }
        /// <summary>
        /// Starts true, so new instances report Enabled unless set otherwise.
        /// </summary>
        private bool _enabled = true;
    }
}
