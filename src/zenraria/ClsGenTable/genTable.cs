/*
 * Builds the HTML for one ten-row page of welcome images, followed by links to the other pages.
 * Each row shows a running number, the product level name looked up in productLevelList, a
 * thumbnail if the file exists on disk (otherwise the encoded file name), and a delete link that
 * asks for confirmation. The txtLabel list must hold at least six entries: 0–3 are the headers, 3
 * is also the delete text, 4 is the confirm prompt and 5 is the empty message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using ClsModel;

namespace ClsGenTable
{
    public class genTable
    {
        public string createWelcomeImageTable(List<ClsWelcomeImageModel> welcomeImageList, List<ClsProductLevelModel> productLevelList, List<string> txtLabel, int lang, int page, string PhysicalPath, string FolderName)
        {
            if (welcomeImageList.Count == 0)
            {
                // An empty list returns only the empty message, with no table and no page links.
                return txtLabel[5];
            }

            string html = "<table><tr><th>" + string.Join("</th><th>", txtLabel.GetRange(0, 4)) + "</th></tr>";
            // For page 2 this covers indices 10 to 19, stopping early at the list's end. The row
            // number shown is i + 1, so that page shows 11 to 20.
            for (int i = (page - 1) * 10; i < page * 10 && i < welcomeImageList.Count; i++)
            {
                ClsWelcomeImageModel image = welcomeImageList[i];
                // Spaces in the stored name become underscores in the disk and link path. If the
                // name is null, the path is just FolderName followed by "/".
                string file = FolderName + "/" + image.ImageFileName?.Replace(" ", "_").Trim();
                // Find returns null when no level matches, so that cell is left empty.
                html += "<tr><td>" + (i + 1) + "</td><td>" + productLevelList.Find(x => x.ProductLevelID == image.ProductLevelID)?.ProductLevelName + "</td><td>"
                    + (File.Exists(PhysicalPath + file) ? "<img src=\"../" + HttpUtility.HtmlEncode(file) + "\">" : HttpUtility.HtmlEncode(image.ImageFileName))
                    + "</td><td><a href=\"?del=1&id=" + image.WelcomeImageID + "\" onclick=\"return confirm('" + txtLabel[4] + "');\">" + txtLabel[3] + "</a></td></tr>";
            }
            html += "</table>";

            // (Count + 9) / 10 rounds up: 25 images give 3 pages. The current page gets no link.
            for (int p = 1; p <= (welcomeImageList.Count + 9) / 10; p++)
            {
                if (p != page)
                {
                    // Convert.ToInt32 of a missing request value gives 0, so the links then list
                    // every product level.
                    html += " <a href=\"?productLevelId=" + Convert.ToInt32(HttpContext.Current.Request["productLevelId"]) + "&page=" + p + "\">" + p + "</a>";
                }
            }
            return html;
        }
    }
}
