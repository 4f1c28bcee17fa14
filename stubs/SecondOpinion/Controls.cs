// Stand-ins for two outside controls: LanraZo's form-field wrapper, which here only holds its
// child controls, and AjaxControlToolkit's rich-text editor, which here renders nothing and
// leaves its target a plain text box.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LanraZo.Web.FormInput
{
    public class FormInputField : Panel
    {
    }
}

namespace AjaxControlToolkit
{
    public class HtmlEditorExtender : Control
    {
        public string TargetControlID { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
