// Stand-in for the paid grid control, whose package is not served here: it renders the bound
// rows as an editable HTML table and raises the grid's server edit, add and delete events.

namespace Syncfusion.JavaScript.Web
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class GridEventArgs : EventArgs
    {
        public string EventType { get; set; }
        public object Arguments { get; set; }
    }

    public class Grid : DataBoundControl, IPostBackEventHandler
    {
        private PropertyInfo[] fields = new PropertyInfo[0];
        private readonly List<object> rows = new List<object>();

        public event EventHandler<GridEventArgs> ServerEditRow;
        public event EventHandler<GridEventArgs> ServerAddRow;
        public event EventHandler<GridEventArgs> ServerDeleteRow;

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Table; }
        }

        /// <summary>
        /// Keeps the bound items; the columns are the item type's properties.
        /// </summary>
        protected override void PerformDataBinding(IEnumerable data)
        {
            this.fields = data.GetType().GetProperty("Item").PropertyType.GetProperties();
            this.rows.Clear();
            foreach (object item in data)
                this.rows.Add(item);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            this.Page.ClientScript.GetPostBackEventReference(this, null);
            this.Page.ClientScript.RegisterClientScriptBlock(typeof(Grid), "gridPost",
                "function gridPost(button, target, type) { var data = {};" +
                " var inputs = button.parentNode.parentNode.getElementsByTagName('input');" +
                " for (var i = 0; i < inputs.length; i++) data[inputs[i].name] =" +
                " inputs[i].type == 'number' ? Number(inputs[i].value) : inputs[i].value;" +
                " __doPostBack(target, JSON.stringify({ eventType: type, data: data })); }", true);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<tr>");
            foreach (PropertyInfo field in this.fields)
                writer.Write("<th>" + HttpUtility.HtmlEncode(field.Name) + "</th>");
            writer.Write("</tr>");
            string buttons = this.Button("endEdit", "Update") + this.Button("endDelete", "Delete");
            foreach (object row in this.rows)
                this.RenderRow(writer, row, buttons);
            this.RenderRow(writer, null, this.Button("endAdd", "Add"));
        }

        private string Button(string eventType, string label)
        {
            return "<button type=\"button\" onclick=\"gridPost(this, '" + this.UniqueID + "', '" + eventType + "')\">" + label + "</button>";
        }

        /// <summary>
        /// One input per field, the key read-only in existing rows; an empty row when row is null.
        /// </summary>
        private void RenderRow(HtmlTextWriter writer, object row, string buttons)
        {
            writer.Write("<tr>");
            for (int i = 0; i < this.fields.Length; i++)
            {
                Type type = this.fields[i].PropertyType;
                writer.Write("<td><input name=\"" + this.fields[i].Name + "\" type=\""
                    + (type.IsPrimitive || type == typeof(decimal) ? "number" : "text") + "\"");
                if (row != null)
                    writer.Write(" value=\"" + HttpUtility.HtmlAttributeEncode(Convert.ToString(this.fields[i].GetValue(row, null))) + "\""
                        + (i == 0 ? " readonly" : ""));
                writer.Write("></td>");
            }
            writer.Write("<td>" + buttons + "</td></tr>");
        }

        /// <summary>
        /// Raises the server event that the posted event type names, with the posted record as "data".
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            var arguments = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(eventArgument);
            var args = new GridEventArgs { EventType = (string)arguments["eventType"], Arguments = arguments };
            EventHandler<GridEventArgs> handler = args.EventType == "endAdd" ? this.ServerAddRow
                : args.EventType == "endDelete" ? this.ServerDeleteRow : this.ServerEditRow;
            if (handler != null)
                handler(this, args);
        }
    }
}
