// Stand-in for the SharePoint client library (Microsoft.SharePoint.Client), which no package
// registry serves. It holds only the members the program calls (Taltero.FS2012.Common/src/SharePointLogin.cs) and
// serves the sites of one "server" from a local folder, named by the environment variable
// TALTERO_SHAREPOINT_FOLDER: the URL path of a site is a folder under it (the host is not used),
// a subfolder holding a file named ".web" is a sub-site, and every other subfolder is a document
// library. Credentials are accepted as given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Microsoft.SharePoint.Client
{
    public enum BaseType
    {
        DocumentLibrary
    }

    public class SubwebQuery
    {
    }

    /// <summary>
    /// Loads queue objects; ExecuteQuery reads them from the site folders.
    /// </summary>
    public class ClientContext : IDisposable
    {
        public const string FolderVariable = "TALTERO_SHAREPOINT_FOLDER";

        private readonly List<Action> pending = new List<Action>();

        public ClientContext(string webFullUrl)
        {
            Uri uri = new Uri(webFullUrl);
            string path = Uri.UnescapeDataString(uri.AbsolutePath).TrimEnd('/');
            Web = new Web(path.Length == 0 ? "/" : path, path.Length == 0 ? uri.Host : path.Split('/').Last());
        }

        public ICredentials Credentials { get; set; }

        public Web Web { get; private set; }

        public void Load<T>(ClientObjectCollection<T> clientObject) where T : class
        {
            pending.Add(clientObject.Fill);
        }

        public void ExecuteQuery()
        {
            List<Action> query = pending.ToList();
            pending.Clear();
            foreach (Action fill in query)
            {
                fill();
            }
        }

        public void Dispose()
        {
            pending.Clear();
        }

        internal static string FolderOf(string serverRelativeUrl)
        {
            string root = Environment.GetEnvironmentVariable(FolderVariable);
            if (string.IsNullOrEmpty(root))
            {
                throw new WebException("No server: " + FolderVariable + " is not set.", WebExceptionStatus.NameResolutionFailure);
            }
            string folder = serverRelativeUrl.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Aggregate(root, Path.Combine);
            if (!Directory.Exists(folder))
            {
                throw new WebException("Not found: " + serverRelativeUrl, WebExceptionStatus.ProtocolError);
            }
            return folder;
        }

        internal static bool IsWeb(DirectoryInfo folder)
        {
            return File.Exists(Path.Combine(folder.FullName, ".web"));
        }
    }

    /// <summary>
    /// The items the subfolders of a site stand for, readable once loaded and the query executed.
    /// </summary>
    public abstract class ClientObjectCollection<T> : IEnumerable<T> where T : class
    {
        private readonly Web parent;

        private List<T> items;

        internal ClientObjectCollection(Web parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The item a subfolder stands for, or null.
        /// </summary>
        internal abstract T ItemOf(Web parent, DirectoryInfo folder);

        internal void Fill()
        {
            items = (from folder in new DirectoryInfo(ClientContext.FolderOf(parent.ServerRelativeUrl)).GetDirectories()
                     orderby folder.Name
                     select ItemOf(parent, folder)).Where(item => item != null).ToList();
        }

        public IEnumerator<T> GetEnumerator()
        {
            if (items == null)
            {
                throw new InvalidOperationException("The collection has not been loaded; call Load and ExecuteQuery first.");
            }
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Web
    {
        internal Web(string serverRelativeUrl, string title)
        {
            ServerRelativeUrl = serverRelativeUrl;
            Title = title;
            Lists = new ListCollection(this);
        }

        public string ServerRelativeUrl { get; private set; }

        public string Title { get; private set; }

        public ListCollection Lists { get; private set; }

        public WebCollection GetSubwebsForCurrentUser(SubwebQuery query)
        {
            return new WebCollection(this);
        }

        internal string UrlOf(string name)
        {
            return ServerRelativeUrl.TrimEnd('/') + "/" + name;
        }
    }

    public class WebCollection : ClientObjectCollection<Web>
    {
        internal WebCollection(Web parent) : base(parent)
        {
        }

        internal override Web ItemOf(Web parent, DirectoryInfo folder)
        {
            return ClientContext.IsWeb(folder) ? new Web(parent.UrlOf(folder.Name), folder.Name) : null;
        }
    }

    public class ListCollection : ClientObjectCollection<List>
    {
        internal ListCollection(Web parent) : base(parent)
        {
        }

        internal override List ItemOf(Web parent, DirectoryInfo folder)
        {
            return ClientContext.IsWeb(folder) || folder.Name.StartsWith(".") ? null : new List(parent.UrlOf(folder.Name), folder);
        }
    }

    /// <summary>
    /// A document library: one folder of the site. Its form and view addresses are pages inside it.
    /// </summary>
    public class List
    {
        private readonly string url;

        internal List(string url, DirectoryInfo folder)
        {
            this.url = url;
            Title = folder.Name;
            EnableFolderCreation = (folder.Attributes & FileAttributes.ReadOnly) == 0;
        }

        public string Title { get; private set; }

        public BaseType BaseType { get { return BaseType.DocumentLibrary; } }

        public bool EnableFolderCreation { get; private set; }

        public string DefaultDisplayFormUrl { get { return url + "/Forms/DispForm.aspx"; } }

        public string DefaultEditFormUrl { get { return url + "/Forms/EditForm.aspx"; } }

        public string DefaultNewFormUrl { get { return url + "/Forms/NewForm.aspx"; } }

        public string DefaultViewUrl { get { return url + "/Forms/AllItems.aspx"; } }

        /// <summary>
        /// A folder library has no document template.
        /// </summary>
        public string DocumentTemplateUrl { get { return null; } }
    }
}
