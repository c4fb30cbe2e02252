/*
 * Compiles a CodeDom namespace into an assembly with the C# CodeDom provider. Compile renders the
 * namespace to source, appends helper source from an embedded resource and, for an on-disk target,
 * prefixes version attributes, then compiles against a fixed reference list. An empty target
 * compiles in memory through a temporary file from GetTempFilePath. Version and key-file settings
 * are read inside Compile, so set them first.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using Microsoft.CSharp;
using Sage.Configuration;

namespace Sage.Data.CRE
{
    internal sealed class xSQLCompiler
    {
        #region Class Members

        /// <summary>
        /// Defaults for the version attributes, which reach output only in on-disk builds.
        /// </summary>
        private string _fileVersion = "8.0.0.0";
        private string _assemblyVersion = "8.0.0.0";

        /// <summary>
        /// Built from an environment variable plus a fixed relative path; if the variable is unset
        /// the path starts with a bare backslash.
        /// </summary>
        private string _keyfileLocation = string.Format(CultureInfo.InvariantCulture,
            "{0}\\Build Files\\PlatformKeyfile.snk", Environment.GetEnvironmentVariable("SAGE_SANDBOX"));
        #endregion

        public string FileVersion { get => _fileVersion; set => _fileVersion = value; }
        public string AssemblyVersion { get => _assemblyVersion; set => _assemblyVersion = value; }
        public string KeyFileLocation { set => _keyfileLocation = value; }


        public Assembly Compile(CodeNamespace nameSpace, string targetFile)
        {
            // An empty target selects in-memory compilation; targetFile must not be null, since
            // Length is read directly.
            var inMemory = targetFile.Length == 0;

            string src;

            CSharpCodeProvider provider = new CSharpCodeProvider();
            ICodeGenerator generator = provider.CreateGenerator();
            ICodeCompiler compiler = provider.CreateCompiler();

            StringWriter wrtr = new StringWriter();
            CodeGeneratorOptions opts = new CodeGeneratorOptions();
            opts.BlankLinesBetweenMembers = false;
            opts.BracingStyle = "C";

            generator.GenerateCodeFromNamespace(nameSpace, wrtr, opts);

            src = wrtr.ToString();

            src += GetHelperCode(); // inject the helper functions into the code to be compiled

            if (targetFile.Length > 0)  // if it is an on disk file, then inject version information
            {
                src = "[assembly: AssemblyDelaySign(false)]" + src;
                src = string.Format("[assembly: AssemblyFileVersionAttribute(\"{0}\")]", _fileVersion) + src;
                src = string.Format("[assembly: AssemblyInformationalVersionAttribute(\"{0}\")]", _fileVersion) + src;
                src = string.Format("[assembly: AssemblyVersion(\"{0}\")]", _assemblyVersion) + src;
                src = "[assembly: AssemblyCompany(\"Sage Software, Inc.\")]\r\n" + src;
                src = "[assembly: AssemblyCopyright(\"© 2005 Sage Software, Inc. All rights reserved.\")]" + src;
                src = "[assembly: AssemblyTrademark(\"® 2005 Sage Software, Inc. All rights reserved.\")]" + src;
                // Each piece is prepended, so the using directives, added last, end up first,
                // ahead of the assembly attributes as C# requires.
                src = "using System.Reflection;\r\nusing System.Runtime.CompilerServices;\r\n\r\n" + src;
            }

            var compilerParameters = new CompilerParameters();

            if (inMemory)
            {
                // In-memory builds still get an output file name; that file is deleted in the
                // finally block once the results are checked.
                compilerParameters.OutputAssembly = GetTempFilePath();
                compilerParameters.GenerateInMemory = true;
            }
            else
            {
                compilerParameters.CompilerOptions =
                    string.Format(CultureInfo.CurrentCulture, "/keyfile:\"{0}\"", _keyfileLocation) +
                    string.Format(CultureInfo.CurrentCulture, " /platform:x86");
                compilerParameters.OutputAssembly = PathRegistrar.ResolveUrl(targetFile);
                compilerParameters.GenerateInMemory = false;
            }
            compilerParameters.GenerateExecutable = false;

            // Generated and helper code can use only types from these four assemblies plus the
            // core library.
            compilerParameters.ReferencedAssemblies.Add(
                        Paths.SharedFolderItem("Sage.Data.CRE.Interfaces.dll"));
            compilerParameters.ReferencedAssemblies.Add("System.dll");
            compilerParameters.ReferencedAssemblies.Add("System.Xml.dll");
            compilerParameters.ReferencedAssemblies.Add("System.Data.dll");

            CompilerResults results = compiler.CompileAssemblyFromSource(compilerParameters, src);

            try
            {
                if (results.Errors.Count != 0)
                {
                    var strErrors = "";

                    foreach (CompilerError err in results.Errors)
                    {
                        // Each error becomes a line such as "CS0103: message (12,5)"; positions
                        // count from the start of src, including any prepended header and the
                        // appended helper code.
                        strErrors += $"{err.ErrorNumber}: {err.ErrorText} ({err.Line},{err.Column})\n";
                    }
                    throw new xSQLCompilerException("Compiler errors\n" + strErrors);
                }
            }
            finally
            {
                // Runs whether or not the error exception is thrown; on-disk targets are left in
                // place.
                if (inMemory && File.Exists(compilerParameters.OutputAssembly))
                    File.Delete(compilerParameters.OutputAssembly);
            }

            return results.CompiledAssembly;
        }

        /// <summary>
        /// Uses a random file name under the directory resolved from SAGE_TEMP when that variable
        /// is set; if it is unset or empty, Path.GetTempFileName creates an empty file in the
        /// system temp folder instead.
        /// </summary>
        private string GetTempFilePath()
        {
            string path = null;
            try
            {
                // Use the SAGE_TEMP directory if it's set
                path = Environment.GetEnvironmentVariable("SAGE_TEMP", EnvironmentVariableTarget.Process);

                if (null != path)
                {
                    // Get the relative url and then combine it with the path
                    path = Path.Combine(PathRegistrar.ResolveUrl(path), Path.GetRandomFileName());
                }
            }
            catch (Exception)
            {
                // We squelch errors here because we have a fallback behavior in place below
            }

            if (string.IsNullOrEmpty(path))
            {
                path = Path.GetTempFileName();
            }
            return path;
        }

        /// <summary>
        /// The resource must be embedded in this assembly, since a null stream makes the
        /// StreamReader constructor throw.
        /// </summary>
        private string GetHelperCode()
        {
            Stream s = this.GetType().Assembly.GetManifestResourceStream(
                "Sage.Data.CRE.Relational.HelperFunctions.cs");

            TextReader rdr = new StreamReader(s);

            string src = rdr.ReadToEnd();
            return src;
        }

    }

}
