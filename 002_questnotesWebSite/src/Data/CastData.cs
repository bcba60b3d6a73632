/*
 * Data for one cast entry, serialized with XmlSerializer: CharacterId is left out of the XML,
 * IsMale allows an unset third state, and Triggers starts as an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Xml.Serialization;

namespace questnotesWebSite.Data
{
    public class CastData
    {
        public int Id { get; set; }

        public bool? IsMale { get; set; }

        public List<Trigger.TriggerBase> Triggers { get; set; }

        public CastData()
        {
            Triggers = new List<Trigger.TriggerBase>();
        }

        public bool IsRequire { get; set; }

        [XmlIgnore]
        public String CharacterId { get; set; }
    }
}
