/*
 * Drives parsing, code generation and compilation of stored procedures. Initialize stores the
 * connection that both GenerateCode overloads pass to the generator, so it must run first. Compile
 * gathers every procedure's generated member into one class, compiles it, then attaches the
 * assembly and a fresh instance of that class to each procedure.
 */
using System.Collections;
using System.CodeDom;
using System.Reflection;

namespace Sage.Data.CRE
{
    public sealed class xSQLController
    {
        IDataBridge _dbConnection;

        public void Initialize(IDataBridge connection)
        {
            _dbConnection = connection;
        }

        public ArrayList Parse(string storedProcedures)
        {
            xSQLParser myParser = new xSQLParser();
            return myParser.Parse(storedProcedures);
        }


        public void GenerateCode(ArrayList storedProcedures)
        {
            xSQLCodeGenerator generator = new xSQLCodeGenerator();

            // One generator instance is reused for every procedure in the list.
            foreach (StoredProcedure currSP in storedProcedures)
            {
                generator.GenerateCode(_dbConnection, currSP);
            }
        }

        public void GenerateCode(ArrayList storedProcedures, string nameSpace,
            string className, string targetFile)
        {

            xSQLCodeGenerator generator = new xSQLCodeGenerator();

            foreach (StoredProcedure currSP in storedProcedures)
            {
                generator.GenerateCode(_dbConnection, currSP, nameSpace, className, targetFile);
            }
        }

        public Assembly Compile(ArrayList storedProcedures, string nameSpace, string className, string fileName,
            string fileVersion, string assemblyVersion)
        {
            // Null keeps the compiler's default key file, because the overload below overrides it
            // only for a non-empty value.
            return Compile(storedProcedures, nameSpace, className, fileName, fileVersion, assemblyVersion, null);
        }

        public Assembly Compile(ArrayList storedProcedures, string nameSpace, string className, string fileName,
            string fileVersion, string assemblyVersion, string keyFileLocation)
        {
            xSQLCodeGenerator generator = new xSQLCodeGenerator();
            CodeNamespace ns = generator.GenerateNamespace(nameSpace);
            CodeTypeDeclaration classDecl = generator.GenerateClass(ns, className);

            foreach (StoredProcedure currSP in storedProcedures)
            {
                // Every procedure contributes its Code member to the single generated class.
                classDecl.Members.Add(currSP.Code);
            }

            xSQLCompiler compiler = new xSQLCompiler();
            if (!string.IsNullOrEmpty(keyFileLocation))
            {
                compiler.KeyFileLocation = keyFileLocation;
            }

            compiler.FileVersion = fileVersion;
            compiler.AssemblyVersion = assemblyVersion;
            // An empty fileName compiles in memory; otherwise the assembly is written to disk,
            // signed and versioned.
            Assembly asm = compiler.Compile(ns, fileName);


            foreach (StoredProcedure currSP in storedProcedures)
            {
                currSP.spAssembly = asm;
                // CreateInstance runs once per procedure, so each gets its own instance; for
                // nameSpace "Reports" and className "Queries" the type looked up is
                // "Reports.Queries", and a name with no match yields null.
                currSP.spClass = asm.CreateInstance(nameSpace + '.' + className);
            }

            return asm;
        }

        public static IDataBridge GetDataBridge(string pathToDatabase, string connectionType)
        {
            IDataBridge conn = new DataBridge();

            // Opens at once with two empty strings and no options; the caller receives the open
            // connection.
            conn.OpenConnection(pathToDatabase, connectionType, "", "", OpenOptions.None);

            return conn;
        }
    }
}
