/*
 * Signs a user in to a SharePoint site through the client object model, collects its document
 * libraries and subsites into a map from drive paths to display names, and maps the site as a
 * network drive. MappingDrives is the entry point: it picks the first free drive letter, calls
 * MakeLibraryList, then maps the site root through WINAPI.NetworkDrive. MakeLibraryList reads the
 * top site's libraries itself and turns the "path|display" strings from the lazy recursive
 * GetSiteOrLibraryPath into drive paths. Progress goes to OwnerForm, which must implement
 * IMessage, because every InfoRender call casts it and throws on null.
 */
using Microsoft.SharePoint.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace Taltero.FS2012.Common
{
    public class SharePointLogin : ILogin
    {
        #region ILogin implement

        public string URL { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public EnumLoginType LoginType { get; set; }
        public System.Windows.Forms.Form OwnerForm { get; set; }
        public Control OwnerControl { get; set; }
        public bool IsConnected { get; set; }

        public string Domain { get; set; }

        /// <summary>
        /// MakeLibraryList replaces this with a new dictionary on every call; keys are drive paths
        /// such as "D:\Docs", values are display names, and a duplicate key is skipped rather than
        /// overwritten.
        /// </summary>
        public Dictionary<string, string> GetCurrentMappingList { get; set; }

        /// <summary>
        /// Holds the nonzero result of MapNetworkDrive after a failed mapping; MappingDrives resets
        /// it to 0 first, so it stays 0 on the early false return for missing credentials.
        /// </summary>
        public int ErrNumber { get; set; }

        public SharePointLogin()
        {
            LoginType = EnumLoginType.Sharepoint;
        }

        public SharePointLogin(string URL, string userName, string Pwd)
            : this()
        {

            this.URL = URL;
            // A name without a backslash gives UserName the whole string and leaves Domain empty.
            UserName = userName.Split('\\').LastOrDefault();
            Password = Pwd;
            Domain = userName.IndexOf('\\') >= 0 ? userName.Split('\\').FirstOrDefault() : string.Empty;

        }
        /// <summary>
        /// Builds GetCurrentMappingList for the site and its subsites, with driveName as the prefix
        /// of every key. userName should carry no domain, because the credentials take the domain
        /// from the Domain property. Failures are rendered on the owner form and rethrown.
        /// </summary>
        public void MakeLibraryList(string siteUrl, string userName, string Pwd, string driveName)
        {
            GetCurrentMappingList = new Dictionary<string, string>();
            try
            {
                int searchElementNumber = 0;

                // Adds the trailing slash so the segment comparisons below see the site's last
                // segment; an empty siteUrl throws here and ends in the outer catch.
                if (siteUrl[siteUrl.Length - 1] != '/')
                {
                    siteUrl += '/';
                }

                // Stays false if the uncaught list query below throws, and becomes true only after
                // the top-level libraries have been read.
                IsConnected = false;

                using (ClientContext ctx = new ClientContext(siteUrl))
                {
                    ctx.Credentials = new System.Net.NetworkCredential(userName, Pwd, Domain);
                    Web web = ctx.Web;

                    //웹을 가져오기 관련 subwebcollection.
                    WebCollection subWebColl = web.GetSubwebsForCurrentUser(null);
                    // If this combined query fails, only the subsite walk is dropped, by leaving
                    // subWebColl null; the lists are loaded again below.
                    try
                    {
                        ctx.Load(web.Lists);
                        ctx.Load(subWebColl);
                        ctx.ExecuteQuery();
                    }
                    catch
                    {
                        subWebColl = null;
                    }

                    ctx.Credentials = new System.Net.NetworkCredential(userName, Pwd, Domain);
                    web = ctx.Web;
                    ctx.Load(web.Lists);
                    // This query is not caught, so bad credentials or a bad URL end in the outer
                    // catch with IsConnected still false.
                    ctx.ExecuteQuery();

                    try
                    {
                        foreach (List list in web.Lists)
                        {
                            try
                            {
                                if (list.BaseType == BaseType.DocumentLibrary && list.EnableFolderCreation == true)
                                {
                                    string uncString = MakeUncFromUrl(siteUrl, list);
                                    string title = list.Title;
                                    if (!string.IsNullOrEmpty(uncString))
                                    {
                                        string cachedRealPath = driveName + '\\' + uncString.Substring(1);
                                        string displayName = list.Title;

                                        searchElementNumber++;
                                        // Add throws on a key that is already present; the catch
                                        // below then skips the entry and the pause, so the first
                                        // library with that path is kept.
                                        GetCurrentMappingList.Add(cachedRealPath, displayName);
                                    }
                                }
                            }
                            catch
                            {
                                continue;
                            }
                            System.Threading.Thread.Sleep(3);
                        }
                    }
                    catch
                    {
                    }

                    (this.OwnerForm as IMessage).InfoRender(ResourceManager.GetString("Tool.Information.Login.SiteConnectSuccess"));

                    IsConnected = true;

                    // The walk is lazy: every network call in GetSiteOrLibraryPath runs while the
                    // foreach below pulls entries. An exception it throws is caught by the outer
                    // catch, not by the per-entry try.
                    var tree = subWebColl != null ? GetSiteOrLibraryPath(siteUrl, userName, Pwd, subWebColl, string.Empty) : Enumerable.Empty<string>();

                    foreach (var str in tree)
                    {
                        // Keeps the path before the first '|', without its leading '/', in
                        // backslash form; the display name is taken after the last '|'.
                        string str1 = str.Substring(1).Split('|').FirstOrDefault().Replace('/', '\\').ToString();
                        string[] strArr = str1.ToString().Split('\\');
                        int tt = 0;
                        foreach (string item in strArr)
                        {
                            // tt becomes the index of the first segment not found among siteUrl's
                            // segments, compared case-insensitively, so the shared site prefix is
                            // cut off; if every segment is present, tt stays 0 and the whole path
                            // is kept.
                            if (!siteUrl.ToLower().Split('/').Contains(item.ToLower()))
                            {
                                tt = strArr.ToList().IndexOf(item);
                                break;
                            }
                        }

                        StringBuilder sb = new StringBuilder();
                        foreach (string item in strArr.Skip(tt))
                        {
                            sb.Append("\\" + item);
                        }

                        string driveName1 = driveName + sb.ToString();

                        string displayName1 = str.Split('|').LastOrDefault();
                        try
                        {
                            // The counter in the progress message goes up before Add, so entries
                            // rejected as duplicates are counted too.
                            searchElementNumber++;
                            GetCurrentMappingList.Add(driveName1, displayName1);

                            (this.OwnerForm as IMessage).InfoRender(string.Format("{0} ({1})", ResourceManager.GetString("Tool.Validation.Login.SearchLibraryItem"), searchElementNumber));
                        }
                        catch
                        {
                            continue;
                        }
                        System.Threading.Thread.Sleep(3);
                    }

                    (this.OwnerForm as IMessage).InfoRender(ResourceManager.GetString("Tool.Information.Login.GetLibraryListSuccess"));


                }
            }
            catch (Exception ex)
            {
                (this.OwnerForm as IMessage).InfoRender(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Lazily yields, depth first, one "serverRelativeUrl|display" string for each subsite in
        /// coll, then that subsite's document libraries. It then recurses into the subsite's own
        /// subsites with Title set to the subsite's title, so a display name carries only the
        /// immediate parent's title. A subsite whose combined query fails gets no recursion.
        /// </summary>
        private IEnumerable<string> GetSiteOrLibraryPath(string siteUrl, string userName, string Pwd, WebCollection coll, string Title)
        {

            List<string> libraryUrl = null;
            foreach (Web web in coll)
            {
                // Libraries collected by the fallback branch for the previous subsite are only
                // yielded when the next subsite starts; those of the last subsite in coll are
                // yielded after the loop.
                if (libraryUrl != null)
                {
                    foreach (string str in libraryUrl)
                    {
                        yield return str;
                    }
                }

                Web oWeb = null;
                WebCollection subWebColl = null;

                if (!string.IsNullOrEmpty(web.ServerRelativeUrl))
                {
                    if (siteUrl.Last() == '/')
                    {
                        siteUrl = siteUrl.Remove(siteUrl.Length - 1);
                    }

                    string[] strArr = web.ServerRelativeUrl.ToString().Split('/');
                    int tt = 0;
                    foreach (string item in strArr)
                    {
                        if (!siteUrl.ToLower().Split('/').Contains(item.ToLower()))
                        {
                            tt = strArr.ToList().IndexOf(item);
                            break;
                        }
                    }

                    StringBuilder sb = new StringBuilder();
                    foreach (string item in strArr.Skip(tt))
                    {
                        sb.Append("/" + item);
                    }

                    string rootSiteUrl = siteUrl + sb.ToString();

                    if (!string.IsNullOrEmpty(Title))
                    {
                        yield return web.ServerRelativeUrl + "|" + Title + "/" + web.Title;
                    }
                    else
                    {
                        yield return web.ServerRelativeUrl + "|" + web.Title;
                    }

                    using (ClientContext cts = new ClientContext(rootSiteUrl))
                    {
                        try
                        {
                            // Cleared before the query, so libraries deferred for an earlier
                            // subsite, which were already yielded at the top of this pass, are not
                            // yielded again.
                            libraryUrl = null;
                            cts.Credentials = new System.Net.NetworkCredential(userName, Pwd, Domain);
                            oWeb = cts.Web;

                            //웹을 가져오기 관련 subwebcollection.
                            subWebColl = oWeb.GetSubwebsForCurrentUser(null);
                            cts.Load(oWeb.Lists);
                            cts.Load(subWebColl);
                            cts.ExecuteQuery();
                        }
                        catch
                        {
                            // This fallback runs when lists and subsites cannot load together, and
                            // it reads the lists alone; an exception from this query leaves the
                            // iterator and reaches MakeLibraryList's outer catch.
                            cts.Credentials = new System.Net.NetworkCredential(userName, Pwd, Domain);
                            oWeb = cts.Web;
                            cts.Load(oWeb.Lists);
                            cts.ExecuteQuery();
                            libraryUrl = new List<string>();
                            try
                            {
                                foreach (List list in oWeb.Lists)
                                {
                                    try
                                    {
                                        if (list.BaseType == BaseType.DocumentLibrary && list.EnableFolderCreation == true)
                                        {
                                            string uncString = MakeUncFromUrl(rootSiteUrl, list);
                                            string title = list.Title;

                                            if (!string.IsNullOrEmpty(uncString))
                                            {
                                                // When ServerRelativeUrl ends in '/', the leading
                                                // '/' of a result like "/Docs" is dropped so the
                                                // joined path has no double slash.
                                                if (web.ServerRelativeUrl.Last() == '/')
                                                {
                                                    uncString = uncString.Substring(1).ToString();
                                                }
                                                if (!string.IsNullOrEmpty(Title))
                                                {
                                                    libraryUrl.Add(web.ServerRelativeUrl + uncString + "|" + Title + "/" + web.Title + "/" + title); //여러 레벨인 경우 이 정보를 통해서 ok
                                                }
                                                else
                                                {
                                                    libraryUrl.Add(web.ServerRelativeUrl + uncString + "|" + web.Title + "/" + title);
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        continue;
                                    }
                                }
                            }
                            catch { }
                            // Skips the recursion and the pause for this subsite; its libraries
                            // stay in libraryUrl until the next pass or the end of the loop.
                            continue;
                        }

                        List<string> libraryList = new List<string>();
                        try
                        {
                            foreach (List list in oWeb.Lists)
                            {
                                try
                                {
                                    if (list.BaseType == BaseType.DocumentLibrary && list.EnableFolderCreation == true)
                                    {
                                        string uncString = MakeUncFromUrl(rootSiteUrl, list);
                                        string title = list.Title;

                                        if (!string.IsNullOrEmpty(uncString))
                                        {

                                            if (web.ServerRelativeUrl.Last() == '/')
                                            {
                                                uncString = uncString.Substring(1).ToString();
                                            }

                                            if (!string.IsNullOrEmpty(Title))
                                            {
                                                libraryList.Add(web.ServerRelativeUrl + uncString + "|" + Title + "/" + web.Title + "/" + title); //여러 레벨인 경우 이 정보를 통해서 ok
                                            }
                                            else
                                            {
                                                libraryList.Add(web.ServerRelativeUrl + uncString + "|" + web.Title + "/" + title);
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    continue;
                                }

                            }
                        }
                        catch { }

                        foreach (string str in libraryList)
                        {
                            yield return str;
                        }
                        // Recurses with the original siteUrl and this subsite's title; subWebColl
                        // was loaded by the query that succeeded, so it is not null here.
                        using (var e = GetSiteOrLibraryPath(siteUrl, userName, Pwd, subWebColl, web.Title).GetEnumerator())
                        {
                            while (e.MoveNext())
                            {
                                string str = e.Current;
                                yield return str;
                            }
                        }
                    }
                }

                System.Threading.Thread.Sleep(3);

            }
            if (libraryUrl != null)
            {
                foreach (string str in libraryUrl)
                {
                    yield return str;
                }
            }
        }

        /// <summary>
        /// Turns a list into "/segment", where segment is the first part of one of the list's URLs
        /// that does not occur among siteUrl's '/'-separated parts, compared case-insensitively; if
        /// every part occurs, the list title is used. A null list instead turns siteUrl into a "\\"
        /// path for drive mapping.
        /// </summary>
        private string MakeUncFromUrl(string siteUrl, List list)
        {
            if (list == null)
            {
                if (siteUrl.ToLower().Contains("http://"))
                {
                    siteUrl = siteUrl.Substring(7).ToString();
                }
                else if (siteUrl.ToLower().Contains("https://"))
                {
                    siteUrl = siteUrl.Substring(8).ToString();
                }

                siteUrl = "\\\\" + siteUrl;

                return siteUrl;
            }


            string name = list.Title;
            string listUrl = string.Empty;
            int i = 0;

            // Tries the display-form, edit-form, new-form, default-view and document-template URLs
            // in that order. Each exception, and each pass where all are empty, raises i, and each
            // of the first four is tried only while i is below its position, so at most five
            // raises end the loop; the template branch has no bound and is retried on every pass.
            while (i < 5)
            {
                try
                {
                    if (i < 1 && !string.IsNullOrEmpty(list.DefaultDisplayFormUrl))
                    {
                        listUrl = list.DefaultDisplayFormUrl;
                        break;
                    }
                    else if (i < 2 && !string.IsNullOrEmpty(list.DefaultEditFormUrl))
                    {
                        listUrl = list.DefaultEditFormUrl;
                        break;
                    }
                    else if (i < 3 && !string.IsNullOrEmpty(list.DefaultNewFormUrl))
                    {
                        listUrl = list.DefaultNewFormUrl;
                        break;
                    }
                    else if (i < 4 && !string.IsNullOrEmpty(list.DefaultViewUrl))
                    {
                        listUrl = list.DefaultViewUrl;
                        break;
                    }
                    else if (!string.IsNullOrEmpty(list.DocumentTemplateUrl))
                    {
                        listUrl = list.DocumentTemplateUrl;
                        break;
                    }
                    else
                    {
                        i++;
                        continue;
                    }

                }
                catch
                {
                    i++;
                    continue;
                }
            }

            // When no URL is found the result is null, and callers skip the list.
            if (!string.IsNullOrEmpty(listUrl))
            {
                string[] strArr = listUrl.Split('/');
                foreach (string item in strArr)
                {
                    if (!siteUrl.ToLower().Split('/').Contains(item.ToLower()))
                    {
                        name = item;
                        break;
                    }

                }

                return "/" + name;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false without contacting the server when URL, UserName or Password is empty, and
        /// false after a failed mapping, with the error code in ErrNumber; it returns true only
        /// when MapNetworkDrive returns 0.
        /// </summary>
        public bool MappingDrives()
        {
            ErrNumber = 0;
            if (string.IsNullOrEmpty(URL) || string.IsNullOrEmpty(UserName) || string.IsNullOrEmpty(Password))
            {
                return false;
            }
            (this.OwnerForm as IMessage).InfoRender(ResourceManager.GetString("Tool.Validation.Login.SearchNetworkDrive"));


            DriveInfo[] driveNames = DriveInfo.GetDrives();
            List<string> availableDrive = new List<string>();
            // Example: with A:, C: and D: in use, the first letter left is B, so "B:" becomes both
            // the key prefix for the library list and the drive that is mapped.
            for (char c = 'A'; c <= 'Z'; c++)
            {
                availableDrive.Add(c.ToString()); //유효한 드라이브리스트
            }

            foreach (var item in driveNames) //현재 드라이브 리스트에서 사용중인 드라이브를 제거한다.
            {
                string name = item.Name.Substring(0, 1).ToString();
                availableDrive.Remove(name);
            }
            try
            {
                availableDrive = availableDrive.Select(x => x + ":").ToList(); // 콜론 (:) 을 붙여줌

                // The library list is built before the mapping and is kept even when the mapping
                // fails; with no free letter, driveName is null and the keys start with a bare
                // backslash.
                this.MakeLibraryList(URL, UserName, Password, availableDrive.FirstOrDefault());
                WINAPI.NetworkDrive networkDrive = new WINAPI.NetworkDrive();
                (this.OwnerForm as IMessage).InfoRender(ResourceManager.GetString("Tool.Information.Login.TryMappingLibrary"));
                string url = MakeUncFromUrl(URL, null);
                // The mapping uses "Domain\UserName" when a domain was parsed and UserName alone
                // otherwise.
                int errNo = networkDrive.MapNetworkDrive(url, availableDrive.FirstOrDefault(), string.IsNullOrEmpty(Domain) ? UserName : Domain + "\\" + UserName, Password);
                if (errNo == 0) //정상으로 연결되었을 때만 매핑 네임을 바꿈 
                {
                    (this.OwnerForm as IMessage).InfoRender(ResourceManager.GetString("Tool.Information.Login.MappingSuccess"));
                    // Only a successful mapping records the drive letter in OptionManager; a
                    // failed one clears it.
                    OptionManager.Instance.MappedDriveName = availableDrive.FirstOrDefault();
                    return true;
                }
                else
                {
                    (this.OwnerForm as IMessage).InfoRender(ResourceManager.GetString("Tool.Information.Login.MappingDriveFindFaild"));
                    OptionManager.Instance.MappedDriveName = null;
                    ErrNumber = errNo;
                    return false;
                }
            }
            catch (Exception ex)
            {
                (this.OwnerForm as IMessage).InfoRender(ex.Message);
                throw ex;
            }
        }

        private void Display(string msg)
        {
            OwnerControl.Text = msg;
        }

        public delegate void OwnerFormInvoke(string msg);

        #endregion
    }

}
