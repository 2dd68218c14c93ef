/*
 * Exercises Helper's shared routines: turning error text into FaultException<ErrorsFault>, logging
 * swallowed exceptions through Trace, XML and JSON in UTF-8 and windows-1251, date text, and small
 * text and country helpers. The last test round-trips FullContract, whose ContractData writes its
 * own XML, alone, inside a list, and through a bare XmlReader.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using LordaLia.WCFErrorHandlers;
using Xunit;

namespace LordaLia.FenveTro.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// Decodes the bytes that SerializeWin1251 returns, so the header and text can be checked.
        /// </summary>
        static readonly Encoding Win1251 = Encoding.GetEncoding("windows-1251");

        [Fact]
        public void ThrowFaultException_TakesOracleCodeAndText()
        {
            // With an ORA- prefix, the number after it becomes the code and the text up to the
            // next ORA- line becomes the message, newline kept. So this input yields 20005 and
            // only its first line.
            var fault = Assert.Throws<FaultException<ErrorsFault>>(
                () => Helper.ThrowFaultException(500, "ORA-20005: Договор не найден\nORA-06512: at line 1"));
            Assert.Equal(20005, fault.Detail.Errors[0].Code);
            Assert.Equal("Договор не найден\n", fault.Detail.Errors[0].Message);

            // Without that prefix, the given code (500) and the whole text are kept.
            fault = Assert.Throws<FaultException<ErrorsFault>>(() => Helper.ThrowFaultException(500, "plain failure"));
            Assert.Equal(500, fault.Detail.Errors[0].Code);
            Assert.Equal("plain failure", fault.Detail.Errors[0].Message);
        }

        [Fact]
        public void CallWithSuppressExc_LogsTheWholeException()
        {
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            // The listener is removed in finally so that later tests never write into this writer.
            Trace.Listeners.Add(listener);
            try
            {
                Helper.CallWithSuppressExc(() => { throw new InvalidOperationException("outer", new ArgumentException("inner")); });
                listener.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // The exception does not escape CallWithSuppressExc. The log names the method and
            // gives the outer and inner messages under fixed labels.
            Assert.Contains("CallWithSuppressExc", log.ToString());
            Assert.Contains("Exception message: outer", log.ToString());
            Assert.Contains("Internal exception message: inner", log.ToString());
        }

        [Fact]
        public void Serialize_RoundTripsCyrillicInBothEncodings()
        {
            var signer = new SignerInfo { SignerFIO = "Петренко П.", OrgName = "Укрзалізниця" };

            Assert.Equal("Петренко П.", Helper.Deserialize<SignerInfo>(Helper.Serialize(signer)).SignerFIO);
            // The windows-1251 bytes declare their encoding in the XML header, and Deserialize
            // reads them back with no encoding argument.
            var win1251 = Helper.SerializeWin1251(signer);
            Assert.Contains("encoding=\"windows-1251\"", Win1251.GetString(win1251));
            Assert.Equal("Укрзалізниця", Helper.Deserialize<SignerInfo>(win1251).OrgName);
        }

        [Fact]
        public void Deserialize_WithSchema_RejectsABrokenDocument()
        {
            var schemas = new XmlSchemaSet();
            schemas.Add(null, XmlReader.Create(new StringReader(
                "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='signer'><xs:complexType>"
                + "<xs:attribute name='signer_fio' type='xs:string' use='required' /></xs:complexType></xs:element></xs:schema>")));

            Assert.Equal("Іван", Helper.Deserialize<SignerInfo>(Encoding.UTF8.GetBytes("<signer signer_fio='Іван' />"), schemas).SignerFIO);
            // With a schema, a document missing the required signer_fio makes Deserialize throw.
            // ThrowsAny accepts InvalidOperationException or any subtype.
            Assert.ThrowsAny<InvalidOperationException>(
                () => Helper.Deserialize<SignerInfo>(Encoding.UTF8.GetBytes("<signer org_name='УЗ' />"), schemas));
        }

        [Fact]
        public void XmlAndJsonStrings_HoldTheText()
        {
            var signer = new SignerInfo { SignerFIO = "Петренко П." };

            var utf8 = Helper.GetXmlString(signer);
            // GetXmlString is the UTF-8 text of Serialize(signer, false, true), with a utf-8
            // declaration.
            Assert.Equal(Encoding.UTF8.GetString(Helper.Serialize(signer, false, true)), utf8);
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", utf8);

            var win1251 = Helper.GetXmlStringWin1251(signer);
            // The windows-1251 string keeps the Cyrillic characters as they are rather than as
            // character references.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"windows-1251\"?>", win1251);
            Assert.Contains("signer_fio=\"Петренко П.\"", win1251);

            var json = Helper.GetJsonStringWin1251(signer);
            Assert.Contains("\"SignerFIO\":\"Петренко П.\"", json);
            // JSON uses the property name SignerFIO, not the XML attribute name. Both JSON
            // variants give the same string, and it reads back from UTF-8 bytes.
            Assert.Equal(json, Helper.GetJsonString(signer));
            Assert.Equal("Петренко П.", Helper.JsonDeserialize<SignerInfo>(Encoding.UTF8.GetBytes(json)).SignerFIO);
        }

        [Fact]
        public void Dates_FormatAndParse()
        {
            var date = new DateTime(2024, 2, 29, 13, 5, 9);
            // Dates format as dd.MM.yyyy HH:mm:ss. Parsing accepts that form or the date alone,
            // and the date alone gives midnight.
            Assert.Equal("29.02.2024 13:05:09", Helper.FormatDateString(date));
            Assert.Equal(date, Helper.ParseDateString(Helper.FormatDateString(date)));
            Assert.Equal(date.Date, Helper.ParseDateString("29.02.2024"));
            // Null formats to null, and ISO text or an empty string parses to null instead of
            // throwing.
            Assert.Null(Helper.FormatDateString(null));
            Assert.Null(Helper.ParseDateString("2024-02-29"));
            Assert.Null(Helper.ParseDateString(""));
        }

        [Fact]
        public void SmallHelpers()
        {
            // In this case MakeCN turns straight double quotes into « and », and drops the comma
            // and the slash.
            Assert.Equal("ТОВ «Ромашка» мКиїв", Helper.MakeCN("ТОВ \"Ромашка\", м/Київ"));

            Assert.True(Helper.isSNDCountry("643"));
            Assert.False(Helper.isSNDCountry("616"));
            Assert.True(Helper.isSMGSCountry("616"));
            Assert.False(Helper.isSMGSCountry("276"));

            var info = new DocDataInfo { DocId = "7", DocNumber = "N-1" };
            // Cast yields a Data whose DocId and DocNumber match those of the DocDataInfo.
            var data = Helper.Cast<Data, DocDataInfo>(info);
            Assert.Equal("7", data.DocId);
            Assert.Equal("N-1", data.DocNumber);

            var signer = new SignerInfo { SignerFIO = "Іван" };
            var clone = signer.Clone();
            Assert.NotSame(signer, clone);
            Assert.Equal("Іван", clone.SignerFIO);

            // No argument and an empty string both give the same hash as "123456", while "secret"
            // gives a different one.
            Assert.Equal("fEcNFui5Fp7d9YNwnD2YKGS8sUe=", Helper.HashPassword());
            Assert.Equal(Helper.HashPassword(), Helper.HashPassword(""));
            Assert.Equal("fEcNFui5Fp7d9YNwnD2YKGS8sUe=", Helper.HashPassword("123456"));
            Assert.NotEqual(Helper.HashPassword(), Helper.HashPassword("secret"));
        }

        [Fact]
        public void FullContract_RoundTripsItsContractData()
        {
            // The null value under "note" has to come back as null, not as an empty string.
            var contract = new FullContract { Signature = "sig", ContractData = new ContractData<string, string> { { "number", "Д-1" }, { "note", null } } };

            var read = Helper.Deserialize<FullContract>(Encoding.UTF8.GetBytes(Helper.GetXmlString(contract)));
            Assert.Equal("sig", read.Signature);
            Assert.Equal("Д-1", read.ContractData["number"]);
            Assert.Null(read.ContractData["note"]);

            // Inside a list, the empty ContractData must not consume the element after it, so the
            // second contract still has both entries and its signature.
            var list = new List<FullContract> { new FullContract { ContractData = new ContractData<string, string>() }, contract };
            var readList = Helper.Deserialize<List<FullContract>>(Encoding.UTF8.GetBytes(Helper.GetXmlString(list)));
            Assert.Equal(2, readList.Count);
            Assert.Empty(readList[0].ContractData);
            Assert.Equal(2, readList[1].ContractData.Count);
            Assert.Equal("sig", readList[1].Signature);

            // .NET's serializers leave the reader to ReadXml from the start tag to past the end tag.
            var reader = XmlReader.Create(new StringReader(
                "<list><ContractData>\n  <Attribute Name='a' Value='1' />\n</ContractData><ContractData /><next /></list>"));
            // The reader starts on the first ContractData start tag, and each ReadXml call must
            // leave it on the next sibling.
            reader.ReadToDescendant("ContractData");
            var first = new ContractData<string, string>();
            first.ReadXml(reader);
            var empty = new ContractData<string, string>();
            // The self-closing element reads as empty, and the reader ends on next, so neither
            // call read past its own element.
            empty.ReadXml(reader);
            Assert.Equal("1", first["a"]);
            Assert.Empty(empty);
            Assert.Equal("next", reader.LocalName);
        }
    }
}
