namespace DranoVex.Web04.Web.Models.UIComposition
{
    /// <summary>
    /// Page model for one business unit's finances without a balance figure; the TheFullMonty
    /// variant adds Balance.
    /// </summary>
    public class IndexViewModel
    {
        /// <summary>
        /// <para>Identifier of the displayed business unit</para>
        /// </summary>
        public int BusinessUnitId { get; set; }

        /// <summary>
        /// <para>Name of the displayed business unit</para>
        /// </summary>
        public string BusinessUnitName { get; set; }

        /// <summary>
        /// Decimal keeps exact currency values, so sums of invoice amounts do not pick up binary
        /// rounding errors.
        /// </summary>
        public decimal Credit { get; set; }

        public decimal Debit { get; set; }

        public class InboundInvoice
        {
            /// <summary>
            /// <para>Identifier of the inbound invoice</para>
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// <para>Code of the inbound invoice</para>
            /// </summary>
            public string Code { get; set; }

            /// <summary>
            /// <para>Payment due date</para>
            /// </summary>
            public System.DateTime PaymentDueDate { get; set; }

            /// <summary>
            /// <para>Net value + total taxes</para>
            /// </summary>
            public decimal TotalAmount { get; set; }

            /// <summary>
            /// <para>Name of the supplier</para>
            /// </summary>
            public string SupplierName { get; set; }

            /// <summary>
            /// <para>Name of the job order, when applies</para>
            /// </summary>
            public string JobOrderName { get; set; }

            /// <summary>
            /// <para>Optional notes, description</para>
            /// </summary>
            public string Notes { get; set; }
        }

        /// <summary>
        /// Outbound invoices are customer invoices the business unit has to collect; the shape
        /// matches InboundInvoice except for CustomerName.
        /// </summary>
        public class OutboundInvoice
        {
            /// <summary>
            /// <para>Invoice identifier</para>
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// <para>Invoice number in the ERP</para>
            /// </summary>
            public string Code { get; set; }

            /// <summary>
            /// <para>Payment due date</para>
            /// </summary>
            public System.DateTime PaymentDueDate { get; set; }

            /// <summary>
            /// <para>Net value + total taxes</para>
            /// </summary>
            public decimal TotalAmount { get; set; }

            /// <summary>
            /// <para>Name of the customer</para>
            /// </summary>
            public string CustomerName { get; set; }

            /// <summary>
            /// <para>Name of the job order (when applies)</para>
            /// </summary>
            public string JobOrderName { get; set; }

            /// <summary>
            /// <para>Text notes and description</para>
            /// </summary>
            public string Notes { get; set; }
        }

        /// <summary>
        /// JobOrderName on both invoice types is a plain string, so it does not link to a JobOrder
        /// by Id.
        /// </summary>
        public class JobOrder
        {
            public int Id { get; set; }

            public string Name { get; set; }

            /// <summary>
            /// Holds the customer name as text, not a customer identifier.
            /// </summary>
            public string CustomerName { get; set; }
        }
    }
}
