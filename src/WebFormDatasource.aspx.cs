#pragma warning disable 1591

namespace WebApplication1
{
    using Syncfusion.JavaScript;
    using Syncfusion.JavaScript.Web;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class workproduct : System.Web.UI.Page
    {
        #region class for grid data
        /// <summary>
        /// Marked serializable so the list can live in session state, including out-of-process
        /// session stores.
        /// </summary>
        [Serializable]
        public class Products
        {
            public Products()
            {
            }
            public Products(int Productcode, string Productname,string status)
            {
                this.Productcode = Productcode;
                this.Productname = Productname;
                this.status = status;
            }
            private int productcode;

            public int Productcode
            {
                get { return productcode; }
                set { productcode = value; }
            }
            private string productname;

            public string Productname
            {
                get { return productname; }
                set { productname= value; }
            }
            private string Status;

            public string status
            {
                get { return Status; }
                set { Status= value; }
            }
        }
        #endregion

        private List<Products> product = new List<Products>();
        public List<Products> Data;

        /// <summary>
        /// Runs on every request, postbacks included, so the grid is always rebound from the
        /// session list before any edit event fires.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.BindDataSource();

            // Stores the same list instance that was bound, so later changes to it are seen by
            // both the grid and the session.
            Session["DialogDataSource"] = product;
        }

        /// <summary>
        /// Binding the datasource 
        /// </summary>
        private void BindDataSource()
        {
            // The three sample rows are seeded only when the session holds no list; after that the
            // session copy is reused as-is.
            if (Session["DialogDataSource"] == null)
            {
                product.Add(new Products(10001, "ALFKI","completed"));
                product.Add(new Products(10002, "ANATR","new"));
                product.Add(new Products(10003, "WERSDD","process"));
            }
            else
            {
                product = (List<Products>)Session["DialogDataSource"];
            }

            this.ProductGrid.DataSource = product;
            this.ProductGrid.DataBind();
        }
        /// <summary>
        /// Handles the grid's ServerEditRow event
        /// </summary>
        /// <param name="sender">Grid Class Object</param>
        /// <param name="e">Event Argument Class Object</param>
        protected void EditEvents_ServerEditRow(object sender, GridEventArgs e)
        {
            this.EditAction(e.EventType, ((Dictionary<string, object>)e.Arguments)["data"]);
        }
        /// <summary>
        /// Handles the grid's ServerAddRow event
        /// </summary>
        /// <param name="sender">Grid Class Object</param>
        /// <param name="e">Event Argument Class Object</param>
        protected void EditEvents_ServerAddRow(object sender, GridEventArgs e)
        {
            this.EditAction(e.EventType, ((Dictionary<string, object>)e.Arguments)["data"]);
        }
        /// <summary>
        /// Handles the grid's ServerDeleteRow event
        /// </summary>
        /// <param name="sender">Grid Class Object</param>
        /// <param name="e">Event Argument Class Object</param>
        protected void EditEvents_ServerDeleteRow(object sender, GridEventArgs e)
        {
            this.EditAction(e.EventType, ((Dictionary<string, object>)e.Arguments)["data"]);
        }

        /// <summary>
        /// Applies an edit, add or delete to the session data and rebinds the grid
        /// </summary>
        /// <param name="eventType">Grid event type</param>
        /// <param name="record">Record data sent by the grid</param>
        protected void EditAction(string eventType, object record )
        {
            List<Products> _dialog = Session["DialogDataSource"] as List<Products>;
            Dictionary<string, object> val = record as Dictionary<string, object>;
            // The event type strings decide the action; any other value changes nothing but still
            // rebinds the grid.
            if (eventType == "endEdit")
            {
                Products res = new Products();
                foreach (KeyValuePair<string, object> keyval in val)
                {
                    if (keyval.Key == "Productcode")
                    {
                        // The key is matched with a direct int cast, so the grid must send the
                        // code as a boxed int. If no row has that code any more, the edit is dropped
                        // and the list stays unchanged.
                        res = _dialog.Where(d => d.Productcode == (int)keyval.Value).FirstOrDefault();
                        if (res == null)
                            break;
                        res.Productcode = Convert.ToInt32(keyval.Value);
                    }
                    else if (keyval.Key == "Productname")
                        res.Productname = Convert.ToString(keyval.Value);
                    else if (keyval.Key == "status")
                        res.status = Convert.ToString(keyval.Value);
                }
            }
            else if (eventType == "endAdd")
            {
                // Keys other than the three known property names are ignored, so their fields keep
                // default values.
                Products res = new Products();
                foreach (KeyValuePair<string, object> keyval in val)
                {
                    if (keyval.Key == "Productcode")
                        res.Productcode = Convert.ToInt32(keyval.Value);
                    else if (keyval.Key == "Productname")
                        res.Productname = Convert.ToString(keyval.Value);
                    else if (keyval.Key == "status")
                        res.status = Convert.ToString(keyval.Value);
                }
                // New rows go to the front of the list, so they appear first in the grid.
                _dialog.Insert(0, res);
            }
            else if (eventType == "endDelete")
            {
                foreach (KeyValuePair<string, object> keyval in val)
                {
                    if (keyval.Key == "Productcode")
                    {
                        // If no row matches, res is null and Remove returns false, leaving the
                        // list unchanged.
                        Products res = _dialog.Where(d => d.Productcode == (int)keyval.Value).FirstOrDefault();
                        _dialog.Remove(res);
                    }
                }
            }
            // The list is written back and rebound so the grid reflects the change on the same
            // request.
            Session["DialogDataSource"] = _dialog;
            this.ProductGrid.DataSource = _dialog;
            this.ProductGrid.DataBind();
        }
    }
}
