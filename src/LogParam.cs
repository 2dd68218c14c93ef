/*
 * Groups string-valued lookup and document parameters in one plain object with no serialization
 * attributes, so every value, including Start, Count and the dates, stays text for its consumer to
 * parse.
 */
namespace LordaLia.FenveTro
{
    public class LogParam
    {
        public string EkkId { get; set; }

        public string Start { get; set; }

        /// <summary>
        /// Count is text like Start, so an empty or non-numeric value is not rejected here.
        /// </summary>
        public string Count { get; set; }

        public string MinRevision { get; set; }

        public string CoverDocId { get; set; }

        public string ContractId { get; set; }

        public string DocId { get; set; }

        public string DocTypeId { get; set; }

        public string Code7 { get; set; }

        public string DateStart { get; set; }

        public string DateFinish { get; set; }

        public string PlanningMonth { get; set; }

        public string SignerEdrpou { get; set; }

        public string OrgEdrpou { get; set; }

        public string Text { get; set; }

        public string Xml { get; set; }

        public string InputMessage { get; set; }

        public string WorkKindInfoCode { get; set; }

        public string DepartureEsr { get; set; }

        public string ArrivalEsr { get; set; }

        public string Edrpou { get; set; }

        public string CN { get; set; }
        public string ViewName { get; set; }
    }
}
