/*
 * Drives every signed document kind through one generic walk. Each kind's version and changes
 * properties are reached by their XML element names and its methods through dynamic, so one body
 * covers classes with no shared base. The walk pins what GetDataForSign, GetDataForNewSign,
 * GetSignerInfo, GetVerifyData, GetXsl, GetChanges, ToLog and DelLastSign return at each step. Act
 * adds signature removal, and a last test covers documents without a signed version.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace LordaLia.FenveTro.Tests
{
    /// <summary>
    /// Each kind walks the signing cycle: read a signed version, wrap it for the next signer,
    /// sign, write and read back, then check what the outer class reports.
    /// </summary>
    public class SignedDocumentTests
    {
        /// <summary>
        /// Every version carries this template, and GetXsl returns its inner XML unless newer
        /// changes bring their own.
        /// </summary>
        const string Template = "<template type=\"xsl\"><first /></template>";

        /// <summary>
        /// Minimal data whose doc_num must survive the round trip.
        /// </summary>
        static string Data(string number) => "<data doc_num=\"" + number + "\" />";

        [Fact]
        public void Contract() =>
            Walk<eContract>("econtract", "uz-rwc-contract", Data("N-1"), Data, false, "ContractId", "DocId", "LocationId");

        [Fact]
        public void Act()
        {
            // The act's data wraps a cfd element, and its changes are bare cfd elements.
            var doc = Walk<eCFD>("ecfd", "uz-rwc-cfd", "<data><cfd doc_num=\"N-1\" /></data>",
                n => "<cfd doc_num=\"" + n + "\" />", false);

            // Each GetDataForNewSign call wraps the current version in a new one, so two calls on
            // one signed version leave three entries to verify.
            doc.GetDataForNewSign();
            doc.UzRwcCFD.Signature = "AQID";
            doc.GetDataForNewSign();
            Assert.Equal(3, doc.GetVerifyData().Count);
            // DelAllSign leaves an empty signer list, not the null a document without any version
            // gives.
            doc.DelAllSign();
            Assert.Null(doc.UzRwcCFD.PrevDocumentData);
            Assert.Null(doc.GetSignature());
            Assert.Empty(doc.GetSignerInfo());
        }

        [Fact]
        public void ExportOrder() =>
            Walk<eEOCFD>("eocfd", "uz-rwc-eocfd", Data("N-1"), Data, true, "DocId", "EOId");

        [Fact]
        public void ArrivalNotice() =>
            Walk<eANCFD>("ancfd", "uz-rwc-ancfd", Data("N-1"), Data, true, "DocId", "ANId");

        [Fact]
        public void Readdressing() =>
            Walk<eRACFD>("racfd", "uz-rwc-racfd", Data("N-1"), Data, true, "DocId", "RAId");

        [Fact]
        public void Waybill() =>
            Walk<eWLCFD>("wlcfd", "uz-rwc-wlcfd", Data("N-1"), Data, true, "DocId", "WLId");

        [Fact]
        public void MovementPlan() =>
            Walk<eMPCFD>("mpcfd", "uz-rwc-mpcfd", Data("N-1"), Data, true, "DocId", "RTTId", "ServiceId", "AuctionId", "AuctionType");

        /// <summary>
        /// The permission kind has no changes and no service ids.
        /// </summary>
        [Fact]
        public void Permission() =>
            Walk<ePCM>("epcm", "uz-rwc-pcm", "<data><Permission doc_num=\"N-1\" /></data>", null, false);

        [Fact]
        public void WithoutVersion_GivesNull()
        {
            foreach (var type in new[] { typeof(eContract), typeof(eCFD), typeof(eEOCFD), typeof(eANCFD),
                typeof(eRACFD), typeof(eWLCFD), typeof(eMPCFD), typeof(ePCM) })
            {
                dynamic doc = Activator.CreateInstance(type);
                Assert.Null(doc.GetData());
                Assert.Null(doc.GetXsl());
                Assert.Null(doc.GetSignerInfo());
            }
        }

        /// <summary>
        /// change(n) is the inside of a changes element (null where the kind has none);
        /// changeTemplates: a template in the newest changes replaces the data's template;
        /// ids: the data's service ids that GetDataForNewSign copies.
        /// </summary>
        static T Walk<T>(string root, string version, string data, Func<string, string> change,
            bool changeTemplates, params string[] ids) where T : class
        {
            // This document-data element is what the first signer signed, so GetDataForSign must
            // return exactly these bytes.
            var documentData = "<document-data>" + data + Template + "</document-data>";
            var first = "<" + version + "><signer signer_fio=\"First\" />" + documentData
                + "<signature>AQIDBA==</signature></" + version + ">";
            var changes1 = change == null ? "" : Element(version + "-changes", change("CH1"));
            dynamic doc = Helper.Deserialize<T>(Encoding.UTF8.GetBytes("<" + root + ">" + first + changes1 + "</" + root + ">"));

            Assert.Equal(documentData, Encoding.UTF8.GetString(doc.GetDataForSign()));

            foreach (var id in ids)
                Set(doc.GetData(), id, id + "-value");
            byte[] forNewSign = doc.GetDataForNewSign();
            // The data for the new signature is the whole first version plus its changes, wrapped
            // in document-data.
            Assert.Equal("<document-data>" + first + changes1 + "</document-data>", Encoding.UTF8.GetString(forNewSign));
            foreach (var id in ids)
                Assert.Equal(id + "-value", Get(doc.GetData(), id));

            // After wrapping, the version property holds the new unsigned version, which the test
            // signs as the second signer.
            dynamic newest = Property(typeof(T), version).GetValue(doc);
            newest.SignerInfo = new SignerInfo { SignerFIO = "Second" };
            newest.Signature = "BQYHCA==";
            if (change != null)
            {
                var newestChanges = Property(typeof(T), version + "-changes");
                var template = changeTemplates ? "<template type=\"xsl\"><second /></template>" : "";
                newestChanges.SetValue(doc, new XmlSerializer(newestChanges.PropertyType).Deserialize(
                    new StringReader(Element(version + "-changes", change("CH2") + template))));
            }

            // The round trip makes every check below run on what the serialized XML carries, not
            // on objects in memory.
            doc = Helper.Deserialize<T>(Helper.Serialize<T>(doc));

            // Signers come oldest first, from the inner version outwards.
            Assert.Equal(new[] { "First", "Second" }, ((List<SignerInfo>)doc.GetSignerInfo()).Select(s => s.SignerFIO));
            if (typeof(T).GetMethod("GetVerifyData") != null) // the MP document has none
            {
                // Each signature is paired with the bytes it covers: the first with the original
                // document-data, the second with the wrapped bytes.
                var verify = (List<VerifyData>)doc.GetVerifyData();
                Assert.Equal(new[] { documentData, Encoding.UTF8.GetString(forNewSign) }, verify.Select(v => Encoding.UTF8.GetString(v.DataForSign)));
                Assert.Equal(new[] { "AQIDBA==", "BQYHCA==" }, verify.Select(v => Convert.ToBase64String(v.Signature)));
            }
            Assert.Contains("doc_num=\"N-1\"", Xml(doc.GetData()));
            // GetXsl returns only the template's inner XML.
            Assert.Equal(changeTemplates ? "<second />" : "<first />", Encoding.UTF8.GetString(doc.GetXsl()));
            if (change != null)
            {
                // GetChanges lists changes oldest first.
                var changes = ((System.Collections.IEnumerable)doc.GetChanges()).Cast<object>().Select(Xml).ToList();
                Assert.Equal(2, changes.Count);
                Assert.Contains("CH1", changes[0]);
                Assert.Contains("CH2", changes[1]);
            }

            // ToLog gives indented XML rooted at the kind's own element name.
            var log = XDocument.Parse((string)doc.ToLog());
            Assert.Equal(root, log.Root.Name.LocalName);
            Assert.Contains("\n  <" + version + ">", (string)doc.ToLog());

            // DelLastSign unwraps back to the first version, restoring the data to sign and the
            // signer list to their state before the second signing.
            doc.DelLastSign();
            Assert.Equal(documentData, Encoding.UTF8.GetString(doc.GetDataForSign()));
            Assert.Equal("First", ((List<SignerInfo>)doc.GetSignerInfo()).Single().SignerFIO);
            return doc;
        }

        static string Element(string name, string inner) => "<" + name + ">" + inner + "</" + name + ">";

        /// <summary>
        /// Single fails the test unless exactly one property maps to the element name.
        /// </summary>
        static PropertyInfo Property(Type type, string element) =>
            type.GetProperties().Single(p => p.GetCustomAttributes<XmlElementAttribute>().Any(a => a.ElementName == element));

        static void Set(object target, string name, string value) => target.GetType().GetProperty(name).SetValue(target, value);

        static object Get(object target, string name) => target.GetType().GetProperty(name).GetValue(target);

        static string Xml(object value)
        {
            var writer = new StringWriter();
            new XmlSerializer(value.GetType()).Serialize(writer, value);
            return writer.ToString();
        }
    }
}
