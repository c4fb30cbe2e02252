/*
 * Query tree node types for report queries: mostly unary operators that wrap one ChildOperand and
 * hold ReportField lists or numeric limits, plus selection and union nodes built on conditional
 * and binary bases. Each class carries a NodeName string and overrides Accept to call
 * treeVisitor.Visit(this), so a QueryTreeVisitor handles each node through its own Visit overload.
 * Settings are plain get/set properties. Some constructors start lists empty, while others leave
 * them null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Transactions;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using System.ComponentModel.DataAnnotations;
using HtmlAgilityPack;
using System.Xml.XPath;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("convertnulltoemptyprojection")]
	public class ConvertNullToEmptyOperator : UnaryOperator
	{
		/// <summary>
		/// Shortcut that views a QueryTreeNode as this operator through the node's As helper.
		/// </summary>
		public static ConvertNullToEmptyOperator GetData(QueryTreeNode node) => node.As<ConvertNullToEmptyOperator>();

		private List<ReportField> _fields;
		private List<ReportField> _rawFields;
		/// <summary>
		/// .cstor
		/// </summary>
		public ConvertNullToEmptyOperator()
		{
			// Both lists start empty, unlike ProjectionOperator, whose Fields stays null until
			// assigned.
			Fields    = new List<ReportField>();
			RawFields = new List<ReportField>();
		}

		/// <summary>
		/// Sets/gets the fields
		/// </summary>
		public List<ReportField> Fields
		{
			get { return _fields; }
			set { _fields = value; }
		}

		public List<ReportField> RawFields
		{
			get { return _rawFields; }
			set { _rawFields = value; }
		}
		
		/// <summary>
		/// Visit(this) is chosen at compile time by the static type of this, which is why every
		/// operator repeats this same body: that is how the visitor reaches the matching overload.
		/// </summary>
		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}
	}
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("projection")]
	public class ProjectionOperator : UnaryOperator
	{
		/// <summary>
		/// Same As-based shortcut as ConvertNullToEmptyOperator.GetData.
		/// </summary>
		public static ProjectionOperator GetData(QueryTreeNode node) => node.As<ProjectionOperator>();

		private List<ReportField> _fields;

		/// <summary>
		/// Public fields rather than properties; like the two backing flags below, they default to
		/// false.
		/// </summary>
		public bool IsTopProjection;
		public bool PerformCalculatedField;

		private bool _includeAllFieldFromChild;
		private bool _parentOfDataSourceJoin;

		/// <summary>
		/// .cstor
		/// </summary>
		public ProjectionOperator()
		{
		}

		/// <summary>
		/// Sets/gets the fields
		/// </summary>
		public List<ReportField> Fields
		{
			get { return _fields; }
			set { _fields = value; }
		}

		public bool IncludeAllFieldFromChild
        {
			get { return _includeAllFieldFromChild; }
			set { _includeAllFieldFromChild = value; }
        }

		public bool ParentOfDataSourceJoin
        {
			get { return _parentOfDataSourceJoin; }
			set { _parentOfDataSourceJoin = value; }
        }

		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}
	}
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("resultlimit")]
	public class ResultLimitOperator : UnaryOperator
	{
		private int _limit;
		private List<ReportField> _pagingFields;

		/// <summary>
		/// .cstor
		/// </summary>
		public ResultLimitOperator()
		{
			// Only PagingFields is created here; Limit keeps the int default of 0 until set.
			PagingFields = new List<ReportField>();
		}

		/// <summary>
		/// Sets/gets the limit
		/// </summary>
		public int Limit
		{
			get { return _limit; }
			set { _limit = value; }
		}

		public List<ReportField> PagingFields
		{
			get { return _pagingFields; }
			set { _pagingFields = value; }
		}

		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}
	}
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("running")]
	public class RunningOperator : UnaryOperator
	{
		private List<ReportField> _runningFields;
        private List<ReportField> _seperateFields;
		private List<ReportField> _pivotColumns;
		private List<ReportField> _virtualFields;
		private Dictionary<Guid, Queue<ReportField>> _relatedReportFields;

		/// <summary>
		/// .cstor
		/// </summary>
		public RunningOperator()
		{
			// Only RelatedReportFields starts non-null, as an empty dictionary. RunningFields,
			// SeperateFields, PivotColumns and VirtualFields stay null until assigned.
			RelatedReportFields = new Dictionary<Guid, Queue<ReportField>>();
		}

		public List<ReportField> RunningFields
		{
			get { return _runningFields; }
			set { _runningFields = value; }
		}

        public List<ReportField> SeperateFields
        {
            get { return _seperateFields; }
            set { _seperateFields = value; }
        }

		public List<ReportField> PivotColumns
		{
			get { return _pivotColumns; }
			set { _pivotColumns = value; }
		}

		public List<ReportField> VirtualFields
		{
			get { return _virtualFields; }
			set { _virtualFields = value; }
		}

		/// <summary>
		/// Each Guid key holds a queue, so the fields under one key come out in the order they were
		/// enqueued.
		/// </summary>
		public Dictionary<Guid, Queue<ReportField>> RelatedReportFields
		{
			get { return _relatedReportFields; }
			set { _relatedReportFields = value; }
		}

		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}
	}
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("selection")]
	public class SelectionOperator : ConditionalOperator
	{
		/// <summary>
		/// .cstor
		/// </summary>
		public SelectionOperator()
		{
		}

		/// <summary>
		/// Adds only visitor dispatch to what ConditionalOperator provides.
		/// </summary>
		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}
	}
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("pivotcolumnlimit")]
	public class PivotColumnLimitOperator : UnaryOperator
	{
		/// <summary>
		/// Defaults to 0 until set; the constructor also leaves GroupFields null.
		/// </summary>
		private int _numOfColumns;
		private List<ReportField> _groupFields;

		/// <summary>
		/// .cstor
		/// </summary>
		public PivotColumnLimitOperator()
		{
		}

		public int NumOfColumns
		{
			get { return _numOfColumns; }
			set { _numOfColumns = value; }
		}

		public List<ReportField> GroupFields
		{
			get { return _groupFields; }
			set { _groupFields = value; }
		}

		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}
	}
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("sidetotal")]
	public class SideTotalOperator : UnaryOperator
	{
		/// <summary>
		/// Both lists stay null until assigned, since the constructor sets nothing.
		/// </summary>
		private List<ReportField> _sideTotalFields;
		private List<ReportField> _groupFields;

		/// <summary>
		/// .cstor
		/// </summary>
		public SideTotalOperator()
		{
		}

		public List<ReportField> SideTotalFields
		{
			get { return _sideTotalFields; }
			set { _sideTotalFields = value; }
		}

		public List<ReportField> GroupFields
		{
			get { return _groupFields; }
			set { _groupFields = value; }
		}

		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}
	}
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("sorting")]
	public class SortingOperator : UnaryOperator
	{
		/// <summary>
		/// SortFields stays null and ReSort false until assigned.
		/// </summary>
		private List<ReportField> _sortFields;
		private bool _reSort;

		/// <summary>
		/// .cstor
		/// </summary>
		public SortingOperator()
		{
		}

		/// <summary>
		/// Sets/gets the report fields
		/// </summary>
		public List<ReportField> SortFields
		{
			get { return _sortFields; }
			set { _sortFields = value; }
		}

		public bool ReSort
		{
			get { return _reSort; }
			set { _reSort = value; }
		}

		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}
	}
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("subtotal")]
	public class SubTotalOperator : UnaryOperator
	{
		private SubTotalOption _subTotalLevels;

		/// <summary>
		/// .cstor
		/// </summary>
		public SubTotalOperator()
		{
		}

		public SubTotalOption SubTotalLevels
		{
			get { return _subTotalLevels; }
			set { _subTotalLevels = value; }
		}

		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}

		/// <summary>
		/// Passes through to SubTotalLevels.IsApplyOnSimpleGrid; it is virtual, so a derived
		/// operator can override the answer.
		/// </summary>
		public virtual bool IsApplyOnSimpleGrid
		{
            get { return SubTotalLevels.IsApplyOnSimpleGrid; }
        }
	}
	////////////////////////////////////////////////////////////////////////////////
	public abstract class UnaryOperator : QueryTreeNode
	{
		/// <summary>
		/// The single input node below this operator in the tree.
		/// </summary>
		private QueryTreeNode _childOperand;

		/// <summary>
		/// .cstor
		/// </summary>
		protected UnaryOperator()
		{
		}

		public QueryTreeNode ChildOperand
		{
			get { return _childOperand; }
			set { _childOperand = value; }
		}

		/// <summary>
		/// Asks the child for its connection id, so the call recurses down a chain of unary
		/// operators to the first node that answers itself. ChildOperand must be set before this is
		/// called.
		/// </summary>
		public override Guid? GetConnectionId()
		{
			return ChildOperand.GetConnectionId();
		}

		
	}
	////////////////////////////////////////////////////////////////////////////////
	[NodeName("union")]
	public class UnionOperator : BinaryOperator
	{
		/// <summary>
		/// .cstor
		/// </summary>
		public UnionOperator()
		{		
		}

		/// <summary>
		/// Adds only visitor dispatch to what BinaryOperator provides.
		/// </summary>
		public override void Accept(QueryTreeVisitor treeVisitor)
		{
			treeVisitor.Visit(this);
		}
	}
///////////////////////////////////////////////////////////////////////////////////
}	
