/*
 * Reads and deletes rows of the welcomeimage table and reads the productlevel table through
 * CDBUtil.List. Each query is built as one string and run on the caller's open connection. Every
 * read maps each DataRow into a new model object and returns the list, which is empty when no row
 * matches.
 */
using System.Collections.Generic;
using System.Data;
using ClsModel;
using POSMySQL.POSControl;
using MySql.Data.MySqlClient;

namespace ClsService
{
    public class WelcomeImageService
    {
        public List<ClsWelcomeImageModel> getWelcomeImageByProductLevel(CDBUtil db, MySqlConnection conn, int productLevelId)
        {
            // The condition holds when the id is 0 or equals the row's level. With 3, only level-3
            // images come back. With 0, every image comes back.
            return getWelcomeImageWhere(db, conn, productLevelId + " IN (0, ProductLevelID)");
        }

        public List<ClsWelcomeImageModel> getWelcomeImage(CDBUtil db, MySqlConnection conn, int id)
        {
            return getWelcomeImageWhere(db, conn, "WelcomeImageID = " + id);
        }

        public void deleteWelcomeImage(CDBUtil db, MySqlConnection conn, int id)
        {
            // The delete is run through List, and its returned table is ignored.
            db.List("DELETE FROM welcomeimage WHERE WelcomeImageID = " + id, conn);
        }

        List<ClsWelcomeImageModel> getWelcomeImageWhere(CDBUtil db, MySqlConnection conn, string where)
        {
            List<ClsWelcomeImageModel> welcomeImageList = new List<ClsWelcomeImageModel>();
            foreach (DataRow row in db.List("SELECT * FROM welcomeimage WHERE " + where, conn).Rows)
            {
                // The int casts need the columns to arrive as Int32 values. "as string" turns a
                // DBNull file name into null.
                welcomeImageList.Add(new ClsWelcomeImageModel { WelcomeImageID = (int)row["WelcomeImageID"], ProductLevelID = (int)row["ProductLevelID"], ImageFileName = row["ImageFileName"] as string });
            }
            return welcomeImageList;
        }
    }

    public class ProductLevelService
    {
        public List<ClsProductLevelModel> getProductLevel(CDBUtil db, MySqlConnection conn, int productLevelId)
        {
            List<ClsProductLevelModel> productLevelList = new List<ClsProductLevelModel>();
            // Same filter as above: 0 lists every product level, and any other id lists only that
            // one.
            foreach (DataRow row in db.List("SELECT * FROM productlevel WHERE " + productLevelId + " IN (0, ProductLevelID)", conn).Rows)
            {
                productLevelList.Add(new ClsProductLevelModel { ProductLevelID = (int)row["ProductLevelID"], ProductLevelName = row["ProductLevelName"] as string });
            }
            return productLevelList;
        }
    }
}
