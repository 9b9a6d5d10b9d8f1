/*
 * Returns one business unit's whole server-side dashboard as a single JSON document built by the
 * injected worker services: totals, active job orders and both expired invoice lists together.
 */
using DranoVex.Web04.Web.WorkerServices;
using Microsoft.AspNetCore.Mvc;

namespace DranoVex.Web04.Web.Controllers
{
    public class ServerSideRenderingController : Controller
    {
        public IServerSideRenderingControllerWorkerServices WorkerServices { get; set; }

        public ServerSideRenderingController(IServerSideRenderingControllerWorkerServices workerServices)
        {
            this.WorkerServices = workerServices;
        }

        public IActionResult Index(int id)
        {
            return Json(this.WorkerServices.GetIndexViewModel(id));
        }
    }
}
