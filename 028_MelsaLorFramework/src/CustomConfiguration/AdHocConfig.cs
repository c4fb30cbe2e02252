/*
 * Routes the reporting engine's customization hooks either to delegates assigned at runtime or to
 * a registered extension object. Init builds the single shared AdHocConfig around an extension.
 * The static properties then read and write hooks on that shared instance through its explicit
 * IAdHocConfig members. Each hook getter picks, in order, a delegate assigned through the setter,
 * then a wrapper that calls the matching extension method, then a built-in default. Init must run
 * before any static property is used, and calling it again replaces the instance, dropping every
 * delegate assigned to the old one.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.CustomConfiguration
{
    /// <summary>
    /// The constructor is private, so the only way to get an instance is through Init.
    /// </summary>
    public sealed class AdHocConfig : IAdHocConfig
    {
        /// <summary>
        /// Volatile, so a thread reading hooks sees the instance most recently published by Init
        /// rather than a cached reference.
        /// </summary>
        public static volatile IAdHocConfig Instance;

        /// <summary>
        /// Extension consulted for any hook that has no assigned delegate. It may be null, in which
        /// case getters fall back to their defaults.
        /// </summary>
        private IAdHocExtension instance;

        /// <summary>
        /// Assigned hook delegates, one per hook. A non-null value here takes priority over the
        /// extension, and assigning null again restores the extension or default behaviour.
        /// </summary>
        private Func<QuerySourceFieldInfo, List<ValueTreeNode>> _innerOnLoadFilterDataTree;

        private InnerOnPreLoadFilterDataTreeDelegate _innerOnPreLoadFilterDataTree;

        private Func<ReportFilterField, List<ValueTreeNode>, ReportFilterSetting, List<ValueTreeNode>> _innerOnPostLoadFilterDataTree;

        private InnerOnPreLoadFilterDataDelegate _innerOnPreLoadFilterData;

        private Func<ReportFilterField, List<string>, List<string>> _innerOnPostLoadFilterData;

        private Func<ReportDefinition, ReportDefinition> _innerOnPreExecute;

        private Func<QueryTree, QueryTree> _innerOnExecuting;

        private Func<QueryTree, List<IDictionary<string, object>>, List<IDictionary<string, object>>> _innerOnPostExecute;

        private Func<SetHiddenFilterParam, ReportFilterSetting> _innerSetHiddenFilters;

        private Func<List<CustomTimePeriod>> _innerLoadCustomTimePeriod;

        private Func<List<DataFormat>> _innerLoadCustomDataFormat;

        private Func<List<Theme>> _innerGetThemes;

        private AdHocConfig(IAdHocExtension instance)
        {
            this.instance = instance;
        }

        /// <summary>
        /// Each call builds a fresh configuration, so hooks assigned through the static properties
        /// before a later Init call are discarded with the old instance.
        /// </summary>
        public static void Init(IAdHocExtension extension)
        {
            AdHocConfig.Instance = new AdHocConfig(extension);
        }

        [Obsolete]
        public static Func<QuerySourceFieldInfo, List<ValueTreeNode>> OnLoadFilterDataTree
        {
            // Reads through Instance, so using this or any other static hook property before Init
            // has run throws a NullReferenceException.
            get { return AdHocConfig.Instance.InnerOnLoadFilterDataTree; }
            set { AdHocConfig.Instance.InnerOnLoadFilterDataTree = value; }
        }

        public static InnerOnPreLoadFilterDataTreeDelegate OnPreLoadFilterFieldDataTree
        {
            get { return Instance.InnerOnPreLoadFilterDataTree; }
            set { Instance.InnerOnPreLoadFilterDataTree = value; }
        }

        public static Func<ReportFilterField, List<ValueTreeNode>, ReportFilterSetting, List<ValueTreeNode>> OnPostLoadFilterDataTree
        {
            get { return AdHocConfig.Instance.InnerOnPostLoadFilterDataTree; }
            set { AdHocConfig.Instance.InnerOnPostLoadFilterDataTree = value; }
        }

        public static InnerOnPreLoadFilterDataDelegate OnPreLoadFilterFieldData
        {
            get { return AdHocConfig.Instance.InnerOnPreLoadFilterData; }
            set { AdHocConfig.Instance.InnerOnPreLoadFilterData = value; }
        }

        public static Func<ReportFilterField, List<string>, List<string>> OnPostLoadFilterData
        {
            get { return AdHocConfig.Instance.InnerOnPostLoadFilterData; }
            set { AdHocConfig.Instance.InnerOnPostLoadFilterData = value; }
        }

        public static Func<ReportDefinition, ReportDefinition> OnPreExecute
        {
            get { return AdHocConfig.Instance.InnerOnPreExecute; }
            set { AdHocConfig.Instance.InnerOnPreExecute = value; }
        }

        public static Func<QueryTree, QueryTree> OnExecuting
        {
            get { return AdHocConfig.Instance.InnerOnExecuting; }
            set { AdHocConfig.Instance.InnerOnExecuting = value; }
        }

        public static Func<QueryTree, List<IDictionary<string, object>>, List<IDictionary<string, object>>> OnPostExecute
        {
            get { return AdHocConfig.Instance.InnerOnPostExecute; }
            set { AdHocConfig.Instance.InnerOnPostExecute = value; }
        }

        public static Func<SetHiddenFilterParam, ReportFilterSetting> SetHiddenFilter
        {
            get { return AdHocConfig.Instance.InnerSetHiddenFilters; }
            set { AdHocConfig.Instance.InnerSetHiddenFilters = value; }
        }

        public static Func<List<Theme>> GetThemes
        {
            get { return AdHocConfig.Instance.InnerGetThemes; }
            set { AdHocConfig.Instance.InnerGetThemes = value; }
        }

        Func<QuerySourceFieldInfo, List<ValueTreeNode>> IAdHocConfig.InnerOnLoadFilterDataTree
        {
            // With neither a delegate nor an extension, the loader returns an empty list rather
            // than null, so callers can enumerate the result directly.
            get { return this.GetValueOrCallback(this._innerOnLoadFilterDataTree, (x) => this.instance.OnLoadFilterDataTree(x), (x) => new List<ValueTreeNode>()); }
            set { this._innerOnLoadFilterDataTree = value; }
        }

        InnerOnPreLoadFilterDataTreeDelegate IAdHocConfig.InnerOnPreLoadFilterDataTree
        {
            // The default sets the out flag to false and returns null, so an unconfigured hook
            // hands back no tree.
            get { return this.GetValueOrCallback(this._innerOnPreLoadFilterDataTree, (ReportFilterField x, ReportFilterSetting y, out bool z) => this.instance.OnPreLoadFilterDataTree(x, y, out z), (ReportFilterField x, ReportFilterSetting y, out bool z) => { z = false; return null; }); }
            set { this._innerOnPreLoadFilterDataTree = value; }
        }

        Func<ReportFilterField, List<ValueTreeNode>, ReportFilterSetting, List<ValueTreeNode>> IAdHocConfig.InnerOnPostLoadFilterDataTree
        {
            // The default passes the loaded tree y through unchanged, so an unconfigured post-load
            // hook leaves the result exactly as loaded.
            get { return this.GetValueOrCallback(this._innerOnPostLoadFilterDataTree, (ReportFilterField x, List<ValueTreeNode> y, ReportFilterSetting z) => this.instance.OnPostLoadFilterDataTree(x, y, z), (x, y, z) => y); }
            set { this._innerOnPostLoadFilterDataTree = value; }
        }

        InnerOnPreLoadFilterDataDelegate IAdHocConfig.InnerOnPreLoadFilterData
        {
            // Same default shape as the tree variant: the out flag is false and the result is
            // null.
            get { return this.GetValueOrCallback(this._innerOnPreLoadFilterData, (ReportFilterSetting x, out bool y) => this.instance.OnPreLoadFilterData(x, out y), (ReportFilterSetting x, out bool y) => { y = false; return null; }); }
            set { this._innerOnPreLoadFilterData = value; }
        }

        Func<ReportFilterField, List<string>, List<string>> IAdHocConfig.InnerOnPostLoadFilterData
        {
            // The default returns the loaded string list y unchanged.
            get { return this.GetValueOrCallback(this._innerOnPostLoadFilterData, (ReportFilterField x, List<string> y) => this.instance.OnPostLoadFilterData(x, y), (x, y) => y); }
            set { this._innerOnPostLoadFilterData = value; }
        }

        Func<ReportDefinition, ReportDefinition> IAdHocConfig.InnerOnPreExecute
        {
            // Identity default: the report definition is returned as given when nothing is
            // configured.
            get { return this.GetValueOrCallback(this._innerOnPreExecute, (x) => this.instance.OnPreExecute(x), (x) => x); }
            set { this._innerOnPreExecute = value; }
        }

        Func<QueryTree, QueryTree> IAdHocConfig.InnerOnExecuting
        {
            // Identity default for the query tree, mirroring the pre-execute hook.
            get { return this.GetValueOrCallback(this._innerOnExecuting, (x) => this.instance.OnExecuting(x), (x) => x); }
            set { this._innerOnExecuting = value; }
        }

        Func<QueryTree, List<IDictionary<string, object>>, List<IDictionary<string, object>>> IAdHocConfig.InnerOnPostExecute
        {
            // The default returns the result rows y untouched and ignores the query tree x.
            get { return this.GetValueOrCallback(this._innerOnPostExecute, (x, y) => this.instance.OnPostExecute(x, y), (x, y) => y); }
            set { this._innerOnPostExecute = value; }
        }

        Func<SetHiddenFilterParam, ReportFilterSetting> IAdHocConfig.InnerSetHiddenFilters
        {
            // Here the fallback is null itself. With no delegate and no extension, the getter
            // yields no delegate at all, so callers must check for null before invoking it.
            get { return this.GetValueOrCallback(this._innerSetHiddenFilters, (x) => this.instance.SetHiddenFilters(x), null); }
            set { this._innerSetHiddenFilters = value; }
        }

        Func<List<CustomTimePeriod>> IAdHocConfig.InnerLoadCustomTimePeriod
        {
            // Custom time periods and custom data formats both default to fresh empty lists.
            get { return this.GetValueOrCallback(this._innerLoadCustomTimePeriod, () => this.instance.LoadCustomTimePeriod(), () => new List<CustomTimePeriod>()); }
            set { this._innerLoadCustomTimePeriod = value; }
        }

        Func<List<DataFormat>> IAdHocConfig.InnerLoadCustomDataFormat
        {
            get { return this.GetValueOrCallback(this._innerLoadCustomDataFormat, () => this.instance.LoadCustomDataFormat(), () => new List<DataFormat>()); }
            set { this._innerLoadCustomDataFormat = value; }
        }

        Func<List<Theme>> IAdHocConfig.InnerGetThemes
        {
            // As with hidden filters, the fallback is null rather than an empty list.
            get { return this.GetValueOrCallback(this._innerGetThemes, () => this.instance.GetThemes(), null); }
            set { this._innerGetThemes = value; }
        }

        /// <summary>
        /// Resolves a hook by priority: x is the assigned delegate, y the wrapper over the
        /// extension, and z the default. For example, with no assigned delegate and a non-null
        /// extension, x is null, so y is returned. When the instance was created with a null
        /// extension, z is returned instead. The wrappers are never returned when the extension is
        /// null, so they cannot dereference a null extension.
        /// </summary>
        private T GetValueOrCallback<T>(T x, T y, T z)
            where T : class
        {
            if (x != null)
                return x;
            else if (this.instance != null)
                return y;

            return z;
        }
    }
}
