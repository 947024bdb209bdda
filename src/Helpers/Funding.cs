/*
 * Works out what a call sheet costs, and supports this with estimates, job balances, facility
 * rates and tax lookups. GetCallSheetCost starts from a base price: a contract price, a
 * procedure's standard price, or its standard time times the lab rate. It then adds labor, a
 * subcontractor fee and an ISO cert fee, takes off the customer discount (facility nRate2), and
 * adds an expedite fee (nRate3), parts and the administrative adjustment. When asked, it also
 * appends one InvoiceItemDetail per charge to a list the caller owns. The per-job methods group
 * labor and part rows by job number in add-time order. Rates and switches come from SystemDefault
 * settings read on each call, so changing a setting takes effect on the next calculation.
 */
namespace bravator.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using bravator.Models;

    public class Funding
    {
        /// <summary>
        /// Records which base pricing path was taken. Only ContractPrice changes later behavior: it
        /// turns off the customer discount in GetCallSheetCost.
        /// </summary>
        private enum CostType { NA, LevelOfEffort, ContractPrice, StandardPrice, StandardTime };

        #region Public Methods

        /// <summary>
        /// Reports whether the "Funding" system default is switched on. Nothing in this class
        /// checks it before calculating.
        /// </summary>
        public static bool IsActive ()
        {
            return SystemDefault.IsActive ("Funding");
        }

        /// <summary>
        /// True only when the call sheet has a job number whose lLevelOfEffort is nonzero. A null
        /// flag counts as zero, and a call sheet with no job number gives false.
        /// </summary>
        public static bool IsLevelOfEffortCallSheet (System.Guid nCallSheetUID)
        {
            CallSheet callSheet = CallSheet.Retrieve (nCallSheetUID);
            if (callSheet.nJobNumberUID != null) {
                JobNumber jn = JobNumber.Retrieve ((System.Guid)callSheet.nJobNumberUID);
                return ((jn.lLevelOfEffort ?? 0) != 0);
            }

            return false;
        }

        /// <summary>
        /// Convenience overload that collects any detail rows into a throwaway list, so only the
        /// total comes back. Use the ref overload to keep the invoice lines.
        /// </summary>
        public static double GetCallSheetCost (System.Guid nCallSheetUID, bool createDetails = false, string subContDescription = "", int? quantity = null)
        {
            List<InvoiceItemDetail> details = new List<InvoiceItemDetail> ();
            return (GetCallSheetCost (nCallSheetUID, ref details, createDetails, subContDescription, quantity));
        }

        /// <summary>
        /// Detail rows are appended only when createDetails is true and details is not null. The
        /// list is never cleared, so rows add to whatever the caller already put in it.
        /// </summary>
        public static double GetCallSheetCost (System.Guid nCallSheetUID, ref List<InvoiceItemDetail> details, bool createDetails = false, string subContDescription = "", int? quantity = null)
        {
            using (CymeToDataContext dc = new CymeToDataContext ()) {
                double cost = 0;
                double subContCost = 0;
                double isoFee = 0;
                double standardCost = 0;
                double laborCost = 0;
                double partsCost = 0;
                Guid? contractPricingUID = null;

                CostType CType = CostType.NA;

                CallSheet cs = CallSheet.Retrieve (nCallSheetUID);

                // An unknown call sheet costs zero and adds no detail rows.
                if (cs == null)
                    return 0;

                TypeProcedureDefault tpd = null;
                // An explicit quantity overrides the call sheet's own. If both are null, the
                // quantity is 1.
                if (quantity == null)
                    quantity = cs.nQuantity ?? 1;

                // Level-of-effort call sheets skip the procedure default, so tpd stays null and no
                // standard price or standard time is charged. A contract price can still apply,
                // because GetContractPrice reads cs.nTypeProcedureDefaultUID directly and then
                // overwrites CType.
                if (IsLevelOfEffortCallSheet (nCallSheetUID)) {
                    CType = CostType.LevelOfEffort;
                } else {
                    if (cs.nTypeProcedureDefaultUID != null)
                        tpd = TypeProcedureDefault.Retrieve ((Guid)cs.nTypeProcedureDefaultUID);
                }

                Facility f = Facility.Retrieve (cs.nFacilityUID);
                Facility wf = cs.nWorkingFacilityUID == null ? null : Facility.Retrieve ((System.Guid)cs.nWorkingFacilityUID);

                // wfr3 is the working facility's expedite fee. It is used only when the main
                // facility's nRate3 is not positive.
                decimal wfr3 = wf == null ? 0 : wf.nRate3 ?? 0;
                decimal fr3 = f.nRate3 ?? 0;
                decimal fr2 = f.nRate2 ?? 0;

                // The price date is the call sheet's open date, or now if there is none. On a
                // match, GetContractPrice writes the unit price into cost. It throws when several
                // generic rows match and none is specific to the working facility.
                bool contractPrice = Funding.GetContractPrice (cs.nTypeProcedureDefaultUID, cs.nFacilityUID, cs.nWorkingFacilityUID, cs.tOpenDate != null ? (DateTime)cs.tOpenDate : DateTime.Now, ref cost, ref contractPricingUID);
                if (contractPrice) {
                    CType = CostType.ContractPrice;
                    // A contract price is per unit. For example, 50 × quantity 3 = 150. The detail
                    // row carries 0 as nCost and the whole 150 as its extended amount.
                    cost = cost * (quantity ?? 1);

                    if (createDetails && details != null) {
                        InvoiceItemDetail invItem = new InvoiceItemDetail () {
                            nCallSheetUID = nCallSheetUID,
                            nCost = 0,
                            nExtendedAmount = (decimal)cost,
                            nQuantity = (decimal)quantity,
                            cDescription = "Contract price",
                            cTransActionType = "Contract price"
                        };
                        details.Add (invItem);
                    }
                } else {
                    // The lab rate is the facility's nRate1 if positive, otherwise the working
                    // facility's nRate1, otherwise 0. It is used only by the standard-time branch.
                    double labRate = Funding.GetCallSheetRate (nCallSheetUID, cs.nFacilityUID, cs.nWorkingFacilityUID);

                    if (tpd != null) {
                        // A positive standard price takes precedence. Any other value falls
                        // through to standard time.
                        if (tpd.nStandardPrice > 0) {
                            // use standard price
                            CType = CostType.StandardPrice;
                            cost = (double)tpd.nStandardPrice;
                            // quantity is never null here, because it was defaulted above.
                            cost = cost * (int)quantity;
                            if (createDetails && details != null && cost != 0) {
                                InvoiceItemDetail invItem = new InvoiceItemDetail () {
                                    nCallSheetUID = nCallSheetUID,
                                    nCost = (decimal)tpd.nStandardPrice,
                                    nQuantity = (decimal)quantity,
                                    nExtendedAmount = (decimal)cost,
                                    cDescription = "Standard price",
                                    cTransActionType = "Standard price"
                                };
                                details.Add (invItem);
                            }
                        } else {
                            // Standard Time 
                            CType = CostType.StandardTime;
                            // Standard hours × lab rate × quantity. For example, 1.5 h × 80 × 2 =
                            // 240. The detail row stores the rate and the hours (not multiplied by
                            // quantity), with 240 as the extended amount. Zero-cost results add no
                            // row.
                            cost = (double)(tpd.nStandardTime ?? 0) * labRate;
                            cost = cost * (int)quantity;
                            if (createDetails && details != null && cost != 0) {
                                InvoiceItemDetail invItem = new InvoiceItemDetail () {
                                    nCallSheetUID = nCallSheetUID,
                                    nCost = (decimal)labRate,
                                    nQuantity = (decimal)(tpd.nStandardTime ?? 0),
                                    nExtendedAmount = (decimal)cost,
                                    cDescription = "Standard hours price",
                                    cTransActionType = "Standard hours price"
                                };
                                details.Add (invItem);
                            }
                        }
                    }
                }

                // Get Labor costs
                List<Labor> labor = dc.Labor.Where (l => (l.nCallSheetUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nCallSheetUID && l.lActive != 0 && l.lDeleted == 0).ToList ();
                // Labor rows count only if they are active, not deleted and tied to this call
                // sheet. A null call sheet UID is mapped to GuidNewRecord so it cannot match. The
                // total sums nCost, while the detail row uses GetCost(), and rows whose GetCost()
                // is zero get no detail line.
                foreach (Labor l in labor) {
                    laborCost += (double)(l.nCost ?? 0);

                    if (createDetails && details != null) {
                        Guid categoryUID = l.nCategoryUID ?? GuidHelper.KnownGuids.GuidNewRecord;
                        Category category = Category.Retrieve (categoryUID);
                        // A missing category or description leaves the line labelled plain "Labor"
                        // instead of "'<category>' Labor".
                        string category_description = (category == null ? "" : category.cDescription) ?? "";

                        if (l.GetCost () != 0) {
                            string Description = string.Empty;
                            if (!string.IsNullOrEmpty (category_description))
                                Description = "'" + category_description + "' Labor";
                            else
                                Description = "Labor";

                            InvoiceItemDetail invItem = new InvoiceItemDetail () {
                                nCallSheetUID = nCallSheetUID,
                                nCost = (decimal)l.nRate,
                                nQuantity = (decimal)l.nDuration,
                                nExtendedAmount = l.GetCost (),
                                cDescription = Description,
                                cTransActionType = "Labor"
                            };
                            details.Add (invItem);
                        }
                    }
                }

                subContCost = (double)(cs.nSubContCost ?? 0);
                if (createDetails && details != null) {
                    if (subContCost != 0) {
                        InvoiceItemDetail invItem = new InvoiceItemDetail () {
                            nCallSheetUID = nCallSheetUID,
                            nCost = (decimal)subContCost,
                            nQuantity = 1,
                            nExtendedAmount = (decimal)subContCost,
                            cDescription = "Subcontractor fee",
                            cTransActionType = "Subcontractor fee"
                        };
                        details.Add (invItem);
                    }
                }
                // The ISO fee applies only when lISOCert is set and a procedure default exists. It
                // is computed on labor plus base cost, then added to cost, so the discount below
                // also reduces it. Unlike other charges, its detail row is added even when the fee
                // is zero.
                if ((cs.lISOCert ?? 0) != 0 && cs.nTypeProcedureDefaultUID != null) {
                    isoFee = GetISOCertFee ((Guid)cs.nTypeProcedureDefaultUID, (double)(laborCost + cost));
                    if (isoFee != 0)
                        cost += isoFee;

                    if (createDetails && details != null) {
                        InvoiceItemDetail invItem = new InvoiceItemDetail () {
                            nCallSheetUID = nCallSheetUID,
                            nCost = (decimal)isoFee,
                            nQuantity = 1,
                            nExtendedAmount = (decimal)isoFee,
                            cDescription = "ISO Cert fee",
                            cTransActionType = "ISO Cert fee"
                        };
                        details.Add (invItem);
                    }
                    // Reset so the local never carries the fee past this block; the amount lives
                    // on inside cost.
                    isoFee = 0;
                }
                // Contract-priced call sheets get no customer discount. Otherwise nRate2 is a
                // percent. With cost 200, labor 100 and nRate2 10, the discount is 30. If "Billing
                // - Do not discount labor" holds any non-empty value, labor leaves the base and
                // the discount is 20.
                if (CType != CostType.ContractPrice) {

                    string DoNotDiscountLabor = SystemDefault.GetValue ("Billing - Do not discount labor", "");
                    if (DoNotDiscountLabor != "") {
                        standardCost = (cost) * (double)(f.nRate2 ?? 0) * .01;
                    } else {
                        standardCost = (cost + laborCost) * (double)(f.nRate2 ?? 0) * .01;
                    }

                    if (standardCost != 0) {
                        // Rounding to cents before subtracting keeps the total equal to the sum of
                        // the detail rows.
                        standardCost = Math.Round (standardCost, 2); // if this is calculated wrong the adjustment will be wrong
                        laborCost -= standardCost;
                        if (createDetails && details != null) {
                            if (standardCost != 0) {
                                InvoiceItemDetail invItem = new InvoiceItemDetail () {
                                    nCallSheetUID = nCallSheetUID,
                                    nCost = (decimal)(standardCost * -1),
                                    nQuantity = 1,
                                    nExtendedAmount = (decimal)(standardCost * -1),
                                    cDescription = "Customer discount",
                                    cTransActionType = "Customer discount"
                                };
                                details.Add (invItem);
                            }
                        }
                    }
                }
                standardCost = 0;
                // From here on, cost is the running total: discounted labor plus subcontractor fee
                // plus base price (including any ISO fee).
                cost = laborCost + (double)subContCost + cost;
                // The expedite fee is a flat amount, not scaled by quantity. It is the facility's
                // nRate3 when positive, otherwise the working facility's nRate3.
                if ((cs.lExpedite ?? 0) != 0) {
                    if (fr3 > 0)
                        standardCost = (double)fr3;
                    else
                        standardCost = (double)wfr3;
                    if (standardCost != 0) {
                        cost += standardCost;
                        if (createDetails && details != null) {
                            InvoiceItemDetail invItem = new InvoiceItemDetail () {
                                nCallSheetUID = nCallSheetUID,
                                nCost = (decimal)standardCost,
                                nQuantity = 1,
                                nExtendedAmount = (decimal)standardCost,
                                cDescription = "Expedite fee",
                                cTransActionType = "Expedite fee"
                            };
                            details.Add (invItem);
                        }
                        standardCost = 0;
                    }
                }

                // Parts are fetched without admin cost, so the administrative adjustment below is
                // applied once to the whole total. The same details list is passed on, so part
                // lines land in it too.
                partsCost = GetCallSheetPartsCost (nCallSheetUID, ref details, false, createDetails);
                cost = cost + (double)partsCost;

                // The fee is the rounded adjusted total minus the total. With cost 1000 and a
                // setting of 0.05, that is 1050 − 1000 = 50. The rounding leaves the final total
                // in whole cents.
                double adminCost = Math.Round (Funding.AddAdministrativeCost (cost), 2) - cost;
                cost = cost + (double)adminCost;

                if (adminCost != 0) {
                    if (createDetails && details != null) {
                        InvoiceItemDetail invItem = new InvoiceItemDetail () {
                            nCallSheetUID = nCallSheetUID,
                            nCost = (decimal)adminCost,
                            nQuantity = 1,
                            nExtendedAmount = (decimal)adminCost,
                            cDescription = "Administrative fee",
                            cTransActionType = "Administrative fee"
                        };
                        details.Add (invItem);
                    }
                }

                return cost;
            }
        }


        /// <summary>
        /// Returns each job's labor total for the call sheet, keyed by job number, with Guid.Empty
        /// for rows with no job. When justLabor is false, each row is discounted (unless a contract
        /// price applies or discounting labor is off) and then given the admin adjustment. There is
        /// no cent rounding, unlike GetCallSheetCost.
        /// </summary>
        public static Dictionary<Guid, double> GetCallSheetJobLaborCosts (Guid nCallSheetUID, bool justLabor = false)
        {
            using (CymeToDataContext dc = new CymeToDataContext ()) {
                Dictionary<Guid, double> costs = new Dictionary<Guid, double> ();
                double laborCost = 0.0;
                double cost = 0.0;
                Guid? contractPricingUID = new Guid ("00000000-0000-0000-0000-000000000000");
                Guid lastJob = Guid.Empty;

                CallSheet cs = CallSheet.Retrieve (nCallSheetUID);
                Facility f = Facility.Retrieve (cs.nFacilityUID);
                decimal rate = f.nRate2 ?? 0;



                // Only the true/false result is used here, to decide whether discounting is
                // allowed.
                bool contractPrice = Funding.GetContractPrice (cs.nTypeProcedureDefaultUID, cs.nFacilityUID, cs.nWorkingFacilityUID, cs.tOpenDate != null ? (DateTime)cs.tOpenDate : DateTime.Now, ref cost, ref contractPricingUID);
                string DoNotDiscountLabor = SystemDefault.GetValue ("Billing - Do not discount labor", "");
                // Ordering by add time makes the running totals below build up in a repeatable
                // order.
                List<Labor> l = dc.Labor.Where (l1 => (l1.nCallSheetUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nCallSheetUID && l1.lActive != 0 && l1.lDeleted == 0).OrderBy (l2 => l2.tAddTime).ToList ();
                foreach (Labor labr in l) {
                    double calculatedCost;

                    // A job change switches the running total. If a job's rows reappear after
                    // another job's rows, the new run continues from that job's stored value.
                    if (!lastJob.Equals (labr.nJobNumberUID ?? Guid.Empty)) {
                        lastJob = labr.nJobNumberUID ?? Guid.Empty;
                        laborCost = costs.ContainsKey (lastJob) ? costs[lastJob] : 0.0;
                    }

                    calculatedCost = (double)(labr.nCost ?? 0);
                    if (!justLabor) {
                        if (!contractPrice) {
                            if (DoNotDiscountLabor == "") {
                                // The discount is per row. For example, 100 at nRate2 10 becomes
                                // 90, and then 94.5 after an admin setting of 0.05.
                                calculatedCost -= calculatedCost * (double)rate * .01;
                            }
                        }
                        calculatedCost = Funding.AddAdministrativeCost (calculatedCost);
                    }

                    laborCost += calculatedCost;

                    // The running total is written back after every row, so each key ends holding
                    // the full sum for its job.
                    if (costs.ContainsKey (lastJob))
                        costs[lastJob] = laborCost;
                    else
                        costs.Add (lastJob, laborCost);
                }

                return costs;
            }
        }


        /// <summary>
        /// Sums part costs per job number in add-time order, the same way as the labor version.
        /// Parts with no job go under Guid.Empty.
        /// </summary>
        public static Dictionary<Guid, double> GetCallSheetJobPartCosts (Guid nCallSheetUID, bool justPartCost = false)
        {
            // Each link costs nQuantity × nCost, for example 3 × 12.50 = 37.50. When justPartCost
            // is false, the admin adjustment is applied to each link before it is added.
            using (CymeToDataContext dc = new CymeToDataContext ()) {
                Dictionary<Guid, double> costs = new Dictionary<Guid, double> ();
                double cost = 0.0;
                Guid lastJob = Guid.Empty;

                CallSheet cs = CallSheet.Retrieve (nCallSheetUID);

                List<CallSheetPartsLink> csplinks = dc.CallSheetPartsLink.Where (cpl => cpl.nCallSheetUID == nCallSheetUID && cpl.lActive != 0 && cpl.lDeleted == 0).OrderBy (cpl => cpl.tAddTime).ToList ();
                foreach (CallSheetPartsLink link in csplinks) {
                    if (!lastJob.Equals (link.nJobNumberUID ?? Guid.Empty)) {
                        lastJob = link.nJobNumberUID ?? Guid.Empty;
                        cost = costs.ContainsKey (lastJob) ? costs[lastJob] : 0.0;
                    }

                    double partCost = (double)((decimal)link.nQuantity * link.nCost);
                    if (!justPartCost)
                        partCost = Funding.AddAdministrativeCost (partCost);
                    cost += partCost;
                    if (costs.ContainsKey (lastJob))
                        costs[lastJob] = cost;
                    else
                        costs.Add (lastJob, cost);
                }
                return costs;
            }
        }

        /// <summary>
        /// Convenience overload that discards the detail rows and returns only the total.
        /// </summary>
        public static double GetCallSheetPartsCost (System.Guid nCallSheetUID, bool addAdminCosts = false, bool createDetails = false)
        {
            List<InvoiceItemDetail> details = new List<InvoiceItemDetail> ();
            return (GetCallSheetPartsCost (nCallSheetUID, ref details, addAdminCosts, createDetails));
        }

        /// <summary>
        /// Sums nQuantity × nCost over the call sheet's active, undeleted part links in no set
        /// order. When requested, it appends one "Part" detail row per link. The admin adjustment
        /// is applied once, to the total, and only when addAdminCosts is set.
        /// </summary>
        public static double GetCallSheetPartsCost (System.Guid nCallSheetUID, ref List<InvoiceItemDetail> details, bool addAdminCosts = false, bool createDetails = false)
        {
            using (CymeToDataContext dc = new CymeToDataContext ()) {
                double cost = 0.0;

                CallSheet cs = CallSheet.Retrieve (nCallSheetUID);

                List<CallSheetPartsLink> csplinks = dc.CallSheetPartsLink.Where (cpl => cpl.nCallSheetUID == nCallSheetUID && cpl.lActive != 0 && cpl.lDeleted == 0).ToList ();
                foreach (CallSheetPartsLink link in csplinks) {
                    cost += (double)((decimal)link.nQuantity * link.nCost);

                    if (details != null && createDetails) {
                        InvoiceItemDetail invItem = new InvoiceItemDetail () {
                            nCallSheetUID = nCallSheetUID,
                            nCallSheetPartLinkUID = link.nCallSheetPartLinkUID,
                            nCost = link.nCost,
                            nQuantity = (decimal)link.nQuantity,
                            nExtendedAmount = (decimal)link.nQuantity * link.nCost,
                            cDescription = "Part cost",
                            cTransActionType = "Part"
                        };
                        details.Add (invItem);
                    }
                }
            
                if (addAdminCosts)
                    cost = Funding.AddAdministrativeCost (cost);
                return (cost);
            }
        }

        /// <summary>
        /// "Administrative Cost Adjustment" is a fraction, not a percent: "0.05" turns 200 into
        /// 210. An unparsable value makes TryParse yield 0, which leaves the value unchanged.
        /// </summary>
        public static double AddAdministrativeCost (double value)
        {
            string adminCost = SystemDefault.GetValue ("Administrative Cost Adjustment", "0");

            double admin;
            Double.TryParse (adminCost, out admin);

            return (value + (value * (admin)));
        }

        public static double UpdateFundsAmount (System.Guid nJobNumberUID, string field, double laborCost)
        {
            return (laborCost);
        }

        /// <summary>
        /// Explicit facility arguments override the call sheet's values. With no call sheet UID, a
        /// blank CallSheet supplies nothing. The facility's positive nRate1 wins, then the working
        /// facility's nRate1, and otherwise 0.
        /// </summary>
        public static double GetCallSheetRate (Guid? nCallSheetUID = null, Guid? nFacilityUID = null, Guid? nWorkingFacilityUID = null)
        {
            CallSheet cs = new CallSheet ();
            if (nCallSheetUID != null)
                cs = CallSheet.Retrieve ((System.Guid)nCallSheetUID);

            if (nWorkingFacilityUID == null)
                nWorkingFacilityUID = cs.nWorkingFacilityUID;

            if (nFacilityUID == null)
                nFacilityUID = cs.nFacilityUID;

            Facility f = Facility.Retrieve ((Guid)nFacilityUID);
            if ((f.nRate1 != null) && (f.nRate1 > 0))
                return ((double)f.nRate1);

            if (nWorkingFacilityUID == null)
                return 0;

            Facility wf = Facility.Retrieve ((System.Guid)nWorkingFacilityUID);

            return ((double)(wf.nRate1 ?? 0));
        }

        /// <summary>
        /// Estimates one unit of a procedure. The procedure default comes from an explicit UID or
        /// from spl_GetDefaultProcedure by type and service, and no match returns 0. allocatedParts
        /// is only reset to 0. nPricingUID changes only when a contract price matches.
        /// </summary>
        public static double GetEstimate (System.Guid nTypeUID, System.Guid nFacilityUID, System.Guid nWorkingFacilityUID, string service, double labRate, ref double allocated, ref double allocatedParts, System.DateTime estimateDate, ref System.Guid? nPricingUID, bool addAdminCosts = false, Guid? nTypeProcedureDefaultUID = null, bool isoCert = false)
        {
            allocated = 0;
            allocatedParts = 0;

            TypeProcedureDefault td = null;
            using (CymeToDataContext dc = new CymeToDataContext ()) {
                if (GuidHelper.GuidHandler.IsExistingRecord (nTypeProcedureDefaultUID)) {
                    td = TypeProcedureDefault.Retrieve ((Guid)nTypeProcedureDefaultUID, dc);
                } else {
                    // get by nTypeUID and service
                    spl_GetDefaultProcedureResult test = dc.spl_GetDefaultProcedure (nTypeUID, service, null).FirstOrDefault ();
                    if (test != null) {
                        td = TypeProcedureDefault.Retrieve (test.nTypeProcedureDefaultUID, dc);
                    }
                }
                if (td == null) {
                    return 0;
                }

                // A contract price is taken as a single unit, with no quantity applied. Otherwise
                // the procedure's positive standard price is used, else labRate × standard time.
                if (Funding.GetContractPrice (td.nTypeProcedureDefaultUID, nFacilityUID, nWorkingFacilityUID, estimateDate, ref allocated, ref nPricingUID) == false) {
                    if (td.nStandardPrice > 0)
                        allocated = (double)td.nStandardPrice;
                    else
                        allocated = labRate * (double)(td.nStandardTime ?? 0);
                }

                if (isoCert) {
                    allocated = allocated + Funding.GetISOCertFee (td.nTypeProcedureDefaultUID, allocated);
                }

                // The discount comes straight from the active, undeleted facility row. A missing
                // facility or null nRate2 means no discount. Unlike GetCallSheetCost, the discount
                // here also applies to contract prices, for example 200 at 10 becomes 180.
                decimal? discount = dc.Facilities.Where (fc => fc.nFacilityUID == nFacilityUID && fc.lDeleted == 0 && fc.lActive != 0).Select (fc => fc.nRate2).FirstOrDefault ();
                if ((discount ?? 0) != 0) {
                    allocated = allocated - (((double)discount * .01) * allocated);
                }
            }

            if (addAdminCosts) {
                allocated = AddAdministrativeCost (allocated);
            }

            return allocated;
        }

        /// <summary>
        /// Maps a null decimal to defaultValue, so missing amounts take part in arithmetic as 0.
        /// </summary>
        private static double ValueOrDefault (decimal? value, double defaultValue = 0.0)
        {
            if (value.HasValue)
                return (double)(value.Value);
            else
                return (defaultValue);
        }

        /// <summary>
        /// Balance is amount minus allocated minus used, with null fields counted as 0. For
        /// example, 1000 − 300 − 250 = 450. The result can go negative, and an unknown job gives 0.
        /// </summary>
        public static double GetBalance (System.Guid nJobNumberUID)
        {
            JobNumber jobNumber = JobNumber.Retrieve (nJobNumberUID);
          
            if (jobNumber == null) return 0;
            return ValueOrDefault (jobNumber.nAmount) -
                ValueOrDefault (jobNumber.nAllocateAmount) -
                ValueOrDefault (jobNumber.nUsedAmount);
        }

        public JobNumber GetJobNumber (System.Guid nAssetUID)
        {
            return null;
        }

        public double ValidJobNumber (System.Guid nJobUID, System.Guid nCustomerUID, System.Guid nWorkingFacilityUID, bool includeOverhead = true)
        {
            return 0.0;
        }

        /// <summary>
        /// Parses the "VAT" setting as a float and returns it as stored. An unparsable value gives
        /// 0.
        /// </summary>
        public static float GetVATRate ()
        {
            string rateValue = SystemDefault.GetValue ("VAT", "0");
            float rate;
            float.TryParse (rateValue, out rate);

            return rate;
        }

        /// <summary>
        /// The member names match Facility's rate fields, which GetFacilityRate reads one-to-one.
        /// </summary>
        public enum FacilityRate { nRate1, nRate2, nRate3, };

        /// <summary>
        /// The empty GUID and GuidNewRecord return 0 without a lookup. A missing facility or a null
        /// rate also gives 0.
        /// </summary>
        public static double GetFacilityRate (Guid nFacilityUID, FacilityRate nRate = Funding.FacilityRate.nRate1)
        {
            double dblRate = 0.0d;
            if (nFacilityUID == new Guid () || nFacilityUID == GuidHelper.KnownGuids.GuidNewRecord)
                return (dblRate);

            Facility f = Facility.Retrieve (nFacilityUID);

            if (f == null)
                return (dblRate);

            switch (nRate) {
                case FacilityRate.nRate1:
                    return ((double)(f.nRate1 ?? 0));
                case FacilityRate.nRate2:
                    return ((double)(f.nRate2 ?? 0));
                case FacilityRate.nRate3:
                    return ((double)(f.nRate3 ?? 0));
            }

            // Reached only when nRate is a value outside the three named members.
            return dblRate;
        }

        public double GetCallSheetAvailableAllocatedParts (System.Guid nCallSheetUID, double nAllocatedParts, bool addAdminCosts = false)
        {
            return (0);
        }

        /// <summary>
        /// Matching rows have the same facility and procedure, a working facility that is either
        /// equal or null (a generic row), an effective date on or before priceDate, and an expiry
        /// later than one day before priceDate. With no match, it returns false and leaves nPricing
        /// and nPricingUID as they were.
        /// </summary>
        public static bool GetContractPrice (Guid? nTypeProcedureDefaultUID, Guid nFacilityUID, Guid? nWorkingFacilityUID, DateTime priceDate, ref double nPricing, ref Guid? nPricingUID)
        {
            bool retVal = false;

            if (nTypeProcedureDefaultUID == null)
                return (false);

            using (CymeToDataContext dc = new CymeToDataContext ()) {
                Pricing pr = new Pricing ();

                List<Pricing> list = dc.Pricing.Where (pr1 =>
                    pr1.nFacilityUID == nFacilityUID &&
                    pr1.nTypeProcedureDefaultUID == (nTypeProcedureDefaultUID ?? GuidHelper.KnownGuids.GuidNewRecord) &&
                    ((pr1.nWorkingFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) == (nWorkingFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) || pr1.nWorkingFacilityUID == null) &&
                    pr1.tEffectiveDate <= priceDate && pr1.tExpireDate > priceDate.AddDays (-1) &&
                    pr1.lDeleted == 0 && pr1.lActive != 0).ToList ();

                if (list.Count == 0) {
                    return (retVal);
                } else if (list.Count > 1) {
                    // When several rows match, the first one specific to the working facility
                    // wins, in unspecified list order. If only generic rows match, the call throws
                    // instead of picking one.
                    Pricing prc = list.Where (w => (w.nWorkingFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) == (nWorkingFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord)).FirstOrDefault ();
                    if (prc == null)
                        throw MTLogger.LogAndThrow (L.__ ("THERE_ARE_MULTIPLE_CONTRACT_PRICING_RECORDS_UNABLE_TO_DETERMINE_WHICH_APPLIES"));
                    pr = prc;
                    nPricing = (double)pr.nPrice;
                    retVal = true;
                } else if (list.Count == 1) {
                    pr = list.FirstOrDefault ();
                    nPricing = (double)pr.nPrice;
                    retVal = true;
                }
                // pr was assigned in whichever non-empty branch ran, so this is the matched row's
                // UID.
                nPricingUID = pr.nPricingUID;
            }

            return (retVal);
        }

        public void AddInvoiceDetail (System.Guid nCallSheetUID, System.Guid nCallSheetPartLinkUID, double nCost, double nQuantity, double nExtendedAmount, string cDescription, string cTransActionType)
        {
        }

        /// <summary>
        /// Returns true only for an existing facility whose lNoTax is zero or null, and writes its
        /// nTaxRate (null becomes 0). Otherwise the rate is left as it was, so the caller can try
        /// the next facility.
        /// </summary>
        private static bool getFacilityTaxRate (Guid? nFacilityUID, ref double dblTaxRate)
        {
            if (nFacilityUID == null) {
                return (false);
            }

            Facility f = Facility.Retrieve ((Guid)nFacilityUID);
          
            if (f == null) {
                return (false);
            }
            if ((f.lNoTax ?? 0) == 0) {
                dblTaxRate = (double)(f.nTaxRate ?? 0);
                return (true);
            }

            return false;
        }

        public static bool GetTaxRate (ref double dblTaxRate, Guid? nServiceFacilityUID = null, Guid? billToUID = null, Guid? shipToUID = null)
        {


            using (CymeToDataContext dc = new CymeToDataContext ()) {
                // The first taxable facility wins, in the order ship-to, bill-to, then service
                // facility. If none qualifies, the method returns false and dblTaxRate keeps the
                // caller's value.
                if ((getFacilityTaxRate (shipToUID, ref dblTaxRate)) ||
                    (getFacilityTaxRate (shipToUID, ref dblTaxRate)) ||
                    (getFacilityTaxRate (billToUID, ref dblTaxRate)) ||
                    (getFacilityTaxRate (nServiceFacilityUID, ref dblTaxRate))) {
                    return (true);
                }

                return (false);
            }
        }

        /// <summary>
        /// If "Cert - Detailed Fee" is empty, the fee is the procedure's flat nISOCertFee. A value
        /// containing "%" is a percent of currentCharges, raised to the minimum setting when that
        /// parses. For example, "5%" of 400 is 20, lifted to 25 by a minimum of 25. Any other value
        /// is a flat fee, and an unparsable one gives 0.
        /// </summary>
        public static double GetISOCertFee (Guid nTypeProcedureDefaultUID, double currentCharges)
        {
            double ISOFee = 0;
            string value = SystemDefault.GetValue ("Cert - Detailed Fee", "");
            if (value == "") {
                TypeProcedureDefault pd = TypeProcedureDefault.Retrieve (nTypeProcedureDefaultUID);
                ISOFee = (double)pd.nISOCertFee;
            } else {
                double amount;
                Double.TryParse (value.Replace ("%", ""), out amount);
                if (value.Contains ("%")) {
                    ISOFee = currentCharges * (amount / 100);
                    string ISOMinimum = SystemDefault.GetValue ("Cert - Detailed Fee Minimum", "");
                    if (ISOMinimum != "") {
                        double dblISOMinimum;
                        if (Double.TryParse (ISOMinimum, out dblISOMinimum)) {
                            ISOFee = Math.Max (ISOFee, dblISOMinimum);
                        }
                    }
                } else {
                    ISOFee = amount;
                }
            }
            return ISOFee;
        }
        #endregion Public Methods
    }
}
