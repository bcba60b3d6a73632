/*
 * A double-click label that carries an IDetailData object in Data, a plain stored reference with
 * no logic of its own.
 */
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.Master
{
    public class DatabaseLabel:DoubleClickLabel
    {
        IDetailData detailData;
        public IDetailData Data
        {
            get { return this.detailData; }
            set { this.detailData = value; }
        }
    }
}
