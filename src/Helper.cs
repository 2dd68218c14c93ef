/*
 * Gathers static helpers used across the service: log text built from a LogParam and WCF message
 * headers, country-code lookups, name cleanup, fault raising, exception dumps, date formatting and
 * parsing, XML and JSON conversion, and object copying. The Serialize overloads all end in the
 * four-argument Serialize, and GetXmlString decodes the bytes it returns. ThrowFaultException and
 * CallWithSuppressExc both log through Log.Error; the latter uses GetFullExceptionText for the
 * full inner chain. The only shared state is the static separator, regexes and code lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.ServiceModel;
using LordaLia.WCFErrorHandlers;
using LordaLia.Logging;
using System.Xml;
using System.Runtime.Serialization.Json;

namespace LordaLia.FenveTro
{
    public static class Helper
    {
        /// <summary>
        /// Dashed line that frames the text built by both FormatText variants.
        /// </summary>
        static private string _separator = "--------------------------------------------------------";

        const System.Reflection.BindingFlags Flags =
            System.Reflection.BindingFlags.Instance |
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.NonPublic;

        /// <summary>
        /// Reads a string header from the incoming message of the current WCF operation; FindHeader
        /// returns -1 when the header is absent, which gives null. OperationContext.Current must be
        /// set, so FormatText must run inside a service operation.
        /// </summary>
        private static string OperationContextHeader(string name, string ns)
        {
            var headers = OperationContext.Current.IncomingMessageHeaders;
            var pos= headers.FindHeader(name, ns);
            return pos > -1 ? headers.GetHeader<string>(pos) : null;
        }

        public static string FormatText(string operName, LogParam param)
        {
            return FormatText(operName, null, param);
        }

        /// <summary>
        /// Builds one log line from the non-empty fields of param, the user name and the client
        /// headers, each as "key = value" in a fixed order, with ", " only before the second and
        /// later pairs. For Edrpou "123" and DocId "9", "Op" gives "Op [Edrpou = 123, doc_id = 9]";
        /// with no fields it gives "Op " with a trailing space. Xml and InputMessage, when set,
        /// follow as separate blocks, each after a separator line.
        /// </summary>
        public static string FormatText(string operName, string user_name, LogParam param)
        {
            string ip_client_id = OperationContextHeader("user-id", "as-client-uz:user:id");
            string ip_client_version = OperationContextHeader("user-version", "as-client-uz:user:version");

            var param_text = "";
            param_text += !string.IsNullOrEmpty(param.Edrpou) ? "Edrpou = " + param.Edrpou : "";
            param_text += !string.IsNullOrEmpty(param.CN) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "CN = " + param.CN : "";
            param_text += !string.IsNullOrEmpty(user_name) ? (String.IsNullOrEmpty(param_text) ? "" : ", ") + "user = " + user_name : "";
            param_text += !string.IsNullOrEmpty(param.EkkId) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "ekk_id = " + param.EkkId : "";
            // The client version is added only together with a client id; a version on its own is
            // dropped.
            param_text += !string.IsNullOrEmpty(ip_client_id) ? (String.IsNullOrEmpty(param_text) ? "" : ", ") + "client = " + ip_client_id + (string.IsNullOrEmpty(ip_client_version) ? "" : " " + ip_client_version) : "";
            param_text += !string.IsNullOrEmpty(param.Start) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "start = " + param.Start : "";
            param_text += !string.IsNullOrEmpty(param.Count) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "count = " + param.Count : "";
            param_text += !string.IsNullOrEmpty(param.MinRevision) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "min_revision = " + param.MinRevision : "";
            param_text += !string.IsNullOrEmpty(param.ContractId) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "contract_id = " + param.ContractId : "";
            param_text += !string.IsNullOrEmpty(param.DocId) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "doc_id = " + param.DocId : "";
            param_text += !string.IsNullOrEmpty(param.DocTypeId) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "doc_type_id = " + param.DocTypeId : "";
            param_text += !string.IsNullOrEmpty(param.CoverDocId) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "cover_doc_id = " + param.CoverDocId : "";
            param_text += !string.IsNullOrEmpty(param.Code7) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "code7 = " + param.Code7 : "";
            param_text += !string.IsNullOrEmpty(param.DateStart) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "date_start = " + param.DateStart : "";
            param_text += !string.IsNullOrEmpty(param.DateFinish) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "date_finish = " + param.DateFinish : "";
            param_text += !string.IsNullOrEmpty(param.PlanningMonth) ? (string.IsNullOrEmpty(param_text) ? "" : ", ") + "planning_month = " + param.PlanningMonth : "";
            param_text += !string.IsNullOrEmpty(param.SignerEdrpou) ? ((string.IsNullOrEmpty(param_text) ? "" : ", ") + "signer_edrpou = " + param.SignerEdrpou) : "";
            param_text += !string.IsNullOrEmpty(param.OrgEdrpou) ? ((string.IsNullOrEmpty(param_text) ? "" : ", ") + "org_edrpou = " + param.OrgEdrpou) : "";
            param_text += !string.IsNullOrEmpty(param.WorkKindInfoCode) ? ((string.IsNullOrEmpty(param_text) ? "" : ", ") + "work_kind_info_code = " + param.WorkKindInfoCode) : "";
            param_text += !string.IsNullOrEmpty(param.DepartureEsr) ? ((string.IsNullOrEmpty(param_text) ? "" : ", ") + "departure_esr = " + param.DepartureEsr) : "";
            param_text += !string.IsNullOrEmpty(param.ArrivalEsr) ? ((string.IsNullOrEmpty(param_text) ? "" : ", ") + "arrival_esr = " + param.ArrivalEsr) : "";
            param_text += !string.IsNullOrEmpty(param.Text) ? ((string.IsNullOrEmpty(param_text) ? "" : ", ") + "text = " + param.Text) : "";
            param_text += !string.IsNullOrEmpty(param.ViewName) ? ((string.IsNullOrEmpty(param_text) ? "" : ", ") + "view_name = " + param.ViewName) : "";
            
            var sb = new StringBuilder();
            sb.AppendFormat("{0} {1}", operName, !string.IsNullOrEmpty(param_text) ? "[" + param_text + "]" : "");
            
            if(!string.IsNullOrEmpty(param.Xml) )
            {
                sb.AppendFormat("{0}{1}{2}", Environment.NewLine, _separator, Environment.NewLine);
                sb.Append(param.Xml);
            }

            if (!string.IsNullOrEmpty(param.InputMessage))
            {
                sb.AppendFormat("{0}{1}{2}", Environment.NewLine, _separator, Environment.NewLine);
                sb.Append(param.InputMessage);
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Builds a framed block: a separator, then the operation name with the local time as
        /// dd.MM.yyyy HH:mm:ss, another separator and an empty line. One line per parameter follows
        /// via ToString, then a closing separator with no newline. A null array gives just the
        /// frame; each element must be non-null.
        /// </summary>
        public static string FormatText(string operName, params object[] parameters)
        {
            var sb = new StringBuilder();

            sb.AppendLine(_separator);
            sb.AppendFormat("{0},  date={1}{2}", operName, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), Environment.NewLine);
            sb.AppendLine(_separator);
            sb.AppendLine("");

            if (parameters != null)
                foreach (var p in parameters)
                    sb.AppendLine(p.ToString());

            sb.Append(_separator);
            
            return sb.ToString();
        }
        /// <summary>
        /// Writes each item's ToString on its own line, so the text ends with a newline unless the
        /// list is empty, in which case it is an empty string.
        /// </summary>
        public static string ListToString(System.Collections.IList list)
        {
            var sb = new StringBuilder();
            foreach (var item in list)
                sb.AppendLine(item.ToString());
            return sb.ToString();
        }
        /// <summary>
        /// Contains compares whole strings, so codes must keep their leading zeros: "031" matches,
        /// "31" does not.
        /// </summary>
        static List<string> SNDCountry = new List<string> { "031", "051", "112", "268", "398", "417", "428", "440", "498", "643", "762", "795", "860", "804", "233" };
        public static bool isSNDCountry(string code)
        {
            return SNDCountry.Contains(code);
        }

        static List<string> SMGSCountry = new List<string> { "031", "008", "112", "100", "348", "704", "268", "364", "398", "156", "408", "417", "428", "440", "498", "496", "616", "643", "762", "795", "860", "804", "233", "051", "004"};
        public static bool isSMGSCountry(string code)
        {
            return SMGSCountry.Contains(code);
        }

#region WebOffice.Dom validators 

        /// <summary>
        /// Opening quote: a single or double quote right before a word character, or a double quote
        /// at the very start.
        /// </summary>
        static Regex left_quote = new Regex(@"[""']\b|^""");
        /// <summary>
        /// Closing quote: a quote right after a word character, or a double quote at the very end.
        /// </summary>
        static Regex right_quote = new Regex(@"\b[""']|""$");
        /// <summary>
        /// Characters dropped once quotes are converted: double and single quotes, comma, slash and
        /// asterisk.
        /// </summary>
        static Regex cn_sanitizer = new Regex(@"[""',\/*]");

        /// <summary>
        /// Turns opening quotes into « and closing ones into », then strips what is left of
        /// cn_sanitizer's set. The order matters, because stripping first would remove the quotes
        /// before they could be converted. Example: TOV "Alfa", Ltd becomes TOV «Alfa» Ltd.
        /// </summary>
        public static string MakeCN(string short_name)
        {
           
            string retval = short_name;
            retval = left_quote.Replace(retval, "«");
            retval = right_quote.Replace(retval, "»");
            retval = cn_sanitizer.Replace(retval, string.Empty);

            return retval;
        }
#endregion

#region POSSIBLE HELPERS

        /// <summary>
        /// Hashes the UTF-8 bytes with SHA-1 and returns the 20-byte digest as 28 Base64
        /// characters. A null or empty argument is replaced by a fixed literal before hashing.
        /// </summary>
        public static string HashPassword(string password = null)
        {
            if (string.IsNullOrEmpty(password))
                password = "123456";
            return Convert.ToBase64String( SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(password)));
        }

        /// <summary>
        /// Writes the outer message and stack trace, then follows InnerException until it is null,
        /// writing each inner message and stack trace under a dashed line; ex must be non-null.
        /// </summary>
        public static string GetFullExceptionText(Exception ex)
        {
            var sb = new StringBuilder();

            sb.AppendLine("========================================");

            sb.AppendLine("Exception message: " + ex.Message);
            sb.AppendLine("Exception stackTrace: ");
            sb.AppendLine(ex.StackTrace);

            sb.AppendLine("--------");

            Exception e;
            for (e = ex.InnerException; e != null; e = e.InnerException)
            {
                sb.AppendLine("--------");
                
                sb.AppendLine("Internal exception message: " + e.Message);
                sb.AppendLine("Internal exception stackTrace: ");
                sb.AppendLine(e.StackTrace);
            }
            sb.AppendLine("=========================================");

            return sb.ToString();
        }


        /// <summary>
        /// Always throws. When message holds an ORA-20xxx error, the code and its text replace the
        /// passed values. For example, "ORA-20001: Bad doc\nORA-06512: ..." gives code 20001 and
        /// message "Bad doc" with its line break, because the match stops at the next "ORA-" not
        /// followed by 2. The result is logged, then raised as FaultException&lt;ErrorsFault&gt;
        /// with one Error and the current UTC ticks as IssueID.
        /// </summary>
        public static void ThrowFaultException(int code, string message)
        {
            Match m = Regex.Match(message, @"ORA-(20\d{3}):\s+(.*\s+.*?)(ORA-[^2]|$)", RegexOptions.Multiline);
            if (m.Success)
            {
                code = Convert.ToInt32(m.Groups[1].Value);
                message = m.Groups[2].Value;
            }
            Log.Error("FaultException. Code = {0}, message = {1}.", code.ToString(), message);

            throw new FaultException<ErrorsFault>(new ErrorsFault()
            {
                IssueID = DateTime.UtcNow.Ticks,
                Errors = new List<Error> {
                    new Error{
                        Code = code ,
                        Message = message,
                        Severity = System.Diagnostics.TraceEventType.Error
                    }
                }
            }, message);
        }
        /// <summary>
        /// Runs action and logs any exception with its inner chain instead of letting it propagate,
        /// so the caller carries on as if the call had succeeded.
        /// </summary>
        public static void CallWithSuppressExc(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Log.Error("CallWithSuppressExc. Exception = {0}.", GetFullExceptionText(ex));
            }
        }
#endregion

#region Serialization helpers
        public static string FormatDateString(DateTime? value)
        {
            return FormatDateString(value, "dd.MM.yyyy HH:mm:ss");
        }
        /// <summary>
        /// Returns null for a missing value; otherwise formats under the current culture, in which
        /// ':' in a custom pattern stands for the culture's time separator.
        /// </summary>
        public static string FormatDateString(DateTime? value, string format)
        {
            return value.HasValue ? value.Value.ToString(format) : null;
        }

        //"dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy"
        public static DateTime? ParseDateString(string date)
        {
            // Accepts only the two patterns in the comment above, under the invariant culture. A
            // day-only string gives midnight of that day. A day or month without its leading zero,
            // or any extra text, gives null, as do null and empty input.
            if (string.IsNullOrEmpty(date))
                return null;

            DateTime d;

            if (DateTime.TryParseExact(
                    date,
                    new string[] { "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy" },
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out d))
                return d;

            return null;
        }

        /// <summary>
        /// Reads XML with root type T and no validation; each call builds a new XmlSerializer.
        /// </summary>
        static public T Deserialize<T>(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                var serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(ms);
            }
        }
        static public T Deserialize<T>(byte[] bytes, System.Xml.Schema.XmlSchemaSet schema_set)
        {
            return Deserialize<T>(bytes, schema_set, null);
        }
        /// <summary>
        /// With a schema set, the reader validates the document while T is deserialized. Without a
        /// handler, a validation error throws out of Deserialize; with a handler, errors go to it
        /// instead. A null schema_set gives a reader with default settings and no validation.
        /// </summary>
        static public T Deserialize<T>(byte[] bytes, System.Xml.Schema.XmlSchemaSet schema_set, System.Xml.Schema.ValidationEventHandler handler)
        {
            XmlReaderSettings settings = null;

            if (schema_set != null)
            {
                settings = new XmlReaderSettings();
                settings.Schemas = schema_set;
                settings.ValidationType = ValidationType.Schema;

                if (handler != null)
                    settings.ValidationEventHandler += handler;
            }

            var serializer = new XmlSerializer(typeof(T));
            using (var ms = new MemoryStream(bytes))
            using (var xmlreader = XmlReader.Create(ms, settings))
            {
                return (T)serializer.Deserialize(xmlreader);
            }
        }

        /// <summary>
        /// Defaults: UTF-8 without a byte-order mark, XML declaration kept, indented output.
        /// </summary>
        public static byte[] Serialize<T>(T document)
        {
            return Serialize<T>(document, new UTF8Encoding(false));
        }
        public static byte[] Serialize<T>(T document, bool OmitXmlDeclaration, bool indent)
        {
            return Serialize<T>(document, new UTF8Encoding(false), OmitXmlDeclaration, indent);
        }

        public static byte[] SerializeWin1251<T>(T document)
        {
            return Serialize(document, Encoding.GetEncoding("windows-1251"));
        }

        public static byte[] Serialize<T>(T document, Encoding encoding)
        {
            return Serialize<T>(document, encoding, false);
        }
        public static byte[] Serialize<T>(T document, Encoding encoding, bool OmitXmlDeclaration)
        {
            return Serialize<T>(document, encoding, OmitXmlDeclaration, true);
        }
        public static byte[] Serialize<T>(T document, Encoding encoding, bool OmitXmlDeclaration, bool indent)
        {
            using (var ms = new MemoryStream())
            {
                var ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // xsi and xsd namespace declarations to the root element.
                ns.Add(string.Empty, string.Empty);
                var settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = OmitXmlDeclaration;
                settings.Indent = indent;
                settings.Encoding = encoding;

                using (var xw = System.Xml.XmlWriter.Create(ms, settings))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(xw, document, ns);
                }

                // The writer is disposed before ToArray, which flushes its buffered output;
                // reading the stream any earlier could return incomplete XML.
                return ms.ToArray();
            }
        }
        
        public static string GetXmlString<T>(T document)
        {
            return GetXmlString(document, Encoding.UTF8, false);
        }
        public static string GetXmlString<T>(T document, bool omitXmlDeclaration)
        {
            return GetXmlString(document, Encoding.UTF8, omitXmlDeclaration);
        }
        public static string GetXmlString<T>(T document, bool omitXmlDeclaration, bool indent)
        {
            return GetXmlString(document, Encoding.UTF8, omitXmlDeclaration, indent);
        }
        public static string GetXmlStringWin1251<T>(T document)
        {
            return GetXmlString(document, Encoding.GetEncoding("windows-1251"), false);
        }
        public static string GetXmlString<T>(T document, Encoding encoding, bool omitXmlDeclaration)
        {
            return GetXmlString<T>(document, encoding, omitXmlDeclaration, true);
        }
        public static string GetXmlString<T>(T document, Encoding encoding, bool omitXmlDeclaration, bool indent)
        {
            // The bytes are decoded with the same encoding they were written in, so the
            // declaration inside the text still names that encoding.
            var bytes = Serialize<T>(document, encoding, omitXmlDeclaration, indent);
            // The writer puts the encoding's preamble (the UTF-8 BOM) first; it is no part of the text.
            var preamble = encoding.GetPreamble().Length;
            // For windows-1251 the preamble is empty, so no bytes are skipped.
            return encoding.GetString(bytes, preamble, bytes.Length - preamble);
        }

        /// <summary>
        /// Reads JSON into T under DataContract rules, so when T is a DataContract type only its
        /// DataMember members are filled.
        /// </summary>
        static public T JsonDeserialize<T>(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(ms);
            }
        }
        
        public static string GetJsonString<T>(T document)
        {
            return GetJsonString(document, Encoding.UTF8);
        }
        public static string GetJsonStringWin1251<T>(T document)
        {
            return GetJsonString(document, Encoding.GetEncoding("windows-1251"));
        }
        public static string GetJsonString<T>(T document, Encoding encoding)
        {
            using (var ms = new MemoryStream())
            {
                // The serializer always writes UTF-8, whatever encoding the caller names.
                new DataContractJsonSerializer(typeof(T)).WriteObject(ms, document);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
#endregion

#region Cast<DerivedClass, BaseClass>
        /// <summary>
        /// Creates DerivedClass through its parameterless constructor and copies every public
        /// property of BaseClass from base_t by reflection. Properties that only DerivedClass adds
        /// keep their defaults. The copy is shallow: reference-typed values are shared, not
        /// duplicated.
        /// </summary>
        public static DerivedClass Cast<DerivedClass, BaseClass>(BaseClass base_t)
            where DerivedClass :BaseClass
        {
            DerivedClass derived_t = (DerivedClass)Activator.CreateInstance(typeof(DerivedClass));
            foreach (var prop in typeof(BaseClass).GetProperties())
                prop.SetValue(derived_t, prop.GetValue(base_t, null), null);
            return derived_t;
        }
#endregion

#region DeepClone<T>
       /// <summary>
       /// Deep-copies obj by binary-serializing it to memory and deserializing the bytes into a new
       /// object graph, so obj and everything it references must be serializable.
       /// </summary>
       public static T Clone<T>(this T obj)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter
              = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            byte[] buffer;
            using (MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                binaryFormatter.Serialize(memoryStream, obj);
                buffer = memoryStream.GetBuffer();
            }

            T retval;
            using (MemoryStream memoryStream = new MemoryStream(buffer))
            {
                retval = (T)binaryFormatter.Deserialize(memoryStream);
            }

            return retval;
        }
#endregion
    }
}
