/*
 * Keeps the tool's option lists (file, path, rename, extension and dynamic-script items) in one
 * lazily created instance and persists it as XML in RuleOptions.xml beside the executable, kept
 * encrypted on disk. Instance loads through DeSerialize, which decrypts the file in place when it
 * is encrypted, reads it with XmlSerializer or writes a default, then re-encrypts it. init then
 * hands the lists to AArgument.CustomItems and sets the log path. The [XmlIgnore] type properties
 * scan the assemblies from the common OptionManager by reflection for concrete work, IO and
 * rule-function types, and narrow the functions to the current type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Taltero.FS2012.Common.IO;
using Taltero.FS2012.Common;
using System.Linq;
using System.Reflection;
using Taltero.FS2012.Common.Util;
using Taltero.FS2012.Common.Log;

namespace Taltero.SPS2012.Tool.UI.Core
{
    [Serializable, XmlRoot("ToolOptions")]
    public class OptionManager
    {
        /// <summary>
        /// Cached instance, set only by the Instance getter and without any locking.
        /// </summary>
        static OptionManager m_Self;
        /// <summary>
        /// These list objects are the ones handed to AArgument.CustomItems, so a list swapped in
        /// through a setter is not seen there until init runs again.
        /// </summary>
        List<OptionFileItem> m_FileItemList;
        List<OptionPathItem> m_PathItemList;
        List<OptionRenameItem> m_RenameItemList;
        List<OptionExtensionItem> m_ExtensionItemList;
        List<OptionDynamicScriptItem> m_DynamicScriptItemList;

        public static string OptionFilePath
        {
            get
            {
                string applicationPath = Application.StartupPath;

                // The result is StartupPath followed by a backslash separator and the fixed file
                // name.
                return applicationPath + "\\RuleOptions.xml";
            }
        }

        public static OptionManager Instance
        {
            get
            {
                if (m_Self == null)
                {
                    // If DeSerialize throws, m_Self stays null, so the next access tries to load
                    // again.
                    m_Self = DeSerialize();
                    // init runs after loading so that CustomItems refers to the lists of the
                    // deserialized object rather than those made by its constructor.
                    m_Self.init();
                }

                return m_Self;
            }
        }

        public List<OptionFileItem> FileItemList
        {
            get { return m_FileItemList; }
            set { m_FileItemList = value; }
        }
        public List<OptionPathItem> PathItemList
        {
            get { return m_PathItemList; }
            set { m_PathItemList = value; }
        }
        public List<OptionRenameItem> RenameItemList
        {
            get { return m_RenameItemList; }
            set { m_RenameItemList = value; }
        }
        public List<OptionExtensionItem> ExtensionItemList
        {
            get { return m_ExtensionItemList; }
            set { m_ExtensionItemList = value; }
        }

        public List<OptionDynamicScriptItem> DynamicScriptItemList
        {
            get { return m_DynamicScriptItemList; }
            set { m_DynamicScriptItemList = value; }
        }

        [XmlIgnore]
        public Type[] WorkTypes
        {
            get
            {
                List<Type> Result = new List<Type>();
                
                // Nothing is cached: every read rescans every assembly and builds a new array.
                foreach (Assembly assembly in Taltero.FS2012.Common.OptionManager.GetRefAssemblies())
                {
                    // IsSubclassOf excludes AWork itself, and the abstract filter drops
                    // intermediate base classes.
                    var contain = from x in assembly.GetTypes()
                                  where x.IsSubclassOf(typeof(AWork)) == true
                                  && x.IsAbstract == false
                                  select x;

                    Result = Result.Concat(contain.ToList()).ToList();
                }
                return Result.ToArray();
            }
        }

        [XmlIgnore]
        public Type[] IOTypes
        {
            get
            {
                List<Type> Result = new List<Type>();

                foreach (Assembly assembly in Taltero.FS2012.Common.OptionManager.GetRefAssemblies())
                {
                    // GetInterfaces also reports interfaces that are inherited, so derived classes
                    // of an IIO implementer are included as well.
                    var contain = from x in assembly.GetTypes()
                                  where x.GetInterfaces().Contains(typeof(IIO)) == true
                                  && x.IsAbstract == false
                                  select x;
                
                    Result = Result.Concat(contain.ToList()).ToList();
                }

                return Result.ToArray();
            }
        }

       [XmlIgnore]
        public Type[] FunctionTypes
        {
            get
            {
                List<Type> Result = new List<Type>();

                foreach (Assembly assembly in Taltero.FS2012.Common.OptionManager.GetRefAssemblies())
                {
                    var contain = from x in assembly.GetTypes()
                                  where x.IsSubclassOf(typeof(ARuleFunction)) == true
                                  && x.IsAbstract == false
                                  select x;
                    
                    Result = Result.Concat(contain.ToList()).ToList();
                }

                return Result.ToArray();
            }
        }

       [XmlIgnore]
       public Type[] GetCurrentConditionTypes
       {
           get
           {
               // Each matching type is created with its parameterless constructor and sorted in
               // descending order of its Target value. A type with no such constructor or no
               // public Target property makes this query throw.
               return (from type in this.FunctionTypes
                      where type.IsSubclassOf(typeof(ACondition)) == true
                      where type.GetInterfaces().Contains(Taltero.FS2012.Common.OptionManager.Instance.CurrentType) == true || type.GetInterfaces().Contains(typeof(ICommon))
                      orderby type.GetProperty("Target").GetValue(Activator.CreateInstance(type), null) descending
                      select type).ToArray();
           }
       }

       [XmlIgnore]
       public Type[] GetCurrentActionTypes
       {
           get
           {
               // The filter matches the one used for conditions, but the sort is ascending. Any
               // failure yields null instead of an exception, so callers must handle null.
               try
               {
                   var accessTypeList = from type in this.FunctionTypes
                                  where type.IsSubclassOf(typeof(AAction)) == true
                                  select type;

                   var searchFunctionTypeList = from type in accessTypeList
                                  where type.GetInterfaces().Contains(Taltero.FS2012.Common.OptionManager.Instance.CurrentType) == true || type.GetInterfaces().Contains(typeof(ICommon))
                                    select type;

                   Type[] SortList = (from type in searchFunctionTypeList
                                     orderby type.GetProperty("Target").GetValue(Activator.CreateInstance(type), null)
                                     select type).ToArray();

                   return SortList;
               }
               catch
               {
                   return null;
               }
           }
       }

        /// <summary>
        /// XmlSerializer also uses this constructor, so the lists start out empty before stored
        /// items are read into them.
        /// </summary>
        public OptionManager()
        {
            m_PathItemList = new List<OptionPathItem>();
            m_ExtensionItemList = new List<OptionExtensionItem>();
            m_RenameItemList = new List<OptionRenameItem>();
            m_FileItemList = new List<OptionFileItem>();
            m_DynamicScriptItemList = new List<OptionDynamicScriptItem>();

            AArgument.CustomItems = new object[]{
                                            m_PathItemList,
                                            m_RenameItemList,
                                            m_ExtensionItemList,
                                            m_FileItemList,
                                            m_DynamicScriptItemList
                                        };
        }

        public void init()
        {
            AArgument.CustomItems = new object[]{
                                            m_PathItemList,
                                            m_RenameItemList,
                                            m_ExtensionItemList,
                                            m_FileItemList,
                                            m_DynamicScriptItemList
                                        };
            try 
            {
                // When no path item has the resource key, FirstOrDefault gives null and reading
                // .Value throws. The empty catch then leaves the log path unchanged.
                LogManager.Settings.Path = PathItemList.Where(x => x.Key == ResourceManager.GetString("Tool.Display.RuleOption.LogDefaultKey")).FirstOrDefault().Value;
            }
            catch { }
        }


        public void Serialize()
        {
            Stream serializeStream = null;
            XmlSerializer Serializer = null;

            try
            {
                Serializer = new XmlSerializer(typeof(OptionManager));
                // FileMode.Create truncates an existing file, so until the encryption below runs
                // the file holds plain XML.
                serializeStream = new FileStream(OptionManager.OptionFilePath, FileMode.Create);
                Serializer.Serialize(serializeStream, this);
                serializeStream.Close();
            }
            catch (Exception ex)
            {
                // A write error reaches the caller, and what was written is not encrypted.
                if (serializeStream != null) serializeStream.Close();
                throw;
            }

            // Xml to Enc
            Cryption.SetEncFileFromDecFile(OptionFilePath, OptionFilePath, EnumEncKeyType.STYLEWORKER, true);
        }

        public static OptionManager DeSerialize()
        {
            FileStream deserializeStream = null;
            XmlSerializer Serializer = null;
            OptionManager Instance = null;

            try
            {
                // Enc to Xml
                if (OptionManager.isEncryptFile(OptionManager.OptionFilePath)) Cryption.SetDecFileFromEncFile(OptionManager.OptionFilePath, OptionManager.OptionFilePath, EnumDecKeyType.STYLEWORKER, true);

                if (File.Exists(OptionManager.OptionFilePath))
                {
                    try
                    {
                        deserializeStream = File.Open(OptionManager.OptionFilePath, FileMode.Open);
                        Serializer = new XmlSerializer(typeof(OptionManager));
                        Object Buffer = (Object)Serializer.Deserialize(deserializeStream);
                        Instance = (OptionManager)Buffer;
                        deserializeStream.Close();
                    }
                    catch (Exception ex)
                    {
                        // On a parse failure the unreadable file is overwritten with default
                        // options and the error is then rethrown, so this load fails but the next
                        // one reads the defaults.
                        deserializeStream.Close();
                        Instance = new OptionManager();
                        Instance.Serialize();
                        throw ex;
                    }
                }
                else
                {
                    // A missing file is replaced by a default instance, and Serialize has already
                    // written and encrypted it.
                    Instance = new OptionManager();
                    Instance.Serialize();
                }

                // Xml to Enc (a file just made by Serialize is encrypted already)
                SetEncryptFile();
            }
            catch (Exception ex)
            {
                if (deserializeStream != null) deserializeStream.Close();
                throw ex;
            }

            return Instance;
        }

        /// <summary>
        /// Whether a file is encrypted is judged only by whether decryption succeeds, so any
        /// exception, including one for a missing file, gives false.
        /// </summary>
        private static Boolean isEncryptFile(String optionFilePath)
        {
            try
            {
                Cryption.GetDecStringFromEncFile(optionFilePath, EnumDecKeyType.STYLEWORKER, true);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Moves the options file rather than copying it, so the next DeSerialize finds no file and
        /// creates defaults.
        /// </summary>
        public static void SetBackUp()
        {
            if (File.Exists(OptionFilePath))
            {
                string dateString = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");

                string path = Path.Combine(Application.StartupPath, "BackUp");

                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }

                // The backup name is the file name, a dash and the timestamp plus .bak, for
                // example RuleOptions.xml-yyyy-MM-dd-HH-mm-ss.bak. A second backup within the same
                // second targets an existing name, and File.Move then throws.
                File.Move(OptionFilePath, Path.Combine(path, string.Format("{0}-{1}.bak", OptionFilePath.Split('\\').LastOrDefault(), dateString)));
            }
        }

        public static void SetEncryptFile()
        {
            // The isEncryptFile check keeps an already encrypted file from being encrypted a
            // second time.
            if (File.Exists(OptionFilePath) == true && isEncryptFile(OptionFilePath) == false)
            {
                Cryption.SetEncFileFromDecFile(OptionFilePath, OptionFilePath, EnumEncKeyType.STYLEWORKER, true);
            }
        }
    }
}
