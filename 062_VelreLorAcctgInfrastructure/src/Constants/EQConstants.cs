using System;
namespace VelreLor.AcctgInfrastructure.Constants
{
    /// <summary>
    /// Sort order keys for equipment rows.
    /// </summary>
    public static class EQConstants
    {
        public struct EQRecordRowSortOrderKeys
        {
            public const int PrimaryKey = 0;//Primary Key is always zero for all records

            /// <summary>
            /// Keys 1 to 4 choose the index used to read equipment; key 0 is the primary key.
            /// </summary>
            public struct EquipmentTable
            {
                // Sort Order by Equipment
                public const int EquipmentDescription = 1;

                // Sort Order by Attached-To-ID
                public const int AttachedTo = 2;

                // Sort Order by Equipment Type
                public const int EquipmentType_Equipment = 3;

                // Sort Order by Asset/Project Manager
                public const int AssetManager_Equipment = 4;
            }
        }
    }
}
