/*
 * When the button is clicked, the handler walks each direct subfolder of the images upload
 * directory except menuIcon. For every eligible file that has no sibling with "_compress" before
 * its extension, it passes the source and target paths to imageHelper.getThumImage and lists the
 * file in the response. Files whose copy already exists are skipped, so repeated clicks only
 * handle new files.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using sysBaseBll;
using System.IO;
using System.Collections.Generic;
using System.Text;

public partial class Base_compressImage : System.Web.UI.Page
{
    /// <summary>
    /// 获取用户 配置文件
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }
    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string fileDir = "/Base/imageUpload/images";
        // MapPath turns the application path into a physical folder; only its subfolders are
        // scanned, so files lying directly in it are not processed.
        string fileDirPath = this.Server.MapPath(fileDir);
        DirectoryInfo dirInfo = new DirectoryInfo(fileDirPath);
        DirectoryInfo[] dirInfos = dirInfo.GetDirectories();
        imageHelper ImgHelper = new imageHelper();
        StringBuilder sb = new StringBuilder();
        for(int i = 0; i < dirInfos.Length; i++)
        {
            // The exact, case-sensitive match on menuIcon keeps that whole folder out of the run.
            if(dirInfos[i].Name!="menuIcon")
            {
                FileInfo[] fileInfos = dirInfos[i].GetFiles();
                List<string> fileList = new List<string>();
                for(int j = 0; j < fileInfos.Length; j++)
                {
                    // Any name containing "_compress" anywhere is treated as a compressed copy and
                    // never gets a copy of its own, so copies are not compressed again. A name with no
                    // dot has no extension for the copy's name and is left out too.
                    if (fileInfos[j].Name.IndexOf("_compress") == -1 && fileInfos[j].Name.IndexOf(".") != -1)
                    {
                        fileList.Add(fileInfos[j].Name);
                    }
                    
                }
                for (int k = 0; k < fileList.Count; k++)
                {
                    string originalFilePath = fileDirPath + "/" + dirInfos[i].Name + "/" + fileList[k];
                    string FileName = fileList[k];
                    // Splitting at the last dot keeps inner dots in the stem, e.g. "a.b.jpg" gives
                    // pre "a.b", end "jpg" and the copy "a.b_compress.jpg".
                    int index = FileName.LastIndexOf(".");
                    string pre = FileName.Substring(0, index);
                    string end = FileName.Substring(index + 1, FileName.Length - index - 1);
                    string compressFileName = pre + "_compress" + "." + end;
                    string compressFilePath = fileDirPath + "/" + dirInfos[i].Name + "/" + compressFileName;
                    // This check is what makes a second run skip files already handled.
                    if (!File.Exists(compressFilePath))
                    {
                        // Each entry is recorded before the helper is called, so the list shows
                        // attempted files.
                        sb.Append(dirInfos[i].Name + "/" + fileList[k] + "<br />");
                        ImgHelper.getThumImage(originalFilePath, 15, 3, compressFilePath);
                    }
                }
            }
        }
        // The response is empty when no new files were found.
        Response.Write(sb.ToString());
    }
}
