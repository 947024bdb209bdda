/*
 * Carries the settings a grid view needs: the data action, table, default sort, page size, title
 * and resize behaviour.
 */
using bravator.Helpers;
using System;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace bravator.Models
{
    public class GridViewParametersModel
    {
        public String ListDataAction { get; set; }
        public String Table { get; set; }
        public String DefaultSort { get; set; }
        public Int32 RecordsPerPage { get; set; }

        public String GridTitle { get; set; }
        public Boolean ResizeToWindow { get; set; }


        /// <summary>
        /// Defaults to an empty title, 50 rows per page and resizing to the window.
        /// </summary>
        public GridViewParametersModel()
        {
            GridTitle = String.Empty;
            RecordsPerPage = 50;
            ResizeToWindow = true;
        }
    }
}
