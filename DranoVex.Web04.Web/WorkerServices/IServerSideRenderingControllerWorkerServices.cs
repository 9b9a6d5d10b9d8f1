/*
 * Contract for building the server-side rendering index view model for one business unit.
 */
using DranoVex.Web04.Web.Models.ServerSideRendering;
using System.Diagnostics.Contracts;
using System.Web;

namespace DranoVex.Web04.Web.WorkerServices
{
    public interface IServerSideRenderingControllerWorkerServices
    {
        IndexViewModel GetIndexViewModel(int businessUnitId);
    }
}
