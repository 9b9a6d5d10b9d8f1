/*
 * Contract for the full dashboard: a summary view model, active job orders, and expired inbound
 * and outbound invoices, each selected by business unit id and implemented by
 * TheFullMontyControllerWorkerServices.
 */
using DranoVex.Web04.Web.Models.TheFullMonty;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Web;

namespace DranoVex.Web04.Web.WorkerServices
{
    public interface ITheFullMontyControllerWorkerServices
    {
        IndexViewModel GetIndexViewModel(int businessUnitId);
        IEnumerable<IndexViewModel.JobOrder> ActiveJobOrders(int businessUnitId);
        IEnumerable<IndexViewModel.InboundInvoice> GetExpiredInboundInvoices(int businessUnitId);
        IEnumerable<IndexViewModel.OutboundInvoice> GetExpiredOutboundInvoices(int businessUnitId);
    }
}
