/*
 * Offers the same four operations as the full dashboard contract, but returns the UI composition
 * models; every method takes a business unit id and yields only that unit's data.
 */
using DranoVex.Web04.Domain.ReadModel;
using DranoVex.Web04.Web.Models.UIComposition;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Web;

namespace DranoVex.Web04.Web.WorkerServices
{
    public interface IUICompositionControllerWorkerServices
    {
        IndexViewModel GetIndexViewModel(int businessUnitId);
        IEnumerable<IndexViewModel.JobOrder> ActiveJobOrders(int businessUnitId);
        IEnumerable<IndexViewModel.InboundInvoice> GetExpiredInboundInvoices(int businessUnitId);
        IEnumerable<IndexViewModel.OutboundInvoice> GetExpiredOutboundInvoices(int businessUnitId);
    }
}
