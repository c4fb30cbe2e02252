/*
 * Column names shared by entities: Id, Version, the created and modified stamps with their users,
 * and DateTimeNow, each equal to its member name.
 */
namespace MelsaLor.Framework.Constants
{
    public static class EntityColumnName
    {
        public const string Id = "Id";
        public const string Version = "Version";
        public const string Created = "Created";
        public const string CreatedBy = "CreatedBy";
        public const string Modified = "Modified";
        public const string ModifiedBy = "ModifiedBy";
        public const string DateTimeNow = "DateTimeNow";
    }
}
