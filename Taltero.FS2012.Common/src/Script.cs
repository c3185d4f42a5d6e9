/*
 * Holds a user-written C# method body and compiles it in memory inside a class named Taltero.
 * BuildInit prepares the compiler parameters: it loads every file in the Reference folder beside
 * the application as an assembly reference and gathers their namespaces plus a fixed list into
 * GetUsingList. It then mirrors that list into OptionManager.Instance.UsingList, marking the
 * entries already present in Include. Build depends on this preparation because it reuses
 * compilerparams, while Compile runs BuildInit itself and only reports success. The SourceCode
 * getter reformats the stored text on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using System.IO;
using System.Text.RegularExpressions;
namespace Taltero.FS2012.Common
{
    [Serializable]
    public class Script
    {
        private String m_SourceCode;
        [XmlIgnore]
        public CompilerParameters compilerparams { get; set; }
        [XmlIgnore]
        public CSharpCodeProvider codeProvider { get; set; }
        [XmlIgnore]
        public List<String> GetErrorList { get; private set; }
        [XmlIgnore]
        public List<String> GetUsingList { get; set; }
        public String MethodName { get; set; }

        [XmlIgnore]
        private String m_SavedCode { get; set; }
        /// <summary>
        /// Reading reformats the stored code and writes the result back into the field: line breaks
        /// go after braces and semicolons, runs of spaces shrink to one and blank lines are
        /// dropped. Example: "a; b;" reads back as "a;\r\n b;\r\n". String and character
        /// literals are kept as they are.
        /// </summary>
        public String SourceCode
        {
            get
            {
                // Split keeps the literals it matches at the odd places.
                string[] parts = Regex.Split(m_SourceCode, "(@\"(?:[^\"]|\"\")*\"|\"(?:[^\"\\\\]|\\\\.)*\"|'(?:[^'\\\\]|\\\\.)')");
                // Only the even parts, the code between literals, are reformatted; the field
                // serves as a scratch buffer for each part and is rebuilt from all parts at the
                // end.
                for (int i = 0; i < parts.Length; i += 2)
                {
                    m_SourceCode = parts[i];
                    m_SourceCode =  m_SourceCode.Replace("};", "};\r\n")
                                                .Replace("{", "\r\n{\r\n")
                                                .Replace("}", "}\r\n")
                                                .Replace(";", ";\r\n");

                    // Repeated until no pair remains, because one Replace pass turns three spaces
                    // into two; the blank-line loops below work the same way.
                    while (m_SourceCode.Contains("  "))
                    {
                        m_SourceCode = m_SourceCode.Replace("  ", " ");
                    }

                    while (m_SourceCode.Contains("\r\n\r\n"))
                    {
                        m_SourceCode = m_SourceCode.Replace("\r\n\r\n", "\r\n");
                    }

                    while (m_SourceCode.Contains("\n\n"))
                    {
                        m_SourceCode = m_SourceCode.Replace("\n\n", "\n");
                    }
                    parts[i] = m_SourceCode;
                }
                m_SourceCode = string.Concat(parts);

                return m_SourceCode;
            }

            set {
                // The setter removes line feed characters before storing, and the getter then
                // inserts its own breaks.
                String tmepValue = value.Replace("\n", "").Replace("\r\n", "");
                m_SourceCode = tmepValue;
            }
        }
        public Script()
        {
            GetUsingList = new List<string>();
            GetErrorList = new List<string>();
        }

        public Script(String source)
            : this()
        {
            // This constructor stores the source as given, without the line feed removal that the
            // setter applies.
            m_SourceCode = source;
        }

        [XmlIgnore]
        public static string ReferencePath
        {
            // Points to the Reference folder under the application's startup folder; BuildInit
            // creates it when it is absent.
            get { return Path.Combine(Application.StartupPath, "Reference"); }
        }
        [XmlIgnore]
        public string DefaultAsembly { get; set; }

        public void BuildInit()
        {
            compilerparams = new CompilerParameters();
            compilerparams.GenerateExecutable = false;
            compilerparams.GenerateInMemory = true;
            if (!Directory.Exists(ReferencePath))
            {
                Directory.CreateDirectory(ReferencePath);
            }
            string resourcePath = new DirectoryInfo(Script.ReferencePath).Parent.FullName;
            m_SavedCode = m_SourceCode;
            this.GetErrorList = new List<string>();
            this.GetUsingList = new List<string>();
            if (!string.IsNullOrEmpty(ReferencePath) && Directory.Exists(ReferencePath))
            {
                List<String> kList = new List<String>(); // Key 검증
                // Every top-level file is tried as an assembly. A file that fails to load or
                // reflect is skipped by the empty catch, and no reference is added for it.
                foreach (var fileName in Directory.GetFiles(ReferencePath, "*", SearchOption.TopDirectoryOnly))
                {
                    try
                    {
                        Assembly asm = Assembly.LoadFrom(fileName);
                        Guid key = asm.ManifestModule.ModuleVersionId;
                        // CreateUsings ends each entry with '|', so splitting leaves a trailing
                        // empty string, which the IsNullOrEmpty test below filters out.
                        string[] namespaces = CreateUsings(GetNamespaces(asm)).Split('|');
                        // Assemblies are deduplicated by module version id, so the same module
                        // found under two file names is referenced once; its namespaces are still
                        // computed before this check.
                        if (kList.Where(x => x.ToString() == key.ToString()).Count() >0)
                            continue;

                        kList.Add(key.ToString());
                     
                        foreach (String names in namespaces.ToList())
                        {
                            if (GetUsingList.Where(x => x.ToString() == names).Count() <= 0 && !String.IsNullOrEmpty(names))
                            {
                                GetUsingList.Add(names);
                                // DefaultAsembly is appended to and is not reset in this method.
                                DefaultAsembly += names + Environment.NewLine;
                            }
                        }

                        compilerparams.ReferencedAssemblies.Add(fileName);
                    }
                    catch
                    {
                    }
                }
            }

            // The shared UsingList is cleared here and refilled below from the merged list.
            OptionManager.Instance.UsingList.Clear();
            this.GetUsingList = GetUsingList.Concat(@"using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.Hosting;
using System.Security;
using System.Deployment.Internal;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Threading;
using System.Runtime.Remoting;
using System.Deployment.Internal.Isolation;
using System.Deployment.Internal.Isolation.Manifest;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.SymbolStore;
using System.Globalization;
using Microsoft.Win32.SafeHandles;
using System.Resources;
using Microsoft.Win32;
using System.Security.Util;
using System.Security.Policy;
using System.Security.Principal;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices.Expando;
using System.IO;
using System.Runtime;
using System.Security.Permissions;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Services;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Metadata;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection.Emit;
using System.Reflection.Cache;
using System.Configuration.Assemblies;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices.TCEAdapterGen;
using System.Security.AccessControl;
using System.Runtime.Versioning;".Split('\n').ToList().Select(x => x.Replace("\r", "")).Where(x => !string.IsNullOrEmpty(x)).ToList()).ToList();
            
            // Removes duplicates between assembly namespaces and the fixed list, then sorts the
            // lines alphabetically.
            this.GetUsingList = GetUsingList.Distinct().OrderBy(x => x.ToString()).ToList();
           
            bool isCheck;
            foreach (String str in this.GetUsingList)
            {
                isCheck = false;
                // An entry is marked checked when Include contains its text anywhere.
                if (OptionManager.Instance.Include.Contains(str))
                {
                    isCheck = true;
                }
                OptionManager.Instance.UsingList.Add(new FKeyValuePair<string, bool>(str, isCheck));
            }
        }

        /// <summary>
        /// Create using strings
        /// </summary>
        /// <param name="namespaces"></param>
        /// <returns></returns>
        private static string CreateUsings(IEnumerable<string> namespaces)
        {
            // Example: namespaces A and B give "using A;|using B;|".
            return namespaces.Aggregate(string.Empty, (u, n) => u + "using " + n + ";|");
        }
        
        /// <summary>
        /// Get all available namespaces in the assembly
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        private static IEnumerable<string> GetNamespaces(Assembly assembly)
        {
            // Skips types without a namespace, and lists each namespace once.
            return (from t in assembly.GetTypes()
                    select t.Namespace into n
                    where !string.IsNullOrEmpty(n)
                    select n).Distinct();
        }
        /// <summary>
        /// Wraps the code in a class named Taltero with Include in front. MethodName must carry
        /// its own parameter list, such as "Run()", because the opening brace is appended straight
        /// after it. Returns null on compile errors.
        /// </summary>
        public System.Type Build()
        {
            // compilerparams must already be set by BuildInit.
            string source = string.Format("{0}{1}{2}", OptionManager.Instance.Include, " public class Taltero { public void " + this.MethodName + "{", this.SourceCode + "} }");

            CompilerResults results = System.CodeDom.Compiler.CodeDomProvider.CreateProvider("C#").CompileAssemblyFromSource(compilerparams, source);
            GetErrorList.Clear();
            if (results.Errors.HasErrors)
            {
                int tempLineNumber;
                foreach (CompilerError err in results.Errors)
                {
                    tempLineNumber = err.Line;
                    if (tempLineNumber >= this.GetUsingList.Count)
                        tempLineNumber -= this.GetUsingList.Count;
                    if (tempLineNumber > 0)
                        tempLineNumber--;// 0인덱스로 인해서 하나 다운.
                    GetErrorList.Add("Line number " + (tempLineNumber + 1) + ", Error Number: " + err.ErrorNumber + ", '" + err.ErrorText + ";" +
                Environment.NewLine + Environment.NewLine);
                }
                return null;
            }
            // Looks up the compiled type by the bare name Taltero, which matches the class wrapped
            // around the code.
            return results.CompiledAssembly.GetType("Taltero");
        }

        public bool Compile(String source, String method)
        {
            this.BuildInit();
            // Compiles the given source and method instead of MethodName and SourceCode, after a
            // full BuildInit. It reports only success or failure and leaves GetErrorList empty,
            // since BuildInit replaced it.
            string copySource = string.Format("{0}{1}{2}", OptionManager.Instance.Include, " public class Taltero { public void " + method + "{", source + "} }");

            CompilerResults results = System.CodeDom.Compiler.CodeDomProvider.CreateProvider("C#").CompileAssemblyFromSource(compilerparams, copySource);
            if (results.Errors.HasErrors)
            {
                return false;
            }
            return true;
        }
    }
}
