/*
 * Holds one page of attachment search results: a total record count that refuses negative values,
 * and a list of attachment DTOs.
 */
using VelreLor.AccountingCore.Helpers;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public class AttachmentRepositorySearchDTO
    {
        private int _totalRecordCount;
        private List<AttachmentDTO> _attachmentList;

        public int TotalRecordCount
        {
            get
            {
                return _totalRecordCount;
            }
            set
            {
                // Zero is accepted. A negative value such as -1 throws IndexOutOfRangeException
                // and leaves the previous count in place.
                if(value >= 0)
                {
                    _totalRecordCount = value;
                }
                else
                {
                    throw new System.IndexOutOfRangeException("Total record count must be a positive integer");
                }
            }
        }

        /// <summary>
        /// No default list is created, so this is null until assigned.
        /// </summary>
        public List<AttachmentDTO> AttachmentList
        {
            get
            {
                return _attachmentList;
            }
            set
            {
                _attachmentList = value;
            }
        }
    }
}
