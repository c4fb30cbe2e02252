/*
 * Models one category of query sources under a connection and lets a generic hierarchy comparer
 * walk, copy and rebuild it as a node whose children are its QuerySources list. The comparer
 * reaches the sources through GetChilds, AddChilds, SkipItems and the Add*Node methods, and
 * records results through SetStatus into PhysicalChange, which Status reads back as an enum. The
 * per-type totals are cached values: CountVirtualNode must run after the sources change and before
 * NumOfChilds or NumOfCheckedChilds are read, or those return stale counts. The separate Childs
 * list is only stored here; the comparer methods never touch it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.HierachyComparer;
using System.Diagnostics;

namespace MelsaLor.Framework.Models
{
    public class QuerySourceCategory : HierarchyItem, Contracts.IHierarchyVirtualNodeCounting
    {
        /// <summary>
        /// Starting with an empty QuerySources list lets GetChilds, AddChilds and CountVirtualNode
        /// run on a new instance; Childs is not set here and stays null until assigned.
        /// </summary>
        public QuerySourceCategory()
        {
            QuerySources = new List<QuerySource>();
        }

        public Guid Id
        {
            get
            {
                return id_;
            }

            set
            {
                id_ = value;
            }
        }

        public string Name
        {
            get
            {
                // The raw value is kept and trimmed on every read, so "  Sales " is stored as
                // given but read as "Sales"; null stays null. GetName returns this trimmed form.
                return name_ == null ? null : name_.Trim();
            }

            set
            {
                name_ = value;
            }
        }

        public Guid? ParentCategoryId
        {
            get
            {
                return parentCategoryId_;
            }

            set
            {
                parentCategoryId_ = value;
            }
        }

        public Guid ConnectionId
        {
            get
            {
                return connectionId_;
            }

            set
            {
                connectionId_ = value;
            }
        }

        public List<QuerySource> QuerySources
        {
            get
            {
                return querySources_;
            }

            set
            {
                querySources_ = value;
            }
        }

        public List<QuerySourceCategory> Childs
        {
            get
            {
                return childs;
            }

            set
            {
                childs = value;
            }
        }

        public Connection Connection
        {
            get
            {
                return connection_;
            }

            set
            {
                connection_ = value;
            }
        }

        /// <summary>PhysicalChange read as the detected change it holds.</summary>
        public MelsaLor.Framework.Constants.QuerySourceStatus Status
        {
            // The int is cast without a range check, so any PhysicalChange value, including one
            // with no named enum member, passes straight through.
            get { return (MelsaLor.Framework.Constants.QuerySourceStatus)PhysicalChange; }
            set { PhysicalChange = (int)value; }
        }

        public int PhysicalChange
        {
            get
            {
                return physicalChange_;
            }

            set
            {
                physicalChange_ = value;
            }
        }

        public bool Existed
        {
            get
            {
                return existed_;
            }

            set
            {
                existed_ = value;
            }
        }

        /// <summary>
        /// Name of the user who first saved the category.
        /// </summary>
        public string UserCreated { get; set; }

        /// <summary>Id the category had where it was exported from; matched on import.</summary>
        public Guid? DatabaseObjectId { get; set; }

        /// <summary>A category none of whose sources is selected is hidden.</summary>
        public bool IsHidden => QuerySources == null || !QuerySources.Any(q => q.Selected);

        public bool Deleted
        {
            get
            {
                return deleted_;
            }

            set
            {
                deleted_ = value;
            }
        }

        public bool Checked
        {
            get
            {
                return checked_;
            }

            set
            {
                checked_ = value;
            }
        }

        #region HierchyComparer
        /// <summary>
        /// The comparer's check state is simply the Checked flag.
        /// </summary>
        public override bool IsCheck
        {
            get
            {
                return this.Checked;
            }
        }

        public override HierachyComparer.IHierarchyComparable ShallowCopy()
        {
            // MemberwiseClone copies every field, so the copy shares Connection, Childs and the
            // original QuerySources list object.
            var queryCategory = (QuerySourceCategory)MemberwiseClone();
            // Giving the copy its own empty list means sources later added to the copy are not
            // also added to the original's list.
            queryCategory.QuerySources = new List<QuerySource>();
            return queryCategory;
        }

        public override List<IHierarchyComparable> GetChilds()
        {
            var list = new List<IHierarchyComparable>();
            // A new list is returned, so adding to or removing from it leaves QuerySources
            // unchanged, though the QuerySource objects themselves are shared.
            list.AddRange(QuerySources);
            return list;
        }

        public override void AddChilds(List<IHierarchyComparable> childs)
        {
            // LINQ Cast throws InvalidCastException when it reaches an element that is not a
            // QuerySource.
            QuerySources.AddRange(childs.Cast<QuerySource>());
        }

        public override void SkipItems(int skipItems)
        {
            // The list is replaced, not trimmed in place. With 5 sources, SkipItems(2) keeps the
            // last 3, zero or a negative count keeps all, and a count above 5 leaves it empty;
            // other holders of the old list still see all 5.
            QuerySources = QuerySources.Skip(skipItems).ToList();
        }

        public override bool IsLeaf(bool changeLeafToContainer)
        {
            // The flag is ignored, so a category is always treated as a container.
            return false;
        }

        public override void AddContainerNode(IHierarchyComparable node)
        {
            // Container and leaf children both go into the same QuerySources list; a category
            // makes no distinction between them.
            var queryChild = node as QuerySource;
            QuerySources.Add(queryChild);
        }

        public override void AddLeafNode(IHierarchyComparable child)
        {
            var queryChild = child as QuerySource;
            QuerySources.Add(queryChild);
        }

        public override string GetName()
        {
            return Name;
        }

        public override void SetStatus(int status)
        {
            // The comparer's status code lands in PhysicalChange, which Status reads back as an
            // enum.
            PhysicalChange = status;
        }

        /// <summary>
        /// Sources whose Type is none of the four constants fall into no total. For example, 3
        /// tables with 1 checked plus 2 views with none checked give table totals of 3 and 1, view
        /// totals of 2 and 0, and zeros for procedures and functions.
        /// </summary>
        public void CountVirtualNode()
        {
            //table
            TotalTableChildNodes = QuerySources.Count(x => x.Type == QuerySource.QuerySourceConstants.Table);
            // The ternary makes a source of any other type count as false, so only checked tables
            // are counted.
            TotalTableCheckedNodes = QuerySources.Count(x => x.Type == QuerySource.QuerySourceConstants.Table ? x.Checked : false);

            //store procedure
            TotalStoredProcedureChildNodes = QuerySources.Count(x => x.Type == QuerySource.QuerySourceConstants.SP);
            TotalStoredProcedureCheckedNodes = QuerySources.Count(x => x.Type == QuerySource.QuerySourceConstants.SP ? x.Checked : false);

            //view
            TotalViewChildNodes = QuerySources.Count(x => x.Type == QuerySource.QuerySourceConstants.View);
            TotalViewCheckedNodes = QuerySources.Count(x => x.Type == QuerySource.QuerySourceConstants.View ? x.Checked : false);

            //function
            TotalFunctionChildNodes = QuerySources.Count(x => x.Type == QuerySource.QuerySourceConstants.TableFunction);
            TotalFunctionCheckedNodes = QuerySources.Count(x => x.Type == QuerySource.QuerySourceConstants.TableFunction ? x.Checked : false);
        }

        /// <summary>
        /// This counts how many of the four type groups are non-empty, not how many sources there
        /// are. With the totals 3 tables, 0 procedures, 2 views and 0 functions it returns 2.
        /// </summary>
        public override int NumOfChilds
        {
            get
            {
                // The four QuerySource.Index values must fall within 0 to 3, or this indexing
                // throws.
                var childNums = new int[4];
                childNums[QuerySource.Index.Table] = TotalTableChildNodes;
                childNums[QuerySource.Index.SP] = TotalStoredProcedureChildNodes;
                childNums[QuerySource.Index.View] = TotalViewChildNodes;
                childNums[QuerySource.Index.TableFunction] = TotalFunctionChildNodes;

                return ChildNodeCountNumber(childNums);
            }
            set
            {
                // Debug.Assert fires only in debug builds, and the assigned value is discarded
                // either way.
                Debug.Assert(false);
            }
        }

        public override int NumOfCheckedChilds
        {
            get
            {
                // A group counts once if it has at least one checked source. With 1 checked table
                // and no other checked sources this returns 1.
                var childrenCheckedNums = new int[4];
                childrenCheckedNums[QuerySource.Index.Table] = TotalTableCheckedNodes;
                childrenCheckedNums[QuerySource.Index.SP] = TotalStoredProcedureCheckedNodes;
                childrenCheckedNums[QuerySource.Index.View] = TotalViewCheckedNodes;
                childrenCheckedNums[QuerySource.Index.TableFunction] = TotalFunctionCheckedNodes;

                return ChildNodeCountNumber(childrenCheckedNums);
            }
            set
            {
                Debug.Assert(false);
            }
        }

        /// <summary>
        /// Each positive entry adds 1, and zero or negative entries add 0. For example, (3, 0, 2,
        /// 0) sums to 2.
        /// </summary>
        private int ChildNodeCountNumber(params Int32[] x)
        {
            return x.Sum(d =>
            {
                if (d <= 0)
                {
                    return 0;
                }
                return 1;
            });
        }

        /// <summary>
        /// The comparer identifies the node by Id.
        /// </summary>
        public override Guid GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// These totals can also be set directly, but the next CountVirtualNode call overwrites all
        /// eight.
        /// </summary>
        public int TotalTableChildNodes
        {
            get
            {
                return numOfTableChildNodes_;
            }
            set
            {
                numOfTableChildNodes_ = value;
            }
        }

        public int TotalTableCheckedNodes
        {
            get
            {
                return numOfTableCheckedChildNodes_;
            }

            set
            {
                numOfTableCheckedChildNodes_ = value;
            }
        }

        public int TotalStoredProcedureChildNodes
        {
            get
            {
                return numOfStoreProcChildNodes_;
            }

            set
            {
                numOfStoreProcChildNodes_ = value;
            }
        }

        public int TotalStoredProcedureCheckedNodes
        {
            get
            {
                return numOfStoreProcCheckedChildNodes_;
            }

            set
            {
                numOfStoreProcCheckedChildNodes_ = value;
            }
        }

        public int TotalViewChildNodes
        {
            get
            {
                return numOfViewChildNodes_;
            }

            set
            {
                numOfViewChildNodes_ = value;
            }
        }

        public int TotalViewCheckedNodes
        {
            get
            {
                return numOfViewCheckedChildNodes_;
            }

            set
            {
                numOfViewCheckedChildNodes_ = value;
            }
        }

        public int TotalFunctionChildNodes
        {
            get
            {
                return numOfFunctionChildNodes_;
            }

            set
            {
                numOfFunctionChildNodes_ = value;
            }
        }

        public int TotalFunctionCheckedNodes
        {
            get
            {
                return numOfFunctionCheckedChildNodes_;
            }

            set
            {
                numOfFunctionCheckedChildNodes_ = value;
            }
        }
        #endregion

        private Guid id_;
        private string name_;
        private Guid? parentCategoryId_;
        private Guid connectionId_;
        private Connection connection_;

        /// <summary>
        /// Starting at zero means NumOfChilds and NumOfCheckedChilds return 0 until
        /// CountVirtualNode has run.
        /// </summary>
        private int numOfTableChildNodes_ = 0;
        private int numOfTableCheckedChildNodes_ = 0;
        private int numOfStoreProcChildNodes_ = 0;
        private int numOfStoreProcCheckedChildNodes_ = 0;
        private int numOfViewChildNodes_ = 0;
        private int numOfViewCheckedChildNodes_ = 0;
        private int numOfFunctionChildNodes_ = 0;
        private int numOfFunctionCheckedChildNodes_ = 0;

        /// <summary>
        /// The constructor fills this field and ShallowCopy replaces it; it is null only if a
        /// caller assigns null through QuerySources.
        /// </summary>
        private List<QuerySource> querySources_;
        private List<QuerySourceCategory> childs;

        /// <summary>
        /// Holds the comparer's status code as an int; Status exposes the same value typed.
        /// </summary>
        private int physicalChange_ = 0;

        private bool existed_ = false;
        private bool deleted_ = false;
        private bool checked_ = false;
        /// <summary>
        /// These are plain stored values with no logic in this class.
        /// </summary>
        public string ViewID { get; set; }
        public string Description { get; set; }
        public int SourceType { get; set; }
        public int CategoryType { get; set; }
        public bool IsCustomQuery { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
