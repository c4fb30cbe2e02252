/*
 * Holds the list of securable tasks and the helpers the upgrade code uses around it. Small record
 * classes turn string fields into category, task and task-to-category entries, with category order
 * and left/right numbers parsed to 16-bit integers. SQLEscape prepares text for SQL literals,
 * FireProgressUpdateEvent reports progress through ProgressUpdate one step at a time, and
 * NumberOfSteps gives a fixed total of 33.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sage.Business.AOF;
using Sage.Business.Security;

namespace Sage.MINOVIO.Security.Upgrade
{
    public sealed partial class SecurableTaskList
    {
        private List<SecurableTask> _securableTaskList = new List<SecurableTask>();

        /// <summary>
        /// Returns the stored list itself rather than a copy, so any change the caller makes shows
        /// up in this object.
        /// </summary>
        public List<SecurableTask> GetList()
        {
            return _securableTaskList;
        }

        /// <summary>
        /// Raised once per step by FireProgressUpdateEvent, each time with the text "Updating
        /// Tasks".
        /// </summary>
        public event EventHandler<UpdateProgressEventArgs> ProgressUpdate;

        /// <summary>
        /// This method recomputes all the activity category left/right
        /// numbers of the applications.
        /// </summary>
        public void RecomputeApplicationLeftRightNums()
        {
            // Builds an entity service from the current session, and the static recompute on the
            // category class then works through that service.
            IEntityService entityService = EntityServiceFactory.Create(SessionHelper.RetrieveSession());
            ActivityCategoryServices actCatServices = new ActivityCategoryServices();
            actCatServices.EntityService = entityService;
            ActivityCategoryClass.RecomputeApplicationLeftRightSetNumbers(entityService);
        }

        #region Helper Classes

        private class SecurableCategoryDefinition
        {
            /// <summary>
            /// Order, left and right numbers arrive as strings and go through Int16.Parse. It
            /// throws FormatException for non-numeric text and OverflowException outside -32768 to
            /// 32767. The other fields are kept as given.
            /// </summary>
            public SecurableCategoryDefinition(string _categoryName, string _displayName, string _taskName, string _relativeOrder, string _leftnum, string _rightnum, string _displayed, string _tracked, string _parentCategory)
            {
                categoryName = _categoryName;
                displayName = _displayName;
                taskName = _taskName;
                relativeOrder = Int16.Parse(_relativeOrder);
                leftNum = Int16.Parse(_leftnum);
                rightNum = Int16.Parse(_rightnum);
                displayed = _displayed;
                tracked = _tracked;
                parentCategory = _parentCategory;
            }
            public string categoryName;
            public string displayName;
            public string taskName;
            public Int16 relativeOrder;
            public Int16 leftNum;
            public Int16 rightNum;
            public string displayed;
            public string tracked;
            public string parentCategory;
        }

        private class TaskToCategory
        {
            public TaskToCategory(string _task, string _category)
            {
                task = _task;
                category = _category;
            }
            public string task;
            public string category;
        }

        private class SecurableTaskDefinition
        {
            public SecurableTaskDefinition(string _taskName, string _task, string _taskDescription, string _taskIsUnavailable, string _limitation1Desc, string _limitation2Desc, string _limitation1Default, string _limitation2Default, string _alternateID)
            {
                taskName = _taskName;
                task = _task;
                taskDescription = _taskDescription;
                taskIsUnavailable = _taskIsUnavailable;
                limitation1Desc = _limitation1Desc;
                limitation2Desc = _limitation2Desc;
                limitation1Default = _limitation1Default;
                limitation2Default = _limitation2Default;
                alternateID = _alternateID;
            }

            public string taskName;
            public string task;
            public string taskDescription;
            public string taskIsUnavailable;
            public string limitation1Desc;
            public string limitation2Desc;
            public string limitation1Default;
            public string limitation2Default;
            public string alternateID;
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, so it's
        /// becomes it''s. Other characters pass through unchanged, and a null input throws once the
        /// loop starts.
        /// </summary>
        private string SQLEscape(string input)
        {
            string output = string.Empty;
            foreach (char c in input)
            {
                output += c == '\'' ? "''" : c.ToString();
            }
            return output;
        }

        /// <summary>
        /// Raises ProgressUpdate once per step, so 3 raises it three times and zero or a negative
        /// count raises nothing. With no subscribers the loop still counts down.
        /// </summary>
        private void FireProgressUpdateEvent(int steps)
        {
            while (steps-- > 0)
                if (ProgressUpdate != null)
                    ProgressUpdate(this, new UpdateProgressEventArgs("Updating Tasks"));
        }

        public int NumberOfSteps { get { return 33; } }
    }
}
