/*
 * Immutable seven-part key that groups imported items by name, category, sub-category, global flag
 * and type, compared by value rather than by reference. Equals checks every part with
 * EqualityComparer<T>.Default. Two null parts count as equal, and strings compare
 * case-sensitively. GetHashCode uses the same comparers, so equal keys always hash alike and
 * behave correctly in GroupBy, Distinct or a dictionary. Only an instance of the exact same closed
 * generic type can be equal. Any other object, or null, gives false.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.ImportManagement
{
    /// <summary>Grouping key with value equality: an imported item's name and category place.</summary>
    internal sealed class CategoryItemKey<T0, T1, T2, T3, T4, T5, T6>
    {
        public CategoryItemKey(T0 name, T1 categoryId, T2 categoryName, T3 subCategoryId, T4 subCategoryName, T5 isGlobal, T6 type)
        {
            Name = name;
            CategoryId = categoryId;
            CategoryName = categoryName;
            SubCategoryId = subCategoryId;
            SubCategoryName = subCategoryName;
            IsGlobal = isGlobal;
            Type = type;
        }

        public T0 Name { get; }

        public T1 CategoryId { get; }

        public T2 CategoryName { get; }

        public T3 SubCategoryId { get; }

        public T4 SubCategoryName { get; }

        public T5 IsGlobal { get; }

        public T6 Type { get; }

        public override bool Equals(object obj)
        {
            // The as cast yields null for a different type, so Equals returns false instead of
            // throwing.
            var other = obj as CategoryItemKey<T0, T1, T2, T3, T4, T5, T6>;
            return other != null && EqualityComparer<T0>.Default.Equals(Name, other.Name) && EqualityComparer<T1>.Default.Equals(CategoryId, other.CategoryId) && EqualityComparer<T2>.Default.Equals(CategoryName, other.CategoryName) && EqualityComparer<T3>.Default.Equals(SubCategoryId, other.SubCategoryId) && EqualityComparer<T4>.Default.Equals(SubCategoryName, other.SubCategoryName) && EqualityComparer<T5>.Default.Equals(IsGlobal, other.IsGlobal) && EqualityComparer<T6>.Default.Equals(Type, other.Type);
        }

        public override int GetHashCode()
        {
            // Each step multiplies by 31 before adding, so the order of parts matters: swapping
            // the CategoryId and SubCategoryId values usually gives a different hash. With a
            // single part hashing to h the start is 17 * 31 + h = 527 + h. In the default
            // unchecked context an overflow wraps around.
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(Name);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(CategoryId);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(CategoryName);
            hash = hash * 31 + EqualityComparer<T3>.Default.GetHashCode(SubCategoryId);
            hash = hash * 31 + EqualityComparer<T4>.Default.GetHashCode(SubCategoryName);
            hash = hash * 31 + EqualityComparer<T5>.Default.GetHashCode(IsGlobal);
            hash = hash * 31 + EqualityComparer<T6>.Default.GetHashCode(Type);
            return hash;
        }
    }
}
