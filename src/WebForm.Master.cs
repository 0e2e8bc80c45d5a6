/*
 * Master page code-behind with no server-side logic of its own.
 */
#pragma warning disable 1591

namespace WebApplication1
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class master : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Leaves the page as its markup defines it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
