/*
 * Implements the metadata side of ISystemRepository on top of abstract storage primitives that
 * derived classes supply: bulk add, update and delete, get-all, and hash lookups by key or by ids.
 * The public methods check their arguments and run inside an ApiLogProfiler scope tagged "flow".
 * They stamp new entities with a fresh Guid and a UTC Modified time, then delegate to those
 * primitives. Relationships link query sources through MainModelId and ChildModelId. Query source
 * fields are reconciled in three passes (create, update, delete), and ClearAllModels removes the
 * system parameter hash plus five entity types' keys and order lists.
 */
using Dapper;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using Res = MelsaLor.SystemRepository.RDBMS;

namespace MelsaLor.SystemRepository.RDBMS
{
	public abstract partial class RDBMSSystemRepository : ISystemRepository
	{
		#region ISystemRepository implementation

		#region Array type meta data

		/// <summary>
		/// Adds multiple my metadata return array type.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list">The list.</param>
		/// <returns></returns>
		/// <exception cref="TelteraArgumentNullException">list</exception>
		public bool AddMultipleMyMetadataReturnArrayType<T>(IEnumerable<T> list) where T : Entity
		{
			// A null list throws before any profiling starts; an empty list is passed straight
			// through to the derived store.
			if (list == null)
				throw new TelteraArgumentNullException("list");
			using (var tr = new ApiLogProfiler("AddMultipleMyMetadataReturnArrayType", tag: "flow"))
				return this.AddMultipleMyMetadata(list);
		}

		/// <summary>
		/// Gets the by ids return array type.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="ids">The ids.</param>
		/// <returns></returns>
		/// <exception cref="TelteraArgumentNullException">ids</exception>
		public IEnumerable<T> GetByIdsReturnArrayType<T>(IEnumerable<Guid> ids)
		{
			if (ids == null)
				throw new TelteraArgumentNullException("ids");
			using (var tr = new ApiLogProfiler("GetByIdsReturnArrayType", tag: "flow"))
				return this.GetByIds<T>(ids);
		}

		#endregion

		#region System paremeter

		/// <summary>
		/// Gets the system parameters.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<SystemParameter> GetSystemParameters()
		{
			// The projection to SystemParameter is lazy and runs only when the caller enumerates;
			// a null result from the store becomes an empty list.
			var data = this.GetHashByKeyReturnArrayType("SystemParameter");
			return data == null ?
				new List<SystemParameter>() :
				data.Select(x => new SystemParameter() { Key = x.Key, Value = x.Value });
		}

		#endregion

		#region Models' meta data

		#region Relationship

		/// <summary>
		/// Adds the relationships.
		/// </summary>
		/// <param name="models">The models.</param>
		/// <returns></returns>
		/// <exception cref="TelteraArgumentNullException">models</exception>
		public bool AddRelationships(IEnumerable<Relationship> models)
		{
			if (models == null)
				throw new TelteraArgumentNullException("models");

			using (var tr = new ApiLogProfiler("AddRelationships", tag: "flow"))
			{
				// Only entities with an empty Id that are not marked deleted are inserted; models
				// that already have an Id are skipped without error. ToList is needed so that
				// ForEach can assign the new Ids and timestamps.
				var items = models.Where(c => c.Id == Guid.Empty && c.Deleted == false).ToList();
				items.ForEach(c =>
				{
					c.Id = Guid.NewGuid();
					c.Modified = DateTime.UtcNow;
					c.Deleted = false;
				});
				// If nothing qualifies, an empty list still reaches AddMultipleMyMetadata, and its
				// return value is passed back unchanged.
				return this.AddMultipleMyMetadata(items);
			}
		}

		/// <summary>
		/// Gets the relationships of main model.
		/// </summary>
		/// <param name="mainModelId">The main model identifier.</param>
		/// <returns></returns>
		public IEnumerable<Relationship> GetRelationshipByMainModel(Guid mainModelId)
		{
			// The main model id is used as the hash id; deleted relationships are filtered lazily.
			// The ReturnArrayType variant below materialises the same query into an array.
			return this.GetHashByIds<Relationship>(new List<Guid>() { mainModelId }).Where(c => c.Deleted == false);
		}

		/// <summary>
		/// Gets the type of the main model return relationships array.
		/// </summary>
		/// <param name="mainModelId">The main model identifier.</param>
		/// <returns></returns>
		public IEnumerable<Relationship> GetRelationshipByMainModelReturnArrayType(Guid mainModelId)
		{
			return this.GetHashByIds<Relationship>(new List<Guid>() { mainModelId }).Where(c => c.Deleted == false).ToArray();
		}

		/// <summary>
		/// Gets the relationship by identifier.
		/// </summary>
		/// <param name="id">The identifier.</param>
		/// <returns></returns>
		public Relationship GetRelationshipById(Guid id)
		{
			return this.GetByIdReturnObject<Relationship>(id);
		}

		#endregion

		#region QuerySource

		/// <summary>
		/// Gets the unmapped query sources.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<QuerySource> GetUnmappedQuerySources()
		{
			var querySources = this.GetAllMyMetadata<QuerySource>();
			// Relationships flagged Deleted are ignored, so a query source referenced only by
			// deleted relationships counts as unmapped.
			var relationShips = this.GetAllMyMetadata<Relationship>().Where(c => !c.Deleted).ToList();

			if (querySources == null)
				return Enumerable.Empty<QuerySource>();
			if (relationShips == null || relationShips.Count == 0)
				return querySources;

			// A query source is unmapped when no live relationship names it as main or child. For
			// example, with sources A, B and C and one relationship A→B, only C is returned.
			var result = querySources.Where(c => relationShips.Any(d => d.MainModelId == c.Id || d.ChildModelId == c.Id) == false).ToList();
			return result;
		}

		#endregion

		#region QuerySourceCategory

		/// <summary>
		/// Updates the models names.
		/// </summary>
		/// <param name="models">The models.</param>
		/// <returns></returns>
		/// <exception cref="TelteraArgumentNullException">models</exception>
		public bool UpdateModelsNames(IEnumerable<QuerySource> models)
		{
			if (models == null)
				throw new TelteraArgumentNullException("models");

			using (var tr = new ApiLogProfiler("UpdateModelsNames", tag: "flow"))
			{
				// Loads the stored versions of the sources whose ids appear in models.
				var items = this.GetHashByIds<QuerySource>(models.Select(c => c.Id));
				// The predicate copies Name, IsVerified and IsInSemantic from the matching input
				// and always returns true. Because Where is lazy, the copy runs again each time
				// itemsToUpdate is enumerated, here by both Count and UpdateMultipleMyMetadata. If
				// ids are duplicated, First picks the earliest input.
				var itemsToUpdate = items.Where(c =>
				{
					var t = models.First(x => c.Id == x.Id);
					c.Name = t.Name;
					c.IsVerified = t.IsVerified;
					c.IsInSemantic = t.IsInSemantic;
					return true;
				});
				// Returns false when none of the given ids exist in the store.
				if (itemsToUpdate == null || itemsToUpdate.Count() == 0)
					return false;
				return this.UpdateMultipleMyMetadata(itemsToUpdate);
			}
		}

		#endregion

		#region QuerySourceField

		/// <summary>
		/// Adds the or update multiple querysource fields.
		/// </summary>
		/// <param name="cats">The cats.</param>
		/// <returns></returns>
		public int AddOrUpdateMultipleQuerysourceFields(IEnumerable<QuerySourceCategory> cats)
		{
			// Returns 0 before any write if cats is null or any category, deleted or not, has null
			// QuerySources. Other results are 1 for success and -1 when a store call fails; passes
			// that already ran are not undone here.
			if (cats == null)
				return 0;
			foreach (var c in cats)
				if (c.QuerySources == null)
					return 0;

			using (var tr = new ApiLogProfiler("AddOrUpdateMultipleQuerysourceFields", tag: "flow"))
			{
				//Add/insert
				var qsFieldsToCreate = cats.Where(c => c.Deleted == false)
					.SelectMany(cat => cat.QuerySources).Where(qs => qs.Deleted == false)
					.SelectMany(qs => qs.QuerySourceFields).Where(qsf => qsf.Deleted == false && qsf.Id == Guid.Empty)
					.Select(c =>
					{
						// New fields get an Id, and Visible and Filterable default to true. ToList
						// runs these assignments once before the add.
						c.Id = Guid.NewGuid();
						c.Modified = DateTime.UtcNow;
						c.Deleted = false;
						c.Visible = true;
						c.Filterable = true;
						return c;
					})
					.ToList();

				if (qsFieldsToCreate.Any() && !this.AddMultipleMyMetadata(qsFieldsToCreate))
					return -1; //Cannot AddMultipleMyMetadata

				//Update/not change IsFilter/Visible
				var qsFieldsToUpdate = cats.Where(c => c.Deleted == false)
					.SelectMany(cat => cat.QuerySources).Where(qs => qs.Deleted == false)
					.SelectMany(qs => qs.QuerySourceFields).Where(qsf => qsf.Deleted == false && qsf.Id != Guid.Empty)
					.Select(c =>
					{
						// This query is deferred, so it is evaluated after the creation pass.
						// Fields created above now have non-empty Ids and are included in the
						// update too. Modified is re-stamped on every enumeration, while Visible
						// and Filterable are left as given.
						c.Modified = DateTime.UtcNow;
						return c;
					});
				if (qsFieldsToUpdate.Any() && !this.UpdateMultipleMyMetadata(qsFieldsToUpdate))
					return -1;

				//Delete
				var qsFieldsIdToDelete = this.GetAllMyMetadata<QuerySourceField>();
				// Stored fields whose Id is not among the current non-deleted input fields are
				// deleted. The predicate re-runs the update query for each stored field. Example:
				// stored F1 and F2, input F1 and a new F3 — F3 is created, F1 and F3 are updated,
				// and F2 is deleted.
				qsFieldsIdToDelete = qsFieldsIdToDelete.Where(c => qsFieldsToUpdate.Select(qtf => qtf.Id).Contains(c.Id) == false);

				if (qsFieldsIdToDelete != null && qsFieldsIdToDelete.Any() && !this.DeleteMultipleMyMetadata<QuerySourceField>(qsFieldsIdToDelete))
					return -1;

				return 1; //Success
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// Clears all models.
		/// </summary>
		/// <returns></returns>
		public bool ClearAllModels()
		{
			using (var tr = new ApiLogProfiler("ClearAllModels", tag: "flow"))
			{
				// The && chain short-circuits, so after the first failed delete the rest are
				// skipped and false is returned. Hash keys are removed first, then the order
				// lists.
				var result = this.DeleteByKey("SystemParameter");
				result = result && this.DeleteByKey(Relationship.GetKeyName());
				result = result && this.DeleteByKey(QuerySourceCategory.GetKeyName());
				result = result && this.DeleteByKey(QuerySourceField.GetKeyName());
				result = result && this.DeleteByKey(QuerySourceGroup.GetKeyName());
				result = result && this.DeleteByKey(QuerySource.GetKeyName());

				result = result && this.DeleteByListKey(Relationship.GetOrderListKeyName());
				result = result && this.DeleteByListKey(QuerySourceCategory.GetOrderListKeyName());
				result = result && this.DeleteByListKey(QuerySourceField.GetOrderListKeyName());
				result = result && this.DeleteByListKey(QuerySourceGroup.GetOrderListKeyName());
				result = result && this.DeleteByListKey(QuerySource.GetOrderListKeyName());
				return result;
			}
		}

		#endregion

		#region Derived class's instruction

		/// <summary>
		/// The storage primitives below are supplied by each derived repository; the bool-returning
		/// ones report success, and the methods above treat false as failure.
		/// </summary>
		public abstract bool AddMultipleMyMetadata<T>(IEnumerable<T> list) where T : Entity;

		public abstract bool AddMyMetadata<T>(T model) where T : Entity;

		public abstract IEnumerable<T> GetAllMyMetadata<T>() where T : Entity;

		public abstract bool UpdateMultipleMyMetadata<T>(IEnumerable<T> list) where T : Entity;

		public abstract bool UpdateMyMetadata<T>(T model) where T : Entity;

		public abstract bool DeleteMultipleMyMetadata<T>(IEnumerable<T> list) where T : Entity;

		public abstract bool DeleteMyMetadata<T>(T model) where T : Entity;

		public abstract IEnumerable<T> GetHashByKey<T>(string key);

		public abstract IEnumerable<Item> GetHashByKeyReturnArrayType(string key);

		/// <summary>
		/// Looks up hash entries by id; the relationship lookups above pass a main model id here
		/// rather than an entity id.
		/// </summary>
		public abstract IEnumerable<T> GetHashByIds<T>(IEnumerable<Guid> ids);

		public abstract T GetByIdReturnObject<T>(Guid id);

		#endregion
	}
}
