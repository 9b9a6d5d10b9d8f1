/*
 * Builds the dashboard view model for one business unit from the read-model database. It looks up
 * the unit's name, totals unpaid outbound and inbound invoices into credit and debit, and attaches
 * three lists: active job orders, expired inbound invoices and expired outbound invoices.
 * GetIndexViewModel calls the three public list methods, which can also be called on their own.
 * All of them read through the Database property that the constructor sets.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using GarviTec.Web04.Domain.ReadModel;
using DranoVex.Web04.Web.Models.ServerSideRendering;
using System.Collections.Generic;


namespace DranoVex.Web04.Web.WorkerServices
{
    public class ServerSideRenderingControllerWorkerServices : IServerSideRenderingControllerWorkerServices
    {
        #region Ctor

        public ServerSideRenderingControllerWorkerServices(IDatabase database)
        {
            // The null check runs before the assignment, so a missing database fails at
            // construction rather than at the first query.
            if (database == null) throw new ArgumentNullException("database");
            // Declares the postcondition that Database holds the given instance, which the
            // assignment below establishes.
            Contract.Ensures(this.Database == database, "this.Database == database");

            this.Database = database;
        }

        #endregion

        #region IServerSideRenderingControllerWorkerServices Members

        /// <summary>
        /// The setter is public, so the database can be replaced after construction, and each
        /// method reads it at the moment it is called.
        /// </summary>
        public IDatabase Database { get; set; }

        public IndexViewModel GetIndexViewModel(int businessUnitId)
        {
            var result = new IndexViewModel();

            // First throws if no business unit has an OrganizationID equal to the id, so an
            // unknown id fails here before any totals are computed.
            var businessUnit = this.Database.BusinessUnits.Where(bu => bu.OrganizationID == businessUnitId).First();
            result.BusinessUnitId = businessUnitId;
            result.BusinessUnitName = businessUnit.Organization.Party.Name;

            var outboundInvoicesOfBu = this.Database.OutboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyUnpaidOnes();
            // Credit is set only when at least one unpaid invoice exists; with none, it keeps the
            // view model's default. The count and the sum are two separate queries.
            if (outboundInvoicesOfBu.Count() > 0)
                result.Credit = outboundInvoicesOfBu.Sum(i => i.BasePrice);

            var inboundInvoicesOfBu = this.Database.InboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyUnpaidOnes();
            if (inboundInvoicesOfBu.Count() > 0)
                result.Debit = inboundInvoicesOfBu.Sum(i => i.BasePrice);

            // These lists are deferred LINQ queries, so they run when the view enumerates them,
            // not inside this method.
            result.ActiveJobOrders = this.GetActiveJobOrders(businessUnitId);
            result.ExpiredInboundInvoices = this.GetExpiredInboundInvoices(businessUnitId);
            result.ExpiredOutboundInvoice = this.GetExpiredOutboundInvoices(businessUnitId);

            return result;
        }

        public IEnumerable<IndexViewModel.JobOrder> GetActiveJobOrders(int businessUnitId)
        {
            // Orders by customer name, then by job order name, so customer A's jobs "X" and "Y"
            // come before customer B's job "W".
            var activeJobOrders = this.Database.JobOrders.FilterByBusinessUnit(businessUnitId).RetrieveActiveJobOrders().OrderBy(jo => jo.Customer.Name).ThenBy(jo => jo.Name)
                                 .Select(jo => new IndexViewModel.JobOrder
                                    {
                                        Id = jo.Id,
                                        Name = jo.Name,
                                        CustomerName = jo.Customer.Name
                                    });

            return activeJobOrders;
        }

        public IEnumerable<IndexViewModel.InboundInvoice> GetExpiredInboundInvoices(int businessUnitId)
        {
            // Oldest due date first. PaymentDueDate.Value requires every expired invoice to have a
            // due date; a null one throws when the query is enumerated.
            var inboundInvoicesExpired = this.Database.InboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyExpiredOnes().OrderBy(i => i.PaymentDueDate)
                                            .Select(i => new IndexViewModel.InboundInvoice()
                                            {
                                                Id = i.ID,
                                                SupplierName = i.Party.Name,
                                                PaymentDueDate = i.PaymentDueDate.Value,
                                                TotalAmount = i.TotalPrice,
                                                JobOrderName = i.JobOrder.Name,
                                                Code = i.Code,
                                                Notes = i.Notes
                                            });

            return inboundInvoicesExpired;
        }

        public IEnumerable<IndexViewModel.OutboundInvoice> GetExpiredOutboundInvoices(int businessUnitId)
        {
            // Mirrors the inbound query, but reports the customer instead of the supplier, with
            // the same due-date ordering and the same requirement for a non-null due date.
            var outboundInvoicesExpired = this.Database.OutboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyExpiredOnes().OrderBy(i => i.PaymentDueDate)
                                            .Select(i => new IndexViewModel.OutboundInvoice()
                                            {
                                                Id = i.ID,
                                                CustomerName = i.Customer.Name,
                                                PaymentDueDate = i.PaymentDueDate.Value,
                                                TotalAmount = i.TotalPrice,
                                                JobOrderName = i.JobOrder.Name,
                                                Code = i.Code,
                                                Notes = i.Notes
                                            });
            return outboundInvoicesExpired;
        }
        #endregion
    }
}
