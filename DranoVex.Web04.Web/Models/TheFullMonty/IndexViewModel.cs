namespace DranoVex.Web04.Web.Models.TheFullMonty
{
    /// <summary>
    /// Page model for one business unit's finances including a balance figure; otherwise it has the
    /// same members as the UIComposition variant.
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
        /// Decimal keeps exact currency values; nested types repeat those of the other variant, so
        /// a change to one must be made in both.
        /// </summary>
        public decimal Credit { get; set; }

        public decimal Debit { get; set; }

        /// <summary>
        /// Stored as a separate settable value, not computed from Credit and Debit, so nothing here
        /// keeps it equal to Credit minus Debit.
        /// </summary>
        public decimal Balance { get; set; }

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
        /// Customer invoices the business unit has to collect; JobOrderName may be null or empty
        /// when no job order applies.
        /// </summary>
        public class OutboundInvoice
        {
            /// <summary>
            /// <para>Identifier of the outbound invoice</para>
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
        /// Job order shown on the page; invoices refer to it only by name.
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
