/*
 * Variable kept only locally: Locker always reads null and ignores assignments, IsTemp always
 * reads true, Id and Value are plain stored fields, and PrivateId is the part of Id after its last
 * '@'.
 */
using System.Xml.Serialization;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Data
{
    /// <summary>
    /// ローカル用変数
    /// </summary>
    public class LocalVariable : IVariable
    {
        [XmlIgnore]
        public string Locker
        {
            get { return null; }
            set { }
        }
        [XmlIgnore]
        public bool IsTemp
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        private string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _id;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [XmlIgnore]
        public string PrivateId
        {
            // "room@hp" gives "hp"; with no '@', LastIndexOf returns -1, Remove(0, 0) runs and the
            // whole Id comes back.
            get { return Id.Remove(0, Id.LastIndexOf("@") + 1); }
        }
    }
}
