/*
 * Builds view models for one business unit's dashboard from the injected read-model database.
 * GetIndexViewModel finds the unit by id, totals unpaid outbound invoices as credit and unpaid
 * inbound invoices as debit, and attaches the lists built by the two GetExpired methods.
 * ActiveJobOrders is called on its own to give the job-order list. Every method reads only the
 * shared Database and filters by the same business unit id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using GarviTec.Web04.Domain.ReadModel;
using DranoVex.Web04.Web.Models.ClientSideRendering;

namespace DranoVex.Web04.Web.WorkerServices
{
    public class ClientSideRenderingControllerWorkerServices : IClientSideRenderingControllerWorkerServices
    {
        public IDatabase Database { get; set; }

        public ClientSideRenderingControllerWorkerServices(IDatabase database)
        {
            // The null check runs before the assignment, so the Ensures postcondition that
            // Database equals the argument holds whenever construction succeeds.
            if (database == null) throw new ArgumentNullException("database");
            Contract.Ensures(Database == database, "database");
            this.Database = database;
        }

        public IndexViewModel GetIndexViewModel(int businessUnitId)
        {

            var vm = new IndexViewModel();

            // The unit is matched on its OrganizationID, and First throws
            // InvalidOperationException when no unit has that id, so an unknown id fails here
            // before any invoice is read.
            var businessUnit = Database.BusinessUnits.Where(bu => bu.OrganizationID == businessUnitId).First();

            vm.BusinessUnitId = businessUnitId;
            vm.BusinessUnitName = businessUnit.Organization.Party.Name;

            var unpaidInvoices = Database.OutboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyUnpaidOnes();

            // Credit is set only when unpaid outbound invoices exist; otherwise it keeps
            // IndexViewModel's default. It sums BasePrice, not the TotalPrice shown in the expired
            // lists.
            if (unpaidInvoices.Count() > 0)
            {
                vm.Credit = unpaidInvoices.Sum(i => i.BasePrice);
            }

            var inboundInvoices = Database.InboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyUnpaidOnes();

            // Debit mirrors Credit for unpaid inbound invoices. For example, two unpaid inbound
            // invoices with base prices 100 and 50 give a Debit of 150.
            if (inboundInvoices.Count() > 0)
            {
                vm.Debit = inboundInvoices.Sum(i => i.BasePrice);
            }

            
            // The returned sequences are deferred LINQ queries, so the database is read when the
            // view enumerates them, not here.
            vm.ExpiredInboundInvoices = GetExpiredInboundInvoices(businessUnitId);

            vm.ExpiredOutboundInvoice = GetExpiredOutboundInvoices(businessUnitId);


            return vm;
        }

        public IEnumerable<IndexViewModel.JobOrder> ActiveJobOrders(int businessUnitId)
        {
            // Orders by customer name and then by job order name. For example, customer "A" with
            // job "Z" comes before customer "B" with job "A".
            var jobOrders = Database.JobOrders.FilterByBusinessUnit(businessUnitId)
                                        .RetrieveActiveJobOrders()
                                        .OrderBy(jo => jo.Customer.Name)
                                        .ThenBy(jo => jo.Name)
                                        .Select(jo =>  new IndexViewModel.JobOrder {
                                            Id = jo.Id,
                                            Name = jo.Name,
                                            CustomerName = jo.Customer.Name
                                        });
            return jobOrders;
        }

        public IEnumerable<IndexViewModel.InboundInvoice> GetExpiredInboundInvoices(int businessUnitId)
        {
            var invoices = Database.InboundInvoices.FilterByBusinessUnit(businessUnitId)
                                                    .RetrieveOnlyExpiredOnes()
                                                     .OrderBy(i => i.PaymentDueDate)
                                                     .Select(i => new IndexViewModel.InboundInvoice {
                                                         Id = i.ID,
                                                         SupplierName = i.Party.Name,
                                                         PaymentDueDate = i.PaymentDueDate.Value,
                                                         TotalAmount = i.TotalPrice,
                                                         JobOrderName = i.JobOrder.Name,
                                                         Code = i.Code,
                                                         Notes = i.Notes
                                                     });
            return invoices;
        }

        public IEnumerable<IndexViewModel.OutboundInvoice> GetExpiredOutboundInvoices(int businessUnitId)
        {
            var invoices = Database.OutboundInvoices.FilterByBusinessUnit(businessUnitId)
                                                    .RetrieveOnlyExpiredOnes()
                                                     .OrderBy(i => i.PaymentDueDate)
                                                     .Select(i => new IndexViewModel.OutboundInvoice {
                                                         Id = i.ID,
                                                         CustomerName = i.Customer.Name,
                                                         PaymentDueDate = i.PaymentDueDate.Value,
                                                         TotalAmount = i.TotalPrice,
                                                         JobOrderName = i.JobOrder.Name,
                                                         Code = i.Code,
                                                         Notes = i.Notes
                                                     });
            return invoices;
        }


    }
}
