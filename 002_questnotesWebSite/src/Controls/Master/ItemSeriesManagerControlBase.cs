/*
 * Closes ManagerControlBase over ItemSeries, giving the ItemSeries editor a concrete base class
 * with only an empty constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using QuestNotesCommon.Interface;
namespace questnotesWebSite.Controls.Master
{
    public class ItemSeriesManagerControlBase : ManagerControlBase<ItemSeries>
    {
        public ItemSeriesManagerControlBase()
        {

        }
    }
}
