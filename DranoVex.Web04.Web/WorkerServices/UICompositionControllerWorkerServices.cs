/*
 * Builds the dashboard data for one business unit from an injected IDatabase: its name, credit and
 * debit totals from unpaid invoices, active job orders, and overdue inbound and outbound invoices.
 * Each method applies the same business-unit filter first and then a domain filter. The list
 * methods return deferred LINQ projections, so the queries and the mapping run only when the
 * caller enumerates them, and they use the Database in use at that moment. The Database property
 * can be replaced after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using GarviTec.Web04.Domain.ReadModel;
using System.Diagnostics.Contracts;
using DranoVex.Web04.Web.Models.UIComposition;

namespace DranoVex.Web04.Web.WorkerServices
{
    public class UICompositionControllerWorkerServices : IUICompositionControllerWorkerServices
    {
        IDatabase _database;
        public IDatabase Database
        {
            get { return _database; }
            set { _database = value; }
        }

        public UICompositionControllerWorkerServices(IDatabase database)
        {
            // A null database is rejected here; the Database setter has no such check.
            if (database == null) throw new ArgumentNullException("database");
            // Code Contracts postcondition, checked at method exit, that Database returns the
            // exact instance passed in.
            Contract.Ensures(this.Database == database);

            _database = database;
        }



        public IndexViewModel GetIndexViewModel(int businessUnitId)
        {
            IndexViewModel model = new IndexViewModel();

            // First() throws InvalidOperationException when no business unit has this
            // OrganizationID, so an unknown id fails the whole view.
            var businessUnit = Database.BusinessUnits.Where(bu => bu.OrganizationID == businessUnitId).First();
            model.BusinessUnitId = businessUnitId;
            model.BusinessUnitName = businessUnit.Organization.Party.Name;
            
            // Credit comes from outbound invoices, which are amounts owed to the unit, summed on
            // BasePrice rather than TotalPrice.
            var outboundInvoicesUnpaid = (Database.OutboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyUnpaidOnes());
            // With no unpaid invoices, Credit keeps whatever value IndexViewModel starts with. For
            // example, invoices of 100 and 50 give 150.
            if(outboundInvoicesUnpaid.Count() > 0)
            {
                    model.Credit = outboundInvoicesUnpaid.Sum(i => i.BasePrice);
            }
            // Debit mirrors Credit but uses inbound invoices, which are amounts the unit owes.
            var inboundInvoicesUnpaid = (Database.InboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyUnpaidOnes());
            if (inboundInvoicesUnpaid.Count() > 0)
            {
                    model.Debit = inboundInvoicesUnpaid.Sum(i => i.BasePrice);
            }

            return model;
        }


        public IEnumerable<IndexViewModel.JobOrder> ActiveJobOrders(int businessUnitId)
        {
            // Orders by customer name, then by job order name within each customer.
            var activeJobOrders = (Database.JobOrders.FilterByBusinessUnit(businessUnitId).RetrieveActiveJobOrders()
                                                    .OrderBy(jo => jo.Customer.Name).ThenBy(jo => jo.Name));

            var indexJobOrders =  activeJobOrders.Select(jo => new IndexViewModel.JobOrder()
                                                    {
                                                        Id = jo.Id,
                                                        Name = jo.Name,
                                                        CustomerName = jo.Customer.Name
                                                    });
            return indexJobOrders;


        }


        /// <summary>
        /// Overdue inbound invoices, earliest payment due date first; the supplier name is read
        /// from Party.
        /// </summary>
        public IEnumerable<IndexViewModel.InboundInvoice> GetExpiredInboundInvoices(int businessUnitId)
        {
                var invoices = (Database.InboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyExpiredOnes()
                             .OrderBy(i => i.PaymentDueDate));

                var inboundInvoices = invoices.Select(i => new IndexViewModel.InboundInvoice()
                {
                    Id = i.ID,
                    SupplierName = i.Party.Name,
                    PaymentDueDate = i.PaymentDueDate.Value,
                    TotalAmount = i.TotalPrice,
                    JobOrderName = i.JobOrder.Name,
                    Code = i.Code,
                    Notes = i.Notes,
                });
                return inboundInvoices;
        }

        /// <summary>
        /// Outbound counterpart of GetExpiredInboundInvoices; the counterpart name comes from
        /// Customer instead of Party.
        /// </summary>
        public IEnumerable<IndexViewModel.OutboundInvoice> GetExpiredOutboundInvoices(int businessUnitId)
        {
            var invoices = (Database.OutboundInvoices.FilterByBusinessUnit(businessUnitId).RetrieveOnlyExpiredOnes()
                             .OrderBy(i => i.PaymentDueDate));

            var outboundInvoices = invoices.Select(i => new IndexViewModel.OutboundInvoice()
            {
                Id = i.ID,
                CustomerName = i.Customer.Name,
                PaymentDueDate = i.PaymentDueDate.Value,
                TotalAmount = i.TotalPrice,
                JobOrderName = i.JobOrder.Name,
                Code = i.Code,
                Notes = i.Notes,
            });
            return outboundInvoices;
        }
    }
}
