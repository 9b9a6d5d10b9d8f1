/*
 * Exposes the client-side rendering dashboard as two JSON endpoints that take a business unit id.
 * Index returns the summary view model and ActiveJobOrders the job order list, both built by the
 * injected worker services.
 */
using DranoVex.Web04.Web.WorkerServices;
using Microsoft.AspNetCore.Mvc;

namespace DranoVex.Web04.Web.Controllers
{
    public class ClientSideRenderingController : Controller
    {
        public IClientSideRenderingControllerWorkerServices WorkerServices { get; set; }

        public ClientSideRenderingController(IClientSideRenderingControllerWorkerServices workerServices)
        {
            this.WorkerServices = workerServices;
        }

        public IActionResult Index(int id)
        {
            return Json(this.WorkerServices.GetIndexViewModel(id));
        }

        public IActionResult ActiveJobOrders(int id)
        {
            return Json(this.WorkerServices.ActiveJobOrders(id));
        }
    }
}
