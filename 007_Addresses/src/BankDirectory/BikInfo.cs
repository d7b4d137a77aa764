using System.Xml.Serialization;

namespace FIES.Server.Services.Banks
{
    /// <summary>
    /// The bank directory file of the bank download address (base.xml): a root "biks" with one
    /// "bik" element per bank, whose data are attributes. An attribute the file leaves out reads
    /// as an empty text.
    /// </summary>
    [XmlRoot("biks")]
    public class biks
    {
        [XmlElement("bik")]
        public Bank[] BankList = new Bank[0];
    }

    /// <summary>One bank of the directory; dates are written yyyy-MM-dd.</summary>
    public class Bank
    {
        [XmlAttribute] public string bik = "";
        [XmlAttribute] public string ks = "";
        [XmlAttribute] public string name = "";
        [XmlAttribute] public string namemini = "";
        [XmlAttribute] public string index = "";
        [XmlAttribute] public string city = "";
        [XmlAttribute] public string address = "";
        [XmlAttribute] public string phone = "";
        [XmlAttribute] public string okato = "";
        [XmlAttribute] public string okpo = "";
        [XmlAttribute] public string regnum = "";
        [XmlAttribute] public string dateadd = "";
        [XmlAttribute] public string datechange = "";
    }
}
