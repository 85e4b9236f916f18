using System;
using System.Globalization;
using System.Xml;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>
    /// A CIM datetime field value: an absolute time (cim:Datetime) or an interval (cim:Interval).
    /// ToString gives the element stored in the field, which Parse reads back.
    /// </summary>
    [Serializable]
    public abstract class CimDateTime
    {
        public const string CommonNs = "http://schemas.dmtf.org/wbem/wscim/1/common";

        protected string text;

        public static CimDateTime Parse(string value)
        {
            string name = "Datetime";
            if (value.TrimStart().StartsWith("<"))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<r>" + value + "</r>");
                XmlElement e = (XmlElement)doc.DocumentElement.SelectSingleNode("*");
                name = e.LocalName;
                value = e.InnerText;
            }
            value = value.Trim();
            if (name == "Interval" || value.StartsWith("P")) return new CimDateTimeInterval(value);
            return new CIMDateTimeAbsolute(value);
        }

        public abstract int Years { get; }
        public abstract int Months { get; }
        public abstract int Days { get; }
        public abstract int Hours { get; }
        public abstract int Minutes { get; }
        public abstract int Seconds { get; }

        /// <summary>
        /// The value as text: yyyy-MM-ddTHH:mm:ssZ for a full datetime, otherwise as sent.
        /// </summary>
        public abstract string StringValue();

        protected abstract string ElementName { get; }

        public override string ToString()
        {
            return "<cim:" + ElementName + " xmlns:cim=\"" + CommonNs + "\">" + text + "</cim:" + ElementName + ">";
        }
    }

    [Serializable]
    public class CIMDateTimeAbsolute : CimDateTime
    {
        private DateTime value;
        private bool parsed;

        /// <summary>
        /// The date and time are sent as given, with no time zone conversion.
        /// </summary>
        public CIMDateTimeAbsolute(DateTime value)
        {
            this.value = value;
            this.parsed = true;
            this.text = value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "Z";
        }

        public CIMDateTimeAbsolute(string text)
        {
            this.text = text;
            parsed = DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out value);
        }

        public override int Years { get { return value.Year; } }
        public override int Months { get { return value.Month; } }
        public override int Days { get { return value.Day; } }
        public override int Hours { get { return value.Hour; } }
        public override int Minutes { get { return value.Minute; } }
        public override int Seconds { get { return value.Second; } }

        public override string StringValue()
        {
            return parsed && text.Contains("T") ? value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "Z" : text;
        }

        protected override string ElementName
        {
            get { return "Datetime"; }
        }
    }

    [Serializable]
    public class CimDateTimeInterval : CimDateTime
    {
        private TimeSpan value;

        /// <summary>
        /// An ISO 8601 duration such as P1DT2H30M.
        /// </summary>
        public CimDateTimeInterval(string iso8601)
        {
            this.text = iso8601;
            this.value = XmlConvert.ToTimeSpan(iso8601);
        }

        public override int Years { get { return 0; } }
        public override int Months { get { return 0; } }
        public override int Days { get { return value.Days; } }
        public override int Hours { get { return value.Hours; } }
        public override int Minutes { get { return value.Minutes; } }
        public override int Seconds { get { return value.Seconds; } }

        public override string StringValue()
        {
            return text;
        }

        protected override string ElementName
        {
            get { return "Interval"; }
        }
    }

    /// <summary>
    /// Return codes of the CIM methods that test them by name.
    /// </summary>
    public static class CimSupportedMethodsEnum
    {
        public enum AddLANEndpointEnum : uint
        {
            CompletedwithNoError = 0,
            NotSupported = 1,
            UnknownUnspecifiedError = 2,
            InvalidParameter = 4,
            InvalidEndPoint = 4096,
            InvalidGroupAddress = 4097,
            InvalidAliasAddress = 4098,
            EndpointExistsbecauseofLogicalPort = 4099
        }
    }
}
