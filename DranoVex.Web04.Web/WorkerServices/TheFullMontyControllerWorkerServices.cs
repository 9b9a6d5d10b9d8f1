/*
 * Builds dashboard data for one business unit from an injected read model. The constructor rejects
 * a null read model and stores it in the property that every method queries. GetIndexViewModel
 * copies the unit's summary totals into a new view model. The three list methods return deferred
 * queries over active job orders and expired invoices, filtered by unit id and projected into the
 * view model's nested types. The methods share no state beyond the read model.
 */
using DranoVex.Web04.Domain.ReadModel;
using DranoVex.Web04.Web.Models.TheFullMonty;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Web;

namespace DranoVex.Web04.Web.WorkerServices
{
    public class TheFullMontyControllerWorkerServices : ITheFullMontyControllerWorkerServices
    {
        /// <summary>
        /// Public and settable, and each method reads it when called, so replacing it changes the
        /// source for later calls.
        /// </summary>
        public IReadModel ReadModel { get; set; }

        public TheFullMontyControllerWorkerServices(IReadModel readModel)
        {
            if (readModel == null) throw new ArgumentNullException("readModel");
            Contract.Ensures(ReadModel == readModel);

            this.ReadModel = readModel;
        }

        public IndexViewModel GetIndexViewModel(int businessUnitId)
        {
            var result = new IndexViewModel();

            // First throws InvalidOperationException when the unit has no dashboard row, and if
            // several rows match, only the first one returned is used.
            var summary = (from bu in ReadModel.ReadModel_BusinessUnitDashboards
                               where bu.BusinessUnitID == businessUnitId
                               select bu).First();
            result.BusinessUnitId = businessUnitId;
            result.BusinessUnitName = summary.BusinessUnitName;
            result.Credit = summary.Credit;
            result.Debit = summary.Debit;
            result.Balance = summary.Balance;

            return result;
        }

        public IEnumerable<IndexViewModel.JobOrder> ActiveJobOrders(int businessUnitId)
        {
            // Deferred: nothing runs until the caller enumerates the result, and each enumeration
            // queries again. Rows are sorted by customer, then by job order name within a
            // customer.
            var result = from jo in ReadModel.ReadModel_BusinessUnitDashboard_ActiveJobOrders
                         where jo.BusinessUnitID == businessUnitId
                         orderby jo.CustomerName, jo.JobOrderName
                         select new IndexViewModel.JobOrder()
                       {
                           Id = jo.JobOrderID, 
                           Name = jo.JobOrderName, 
                           CustomerName = jo.CustomerName
                       };

            return result;
        }

        public IEnumerable<IndexViewModel.InboundInvoice> GetExpiredInboundInvoices(int businessUnitId)
        {
            // Sorting by due date comes before the unit filter, so the result lists that unit's
            // expired invoices with the earliest due date first. PaymentDueDate is nullable in the
            // read model, and .Value expects every row returned to have one.
            var query = from i in
                            ReadModel.ReadModel_BusinessUnitDashboard_ExpiredInboundInvoices.OrderBy(i => i.PaymentDueDate)
                        where i.BusinessUnitID == businessUnitId
                        select new IndexViewModel.InboundInvoice()
                        {
                            Id = i.InvoiceID,
                            SupplierName = i.SupplierName,
                            PaymentDueDate = i.PaymentDueDate.Value,
                            TotalAmount = i.TotalPrice,
                            JobOrderName = i.JobOrderName,
                            Code = i.Number,
                            Notes = i.Notes
                        };

            return query;
        }

        public IEnumerable<IndexViewModel.OutboundInvoice> GetExpiredOutboundInvoices(int businessUnitId)
        {
            // Mirrors the inbound query but reads outbound invoices and carries CustomerName
            // instead of SupplierName.
            var query = from i in
                            ReadModel.ReadModel_BusinessUnitDashboard_ExpiredOutboundInvoices.OrderBy(i => i.PaymentDueDate)
                        where i.BusinessUnitID == businessUnitId
                        select new IndexViewModel.OutboundInvoice()
                        {
                            Id = i.InvoiceID,
                            CustomerName = i.CustomerName,
                            PaymentDueDate = i.PaymentDueDate.Value,
                            TotalAmount = i.TotalPrice,
                            JobOrderName = i.JobOrderName,
                            Code = i.Number,
                            Notes = i.Notes
                        };

            return query;
        }
    }
}
