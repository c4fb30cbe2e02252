/*
 * Describes one navigation step: NavigationControls builds these with Next or Previous and the
 * object it moved to, then passes them to its NavigationObjectChanged subscribers.
 */
using System;
using System.ComponentModel;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    public enum NavigationDirection
    {
        /// <summary>
        /// In NavigationControls, Home jumps to index 0 and End to the last index.
        /// </summary>
        Home = 0, Previous = 1, Next = 2, End = 3
    }

    public class NavigationEventArgs : CancelEventArgs
    {
        private NavigationDirection _eDirection;
        private Object _currentObject;

        public NavigationEventArgs(Object currentObj, NavigationDirection eDirection)
        {
            _eDirection = eDirection;
            _currentObject = currentObj;
        }
        public NavigationDirection DirectionOfNavigation
        {
            get
            {
                return _eDirection;
            }
        }

        public Object NavigatedToObject
        {
            get
            {
                return _currentObject;
            }
        }
    }
}
