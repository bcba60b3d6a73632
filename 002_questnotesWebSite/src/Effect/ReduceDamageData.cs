/*
 * Extends the element and value data from ElementValueData with a ReduceDamageType, exposed as
 * ReduceType.
 */
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Effect
{
    //属性単位、補正値、ダメージタイプで構成される
    public class ReduceDamageData : ElementValueData
    {
        ReduceDamageType m_reduceDamageType;

        public ReduceDamageType ReduceType
        {
            get { return m_reduceDamageType; }
            set { m_reduceDamageType = value; }
        }
    }
}
