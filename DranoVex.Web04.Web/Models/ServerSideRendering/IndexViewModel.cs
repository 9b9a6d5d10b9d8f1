using System.Collections.Generic;
namespace DranoVex.Web04.Web.Models.ServerSideRendering
{
    /// <summary>
    /// The client-side rendering dashboard's model with the active job orders in it, so the whole
    /// page is built on the server in one call.
    /// </summary>
    public class IndexViewModel : ClientSideRendering.IndexViewModel
    {
        public IEnumerable<JobOrder> ActiveJobOrders { get; set; }
    }
}
