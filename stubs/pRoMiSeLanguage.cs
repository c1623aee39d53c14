// Stand-in for the maker's pRoMiSeLanguage library.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace pRoMiSeLanguage
{
    public class Language_Data
    {
        public string Lang;
    }

    public class pRoMiSeLanguage
    {
        public static List<Language_Data> ListLangInfo(int formID, int fromID, int toID, int langID, string path)
        {
            return XDocument.Load(path.Replace('\\', '/')).Root.Elements()
                .Where(x => (int)x.Attribute("ID") == formID && (int)x.Attribute("LangID") == langID)
                .Elements().Select(x => new Language_Data { Lang = x.Value }).ToList();
        }
    }
}
