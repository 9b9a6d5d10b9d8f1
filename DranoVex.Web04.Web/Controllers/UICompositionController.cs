/*
 * Splits one business unit's dashboard into four JSON endpoints, the summary at Index and one for
 * each section, so each part is a separate request. Every action passes the route id straight to
 * the injected worker services, and an unknown id makes Index answer with status 500.
 */
using DranoVex.Web04.Web.WorkerServices;
using Microsoft.AspNetCore.Mvc;

namespace DranoVex.Web04.Web.Controllers
{
    public class UICompositionController : Controller
    {
        public IUICompositionControllerWorkerServices WorkerServices { get; set; }

        public UICompositionController(IUICompositionControllerWorkerServices workerServices)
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

        public IActionResult ExpiredInboundInvoices(int id)
        {
            return Json(this.WorkerServices.GetExpiredInboundInvoices(id));
        }

        public IActionResult ExpiredOutboundInvoices(int id)
        {
            return Json(this.WorkerServices.GetExpiredOutboundInvoices(id));
        }
    }
}
