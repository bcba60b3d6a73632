using System.ServiceModel;
using System.ServiceModel.Syndication;
using System.Xml.Serialization;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Data.AI
{
    /// <summary>
    /// 処理を実行する
    /// </summary>
    public class AIActionItem : AIItem
    {
    }
}
