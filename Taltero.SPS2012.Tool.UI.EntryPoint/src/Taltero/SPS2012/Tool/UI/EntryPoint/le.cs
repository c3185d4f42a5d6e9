using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Taltero.FS2012.Common;
using Taltero.SPS2012.Tool.UI.EntryPoint;

public sealed class ApiListExporter
{
    public ApiListExporter()
    {
    }

    public static void Export()
    {
        List<Assembly> list = CollectReferencedAssemblies(Assembly.GetEntryAssembly(), null);
        List<ApplicationDefineStruct> list2 = new List<ApplicationDefineStruct>();
        foreach (Assembly item in list)
        {
            ApplicationDefineStruct applicationDefineStruct = new ApplicationDefineStruct();
            applicationDefineStruct.AssemblyName(item.GetName().Name);
            applicationDefineStruct.Classes(new List<ClassDisplay>());
            Type[] types = item.GetTypes();
            foreach (Type type in types)
            {
                if (applicationDefineStruct.AssemblyName().Contains("EntryPoint") || applicationDefineStruct.AssemblyName().Contains("CryptoService") || applicationDefineStruct.AssemblyName().Contains("FeelaApplicationContext") || applicationDefineStruct.AssemblyName().Contains("FsStarter") || applicationDefineStruct.AssemblyName().Contains("SPSApplicationContext") || !type.IsClass || type.Name.Contains("<") || type.Name.Contains("XmlOperationRecovery") || type.IsSubclassOf(typeof(ARuleFunction)) || type.IsSubclassOf(typeof(AArgument)) || type.IsSubclassOf(typeof(AAction)) || type.IsSubclassOf(typeof(ACondition)) || type.IsSubclassOf(typeof(ASubFunction)) || !type.IsPublic || ((!(type.Namespace == null) && !type.Namespace.Contains("Taltero")) || !list.Contains(type.Assembly)))
                {
                    continue;
                }
                ClassDisplay classDisplay = new ClassDisplay();
                List<MethodInfo> list3 = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).ToList();
                if (list3.Count <= 0)
                {
                    continue;
                }
                classDisplay.ClassName(type.Name);
                classDisplay.Methods(new List<MethodDisplay>());
                foreach (MethodInfo item2 in list3)
                {
                    if (item2.Name.Contains("<") || item2.Name.Contains("XmlOperationRecovery") || !(item2.Name != "PrintCode") || !(item2.Name != "QueryBomDiscountById") || !(item2.Name != "QueryDefaultHeadAndTwo") || !(item2.Name != "QueryDefaultTwoFive") || !(item2.Name != "GetHeadAndTwo") || !(item2.Name != "GetTwoFive") || ((!(item2.ReflectedType.Namespace == null) && !item2.ReflectedType.Namespace.Contains("Taltero"))))
                    {
                        continue;
                    }
                    MethodDisplay methodDisplay = new MethodDisplay();
                    methodDisplay.ReturnType(item2.ReturnType.ToString());
                    methodDisplay.MethodName(item2.Name);
                    methodDisplay.Attributes(item2.Attributes.ToString());
                    methodDisplay.Text(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\r\n", new object[5]
                    {
                        applicationDefineStruct.AssemblyName(),
                        classDisplay.ClassName(),
                        methodDisplay.MethodName(),
                        methodDisplay.ReturnType(),
                        methodDisplay.Attributes()
                    }));
                    classDisplay.Methods().Add(methodDisplay);
                }
                applicationDefineStruct.Classes().Add(classDisplay);
            }
            list2.Add(applicationDefineStruct);
        }
        StringBuilder stringBuilder = new StringBuilder("application\tclass\tmethod\treturn_datatype\tmethod_scope\r\n");
        foreach (string item3 in list2.SelectMany((ApplicationDefineStruct s) => s.Classes()).SelectMany((ClassDisplay s) => s.Methods()).Select((MethodDisplay s) => s.Text()).Distinct().ToList())
        {
            stringBuilder.Append(item3);
        }
        Clipboard.SetText(stringBuilder.ToString());
    }

    public static List<Assembly> CollectReferencedAssemblies(Assembly assembly, List<Assembly> referencedAssemblies)
    {
        if (referencedAssemblies == null)
        {
            referencedAssemblies = new List<Assembly>();
        }
        AssemblyName[] referencedAssemblies2 = assembly.GetReferencedAssemblies();
        foreach (AssemblyName assemblyName in referencedAssemblies2)
        {
            Assembly assembly2 = Assembly.Load(assemblyName);
            if (assemblyName.Name.Contains("Taltero"))
            {
                if (!referencedAssemblies.Select((Assembly s) => s.FullName).Contains(assemblyName.FullName))
                {
                    referencedAssemblies.Add(assembly2);
                }
                CollectReferencedAssemblies(assembly2, referencedAssemblies);
            }
        }
        return referencedAssemblies;
    }
}

namespace Taltero.SPS2012.Tool.UI.EntryPoint
{
    [Serializable]
    public sealed class ApplicationDefineStruct
    {
        private string assemblyName;

        private List<ClassDisplay> classes;

        public ApplicationDefineStruct()
        {
        }

        public string AssemblyName()
        {
            return assemblyName;
        }

        public void AssemblyName(string value)
        {
            assemblyName = value;
        }

        public List<ClassDisplay> Classes()
        {
            return classes;
        }

        public void Classes(List<ClassDisplay> value)
        {
            classes = value;
        }
    }

    [Serializable]
    public sealed class ClassDisplay
    {
        private string className;

        private List<MethodDisplay> methods;

        public ClassDisplay()
        {
        }

        public string ClassName()
        {
            return className;
        }

        public void ClassName(string value)
        {
            className = value;
        }

        public List<MethodDisplay> Methods()
        {
            return methods;
        }

        public void Methods(List<MethodDisplay> value)
        {
            methods = value;
        }
    }

    [Serializable]
    public sealed class MethodDisplay
    {
        private string text;

        private string methodName;

        private string attributes;

        private string returnType;

        private string remarks;

        public MethodDisplay()
        {
        }

        public string Text()
        {
            return text;
        }

        public void Text(string value)
        {
            text = value;
        }

        public string MethodName()
        {
            return methodName;
        }

        public void MethodName(string value)
        {
            methodName = value;
        }

        public string Attributes()
        {
            return attributes;
        }

        public void Attributes(string value)
        {
            attributes = value;
        }

        public string ReturnType()
        {
            return returnType;
        }

        public void ReturnType(string value)
        {
            returnType = value;
        }

        public string Remarks()
        {
            return remarks;
        }

        public void Remarks(string value)
        {
            remarks = value;
        }
    }
}

namespace Taltero.SPS2012.Tool.UI.EntryPoint.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        public Settings() {
        }

        private static Settings defaultInstance = (Settings)(SettingsBase.Synchronized(new Settings()));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
