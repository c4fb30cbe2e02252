/*
 * Defines two immutable generic record types, one with sixteen fields and one with two, whose
 * Equals, GetHashCode and ToString are each built from every field, plus the static constructors
 * of two helper classes that load bytes from an embedded resource. Construction copies each
 * argument into a readonly field, and the getters return those values unchanged. Equals walks the
 * fields in declaration order with EqualityComparer<T>.Default and stops at the first mismatch,
 * GetHashCode folds the same fields in the same order, and ToString formats each field's text into
 * one string. Every integer constant these members use comes from
 * EmbeddedResourceLoader.ResolveCode and the format text from EmbeddedResourceCache.fv, so both
 * classes' static constructors have run before any of these members can finish.
 */
using System;
using System.Collections.Generic;
namespace Reporting
{
    /// <summary>Class with 16 properties which provides equality and formatting, supporting value semantics.</summary>
    /// <remarks>You should avoid mutating state of the properties to preserve the value semantics of this class.</remarks>
    /// <typeparam name="T0">Type of the Title property.</typeparam>
    /// <typeparam name="T1">Type of the PositionX property.</typeparam>
    /// <typeparam name="T2">Type of the PositionY property.</typeparam>
    /// <typeparam name="T3">Type of the Width property.</typeparam>
    /// <typeparam name="T4">Type of the Height property.</typeparam>
    /// <typeparam name="T5">Type of the ReportId property.</typeparam>
    /// <typeparam name="T6">Type of the NumberOfRecord property.</typeparam>
    /// <typeparam name="T7">Type of the Content property.</typeparam>
    /// <typeparam name="T8">Type of the Id property.</typeparam>
    /// <typeparam name="T9">Type of the Version property.</typeparam>
    /// <typeparam name="T10">Type of the Created property.</typeparam>
    /// <typeparam name="T11">Type of the CreatedBy property.</typeparam>
    /// <typeparam name="T12">Type of the Modified property.</typeparam>
    /// <typeparam name="T13">Type of the ModifiedBy property.</typeparam>
    /// <typeparam name="T14">Type of the Deleted property.</typeparam>
    /// <typeparam name="T15">Type of the SourceId property.</typeparam>
    internal sealed class ReportRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>
    {
        /// <summary>
        /// Backing field for Title; the attribute hides it from the debugger's variable windows, so
        /// only the public getter shows there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 title;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 positionX;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T2 positionY;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T3 width;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T4 height;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T5 reportId;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T6 numberOfRecord;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T7 content;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T8 id;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T9 version;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T10 created;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T11 createdBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T12 modified;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T13 modifiedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T14 deleted;

        /// <summary>
        /// Last field; it is also the last one compared in Equals and folded into GetHashCode, so a
        /// field added after it must be added to Equals, GetHashCode and ToString at the same
        /// position to keep the three consistent.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T15 sourceId;

        /// <summary>Initializes a new instance of the Record.</summary>
        /// <param name="Title">The Title.</param>
        /// <param name="PositionX">The PositionX.</param>
        /// <param name="PositionY">The PositionY.</param>
        /// <param name="Width">The Width.</param>
        /// <param name="Height">The Height.</param>
        /// <param name="ReportId">The ReportId.</param>
        /// <param name="NumberOfRecord">The NumberOfRecord.</param>
        /// <param name="Content">The Content.</param>
        /// <param name="Id">The Id.</param>
        /// <param name="Version">The Version.</param>
        /// <param name="Created">The Created.</param>
        /// <param name="CreatedBy">The CreatedBy.</param>
        /// <param name="Modified">The Modified.</param>
        /// <param name="ModifiedBy">The ModifiedBy.</param>
        /// <param name="Deleted">The Deleted.</param>
        /// <param name="SourceId">The SourceId.</param>
        [System.Diagnostics.DebuggerHidden]
        public ReportRecord(T0 Title, T1 PositionX, T2 PositionY, T3 Width, T4 Height, T5 ReportId, T6 NumberOfRecord, T7 Content, T8 Id, T9 Version, T10 Created, T11 CreatedBy, T12 Modified, T13 ModifiedBy, T14 Deleted, T15 SourceId)
        {
            // Each argument is stored as given, with no null or range check, so any of the sixteen
            // slots may hold null or a default value; Equals, GetHashCode and ToString all handle
            // such values.
            this.title = Title;
            this.positionX = PositionX;
            this.positionY = PositionY;
            this.width = Width;
            this.height = Height;
            this.reportId = ReportId;
            this.numberOfRecord = NumberOfRecord;
            this.content = Content;
            this.id = Id;
            this.version = Version;
            this.created = Created;
            this.createdBy = CreatedBy;
            this.modified = Modified;
            this.modifiedBy = ModifiedBy;
            this.deleted = Deleted;
            this.sourceId = SourceId;
        }

        /// <summary>Gets value of the Title.</summary>
        /// <returns>The Title</returns>
        public T0 Title
        {
            // Returns the stored value itself; for a reference type the caller gets the same
            // object the constructor received, so mutating that object changes what Equals and
            // GetHashCode see.
            get
            {
                return this.title;
            }
        }

        /// <summary>Gets value of the PositionX.</summary>
        /// <returns>The PositionX</returns>
        public T1 PositionX
        {
            get
            {
                return this.positionX;
            }
        }

        /// <summary>Gets value of the PositionY.</summary>
        /// <returns>The PositionY</returns>
        public T2 PositionY
        {
            get
            {
                return this.positionY;
            }
        }

        /// <summary>Gets value of the Width.</summary>
        /// <returns>The Width</returns>
        public T3 Width
        {
            get
            {
                return this.width;
            }
        }

        /// <summary>Gets value of the Height.</summary>
        /// <returns>The Height</returns>
        public T4 Height
        {
            get
            {
                return this.height;
            }
        }

        /// <summary>Gets value of the ReportId.</summary>
        /// <returns>The ReportId</returns>
        public T5 ReportId
        {
            get
            {
                return this.reportId;
            }
        }

        /// <summary>Gets value of the NumberOfRecord.</summary>
        /// <returns>The NumberOfRecord</returns>
        public T6 NumberOfRecord
        {
            get
            {
                return this.numberOfRecord;
            }
        }

        /// <summary>Gets value of the Content.</summary>
        /// <returns>The Content</returns>
        public T7 Content
        {
            get
            {
                return this.content;
            }
        }

        /// <summary>Gets value of the Id.</summary>
        /// <returns>The Id</returns>
        public T8 Id
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>Gets value of the Version.</summary>
        /// <returns>The Version</returns>
        public T9 Version
        {
            get
            {
                return this.version;
            }
        }

        /// <summary>Gets value of the Created.</summary>
        /// <returns>The Created</returns>
        public T10 Created
        {
            get
            {
                return this.created;
            }
        }

        /// <summary>Gets value of the CreatedBy.</summary>
        /// <returns>The CreatedBy</returns>
        public T11 CreatedBy
        {
            get
            {
                return this.createdBy;
            }
        }

        /// <summary>Gets value of the Modified.</summary>
        /// <returns>The Modified</returns>
        public T12 Modified
        {
            get
            {
                return this.modified;
            }
        }

        /// <summary>Gets value of the ModifiedBy.</summary>
        /// <returns>The ModifiedBy</returns>
        public T13 ModifiedBy
        {
            get
            {
                return this.modifiedBy;
            }
        }

        /// <summary>Gets value of the Deleted.</summary>
        /// <returns>The Deleted</returns>
        public T14 Deleted
        {
            get
            {
                return this.deleted;
            }
        }

        /// <summary>Gets value of the SourceId.</summary>
        /// <returns>The SourceId</returns>
        public T15 SourceId
        {
            get
            {
                return this.sourceId;
            }
        }

        /// <summary>
        /// Field-by-field equality: each pair is compared with EqualityComparer&lt;T&gt;.Default,
        /// which uses IEquatable&lt;T&gt; when the type argument implements it and object.Equals
        /// otherwise, and treats two nulls as equal.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            ReportRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15> that = value as ReportRecord<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>;
            // The class is sealed and the cast uses 'as', so null, an object of any other type, or
            // a ReportRecord with different type arguments all give null here and leave by this
            // first early return.
            if (object.ReferenceEquals(null, that))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            // Checks run in declaration order, and the first mismatching field ends the method
            // with the value computed from ResolveCode(752), the same expression every early exit
            // here uses; fields after it are never compared.
            if (!System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.title, that.title))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.positionX, that.positionX))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T2>.Default.Equals(this.positionY, that.positionY))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T3>.Default.Equals(this.width, that.width))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T4>.Default.Equals(this.height, that.height))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T5>.Default.Equals(this.reportId, that.reportId))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T6>.Default.Equals(this.numberOfRecord, that.numberOfRecord))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            // Content is compared with its type's default comparer; if T7 is an array or List<T>,
            // that means reference equality, so two records holding distinct arrays with equal
            // items compare unequal.
            if (!System.Collections.Generic.EqualityComparer<T7>.Default.Equals(this.content, that.content))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T8>.Default.Equals(this.id, that.id))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T9>.Default.Equals(this.version, that.version))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T10>.Default.Equals(this.created, that.created))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T11>.Default.Equals(this.createdBy, that.createdBy))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T12>.Default.Equals(this.modified, that.modified))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T13>.Default.Equals(this.modifiedBy, that.modifiedBy))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            if (!System.Collections.Generic.EqualityComparer<T14>.Default.Equals(this.deleted, that.deleted))
                return ((EmbeddedResourceLoader.ResolveCode(752) != 0));
            // Reached only when the first fifteen fields all matched, so the result then rests on
            // SourceId alone.
            return System.Collections.Generic.EqualityComparer<T15>.Default.Equals(this.sourceId, that.sourceId);
        }

        /// <summary>
        /// Folds the sixteen field hashes in the same order Equals compares them: the seed is
        /// ResolveCode(756) * ResolveCode(760), and each step multiplies the running value by the
        /// next resolved code and adds the next field's hash. With the codes written a, b, c and so
        /// on, the result is ((a*b + h(Title)) * c + h(PositionX)) * d + ..., ending with +
        /// h(SourceId).
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // Equal records have pairwise equal fields under the same default comparers, so their
            // field hashes and totals match whatever the resolved codes are; a null field
            // contributes 0. The arithmetic is int, which in the default unchecked context wraps
            // on overflow instead of throwing.
            return (((((((((((((((EmbeddedResourceLoader.ResolveCode(756) * EmbeddedResourceLoader.ResolveCode(760) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.title)) * EmbeddedResourceLoader.ResolveCode(764) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.positionX)) * EmbeddedResourceLoader.ResolveCode(768) + System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(this.positionY)) * EmbeddedResourceLoader.ResolveCode(772) + System.Collections.Generic.EqualityComparer<T3>.Default.GetHashCode(this.width)) * EmbeddedResourceLoader.ResolveCode(776) + System.Collections.Generic.EqualityComparer<T4>.Default.GetHashCode(this.height)) * EmbeddedResourceLoader.ResolveCode(780) + System.Collections.Generic.EqualityComparer<T5>.Default.GetHashCode(this.reportId)) * EmbeddedResourceLoader.ResolveCode(784) + System.Collections.Generic.EqualityComparer<T6>.Default.GetHashCode(this.numberOfRecord)) * EmbeddedResourceLoader.ResolveCode(788) + System.Collections.Generic.EqualityComparer<T7>.Default.GetHashCode(this.content)) * EmbeddedResourceLoader.ResolveCode(792) + System.Collections.Generic.EqualityComparer<T8>.Default.GetHashCode(this.id)) * EmbeddedResourceLoader.ResolveCode(796) + System.Collections.Generic.EqualityComparer<T9>.Default.GetHashCode(this.version)) * EmbeddedResourceLoader.ResolveCode(800) + System.Collections.Generic.EqualityComparer<T10>.Default.GetHashCode(this.created)) * EmbeddedResourceLoader.ResolveCode(804) + System.Collections.Generic.EqualityComparer<T11>.Default.GetHashCode(this.createdBy)) * EmbeddedResourceLoader.ResolveCode(808) + System.Collections.Generic.EqualityComparer<T12>.Default.GetHashCode(this.modified)) * EmbeddedResourceLoader.ResolveCode(812) + System.Collections.Generic.EqualityComparer<T13>.Default.GetHashCode(this.modifiedBy)) * EmbeddedResourceLoader.ResolveCode(816) + System.Collections.Generic.EqualityComparer<T14>.Default.GetHashCode(this.deleted)) * EmbeddedResourceLoader.ResolveCode(820) + System.Collections.Generic.EqualityComparer<T15>.Default.GetHashCode(this.sourceId);
        }

        /// <summary>
        /// Builds an object array, fills one slot per field with that field's string form, and
        /// formats the array with a composite format string fetched from
        /// EmbeddedResourceCache.fv(2666).
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            // The array comes from ArgumentArrays.rd with the resolved code 824 as its argument,
            // and every slot index below is also a resolved code; an index at or beyond the
            // array's length throws IndexOutOfRangeException.
            object[] values = ArgumentArrays.rd(EmbeddedResourceLoader.ResolveCode(824));
            // The null test guards the ToString call: a null reference or a Nullable<T> without a
            // value stores null, while a non-nullable value type is never null and always calls
            // its own ToString.
            values[EmbeddedResourceLoader.ResolveCode(828)] = this.title == null ? null : this.title.ToString();
            values[EmbeddedResourceLoader.ResolveCode(832)] = this.positionX == null ? null : this.positionX.ToString();
            values[EmbeddedResourceLoader.ResolveCode(836)] = this.positionY == null ? null : this.positionY.ToString();
            values[EmbeddedResourceLoader.ResolveCode(840)] = this.width == null ? null : this.width.ToString();
            values[EmbeddedResourceLoader.ResolveCode(844)] = this.height == null ? null : this.height.ToString();
            values[EmbeddedResourceLoader.ResolveCode(848)] = this.reportId == null ? null : this.reportId.ToString();
            values[EmbeddedResourceLoader.ResolveCode(852)] = this.numberOfRecord == null ? null : this.numberOfRecord.ToString();
            values[EmbeddedResourceLoader.ResolveCode(856)] = this.content == null ? null : this.content.ToString();
            values[EmbeddedResourceLoader.ResolveCode(860)] = this.id == null ? null : this.id.ToString();
            values[EmbeddedResourceLoader.ResolveCode(864)] = this.version == null ? null : this.version.ToString();
            // Uses the parameterless ToString, so if T10 (or T12 below) is a date or numeric type,
            // the text follows the current thread culture.
            values[EmbeddedResourceLoader.ResolveCode(868)] = this.created == null ? null : this.created.ToString();
            values[EmbeddedResourceLoader.ResolveCode(872)] = this.createdBy == null ? null : this.createdBy.ToString();
            values[EmbeddedResourceLoader.ResolveCode(876)] = this.modified == null ? null : this.modified.ToString();
            values[EmbeddedResourceLoader.ResolveCode(880)] = this.modifiedBy == null ? null : this.modifiedBy.ToString();
            values[EmbeddedResourceLoader.ResolveCode(884)] = this.deleted == null ? null : this.deleted.ToString();
            values[EmbeddedResourceLoader.ResolveCode(888)] = this.sourceId == null ? null : this.sourceId.ToString();
            // A null provider makes string.Format use the current culture; null entries in values
            // print as empty text, and a placeholder index beyond the array's length throws
            // FormatException.
            return string.Format(null, EmbeddedResourceCache.fv(2666), values);
        }
    }

    internal partial class EmbeddedResourceLoader
    {
        /// <summary>
        /// Holds the bytes the static constructor below produces once; because the field is static
        /// and readonly, only that constructor can assign it.
        /// </summary>
        internal static readonly byte[] resourceBytes;

        internal readonly int seed;

        /// <summary>
        /// Runs once per application domain, before the first access to any static member such as
        /// ResolveCode, so the first record method that reads a resolved code triggers this load.
        /// </summary>
        static EmbeddedResourceLoader()
        {
            // The field is still null when the static constructor starts, so this branch runs on
            // its single execution.
            if (resourceBytes == null)
            {
                // Base64 text that is decoded below into the UTF-8 name of a manifest resource in
                // the executing assembly.
                string text = "SXplbmRhLkJJLlN5c3RlbVJlcG9zaXRvcnkuUkRCTVMuT3JhY2xlJQ==";
                byte[] bytes = System.Convert.FromBase64String(text);
                text = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                // GetManifestResourceStream returns null when no resource has that name; the
                // result, null or not, is passed straight on.
                System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
                // The stream and the constant 97 go to SharedState.jj, whose returned array
                // becomes the cached bytes for the class.
                EmbeddedResourceLoader.resourceBytes = SharedState.jj(97L, manifestResourceStream);
            }
        }
    }

    /// <summary>Class with 2 properties which provides equality and formatting, supporting value semantics.</summary>
    /// <remarks>You should avoid mutating state of the properties to preserve the value semantics of this class.</remarks>
    /// <typeparam name="T0">Type of the Id property.</typeparam>
    /// <typeparam name="T1">Type of the QuerySources property.</typeparam>
    internal sealed class QuerySourceKey<T0, T1>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T0 id;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly T1 querySources;

        /// <summary>Initializes a new instance of the Record.</summary>
        /// <param name="Id">The Id.</param>
        /// <param name="QuerySources">The QuerySources.</param>
        [System.Diagnostics.DebuggerHidden]
        public QuerySourceKey(T0 Id, T1 QuerySources)
        {
            // Stored as given, with no null checks; a null Id or QuerySources still compares and
            // hashes, because the default comparers accept null.
            this.id = Id;
            this.querySources = QuerySources;
        }

        /// <summary>Gets value of the Id.</summary>
        /// <returns>The Id</returns>
        public T0 Id
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>Gets value of the QuerySources.</summary>
        /// <returns>The QuerySources</returns>
        public T1 QuerySources
        {
            get
            {
                return this.querySources;
            }
        }

        /// <summary>
        /// Same equality scheme as ReportRecord.Equals, reduced to two fields.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public override bool Equals(object value)
        {
            // 'as' gives null for null itself and for any object that is not this exact
            // QuerySourceKey instantiation.
            QuerySourceKey<T0, T1> that = value as QuerySourceKey<T0, T1>;
            // Both the type-mismatch exit and the Id-mismatch exit return the value computed from
            // ResolveCode(892).
            if (object.ReferenceEquals(null, that))
                return ((EmbeddedResourceLoader.ResolveCode(892) != 0));
            if (!System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.id, that.id))
                return ((EmbeddedResourceLoader.ResolveCode(892) != 0));
            // Once Id matches, the result is the QuerySources comparison; if T1 is an array or
            // List<T>, its default comparer compares references, so two keys holding different
            // lists with equal items are unequal.
            return System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.querySources, that.querySources);
        }

        [System.Diagnostics.DebuggerHidden]
        public override int GetHashCode()
        {
            // Two-step form of the ReportRecord fold: with resolved codes a, b and c it is (a*b +
            // h(Id)) * c + h(QuerySources). For example, with h(Id) = 4 and h(QuerySources) = 5
            // the result is (a*b + 4) * c + 5, and a null field would contribute 0 instead.
            return (EmbeddedResourceLoader.ResolveCode(896) * EmbeddedResourceLoader.ResolveCode(900) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.id)) * EmbeddedResourceLoader.ResolveCode(904) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.querySources);
        }

        [System.Diagnostics.DebuggerHidden]
        public override string ToString()
        {
            // The array comes from ArgumentArrays.rd with the resolved code 908 as its argument;
            // the array must be longer than both resolved indexes below, or the stores throw
            // IndexOutOfRangeException.
            object[] values = ArgumentArrays.rd(EmbeddedResourceLoader.ResolveCode(908));
            values[EmbeddedResourceLoader.ResolveCode(912)] = this.id == null ? null : this.id.ToString();
            values[EmbeddedResourceLoader.ResolveCode(916)] = this.querySources == null ? null : this.querySources.ToString();
            // The format text comes from EmbeddedResourceCache.fv(3186), so the first call here
            // triggers that class's static constructor if it has not yet run.
            return string.Format(null, EmbeddedResourceCache.fv(3186), values);
        }
    }

    internal partial class EmbeddedResourceCache
    {
        /// <summary>
        /// Filled once by the static constructor below; calling EmbeddedResourceCache.fv from
        /// either ToString triggers that constructor first.
        /// </summary>
        internal static readonly byte[] resourceBytes;

        static EmbeddedResourceCache()
        {
            if (resourceBytes == null)
            {
                // Same load sequence as EmbeddedResourceLoader's constructor, but this Base64 text
                // differs from that one, so it names a different manifest resource and each class
                // caches its own bytes.
                string text = "SXplbmRhLkJJLlN5c3RlbVJlcG9zaXRvcnkuUkRCTVMuT3JhY2xlJA==";
                byte[] bytes = System.Convert.FromBase64String(text);
                text = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
                // An exception thrown by jj or by the resource lookup here makes the class
                // unusable: it surfaces as TypeInitializationException on this access and on every
                // later access to EmbeddedResourceCache.
                EmbeddedResourceCache.resourceBytes = SharedState.jj(97L, manifestResourceStream);
            }
        }
    }
}
