/*
 * Pins the derived and text-form properties of the contract data classes: Edrpou split from and
 * joined with its branch, lists and dates sent as text, permission flags, wagon and weight
 * arithmetic, validity flags over lists, and a date kept inside a typed date list. Each test sets
 * plain properties and reads the derived ones, so the asserts double as worked examples of each
 * rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace LordaLia.FenveTro.Tests
{
    public class ContractRuleTests
    {
        [Fact]
        public void Edrpou_SplitsAndJoinsTheBranch()
        {
            // An underscore splits Edrpou into _Edrpou and BranchCode, and reading Edrpou joins
            // them again. A value without an underscore reads back unchanged.
            var client = new MitaRia_ClientInfo { Edrpou = "12345678_42" };
            Assert.Equal("12345678", client._Edrpou);
            Assert.Equal("42", client.BranchCode);
            Assert.Equal("12345678_42", client.Edrpou);
            client.Edrpou = "87654321";
            Assert.Equal("87654321", client.Edrpou);

            // Text that is not a code clears all three properties to null instead of keeping the
            // previous split.
            client.Edrpou = "ЄДРПОУ невідомий";
            Assert.Null(client._Edrpou);
            Assert.Null(client.BranchCode);
            Assert.Null(client.Edrpou);

            client = new MitaRia_ClientInfo { Edrpou = "12345678", ShortName = "X", SubCodeEdrpou = "87654321", SubCodeName = "Y", Code4 = "1111" };
            // ShowText puts Edrpou in brackets, then ShortName, then the sub-code and its name
            // after "для", joined by a semicolon.
            Assert.Equal("(12345678) X (для 87654321;Y)", client.ShowText);
            Assert.Equal("1111", client.Code);
            // Code gives Code4 until SubCode4 is set, and SubCode4 wins from then on.
            client.SubCode4 = "2222";
            Assert.Equal("2222", client.Code);

            // On these kinds _Edrpou is the joined form and is null without an Edrpou. EdrpouFull
            // with no branch is just the code.
            Assert.Equal("12345678_01", new RA_WagonRepairCompanyInfo { Edrpou = "12345678", BranchCode = "01" }._Edrpou);
            Assert.Null(new EO_WagonRepairCompanyInfo { BranchCode = "01" }._Edrpou);
            Assert.Equal("12345678", new EO_TerminalInfo { Edrpou = "12345678" }.EdrpouFull);
        }

        [Fact]
        public void SearchParams_TravelAsText()
        {
            // Lists travel comma-joined and dates as dd.MM.yyyy text. An unset date, or an empty
            // list, gives null rather than an empty string.
            var search = new CFD_SearchParams { StatusList = new List<long> { 3, 7 }, DateStart = new DateTime(2013, 5, 21) };
            Assert.Equal("3,7", search._StatusList);
            Assert.Equal("21.05.2013", search._DateStart);
            Assert.Null(search._DateFinish);
            Assert.Null(new CFD_SearchParams { StatusList = new List<long>() }._StatusList);

            // Direction "6" and WagonProperty "2" map to fixed labels, and FilterText joins the
            // show-mode label with the labelled parts, separated by commas.
            var param = new eEOCFDParam { ShowMode = "actual", Direction = "6", WagonProperty = "2" };
            Assert.Equal("Транзит", param.DirectionText);
            Assert.Equal("Укр. влас. підпр.", param.WagonPropertyText);
            Assert.Equal("Актуальні, Вид перевезення: Транзит, Власність: Укр. влас. підпр.", param.FilterText);
            // An unknown direction code has no label, and with nothing set FilterText falls back
            // to "не задано".
            Assert.Null(new eEOCFDParam { Direction = "9" }.DirectionText);
            Assert.Equal("не задано", new eEOCFDParam().FilterText);
        }

        [Fact]
        public void UserPermission_FollowsItsFlags()
        {
            // Each boolean reads one bit of Permission, and a null Permission makes every one of
            // them false.
            var user = new CFD_UserPermission { Permission = UserPermissionEnum.IsERC | UserPermissionEnum.CanSign };
            Assert.True(user.IsERC);
            Assert.False(user.CanCreate);
            Assert.True(user.CanSign);
            user.Permission = null;
            Assert.False(user.IsERC || user.CanCreate || user.CanSign);
        }

        [Fact]
        public void Volumes_SumAndSubtract()
        {
            // Each remaining_*_wag_count adds the text counts of its list and returns the sum as
            // text. An owner with no count adds nothing, so 3 + none + 5 gives "8" and 2 + 4 gives
            // "6". With no list at all the result is "0", not null.
            var volumes = new EO_AvailableVolumes
            {
                rs_owners = new List<EO_AvailableVolumes_Owner> { new EO_AvailableVolumes_Owner { remaining_wag_count = "3" }, new EO_AvailableVolumes_Owner(), new EO_AvailableVolumes_Owner { remaining_wag_count = "5" } },
                loads = new List<EO_AvailableVolumes_Load> { new EO_AvailableVolumes_Load { remaining_wag_count = "2" }, new EO_AvailableVolumes_Load { remaining_wag_count = "4" } },
            };
            Assert.Equal("8", volumes.remaining_owners_wag_count);
            Assert.Equal("6", volumes.remaining_loads_wag_count);
            Assert.Equal("0", new EO_AvailableVolumes().remaining_loads_wag_count);

            // Remains subtracts executed from reconciled, so 60 - 45 = 15. A missing executed
            // value counts as zero, so 10 wagons remain 10. A missing reconciled value gives null.
            var volume = new EO_VolumeInfo { ReconsiledTotalWeight = "60", ExecutedTotalWeight = "45", ReconsiledWagonsCount = "10" };
            Assert.Equal("15", volume.RemainsTotalWeight);
            Assert.Equal("10", volume.RemainsWagonsCount);
            Assert.Null(new EO_VolumeInfo { ExecutedWagonsCount = "4" }.RemainsWagonsCount);

            // The cases here: a six-digit code gives level "2", a three-digit code gives "1", and
            // a five-digit code gives null.
            Assert.Equal("2", new EO_CargoInfo { EtsngCode = "161005" }.EtsngCodeLevel);
            Assert.Equal("1", new EO_CargoInfo { EtsngCode = "161" }.EtsngCodeLevel);
            Assert.Null(new EO_CargoInfo { EtsngCode = "16100" }.EtsngCodeLevel);
        }

        [Fact]
        public void ValidityFlags_CatchOneBrokenItem()
        {
            EO_PlanInfo plan() => new EO_PlanInfo { CarrierCode = "10", CountryCode = "643", ExpeditorCode = "E1", ExpeditorName = "Exp" };
            var client = new EO_ClientInfo { Plans = new List<EO_PlanInfo> { plan(), new EO_PlanInfo { CarrierCode = "22", CountryCode = "804" } } };
            Assert.False(client.PlansIsWrong);
            client.Plans.Add(plan());
            // A plan with carrier "10" and country "643" is wrong without the expeditor name, or
            // without both expeditor fields. Carrier "22" with country "804" passes with neither,
            // and one wrong plan flags the whole client.
            client.Plans[2].ExpeditorName = null;
            Assert.True(client.PlansIsWrong);
            client.Plans[2] = new EO_PlanInfo { CarrierCode = "10", CountryCode = "643" };
            Assert.True(client.PlansIsWrong);
            // A plan with only a country is wrong too, and a client with no Plans list counts as
            // wrong rather than as nothing to check.
            client.Plans[2] = new EO_PlanInfo { CountryCode = "616" };
            Assert.True(client.PlansIsWrong);
            Assert.True(new EO_ClientInfo().PlansIsWrong);

            EO_OwnerWagonsInfo owner(string name, string count) => new EO_OwnerWagonsInfo { Name = name, WagCount = count };
            // With OwnerKind "3", two distinct owner names with positive counts pass.
            var wagon = new EO_WagonInfo { OwnerKind = "3", Owners = new List<EO_OwnerWagonsInfo> { owner("A", "2"), owner("B", "1") } };
            Assert.False(wagon.OwnersIsWrong);
            // A repeated owner name makes the list wrong, and so does a zero count under a new
            // name.
            wagon.Owners.Add(owner("A", "1"));
            Assert.True(wagon.OwnersIsWrong);
            wagon.Owners[2] = owner("C", "0");
            Assert.True(wagon.OwnersIsWrong);
            // Under OwnerKind "3" a missing list is wrong, while OwnerKind "1" needs no owners at
            // all.
            Assert.True(new EO_WagonInfo { OwnerKind = "3" }.OwnersIsWrong);
            Assert.False(new EO_WagonInfo { OwnerKind = "1" }.OwnersIsWrong);

            RA_CarriageInfo carriage() => new RA_CarriageInfo { WagNumber = "5", Cargos = new List<RA_CargoInfo> { new RA_CargoInfo { EtsngCode = "161005" } } };
            var doc = new RA_ShippingDocInfo { Carriages = new List<RA_CarriageInfo> { carriage(), carriage() } };
            Assert.False(doc.CarriagesIsWrong);
            // A cargo carrying only a GngCode makes its carriage, and so the document, wrong. A
            // carriage without WagNumber is wrong as well.
            doc.Carriages[1].Cargos.Add(new RA_CargoInfo { GngCode = "1001" });
            Assert.True(doc.CarriagesIsWrong);
            doc.Carriages[1] = new RA_CarriageInfo { Cargos = carriage().Cargos };
            Assert.True(doc.CarriagesIsWrong);
            // RA_ReaddressingInfo rejects an empty carriage list but accepts one bare carriage, so
            // its rule differs from the shipping document's.
            Assert.True(new RA_ReaddressingInfo { Carriages = new List<RA_CarriageInfo>() }.CarriagesIsWrong);
            Assert.False(new RA_ReaddressingInfo { Carriages = new List<RA_CarriageInfo> { new RA_CarriageInfo() } }.CarriagesIsWrong);
        }

        [Fact]
        public void WagonDeliveryDate_LivesInTheDateList()
        {
            // WagonDeliveryDate has no storage of its own. Setting it adds or updates the Date
            // entry of type "wagon-delivery", and setting null removes only that entry.
            var client = new WL_ClientInfo();
            client.WagonDeliveryDate = "05.03.2024";
            Assert.Equal("wagon-delivery", client.Date.Single().Type);
            // With another entry placed ahead of it, the setter still finds and updates the
            // delivery entry instead of adding a second one.
            client.Date.Insert(0, new MitaRia_DateInfo { Type = "departure", Value = "01.03.2024" });
            client.WagonDeliveryDate = "06.03.2024";
            Assert.Equal("06.03.2024", client.WagonDeliveryDate);
            Assert.Equal(2, client.Date.Count);
            client.WagonDeliveryDate = null;
            Assert.Null(client.WagonDeliveryDate);
            Assert.Equal("departure", client.Date.Single().Type);
        }
    }
}
