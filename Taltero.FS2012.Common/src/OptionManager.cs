/*
 * Holds the application's options and stores them as XML in Options.xml beside the executable.
 * Instance loads them once through DeSerialize. A missing file is replaced by defaults that are
 * written out at once. A file that fails to load is overwritten with defaults before the error is
 * rethrown, so the next access reads those defaults. The constructor sets the defaults, Serialize
 * writes the object back, and SetBackUp moves the file aside so the next load starts from defaults
 * again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Globalization;

namespace Taltero.FS2012.Common
{
    [Serializable]
    [XmlRoot("Options")]
    public class OptionManager : IResourceManager
    {
        private const int OS_ANYSERVER = 29;
        public const string MigrationTool = "FX-Sync";

        public const int WorkLimit = 30;
        public const int FreeWorkLimit = 3;
        /// <summary>
        /// 524288000 bytes is 500 × 1048576, which SizeDisplay prints as 500 MB.
        /// </summary>
        public const long MaxPathSizeLimit = 524288000;

        [DllImport("shlwapi.dll", SetLastError = true, EntryPoint = "#437")]
        private static extern bool IsOS(int os);
        /// <summary>
        /// Evaluated once when the type is initialized, by calling the shlwapi IsOS export imported
        /// by ordinal with OS_ANYSERVER.
        /// </summary>
        private static bool isWindowsServer = IsOS(OS_ANYSERVER);

        static string oscheckString = null;
        static bool getOS = false;

        public static bool ModernUI
        {
            get
            {
                // While oscheckString is null the switch runs on every read. getOS keeps its
                // previous value for any minor version the switch does not list.
                if (oscheckString == null)
                {
                    // Major 5: minor 0 gives true, minor 1 false, and minor 2 true only on a
                    // server. Major 6: minors 0 and 1 give true only on a server, and minor 2
                    // gives false. Any other major gives true. Example: 6.1 on a workstation gives
                    // false.
                    switch (System.Environment.OSVersion.Version.Major)
                    {
                        case 5:
                            switch (System.Environment.OSVersion.Version.Minor)
                            {
                                /// Windows 2000
                                case 0:
                                    getOS = true;

                                    break;

                                /// Windows XP
                                case 1:
                                    getOS = false;

                                    break;

                                /// Windows 2003
                                case 2:
                                    getOS = isWindowsServer ? true : false;

                                    break;
                            }
                            break;

                        case 6:
                            switch (System.Environment.OSVersion.Version.Minor)
                            {

                                /// Windows Vista
                                case 0:
                                    getOS = isWindowsServer ? true : false;
                                    break;
                                /// Windows 7
                                case 1:
                                    getOS = isWindowsServer ? true : false;
                                    break;
                                /// Windows 8
                                case 2:
                                    getOS = false;
                                    break;
                            }

                            break;
                        default:
                            getOS = true;
                            break;
                    }
                }

                return getOS;
            }
        }

        /// <summary>
        /// Options.xml
        /// </summary>
        public static string OptionFilePath
        {
            get
            {
                // Built by concatenation with a backslash, so the path is always next to the
                // started executable.
                return Application.StartupPath + "\\Options.xml";
            }
        }

        private static OptionManager m_Instance;

        public static OptionManager Instance
        {
            get
            {
                // The first read loads or creates the file. If DeSerialize throws, m_Instance
                // stays null and the next read tries again.
                if (m_Instance == null)
                {
                    m_Instance = OptionManager.DeSerialize();
                }

                return m_Instance;
            }
        }
        /// <summary>
        /// 생성자
        /// </summary>
        public OptionManager()
        {
            // XmlSerializer also runs this constructor before it applies saved values, so these
            // defaults stand for anything missing from the file.
            this.DefaultActionType = EnumDefaultActionType.Copy;
            this.WorkType = EnumWorkType.Select;


            m_CurrentColture = CultureInfo.CurrentCulture.Name;

            // Maps the culture to the same indices that LangIndex uses. Any other culture leaves
            // m_LangIndex at 0 while CurrentCulture keeps the real name; for example, de-DE gives
            // index 0 with culture de-DE.
            if (m_CurrentColture == "ko-KR")
            {
                m_LangIndex = 0;
            }
            else if (m_CurrentColture == "ja-JP")
            {
                m_LangIndex = 2;
            }
            else if (m_CurrentColture == "en-US")
            {
                m_LangIndex = 1;
            }
            else if (m_CurrentColture == "zh-CN")
            {
                m_LangIndex = 3;
            }
            else if (m_CurrentColture == "fr-FR")
            {
                m_LangIndex = 4;
            }

            m_UsingList = new List<FKeyValuePair<string, bool>>();
            m_LogEnabled = true;

            m_CurrentType = typeof(IIO);

            // The default Include is set only when no options file exists yet. When a file is
            // being loaded, Include comes from the file or stays null.
            if (!File.Exists(OptionFilePath))
            {
                m_Include = "using System; using System.IO; using System.Text; using System.Reflection; ";
            }
        }

        #region 라이센스
        [XmlIgnore]
        public string AboutFree
        {
            get
            {

                // With the constants above, this shows a work count of 3 and a path size of 500 MB
                // after their localized labels.
                string info = string.Format("{0} : {1}\r\n{2} : {3}", ResourceManager.GetString("Tool.Display.Common.MaxWorkCount")
                    , FreeWorkLimit, ResourceManager.GetString("Tool.Display.Common.MaxPathSize"), SizeDisplay(MaxPathSizeLimit));
                return info;
            }
        }

        #endregion 라이센스

        private int m_LangIndex;

        public int LangIndex
        {

            get { return m_LangIndex; }
            // Values outside 0-4 change the index but keep the culture.
            set
            {
                // An index from 0 to 4 overwrites CurrentCulture. When the XML holds both values,
                // whichever is applied later decides the culture.
                switch (value)
                {
                    case 0:
                        m_CurrentColture = "ko-KR";
                        break;
                    case 1:
                        m_CurrentColture = "en-US";
                        break;
                    case 2:
                        m_CurrentColture = "ja-JP";
                        break;
                    case 3:
                        m_CurrentColture = "zh-CN";
                        break;
                    case 4:
                        m_CurrentColture = "fr-FR";
                        break;
                }

               

                m_LangIndex = value;

            }
        }
        public int LibraryCount
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }
        public string Domain
        {
            get;
            set;
        }

        public string SiteURL
        {
            get;
            set;
        }

        string m_CurrentColture;
        public string CurrentCulture
        {
            get { return m_CurrentColture; }
            set { m_CurrentColture = value; }
        }


        Type m_CurrentType;
        /// <summary>
        /// CurrentType is not written itself; it is stored and restored through CurrentTypeString.
        /// </summary>
        [XmlIgnore]
        public Type CurrentType { get { return m_CurrentType; } set { m_CurrentType = value; } }
        /// <summary>
        /// Stored by full name. On load, the name is looked up only in the assembly that defines
        /// IIO; if no type matches, CurrentType keeps its default.
        /// </summary>
        public string CurrentTypeString
        {
            get { return m_CurrentType.ToString(); }
            set
            {
                Type type = Assembly.GetAssembly(typeof(IIO)).GetTypes().Where(x => x.FullName == value).FirstOrDefault();
                m_CurrentType = type ?? m_CurrentType;
            }
        }

        string m_Include;
        public string Include { get { return m_Include; } set { m_Include = value; } }

        string m_MappedDriveName;
        public string MappedDriveName { get { return m_MappedDriveName; } set { m_MappedDriveName = value; } }

        List<FKeyValuePair<string, bool>> m_UsingList;
        public List<FKeyValuePair<string, bool>> UsingList
        {
            get { return m_UsingList; }
            set { m_UsingList = value; }
        }

        public EnumWorkType WorkType
        {
            get;
            set;
        }

        /// <summary>
        /// Default Action
        /// </summary>
        public EnumDefaultActionType DefaultActionType
        {
            get;
            set;
        }

        bool m_LogEnabled;
        /// <summary>
        /// 로그 
        /// </summary>
        public bool LogEnabled
        {
            get { return m_LogEnabled; }
            set { m_LogEnabled = value; }
        }

        [XmlIgnore]
        public SharePointLogin SPLogin
        {
            get;
            set;
        }


        /// <summary>
        /// FSBrowser.exe directory 에 있는 모든 어셈 블리 구하기
        /// </summary>
        /// <returns></returns>
        public static List<Assembly> GetRefAssemblies()
        {
            List<Assembly> assemblyList = new List<Assembly>();

            // Every .dll in the startup folder is loaded with LoadFile. A file that fails to load
            // is skipped without notice, and Distinct drops repeated Assembly objects.
            foreach (var item in Directory.GetFiles(Application.StartupPath, "*.dll"))
            {
                try
                {                    
                    Assembly assem = System.Reflection.Assembly.LoadFile(item);
                    assemblyList.Add(assem);
                }
                catch { }
            }

            return assemblyList.Distinct().ToList();
        }

        /// <summary>
        /// Overwrites Options.xml. A write error reaches the caller.
        /// </summary>
        public void Serialize()
        {
            Stream stream = null;
            XmlSerializer xs = null;

            try
            {
                xs = new XmlSerializer(typeof(OptionManager));
                // FileMode.Create truncates an existing file, so the old options are replaced
                // entirely.
                stream = new FileStream(OptionFilePath, FileMode.Create);

                xs.Serialize(stream, this);

                stream.Close();
            }
            catch (Exception)
            {
                if (stream != null)
                {
                    stream.Close();
                }
                throw;
            }
        }

        public static OptionManager DeSerialize()
        {
            FileStream fs = null;
            XmlSerializer xs = null;

            OptionManager option = null;

            try
            {
                if (File.Exists(OptionFilePath))
                {
                    try
                    {
                        // On a load failure the file is rewritten with defaults and the error is
                        // rethrown. The outer catch closes the stream again and rethrows the error
                        // once more.
                        fs = File.Open(OptionFilePath, FileMode.Open);
                        xs = new XmlSerializer(typeof(OptionManager));

                        object obj = xs.Deserialize(fs);

                        option = obj as OptionManager;

                        fs.Close();
                    }
                    catch (Exception e)
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }

                        option = new OptionManager();
                        option.Serialize();
                        throw e;
                    }
                }
                else
                {
                    // With no file, defaults are created and written at once, so the next start
                    // finds a file.
                    option = new OptionManager();
                    option.Serialize();
                }
            }
            catch (Exception e)
            {
                if (fs != null)
                {
                    fs.Close();
                }

                throw e;
            }

            return option;
        }

        string SizeDisplay(long size)
        {
            // Integer division rounds down, so 1536 bytes prints as 1 KB. The #,# format prints
            // nothing for zero, so 0 gives only the unit.
            if (size < 1024)
            {
                return string.Format("{0:#,#} Bytes", size);
            }
            else if (size < 1048576)
            {
                return string.Format("{0:#,#} KB", size / 1024);
            }
            else if (size < 1073741824)
            {
                return string.Format("{0:#,#} MB", size / 1048576);
            }
            else
            {
                return string.Format("{0:#,#} GB", size / 1073741824);
            }
        }

        public static void SetBackUp()
        {
            if (File.Exists(OptionFilePath))
            {
                // The backup name is the file name plus the current time to the second, with a
                // .bak extension, in the BackUp folder. A second call within the same second finds
                // that name taken, and File.Move throws.
                string dateStr = System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
                string destPath = Path.Combine(Application.StartupPath, "BackUp");
                if (!Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);
                }
                // This is a move, not a copy, so Options.xml is gone afterwards and the next
                // DeSerialize writes fresh defaults.
                File.Move(OptionFilePath, Path.Combine(destPath, string.Format("{0}-{1}.bak",
                    OptionFilePath.Split('\\').LastOrDefault(), dateStr)));
            }
        }
    }



    /// <summary>
    /// A serializable key/value pair with public setters, which XmlSerializer needs to read entries
    /// back. In the XML its type is named RenameKeyValue.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "RenameKeyValue")]
    public struct FKeyValuePair<K, V>
    {
        /// <summary>
        /// Calling : this() first lets a struct constructor assign its auto-properties.
        /// </summary>
        public FKeyValuePair(K k, V v) : this() { Key = k; Value = v; }

        public K Key { get; set; }

        public V Value { get; set; }
    }
}
