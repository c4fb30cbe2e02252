using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Collects the entities of one save: each queued entity carries its edit state and the
    /// qualified name of the repository that writes it, and Entities is the list that
    /// IRepositoryUnitOfWork.Save receives.
    /// </summary>
    public class EntityContainer
    {
        private readonly List<IEntityBase> _entities = new List<IEntityBase>();

        /// <summary>
        /// The entities held, in the order they were first added.
        /// </summary>
        public List<IEntityBase> Entities
        {
            get { return _entities; }
        }

        /// <summary>
        /// Tracks the entity as it is, keeping its edit state.
        /// </summary>
        public void AddEntity(IEntityBase entity)
        {
            if (!_entities.Contains(entity))
            {
                _entities.Add(entity);
            }
        }

        /// <summary>
        /// Queues the entity to be added through the given repository.
        /// </summary>
        public void AddEntity(IEntityBase entity, IRepository repository)
        {
            Queue(entity, repository, EditedState.Added);
        }

        /// <summary>
        /// Queues the entity to be updated through the given repository.
        /// </summary>
        public void UpdateEntity(IEntityBase entity, IRepository repository)
        {
            Queue(entity, repository, EditedState.Updated);
        }

        /// <summary>
        /// True when a held entity is to be added, updated or removed.
        /// </summary>
        public bool HasChanges()
        {
            return _entities.Any(e => e.EditedState != EditedState.Unchanged && e.EditedState != EditedState.Detached);
        }

        public void Clear()
        {
            _entities.Clear();
        }

        private void Queue(IEntityBase entity, IRepository repository, EditedState state)
        {
            entity.RepositoryQualifiedName = repository.QualifiedName;
            entity.EditedState = state;
            AddEntity(entity);
        }
    }
}
