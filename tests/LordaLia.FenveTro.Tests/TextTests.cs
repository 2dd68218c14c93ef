/*
 * Checks text helpers by spelling out expected strings. It covers telling UTF-8 bytes from
 * windows-1251 bytes, finding the first character that windows-1251 cannot hold, and spelling
 * numbers in Russian, Ukrainian and English. It also checks how a telegram parameter object prints
 * its filled sections and how a telegram's state follows its start date. Each test builds its
 * input inline and compares it with a literal result, so any change in spacing or wording of the
 * output breaks them.
 */
using System;
using System.Text;
using LordaLia.WebOffice.Dom;
using Xunit;

namespace LordaLia.FenveTro.Tests
{
    public class TextTests
    {
        [Fact]
        public void EncodeHelper_TellsUtf8From1251()
        {
            // The same text is encoded both ways, so GetValidEncodedString must detect which
            // encoding the bytes use and decode them back to identical text.
            const string text = "Накладна №5";
            Assert.Equal(text, EncodeHelper.GetValidEncodedString(Encoding.UTF8.GetBytes(text)));
            Assert.Equal(text, EncodeHelper.GetValidEncodedString(Encoding.GetEncoding("windows-1251").GetBytes(text)));

            // The check marks the first unencodable character by its index. The check mark sits at
            // index 6 (В0 а1 г2 о3 н4 space5 ✓6), and the character comes back as a nullable char.
            EncodeHelper.CheckStringForValidWin1251("Вагон ✓ 7", out var index, out var character);
            Assert.Equal(6, index);
            Assert.Equal('✓', character);
            // Text that fits windows-1251 gives index -1 and a null character.
            EncodeHelper.CheckStringForValidWin1251(text, out index, out character);
            Assert.Equal(-1, index);
            Assert.Null(character);
        }

        [Fact]
        public void NumberToStr_SpellsAmounts()
        {
            // The second argument picks the language: 1 gives Russian, 2 Ukrainian and 0 English.
            // Every nonzero result ends in a trailing space.
            Assert.Equal("один миллион двести тридцать четыре тысячи пятьсот шестьдесят семь ", NumberToStr.Convert(1234567, 1));
            Assert.Equal("одна тысяча двадцать один ", NumberToStr.Convert(1021, 1));
            Assert.Equal("пять миллионов одиннадцать тысяч ", NumberToStr.Convert(5011000, 1));
            Assert.Equal("два мiльйона двi тисячi ", NumberToStr.Convert(2002000, 2));
            // With third argument 1, the trailing unit is spelled "одна".
            Assert.Equal("одна тисяча одна ", NumberToStr.Convert(1001, 2, 1));
            Assert.Equal("минус сорок два ", NumberToStr.Convert(-42, 1));
            // Zero is the one case without a trailing space.
            Assert.Equal("ноль", NumberToStr.Convert(0, 1));
            Assert.Equal("one million two hundred thirty four thousand five hundred sixty seven ", NumberToStr.Convert(1234567, 0));
            // A fourth argument of true shortens the scale words to "млн" and "тис.".
            Assert.Equal("три млн двi тис. сто ", NumberToStr.Convert(3002100, 2, 0, true));
        }

        [Fact]
        public void TelegramParam_ListsFilledSections()
        {
            // An object with nothing set prints as an empty string, so only filled sections
            // appear.
            Assert.Equal("", new NsiKzoTelegramParam().ToString());

            var param = new NsiKzoTelegramParam
            {
                Number = "12",
                Date = "01.02.2024",
                ArrivalArea = new NsiKzoArea
                {
                    Type = "st",
                    Station = new Nsi.Station { EsrCode = "320006", Name = "Київ" },
                    Station3rd = new Nsi.Station { EsrCode = "350002", Name = "Львів" },
                    Railway = new Nsi.Railway { Code = "32", Name = "ПЗЗ" },
                    RailwayAdministration = new Nsi.RailwayAdministration { Code = "22", Name = "УЗ" },
                    ChainObject = true,
                },
                DepartureArea = new NsiKzoArea { Type = "rw", Railway = new Nsi.Railway { Code = "45", Name = "ОД" } },
                SenderCode4 = "1111",
                RecipientCode4 = "2222",
                Cargo = new NsiKzoCargo
                {
                    Type = "c",
                    EtsngInfo = new Nsi.EtsngInfo { Code = "161005", Name = "Пшениця" },
                    GngInfo = new Nsi.GngInfo { Code = "10019900", Name = "Wheat" },
                },
            };
            var nl = Environment.NewLine;
            // Each section prints as "Name [ key=value ... ]" followed by Environment.NewLine.
            // Both stations of the arrival area reuse the station_code/station_name keys, and the
            // bool prints as "True".
            Assert.Equal(
                "Telegram [ num=12 date=01.02.2024 ]" + nl
                + "ArrivalArea [ type=st station_code=320006 station_name=Київ station_code=350002 station_name=Львів"
                + " rw_code=32 rw_name=ПЗЗ adm_code=22 adm_name=УЗ chain_obj=True ]" + nl
                + "DepartureArea [ type=rw rw_code=45 rw_name=ОД ]" + nl
                + "Sender [ code4=1111 ]" + nl
                + "Recipient [ code4=2222 ]" + nl
                + "Cargo [ type=c etsng_code=161005 etsng_name=Пшениця gng_code=10019900 gng_name=Wheat ]" + nl,
                param.ToString());
        }

        [Fact]
        public void TelegramInfo_StateFollowsStartDate()
        {
            // A start date two days ahead gives state "2", a past date gives "1", and no start
            // date gives null.
            Assert.Equal("2", new NsiKzoTelegramInfo { StartDate = Helper.FormatDateString(DateTime.Now.AddDays(2)) }.State);
            Assert.Equal("1", new NsiKzoTelegramInfo { StartDate = "01.01.2020" }.State);
            Assert.Null(new NsiKzoTelegramInfo().State);
        }
    }
}
