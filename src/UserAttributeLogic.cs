/*
 * One ordered table holds every user attribute with its key, display name, section and assembly
 * flag. The static lookups are all derived from it: a key-to-name map per section, the
 * assembly-only map, the date keys picked out by their SM_DATE_ prefix, and an instance map from
 * key to display name. The yes/no list and UnixEpochTime fix how values are stored as integers,
 * and both the quick enquire form and the status import follow them. Every static lookup is built
 * once, when the class is first used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BIMReviewExport
{
    /// <summary>
    /// The Tekla user attributes that BIMReview works with: each key as named by the nodes of
    /// BrivoRixPropertySetForm's assembly and part trees, with its display name.
    /// </summary>
    public class UserAttributeLogic
    {
        /// <summary>
        /// Section names matched against Item3 when the per-section maps are built; an entry whose
        /// section is none of these four would appear in no section map.
        /// </summary>
        private const string PROGRESS = "Progress";
        private const string ASSEMBLY_CATEGORIES = "Assembly Categories";
        private const string PURCHASING = "Material & Purchasing Details";
        private const string DOCUMENT_MANAGEMENT = "Document Management";

        /// <summary>
        /// Key, display name, section, and true for the assembly tree; in the trees' order.
        /// </summary>
        private static readonly List<Tuple<string, string, string, bool>> AllAttributes = new List<Tuple<string, string, string, bool>>
        {
            Tuple.Create("SM_ASS_FAB_BY", "Fabricated By", PROGRESS, true),
            Tuple.Create("SM_ON_SITE", "On Site", PROGRESS, true),
            Tuple.Create("SM_ASS_INVOICED", "Invoiced", PROGRESS, true),
            Tuple.Create("SM_ASS_CURPRODPRO", "Current Production Process", PROGRESS, true),
            Tuple.Create("SM_ASS_ON_HOLD", "On Hold", PROGRESS, true),
            Tuple.Create("SM_DATE_RELEASED", "Date Released", PROGRESS, true),
            Tuple.Create("SM_DATE_FABRICATED", "Date Fabricated", PROGRESS, true),
            Tuple.Create("SM_DATE_PAINTED", "Date Painted", PROGRESS, true),
            Tuple.Create("SM_DATE_SHIPPED", "Date Shipped", PROGRESS, true),
            Tuple.Create("SM_DATE_DEL_TO_SITE", "Date Delivered to Site", PROGRESS, true),
            Tuple.Create("SM_DATE_COMPLETED", "Date Completed", PROGRESS, true),
            Tuple.Create("SM_DATE_ERECTED", "Date Erected", PROGRESS, true),
            Tuple.Create("SM_COBIE_CAT", "COBie Category", ASSEMBLY_CATEGORIES, true),
            Tuple.Create("SM_CE_MARK_CON_CL", "CE Marking Consequence Class", ASSEMBLY_CATEGORIES, true),
            Tuple.Create("SM_CE_MARK_EX_CL", "CE Marking EX Class", ASSEMBLY_CATEGORIES, true),
            Tuple.Create("SM_FAB_CEC_NUM", "Fabricator CE Certificate Number", ASSEMBLY_CATEGORIES, true),
            Tuple.Create("SM_ASS_CURRENT_LOC", "Current Location", PURCHASING, true),
            Tuple.Create("SM_ASS_VARIAION_ORDER", "Variation Order", PURCHASING, true),
            Tuple.Create("SM_ASS_BR_DWG_STAT", "BIMReview Drawing Status", DOCUMENT_MANAGEMENT, true),
            Tuple.Create("SM_PART_FAB_BY", "Fabricated By", PROGRESS, false),
            Tuple.Create("SM_PART_INVOICED", "Invoiced", PROGRESS, false),
            Tuple.Create("SM_PART_CURPRODPRO", "Current Production Process", PROGRESS, false),
            Tuple.Create("SM_PART_ON_HOLD", "On Hold", PROGRESS, false),
            Tuple.Create("SM_DATE_RECEIVED", "Date Received", PROGRESS, false),
            Tuple.Create("SM_DATE_CUT", "Date Cut", PROGRESS, false),
            Tuple.Create("SM_QS_CATEGORY", "QS Category", ASSEMBLY_CATEGORIES, false),
            Tuple.Create("SM_QS_UNIT", "QS Unit", ASSEMBLY_CATEGORIES, false),
            Tuple.Create("SM_PO_NUMBER", "Purchase Order Number", PURCHASING, false),
            Tuple.Create("SM_SUPPLIER_NAME", "Supplier Name", PURCHASING, false),
            Tuple.Create("SM_CUTTING_PLAN", "Cutting Plan", PURCHASING, false),
            Tuple.Create("SM_COVERED", "Covered", PURCHASING, false),
            Tuple.Create("SM_INV_STATUS", "Inventory Status", PURCHASING, false),
            Tuple.Create("SM_PART_CURRENT_LOC", "Current Location", PURCHASING, false),
            Tuple.Create("SM_HEAT_REF", "Heat Reference", PURCHASING, false),
            Tuple.Create("SM_CE_MARKED", "CE Marked Material", PURCHASING, false),
            Tuple.Create("SM_RECEIVED_INV", "Received into Inventory", PURCHASING, false),
            Tuple.Create("SM_COUNTRY_ORIGIN", "Country of Origin", PURCHASING, false),
            Tuple.Create("SM_INV_ST_NUMBER", "Inventory Serial Tracking Number", PURCHASING, false),
            Tuple.Create("SM_PART_VARIAION_ORDER", "Variation Order", PURCHASING, false),
            Tuple.Create("SM_PART_BR_DWG_STAT", "BIMReview Drawing Status", DOCUMENT_MANAGEMENT, false)
        };

        /// <summary>
        /// Static initialisers run in textual order, so AllAttributes must stay above these fields;
        /// moved below them, KeyNames would read a null list and type initialisation would fail.
        /// Each map keeps only the entries whose filter holds: ProgressAttributeKeys gets the 12
        /// assembly and 6 part Progress entries, 18 in all.
        /// </summary>
        public static readonly Dictionary<string, string> ProgressAttributeKeys = KeyNames(a => a.Item3 == PROGRESS);
        public static readonly Dictionary<string, string> AssemblyCategoriesAttributeKeys = KeyNames(a => a.Item3 == ASSEMBLY_CATEGORIES);
        public static readonly Dictionary<string, string> PurchasingAttributeKeys = KeyNames(a => a.Item3 == PURCHASING);
        public static readonly Dictionary<string, string> DocumentManagementAttributeKeys = KeyNames(a => a.Item3 == DOCUMENT_MANAGEMENT);
        /// <summary>
        /// Item4 is true for the assembly tree, so this map holds the 19 assembly entries; the 21
        /// part entries appear only in the section maps and UserAttributes.
        /// </summary>
        public static readonly Dictionary<string, string> AssemblyAttributeKeys = KeyNames(a => a.Item4);

        /// <summary>
        /// Dates are stored as seconds after UnixEpochTime.
        /// </summary>
        public static readonly List<string> DateUserAttributeKeys = AllAttributes
            .Select(a => a.Item1)
            .Where(key => key.StartsWith("SM_DATE_"))
            .ToList();

        /// <summary>
        /// Yes/no attributes are stored as integers: 0 for Yes, any other value for No.
        /// </summary>
        public static readonly List<string> BooleanUserAttributeKeys = new List<string>
        {
            "SM_ON_SITE",
            "SM_ASS_INVOICED",
            "SM_PART_INVOICED",
            "SM_ASS_ON_HOLD",
            "SM_PART_ON_HOLD",
            "SM_COVERED",
            "SM_CE_MARKED",
            "SM_RECEIVED_INV"
        };

        /// <summary>
        /// Dates are counted in whole seconds from this UTC instant. SetStatus stores a parsed UTC
        /// date as the difference truncated to int, and FormatValue adds the seconds back, so one
        /// day is stored as 86400.
        /// </summary>
        public static readonly DateTime UnixEpochTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Every key, to its display name.
        /// </summary>
        public Dictionary<string, Tuple<string>> UserAttributes { get; } =
            AllAttributes.ToDictionary(a => a.Item1, a => Tuple.Create(a.Item2));

        /// <summary>
        /// ToDictionary throws on a repeated key, so each key in AllAttributes must be unique; the
        /// same holds for UserAttributes, which takes every entry. Display names may repeat, as
        /// Fabricated By does across the two trees, because here they are only values.
        /// </summary>
        private static Dictionary<string, string> KeyNames(Func<Tuple<string, string, string, bool>, bool> filter)
        {
            return AllAttributes.Where(filter).ToDictionary(a => a.Item1, a => a.Item2);
        }
    }
}
