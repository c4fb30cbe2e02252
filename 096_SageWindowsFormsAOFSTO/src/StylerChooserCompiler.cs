/*
 * Turns a list of StyleFilter criteria into C# source for a public StyleChooser class that
 * implements IStyleChooser, compiles it in memory and returns the assembly. Compile runs three
 * steps in a fixed order. GenerateStatements builds the column lookups through GetHash, rewrites
 * each filter's pseudo-code with ParsePseudoCode and stores one snippet per filter. GenerateCode
 * wraps those snippets in a CodeDOM ChooseStyle method. CompileCode renders that method to text,
 * appends embedded helper source and compiles the result. The snippet list is never cleared, so
 * each Compile call adds to the statements left by earlier calls.
 */
#pragma warning disable 1591

using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.IO;
using System.Reflection;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Sage.Windows.Forms.AOF.STO
{
	/// <summary>Compiles the StyleChooser code.</summary>
	public class StylerChooserCompiler
	{		
		/// <summary>
		/// These names are the parameter names of the generated ChooseStyle method and are also
		/// spliced into the generated statements, so a rename must keep both in step.
		/// ParsePseudoCode writes "Grid.Model" and "columnLookup" as literal text rather than
		/// through these constants.
		/// </summary>
		private const string StyleInfo = "StyleInfo"; //GridStyleInfo
		private const string WaterMarks = "waterMarks"; //GridStyleInfo
		private const string StyleArray = "Styles"; //ArrayList
		private const string Grid = "Grid"; //GridControlBase
		private const string RowIndex = "RowIndex"; //Int32
		private const string ColIndex = "ColIndex"; //Int32
		private const string columnLookup = "columnLookup";//System.Collections.Hashtable
		private const string CurrentRow = "CurrentRow";//System.Data.DataRow
		private const string CurrentColumn = "CurrentColumn";//System.Data.DataColumn
		private const string CurrentTable = "CurrentTable";//System.Data.DataTable
		/// <summary>
		/// Both tables are keyed by column MappingName and stay null until GetHash runs. The
		/// external table holds grid column indexes from NameToColIndex, and the internal one holds
		/// positions in Binder.InternalColumns.
		/// </summary>
		private Hashtable _hashTableExternal;
		private Hashtable _hashTableInternal;
		private GridDataBoundGrid _grid;
		private ArrayList _criteria;
		/// <summary>
		/// Holds one generated statement per criterion, in criteria order.
		/// </summary>
		private StringCollection _parsedCriteria = new StringCollection();

		/// <summary>Creates the StylerChooserCompiler object.</summary>
		/// <param name="criteriaList">An ArrayList of all the criteria.</param>
		/// <param name="grid">The grid</param>
		public StylerChooserCompiler(ArrayList criteriaList, GridDataBoundGrid grid)
		{
			_criteria = criteriaList;
			_grid = grid;
		}
		
		/// <summary>
		/// Generates the code for the tree and compiles it.
		/// </summary>
		/// <returns>An Assembly object that is the compiled code.</returns>
		public Assembly Compile()
		{
			// GenerateStatements must run first, because GenerateCode reads the snippets it fills
			// in.
			GenerateStatements();
			CodeNamespace nameSpace = GenerateCode();
			return CompileCode(nameSpace);			
		}

		/// <summary>
		/// Returns the hashTable of column index.
		/// </summary>
		/// <returns>A Hashtable object.</returns>
		public Hashtable GetHash()
		{
			// The tables are built only once, so columns bound after the first call never appear
			// in them. Hashtable.Add throws if two bound columns share a MappingName.
			if (_hashTableExternal == null)
			{
				_hashTableExternal = new Hashtable();
				_hashTableInternal = new Hashtable();
				for (int x = 0; x < _grid.Binder.InternalColumns.Count; x++)
				{
					GridBoundColumn col = _grid.Binder.InternalColumns[x];
					_hashTableExternal.Add(col.MappingName, _grid.DataBoundGridModel.NameToColIndex(col.MappingName));
					_hashTableInternal.Add(col.MappingName, x);
				}
			}

			return _hashTableExternal;
		}

		#region Code Generators
		private void GenerateStatements()
		{
			//Make sure all columns are in the hash
			GetHash();

			// The index i is written into the generated code as Styles[i], so the style list
			// passed to ChooseStyle at run time must line up with this criteria order.
			for (int i = 0; i < _criteria.Count; i++)
			{
				string criteria = ((StyleFilter)_criteria[i]).Criteria;

				//Parse out the conditional data
				string parsedCriteria = ParsePseudoCode(criteria);
	
				// With no ColumnSet the column test is the literal true, so the filter applies to
				// every column.
				string parsedColumnSet = "true";
				if (((StyleFilter)_criteria[i]).ColumnSet != null)
				{
					parsedColumnSet = "";
					foreach (string col in ((StyleFilter)_criteria[i]).ColumnSet)
					{
						// For ColumnSet {"A","B"} this builds two clauses, each comparing
						// columnLookup["A"] or columnLookup["B"] against ColIndex and ending in
						// "|| " plus a line break.
						parsedColumnSet += "(int)columnLookup[\"" + col + "\"] == ColIndex || " + "\r\n";
					}

					// The trailing "|| \r\n" is five characters long and is cut off before the
					// clauses are wrapped in parentheses. An empty ColumnSet leaves an empty
					// string, which falls back to true.
					if (parsedColumnSet.Length > ("|| " + "\r\n").Length)
					{
						parsedColumnSet = "(" + parsedColumnSet.Substring(0, parsedColumnSet.Length - ("|| " + "\r\n").Length) + ")";
					}
					else
						parsedColumnSet = "true";
				}


				// Criteria, TextFormula and Watermark must be non-null, since ParsePseudoCode
				// reads Length first. An empty formula adds no Text assignment.
				string parsedStatement = ParsePseudoCode(((StyleFilter)_criteria[i]).TextFormula);
				string parsedTextFormulaStatement = "";
				if (parsedStatement.Length > 0)
					parsedTextFormulaStatement = StyleInfo + ".Text = (" + parsedStatement + ").ToString();";

				string parsedWatermark = ParsePseudoCode(((StyleFilter)_criteria[i]).Watermark);
				string parsedWatermarkStatement = "";
				if (parsedWatermark.Length > 0)
				{
					// margin is declared inside the generated if block, so every criterion gets
					// its own scope and the declarations do not clash.
					parsedWatermarkStatement += "int margin = 0;" + "\r\n\t\t";
					parsedWatermarkStatement += StyleInfo + ".BackgroundImage = ImageBuilder.BuildImage(" + parsedWatermark + ", " +
						Grid + ".GetCellRenderer(" + RowIndex + ", " + ColIndex + ")." +
						"GetCellClientRectangle(" + RowIndex + ", " + ColIndex + ", " + StyleInfo +
						", true), " + StyleInfo + ".Font.GdipFont, " + StyleInfo + ".Interior.ForeColor, " + StyleInfo +
						".Interior.BackColor, StringAlignment." + ((StyleFilter)_criteria[i]).WatermarkAlignment +
						", " + WaterMarks + ", ref margin);"; 
					// The margin returned by ref from BuildImage becomes the right or left text
					// margin for Far or Near alignment. Center alignment sets no margin.
					if (((StyleFilter)_criteria[i]).WatermarkAlignment == StringAlignment.Far)
						parsedWatermarkStatement += "\r\n\t\t" + StyleInfo + ".TextMargins.Right = margin;";
					if (((StyleFilter)_criteria[i]).WatermarkAlignment == StringAlignment.Near)
						parsedWatermarkStatement += "\r\n\t\t" + StyleInfo + ".TextMargins.Left = margin;";
				}


				// The column test comes before the criteria with &&, so the criteria are skipped
				// for other columns. The empty catch means a criterion that throws at run time,
				// for example on a failed conversion, simply leaves the style unchanged.
				parsedCriteria = @"try {" + "if(" + parsedColumnSet + " && (" + parsedCriteria + "))\r\n\t{\r\n\t\t " + StyleInfo + ".ModifyStyle((GridStyleInfo)" + StyleArray + "[" + i + "], Syncfusion.Styles.StyleModifyType.Changes);" + "\r\n\t\t" + parsedTextFormulaStatement + "\r\n\t\t" + parsedWatermarkStatement + "\r\n\t}\r\n" + "}" + "catch(Exception){}";
				_parsedCriteria.Add(parsedCriteria);
			}
		}

		/// <summary>
		/// Replaces each [Column] reference with a typed read of that cell's text at RowIndex,
		/// turns [[...]] into literal brackets, and then maps AND and OR to C# operators.
		/// </summary>
		private string ParsePseudoCode(string parseString)
		{
			string parsedCriteria = "";
			while (parseString.Length > 0)
			{
				// IndexOf("[") can never be greater than IndexOf("[["), so this branch runs only
				// when the first bracket begins a "[[". For "x [[1]] y" it emits "x [1]" and
				// continues with " y".
				if (parseString.IndexOf("[[") != -1 && parseString.IndexOf("[") >= parseString.IndexOf("[["))
				{
					// handle literal brackets
					parsedCriteria += parseString.Substring(0, parseString.IndexOf("[["));
					parsedCriteria += parseString.Substring(parseString.IndexOf("[[")+1, parseString.IndexOf("]]") - parseString.IndexOf("[[") );
					parseString = parseString.Substring(parseString.IndexOf("]]") + 2);
				}
				else if (parseString.IndexOf("[") != -1 && parseString.IndexOf("]") > parseString.IndexOf("["))
				{
					string beginningString = parseString.Substring(0, parseString.IndexOf("["));
					// The column name is the text between the first '[' and the first ']', so
					// "[Qty] > 5" gives "Qty".
					string colName = parseString.Substring(parseString.IndexOf("[")+1, parseString.IndexOf("]") - (parseString.IndexOf("[")+1));

					// This needs GetHash to have run, because _hashTableInternal is null before
					// that. An unknown name stops the whole compile with an ArgumentException.
					if (_hashTableInternal[colName] == null)
						throw new ArgumentException(String.Format("GridDynamicStyleSetupAgent: Error parsing criteria.  {0} is not a valid column.", colName));

					
					// The type comes from the bound column's CellValueType and is treated as
					// String when none is set.
					Type enclosedType = null;
					GridBoundColumn col = _grid.Binder.InternalColumns[(int)_hashTableInternal[colName]];
					if(col!=null)
					{
						enclosedType = col.StyleInfo.CellValueType;
					}

					if(enclosedType == null)
					{
						// No style exists for this type: type assumed to be string.
						enclosedType = typeof(System.String);
					}
					
					
					if (enclosedType == typeof(System.String))
					{
						// String values are wrapped in StringComparer, whose source is the
						// embedded resource that CompileCode appends.
						parsedCriteria	+= beginningString + " new StringComparer((" + enclosedType.ToString() + @")Convert.ChangeType(Grid.Model[" + RowIndex + @",(int)columnLookup[""" + colName  + @"""]].Text,typeof(" + enclosedType.ToString() + @")))";
					}
					else
					{
						// For an Int32 column Qty, "[Qty] > 5" becomes a System.Int32 cast of
						// Convert.ChangeType applied to Grid.Model[RowIndex,
						// columnLookup["Qty"]].Text, followed by "> 5".
						parsedCriteria += beginningString + @" (" + enclosedType.ToString() + @")Convert.ChangeType(Grid.Model[" + RowIndex + @",(int)columnLookup[""" + colName  + @"""]].Text,typeof(" + enclosedType.ToString() + @"))";
					}
					

					// Parsing resumes after the first ']', so the next reference is found on the
					// following pass.
					parseString = parseString.Substring(parseString.IndexOf("]") + 1);
				}
				else
				{
					// With no references left, the rest of the text is copied as it is.
					parsedCriteria += parseString;
					parseString = "";
				}
			}
			
			// Convert to C# code
			Regex regexChange = new Regex(@"(?i) AND "); 
			Regex regexChange2 = new Regex(@"(?i) OR ");

			// The pattern needs a space on each side, so "a and b" becomes "a && b" but
			// "(a)AND(b)" is left unchanged. The replacement also reaches inside string literals.
			parsedCriteria = regexChange.Replace(parsedCriteria, @" && ");
			parsedCriteria = regexChange2.Replace(parsedCriteria, @" || ");

			return parsedCriteria;
		}
		

		/// <summary>
		/// Builds the namespace, the public StyleChooser class and a public void ChooseStyle method
		/// with ten parameters. The parameter order must match ChooseStyle as IStyleChooser
		/// declares it.
		/// </summary>
		private CodeNamespace GenerateCode()
		{
			// Create namespace
			CodeNamespace nameSpace = new CodeNamespace("Sage.Windows.Forms.AOF.STO");

			nameSpace.Imports.Add(new CodeNamespaceImport("System"));
			nameSpace.Imports.Add(new CodeNamespaceImport("System.Data"));
			nameSpace.Imports.Add(new CodeNamespaceImport("System.Collections"));
			nameSpace.Imports.Add(new CodeNamespaceImport("System.Windows.Forms"));
			nameSpace.Imports.Add(new CodeNamespaceImport("System.Drawing"));
			nameSpace.Imports.Add(new CodeNamespaceImport("Syncfusion.Windows.Forms.Grid"));

			// Create a class declaration.
			CodeTypeDeclaration classDecleration = new CodeTypeDeclaration("StyleChooser");
			classDecleration.IsClass = true;

			// Have class inherit interface.
			classDecleration.BaseTypes.Add(typeof(IStyleChooser));

			// Make class public
			classDecleration.Attributes = MemberAttributes.Public;
			nameSpace.Types.Add(classDecleration);


			// Create the helper method.
			CodeMemberMethod codeMemberMethodHelper = new CodeMemberMethod();
			codeMemberMethodHelper.Attributes = MemberAttributes.Public;
			codeMemberMethodHelper.Name = "ChooseStyle";
			classDecleration.Members.Add(codeMemberMethodHelper);

			// Add parameters to method.
			CodeParameterDeclarationExpression gridParameter = new CodeParameterDeclarationExpression("Syncfusion.Windows.Forms.Grid.GridControlBase",Grid);
			codeMemberMethodHelper.Parameters.Add(gridParameter);
			CodeParameterDeclarationExpression columnLookupParameter = new CodeParameterDeclarationExpression("System.Collections.Hashtable", columnLookup);
			codeMemberMethodHelper.Parameters.Add(columnLookupParameter);
			CodeParameterDeclarationExpression styleArrayParameter = new CodeParameterDeclarationExpression("System.Collections.ArrayList", StyleArray);
			codeMemberMethodHelper.Parameters.Add(styleArrayParameter);
			CodeParameterDeclarationExpression waterMarksParameter = new CodeParameterDeclarationExpression("System.Collections.Hashtable", WaterMarks);
			codeMemberMethodHelper.Parameters.Add(waterMarksParameter);
			CodeParameterDeclarationExpression rowIndexParameter = new CodeParameterDeclarationExpression("System.Int32",RowIndex);
			codeMemberMethodHelper.Parameters.Add(rowIndexParameter);
			CodeParameterDeclarationExpression colIndexParameter = new CodeParameterDeclarationExpression("System.Int32", ColIndex);
			codeMemberMethodHelper.Parameters.Add(colIndexParameter);
			CodeParameterDeclarationExpression styleInfoParameter = new CodeParameterDeclarationExpression("Syncfusion.Windows.Forms.Grid.GridStyleInfo",StyleInfo);
			// StyleInfo is passed by ref, so the generated ModifyStyle and Text changes reach the
			// caller's style object.
			styleInfoParameter.Direction = FieldDirection.Ref;
			codeMemberMethodHelper.Parameters.Add(styleInfoParameter);
			CodeParameterDeclarationExpression rowParameter = new CodeParameterDeclarationExpression("System.Data.DataRow", CurrentRow);
			codeMemberMethodHelper.Parameters.Add(rowParameter);
			CodeParameterDeclarationExpression colParameter = new CodeParameterDeclarationExpression("System.Data.DataColumn", CurrentColumn);
			codeMemberMethodHelper.Parameters.Add(colParameter);
			CodeParameterDeclarationExpression tableParameter = new CodeParameterDeclarationExpression("System.Data.DataTable", CurrentTable);
			codeMemberMethodHelper.Parameters.Add(tableParameter);

			// Add method body.
			foreach (string statement in _parsedCriteria)
			{
				// Snippet statements are emitted as raw text, so syntax errors in the criteria
				// only show up when CompileCode compiles the source.
				codeMemberMethodHelper.Statements.Add(new CodeSnippetStatement(statement));
			}

			return nameSpace;
		}
		
		

		private Assembly CompileCode(CodeNamespace nameSpace)
		{
			// Create compiler
			CSharpCodeProvider codeProvider = new CSharpCodeProvider();
			ICodeGenerator iCodeGenerator = codeProvider.CreateGenerator();
			ICodeCompiler iCodeCompiler = codeProvider.CreateCompiler();


			// Convert AST to code
			StringWriter stringWriter = new StringWriter();
			CodeGeneratorOptions codeGeneratorOptions = new CodeGeneratorOptions();
			codeGeneratorOptions.BlankLinesBetweenMembers = false;
			codeGeneratorOptions.BracingStyle = "C";
			iCodeGenerator.GenerateCodeFromNamespace(nameSpace, stringWriter, codeGeneratorOptions);
			
			string code = stringWriter.ToString();
			// The embedded helper source is appended after the generated namespace, so together
			// they compile as one unit.
			code += GetHelperCode();

			// Create compiler parameters.
			CompilerParameters compilerParameters = new CompilerParameters();
			// GetTempFileName creates a real file even though GenerateInMemory is set. The finally
			// block below deletes it.
			compilerParameters.OutputAssembly = Path.GetTempFileName();
			compilerParameters.GenerateInMemory = true;
			compilerParameters.GenerateExecutable = false;
			// The Syncfusion assemblies and the interfaces assembly are loaded from the shared
			// folder, while the framework assemblies are referenced by name.
			string binPath = Sage.Configuration.Paths.SharedFolder;
			compilerParameters.ReferencedAssemblies.Add(Path.Combine(binPath, "syncfusion.shared.base.dll"));
			compilerParameters.ReferencedAssemblies.Add(Path.Combine(binPath, "syncfusion.grid.windows.dll"));
			compilerParameters.ReferencedAssemblies.Add(Path.Combine(binPath, "Sage.Windows.Forms.AOF.Interfaces.dll"));
			compilerParameters.ReferencedAssemblies.Add("System.dll");
			compilerParameters.ReferencedAssemblies.Add("System.Xml.dll");
			compilerParameters.ReferencedAssemblies.Add("System.Windows.Forms.dll");
			compilerParameters.ReferencedAssemblies.Add("System.Data.dll");
			compilerParameters.ReferencedAssemblies.Add("System.Drawing.dll");

			
			// Do the compilation
			CompilerResults compilerResults = iCodeCompiler.CompileAssemblyFromSource(compilerParameters, code);

			// Check for compile errors.
			try
			{
				// CompilerResults.Errors also contains warnings, so a warning alone is enough to
				// throw here. Each entry is formatted as "number: text (line,column)" into the
				// localized CompilerErrors message.
				if (compilerResults.Errors.Count != 0)
				{
					string compilerErrors = "";
					foreach (CompilerError compilerError in compilerResults.Errors)
					{
						compilerErrors += String.Format("{0}: {1} ({2},{3})\n", compilerError.ErrorNumber, compilerError.ErrorText, compilerError.Line, compilerError.Column);
					}
					throw new FormatException(string.Format(StringTable.GetString("CompilerErrors"), compilerErrors));
				}
			}
			finally
			{
				// The temp file is removed whether compilation succeeded or threw.
				if (File.Exists(compilerParameters.OutputAssembly))
					File.Delete(compilerParameters.OutputAssembly);
			}

			return compilerResults.CompiledAssembly;
		}

		private string GetHelperCode()
		{
			// The resource name must exactly match the embedded StringComparer.cs. If it does not,
			// the stream is null and the StreamReader constructor throws.
			Stream compareStream = this.GetType().Assembly.GetManifestResourceStream("Sage.Windows.Forms.AOF.STO.StringComparer.cs");
			TextReader r = new StreamReader(compareStream);
			string code = r.ReadToEnd();
			return code;
		}
		#endregion
	}	
}
#pragma warning restore 1591
