/*
 * Lists the welcome images for a product level and deletes one on request. Each request makes sure
 * the upload folder exists, opens the shared connection and loads label text before the delete and
 * table steps, which depend on both. A delete removes the file on disk first, then the database
 * row. The HTML table is built only on first load, not on postbacks.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data.SqlClient;
using System.IO;
using System.Net.Mail;

using ClsModel;
using ClsService;
using ClsGenTable;
using POSMySQL.POSControl;
using pRoMiSeLanguage;

using MySql.Data.MySqlClient;
using System.Configuration;

public partial class WelcomeImage_listWelcomeImage : System.Web.UI.Page
{

    CDBUtil db = new CDBUtil();
    MySqlConnection conn = new MySqlConnection();
    WelcomeImageService welcomeService = new WelcomeImageService();
    ProductLevelService productLevelService = new ProductLevelService();
    genTable generate = new genTable();

    string PhysicalPath = "";
    string FolderName = "";
    /// <summary>
    /// Filled with six captions by callLanguageXml and passed to the table generator, so it must be
    /// filled before createTableWelcomeImage runs.
    /// </summary>
    List<string> txtLabel = new List<string>();

    protected void connectDB()
    {
        string Ser = System.Web.Configuration.WebConfigurationManager.AppSettings["DBServer"].ToString();
        string Db = System.Web.Configuration.WebConfigurationManager.AppSettings["DBName"].ToString();
        conn = db.EstablishConnection(Ser, Db);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Defaulting to 2 means the check below always passes.
        if (Session["LangID"] == null)
        {
            Session["LangID"] = 2;
        }

        PhysicalPath = Request.PhysicalApplicationPath;/** Physical path **/
        FolderName = "Resources/Shop/WelcomeImage";/*** Upload folder ***/

        if (Session["LangID"] != null)
        {
            int lang = Convert.ToInt32(Session["LangID"]);
            string pathToCheck = PhysicalPath + FolderName;
            if (!Directory.Exists(pathToCheck))
            {
                Directory.CreateDirectory(pathToCheck);
            }
            connectDB();
            callLanguageXml();

            // Any value of "del" triggers a delete. If "id" is absent, id stays 0.
            if (Request.QueryString.Get("del") != null)
            {
                int id = 0;
                if (Request.QueryString.Get("id") != null)
                {
                    id = Convert.ToInt32(Request.QueryString.Get("id"));
                }
                // The order matters: deletePicture reads the row to find the file name, so the row
                // must still exist.
                deletePicture(id, FolderName);
                deleteWelcomeImage(id);
            }

            if (!Page.IsPostBack)
            {
                result.InnerHtml = createTableWelcomeImage(lang, PhysicalPath, FolderName);
            }
        }
    }

    protected string createTableWelcomeImage(int lang, string PhysicalPath, string FolderName)
    {
        int productLevelId = 0;
        int page = 1;

        // Without the parameter, productLevelId stays 0 and page stays 1. Both go to the service
        // and generator as they are.
        if (Request.QueryString.Get("productLevelId") != null)
        {
            productLevelId = Convert.ToInt32(Request.QueryString.Get("productLevelId"));
        }
        List<ClsWelcomeImageModel> welcomeImageModelList = welcomeService.getWelcomeImageByProductLevel(db, conn,productLevelId);
        List<ClsProductLevelModel> productLevelModelList = productLevelService.getProductLevel(db,conn, productLevelId);

        if (Request.QueryString.Get("page") != null)
        {
            page = Convert.ToInt32(Request.QueryString.Get("page"));
        }

        string result = generate.createWelcomeImageTable(welcomeImageModelList, productLevelModelList, txtLabel, lang, page, PhysicalPath, FolderName);

        return result;
    }

    protected void deletePicture(int id, string folderName)
    {
        List<ClsWelcomeImageModel> welcomeImageList = welcomeService.getWelcomeImage(db, conn, id);
        // Leaves the disk untouched when there is no row or no file name.
        if (welcomeImageList == null || welcomeImageList.Count == 0 || welcomeImageList[0].ImageFileName == null)
        {
            return;
        }

        // Spaces become underscores before trimming. For example, "my pic.jpg" is looked for as
        // "my_pic.jpg".
        string path = Request.PhysicalApplicationPath + folderName + "/" + welcomeImageList[0].ImageFileName.Replace(" ", "_").Trim();
        /** delete exist image at the same path **/
        if (System.IO.File.Exists(path))
        {
            System.IO.File.Delete(path);
        }
    }

    protected void deleteWelcomeImage(int id)
    {
        welcomeService.deleteWelcomeImage(db, conn, id);
    }

    protected void callLanguageXml()
    {
        String lgSrc = null;
        String pathDirectory = null;
        int lang = Convert.ToInt32(Session["LangID"]);
        lgSrc = "Language05.xml";
        pathDirectory = Request.PhysicalApplicationPath;
        pathDirectory += "\\Resources\\";
        pathDirectory += lgSrc;

        // The first entry becomes Label1's text and the next six become table captions, so at
        // least seven entries are needed.
        List<Language_Data> data = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(40012, -1, -1, lang, pathDirectory);

        Label1.Text = data[0].Lang;

        // Inserting at indexes 0 to 5 on the empty per-request list simply appends the captions in
        // order.
        txtLabel.Insert(0, data[1].Lang);
        txtLabel.Insert(1, data[2].Lang);
        txtLabel.Insert(2, data[3].Lang);
        txtLabel.Insert(3, data[4].Lang);
        txtLabel.Insert(4, data[5].Lang);
        txtLabel.Insert(5, data[6].Lang);
    }

}
