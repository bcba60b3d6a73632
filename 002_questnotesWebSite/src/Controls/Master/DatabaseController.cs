/*
 * Defines an abstract data source that a master list works through. Subclasses load local items,
 * run basic and custom searches that return tasks, page further results, group items by a string
 * key, delete remote or local entries and open an edit window. The Added event lets a subclass
 * report a newly created item through OnAdded.
 */
using System;
using System.Linq;
using System.Data.Services.Client;
using System.Collections.Generic;
using QuestNotesCommon.Enums;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using System.Threading.Tasks;
using questnotesWebSite.Interface;
namespace questnotesWebSite.Controls.Master
{
    public abstract class DatabaseController
    {

        public abstract string Name { get; }
        public abstract IEnumerable<IDetailData> LoadLocal();
        public abstract Task<IEnumerable<IDetailData>> SearchBasicAsync(string word = null,int type = 0);
        public abstract Task<IEnumerable<IDetailData>> SearchCustom(string word,int type = 0);

        public abstract void ShowEditWindow(IDetailData source,bool isDataBase);
        public abstract void Delete(IDetailData source);
        public abstract void DeleteLocal(IDetailData source);
        public abstract bool HasContinution { get; }
        public abstract IEnumerable<IGrouping<string, IDetailData>> Grouping(IEnumerable<IDetailData> source);
        public abstract string GetGroupKey(IDetailData source);
        /// <summary>
        /// Continues the last search; callers are expected to check HasContinution first.
        /// </summary>
        public abstract Task<IEnumerable<IDetailData>> LoadNextPartial();
        public event EventHandler<EventArgs<IDetailData>> Added;
        protected void OnAdded(IDetailData data)
        {
            // The null check lets OnAdded run safely when nothing has subscribed to Added.
            if (Added != null)
            {
                Added(this, new EventArgs<IDetailData>(data));
            }
        }
        /// <summary>
        /// Defaults to true; subclasses may override it.
        /// </summary>
        public virtual bool IsVisibleLocal { get { return true; } }
    }
}
