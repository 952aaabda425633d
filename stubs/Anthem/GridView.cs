// Stand-in for the Anthem.NET AJAX library, which no package registry serves. Its GridView
// adds nothing here: everything ExGridView calls is System.Web's GridView, which does the work.
namespace Anthem
{
    public class GridView : System.Web.UI.WebControls.GridView
    {
    }
}
