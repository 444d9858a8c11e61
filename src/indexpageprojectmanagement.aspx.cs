/*
 * Code-behind for an admin page that shows the project recommendation lists for the index and
 * discover views, plus a list of running or succeeded projects. On the first request, Page_Load
 * fills seven grids: six from ProjectRecommended, one per RecommendCategory value, and one from
 * Project. Each recommendation grid has a RowCommand handler. It removes the clicked project from
 * that grid's category and then rebinds only that grid. The two data-access fields are created
 * with each page instance, so every request gets its own pair.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using QuasaLia.WADAL.Projects;
using QuasaLia.WAModel.Projects;

public partial class ProjectMaintenance_IndexPageProjectManagement : System.Web.UI.Page
{
    ProjectRecommended dalRecommended = new ProjectRecommended();
    Project dalProject = new Project();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding happens only on the first request. On postbacks the grids keep their previous
        // rows, and the RowCommand handler rebinds only the grid it changed.
        if (!IsPostBack)
        {
            BindIndexRecommendProjectList();
            BindIndexHotProjectList();
            BindIndexSucceedProjectList();

            BindDiscoverRecommendProjectList();
            BindDiscoverHotProjectList();
            BindDiscoverSucceedProjectList();

            BindRunningAndSucceedProjectList();
        }
    }
    /// <summary>
    /// This grid is bound only on the first load. The remove commands change recommendation
    /// categories only, so no handler rebinds it.
    /// </summary>
    private void BindRunningAndSucceedProjectList()
    {
        // Both operands of the filter are enum names, joined in by string concatenation. The filter
        // therefore matches a status column that stores names rather than numeric values.
        gvProjectList.DataSource = dalProject.GetProjectList("project.Status='" + ProjectStatus.Running + "' or project.status = '" + ProjectStatus.Succeed + "'");
        gvProjectList.DataBind();
    }
    #region Discover Page
    /// <summary>
    /// The three discover binders differ only in the target grid and the category passed to
    /// GetListByCategory.
    /// </summary>
    private void BindDiscoverSucceedProjectList()
    {
        gvDiscoverSucceedList.DataSource = dalRecommended.GetListByCategory(RecommendCategory.DiscoverSucceed);
        gvDiscoverSucceedList.DataBind();
    }

    private void BindDiscoverHotProjectList()
    {
        gvDiscoverHot.DataSource = dalRecommended.GetListByCategory(RecommendCategory.DiscoverHot);
        gvDiscoverHot.DataBind();
    }

    private void BindDiscoverRecommendProjectList()
    {
        gvDiscoverRecommendList.DataSource = dalRecommended.GetListByCategory(RecommendCategory.DiscoverRecommend);
        gvDiscoverRecommendList.DataBind();
    }
    /// <summary>
    /// A command with any other name, such as one raised by the grid itself, falls through and
    /// leaves the list unchanged.
    /// </summary>
    protected void gvDiscoverRecommendList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "RemoveFromDiscoverRec")
        {
            // CommandArgument must parse as an int, or int.Parse throws. For example, "42" gives
            // Delete(42, DiscoverRecommend), and the grid is then rebound so the removed row
            // disappears.
            dalRecommended.Delete(int.Parse(e.CommandArgument.ToString()), RecommendCategory.DiscoverRecommend);
            BindDiscoverRecommendProjectList();
        }
    }
    protected void gvDiscoverHot_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "RemoveFromDiscoverHot")
        {
            dalRecommended.Delete(int.Parse(e.CommandArgument.ToString()), RecommendCategory.DiscoverHot);
            BindDiscoverHotProjectList();
        }
    }
    protected void gvDiscoverSucceedList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "RemoveFromDiscoverSucceed")
        {
            dalRecommended.Delete(int.Parse(e.CommandArgument.ToString()), RecommendCategory.DiscoverSucceed);
            BindDiscoverSucceedProjectList();
        }
    }
    #endregion

    #region Index Page
    /// <summary>
    /// These mirror the discover binders but use the Index categories.
    /// </summary>
    private void BindIndexSucceedProjectList()
    {
        gvIndexSucceedList.DataSource = dalRecommended.GetListByCategory(RecommendCategory.IndexSucceed);
        gvIndexSucceedList.DataBind();
    }

    private void BindIndexHotProjectList()
    {
        gvIndexHotList.DataSource = dalRecommended.GetListByCategory(RecommendCategory.IndexHot);
        gvIndexHotList.DataBind();
    }

    private void BindIndexRecommendProjectList()
    {
        gvIndexRecommendList.DataSource = dalRecommended.GetListByCategory(RecommendCategory.IndexRecommend);
        gvIndexRecommendList.DataBind();
    }
    /// <summary>
    /// This follows the discover handlers' pattern. The command name and category must both belong
    /// to the index-recommend list, or the click does nothing.
    /// </summary>
    protected void gvIndexRecommendList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "RemoveFromIndexRec")
        {
            dalRecommended.Delete(int.Parse(e.CommandArgument.ToString()), RecommendCategory.IndexRecommend);
            BindIndexRecommendProjectList();
        }  
    }
    protected void gvIndexHotList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "RemoveFromIndexHot")
        {
            dalRecommended.Delete(int.Parse(e.CommandArgument.ToString()), RecommendCategory.IndexHot);
            BindIndexHotProjectList();
        } 
    }
    /// <summary>
    /// Each handler pairs one command name with one category. A new category therefore needs its
    /// own binder, handler and command name.
    /// </summary>
    protected void gvIndexSucceedList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "RemoveFromIndexSucceed")
        {
            dalRecommended.Delete(int.Parse(e.CommandArgument.ToString()), RecommendCategory.IndexSucceed);
            BindIndexSucceedProjectList();
        } 
    }
    #endregion
}
