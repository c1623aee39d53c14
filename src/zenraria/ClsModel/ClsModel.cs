/*
 * Row holders for the welcome image and product level tables, linked by ProductLevelID.
 */
namespace ClsModel
{
    public class ClsWelcomeImageModel
    {
        public int WelcomeImageID;
        public int ProductLevelID;
        public string ImageFileName;
    }

    public class ClsProductLevelModel
    {
        public int ProductLevelID;
        public string ProductLevelName;
    }
}
