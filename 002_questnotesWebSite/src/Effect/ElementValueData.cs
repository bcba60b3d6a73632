/*
 * Holds a damage type and an element type as two plain get/set properties. Neither has validation,
 * and an unset field keeps its enum's zero value. Nothing here reads or combines the two.
 */
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using QuestNotesCommon.Enums;
using questnotesWebSite.Utility;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Effect
{
    public class ElementValueData
    {
        private DamageType damageType;
        private ElementType elementType;

        public DamageType DamageType
        {
            get { return this.damageType; }
            set { this.damageType = value; }
        }

        public ElementType ElementType
        {
            get { return this.elementType; }
            set { this.elementType = value; }
        }
    }
}
