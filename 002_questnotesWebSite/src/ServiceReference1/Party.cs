/*
 * Forces listeners to re-read the Party's member list without replacing it.
 */
namespace questnotesWebSite.ServiceReference1 {
    public partial class Party {

        /// <summary>
        /// メンバーの一覧を表示し直す
        /// </summary>
        public void Refresh() {
            // The Character setter ignores an unchanged reference, so notification is raised
            // directly.
            this.RaisePropertyChanged("Character");
        }
    }
}
