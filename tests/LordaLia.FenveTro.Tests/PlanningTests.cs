/*
 * Checks the planning calendars' computed totals, the XML each one logs, and how VPEO data and the
 * plan filter classes write their values. Totals are summed per day across all plans into
 * TotalDays and per plan into Total, with owner types split into Uz and Own columns. The flag test
 * finds every bool property by reflection, so it covers new flags without edits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace LordaLia.FenveTro.Tests
{
    public class PlanningTests
    {
        static PlanDay Day(string day, params DayInfo[] info) => new PlanDay { Day = day, DayInfo = info.ToList() };

        [Fact]
        public void PlanningCalendar_TotalsDaysAcrossPlans()
        {
            // A calendar with no plans has a null TotalDays rather than an empty total.
            var calendar = new PlanningCalendar("03.2024");
            Assert.Null(calendar.TotalDays);

            calendar.Plans.Add(new ClientRoutePlan
            {
                LoadEsr = "320006",
                Days = new List<PlanDay>
                {
                    Day("01", new DayInfo { Prefix = "M", WagonOwnerType = "1", WagCount = "3", WagCountDop = "2", RouteCount = "1" }),
                    Day("02", new DayInfo { Prefix = "R", WagonOwnerType = "0", WagCount = "4", RouteCount = "2" }),
                },
            });
            calendar.Plans.Add(new ClientRoutePlan
            {
                LoadEsr = "350002",
                Days = new List<PlanDay> { Day("01", new DayInfo { WagonOwnerType = "0", WagCount = "1", RTTCount = "1" }), Day("02", new DayInfo()) },
            });

            // Day 01 traced: owner type "1" goes to the Uz columns with WagCountAll 3 + 2 = 5, and
            // owner type "0" goes to Own with 1. WagCount totals 5 + 1 = 6, and columns with
            // nothing to add stay null.
            var first = calendar.TotalDays.Days[0];
            Assert.Equal("01", first.Day);
            var total = first.DayInfo.Single();
            Assert.Equal(new[] { "1", null, "5", null, "1", "1", "1", "1", "6" }, new[] { total.UzRouteCount, total.UzRTTCount, total.UzWagCountAll,
                total.OwnRouteCount, total.OwnRTTCount, total.OwnWagCountAll, total.RouteCount, total.RTTCount, total.WagCount });
            // On day 02, plan two's empty entry adds nothing, so only the own-wagon route 2 and
            // count 4 show.
            total = calendar.TotalDays.Days[1].DayInfo.Single();
            Assert.Equal(new[] { null, "2", "4", "2", "4" }, new[] { total.UzWagCountAll, total.OwnRouteCount, total.OwnWagCountAll, total.RouteCount, total.WagCount });

            // A plan's own Total writes "" instead of null for empty columns. Plan one sums to 1 +
            // 2 = 3 routes and 5 + 4 = 9 wagons.
            var planTotal = calendar.Plans[0].Total.DayInfo.Single();
            Assert.Equal(new[] { "1", "", "5", "2", "4", "3", "", "9" }, new[] { planTotal.UzRouteCount, planTotal.UzRTTCount, planTotal.UzWagCountAll,
                planTotal.OwnRouteCount, planTotal.OwnWagCountAll, planTotal.RouteCount, planTotal.RTTCount, planTotal.WagCount });
            Assert.Equal("1", calendar.Plans[1].Total.DayInfo.Single().RTTCount);
            // A plan whose only entry has a count but no LoadEsr and no WagonOwnerType gets a null
            // Total, not a zero one.
            Assert.Null(new ClientRoutePlan { Days = new List<PlanDay> { Day("01", new DayInfo { WagCount = "5" }) } }.Total);

            // ToLog writes two-space-indented XML: a Plan per plan with its Day and Total
            // elements, then TotalDays, whose wag_count 10 is 6 + 4.
            var log = XDocument.Parse(calendar.ToLog());
            Assert.Contains("\n  <Plan", calendar.ToLog());
            Assert.Equal(new[] { "01", "02" }, log.Root.Element("Plan").Elements("Day").Select(d => (string)d.Attribute("day")));
            Assert.Equal("9", (string)log.Root.Element("Plan").Element("Total").Attribute("wag_count"));
            Assert.Equal("10", (string)log.Root.Element("TotalDays").Element("Total").Attribute("wag_count"));
        }

        [Fact]
        public void FrdPlanningCalendar_TotalsRequestsAcrossPlans()
        {
            FRD_PlanDay day(string name, string prefix, string count) =>
                new FRD_PlanDay { Day = name, DayInfo = new List<FRD_DayInfo> { new FRD_DayInfo { Prefix = prefix, FRDRequestCount = count } } };
            var calendar = new FRD_PlanningCalendar("03.2024");
            Assert.Null(calendar.TotalDays);
            calendar.Plans.Add(new FRD_ClientRoutePlan { LoadEsr = "1", Days = new List<FRD_PlanDay> { day("01", "F", "3"), day("02", null, null) } });
            calendar.Plans.Add(new FRD_ClientRoutePlan { LoadEsr = "2", Days = new List<FRD_PlanDay> { day("01", null, "4"), day("02", "F", "2") } });

            // TotalDays sums every entry whatever its prefix, giving 3 + 4 = 7 and 2, and a day
            // with nothing set adds nothing.
            Assert.Equal(new[] { "7", "2" }, calendar.TotalDays.Days.Select(d => d.DayInfo.Single().FRDRequestCount));
            Assert.Equal("3", calendar.Plans[0].Total.DayInfo.Single().FRDRequestCount);
            // A plan with no counts at all gets a null Total.
            Assert.Null(new FRD_ClientRoutePlan { Days = new List<FRD_PlanDay> { day("01", null, null) } }.Total);

            var log = XDocument.Parse(calendar.ToLog());
            Assert.Equal("3", (string)log.Root.Element("Plan").Element("Day").Attribute("frd_request_count"));
            // The logged grand total is 7 + 2 = 9 over both days.
            Assert.Equal("9", (string)log.Root.Element("TotalDays").Element("Total").Attribute("frd_request_count"));
        }

        [Fact]
        public void VpeoData_WritesDatesAndNumbersAsText()
        {
            var data = new VPEO_Data
            {
                PlanningMonth = 3,
                ClientRoutePlans = new List<VPEO_ClientRoutePlan> { new VPEO_ClientRoutePlan { ezn_id = 77, load_date = new DateTime(2024, 3, 5), wag_count = 5 } },
            };
            // Dates are written as dd.MM.yyyy text and numbers as plain decimals.
            var plan = XDocument.Parse(Helper.GetXmlString(data)).Root.Element("client_route_plan");
            Assert.Equal("05.03.2024", (string)plan.Attribute("load_date"));
            Assert.Equal("5", (string)plan.Attribute("wag_count"));
            // Unset values still appear as empty attributes, so the XAttribute cast gives ""
            // rather than null.
            Assert.Equal("", (string)plan.Attribute("wag_count_dop"));
            Assert.Equal("", (string)plan.Attribute("ship_load_date"));
            Assert.Equal("77", (string)plan.Attribute("ezn_id"));
        }

        /// <summary>Each flag alone goes out as "1" (the others "0") and comes back as itself.</summary>
        [Fact]
        public void PlanFilterFlags_RoundTripThroughTheirAttributes()
        {
            foreach (var type in new[] { typeof(ClientRoutePlanParamFilter), typeof(FRD_ClientRoutePlanParamFilter), typeof(FRD_ClientRoutePlanParam) })
            {
                // Every bool property of the type counts as a flag under test.
                var flags = type.GetProperties().Where(p => p.PropertyType == typeof(bool)).ToList();
                var serializer = new XmlSerializer(type);
                foreach (var flag in flags)
                {
                    var value = Activator.CreateInstance(type);
                    flag.SetValue(value, true);
                    var text = new StringWriter();
                    serializer.Serialize(text, value);
                    Assert.Equal(flags.Count - 1, XDocument.Parse(text.ToString()).Root.Attributes().Count(a => a.Value == "0"));
                    var read = serializer.Deserialize(new StringReader(text.ToString()));
                    Assert.Equal(flags.Select(f => f == flag), flags.Select(f => (bool)f.GetValue(read)));
                }
            }
            // Reading accepts "true" but not "True", so the match is case-sensitive.
            var filter = (ClientRoutePlanParamFilter)new XmlSerializer(typeof(ClientRoutePlanParamFilter))
                .Deserialize(new StringReader("<ClientRoutePlanParamFilter uz_wagon='true' own_wagon='True' />"));
            Assert.True(filter.UzWagon);
            Assert.False(filter.OwnWagon);
        }
    }
}
