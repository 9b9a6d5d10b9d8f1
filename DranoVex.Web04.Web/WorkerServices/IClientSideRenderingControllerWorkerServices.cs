/*
 * Declares the contract that builds a client-side rendering index view model and that business
 * unit's list of active job orders.
 */
using DranoVex.Web04.Domain.ReadModel;
using DranoVex.Web04.Web.Models.ClientSideRendering;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Web;

namespace DranoVex.Web04.Web.WorkerServices
{
    public interface IClientSideRenderingControllerWorkerServices
    {
        IndexViewModel GetIndexViewModel(int businessUnitId);
        IEnumerable<IndexViewModel.JobOrder> ActiveJobOrders(int businessUnitId);
    }
}
