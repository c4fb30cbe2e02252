using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Base for the accounting entities. Property setters call OnPropertyChanged, which marks the
    /// entity Modified and raises PropertyChanged, unless a BeginLoadData/EndLoadData pair is in
    /// progress.
    /// </summary>
    public class EntityBase<TPrimaryKey> : IEntityBase<TPrimaryKey>, INotifyLoadData, INotifyPropertyChanged
    {

        /// <summary>
        /// Indicates whether changes to the entity should be tracked. Set to true to load values raw without tracking.
        /// </summary>
        protected bool _loadState = false;
        /// <summary>
        /// Starts as Unchanged. Only OnPropertyChanged moves it to Modified, and only from
        /// Unchanged, so any other state set through EditedState survives later edits.
        /// </summary>
        protected EditedState _editState = EditedState.Unchanged;

        /// <summary>
        /// Gets and sets the primary key for an entity. This may be a single value or a composite object.
        /// </summary>
        public virtual TPrimaryKey PrimaryKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the name of the repository (service) that this entity exists in.
        /// </summary>
        public string RepositoryQualifiedName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the row ID of the entity
        /// </summary>
        public virtual string Row_ID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the date/time stamp of the entity.
        /// </summary>
        public virtual DateTime DateTimeStamp
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the edited state of the object.
        /// </summary>
        public EditedState EditedState
        {
            get
            {
                return _editState;
            }
            set
            {
                _editState = value;
            }
        }

        /// <summary>
        /// Changes the state of the entity to reflect a successful server save.
        /// </summary>
        public void AcceptChanges()
        {
            // This only resets the flag. No field values are kept or restored, so nothing can be
            // rolled back afterwards.
            _editState = EditedState.Unchanged;
        }

        /// <summary>
        /// Starts load state tracking so changes to the entity will not be tracked.
        /// </summary>
        public void BeginLoadData()
        {
            // While this is set, setters still store their values, but no state change or
            // PropertyChanged event happens. Calls do not nest: the first EndLoadData ends load
            // state however many BeginLoadData calls came before it.
            _loadState = true;
        }

        /// <summary>
        /// Ends load state tracking so changes to the entity will be tracked.
        /// </summary>
        public void EndLoadData()
        {
            _loadState = false;
            // Any state set before or during the load is dropped here, so a freshly loaded entity
            // always reads as Unchanged, even if it was marked Added or Deleted.
            _editState = EditedState.Unchanged;
        }

        /// <summary>
        /// Determine if the entity is being loaded.
        /// </summary>
        public bool HasDataLoaded()
        {
            return _loadState;
        }

        /// <summary>
        /// Event that is fired when a property is changed. 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method should be called when a property value is set to indicate that
        /// it has changed if we are not in load state.
        /// </summary>
        /// <param name="name">The name of the property that has been changed.</param>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            // During a load, suppressing the event matters as much as suppressing the state
            // change, because bound listeners would otherwise see one event per loaded field.
            if (!_loadState)
            {
                // A value that is set back to what it was still counts as a change. Setters do not
                // compare old and new values.
                if (_editState == EditedState.Unchanged)
                {
                    _editState = EditedState.Modified;
                }

                // The handler is copied to a local first, so a listener removed on another thread
                // between the null check and the call cannot cause a null reference.
                PropertyChangedEventHandler handler = this.PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }
        }
    }
}
