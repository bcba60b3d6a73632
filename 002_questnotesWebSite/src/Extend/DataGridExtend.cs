/*
 * A DataGrid that keeps its own list of loaded row containers so the row for the selected item can
 * be looked up. It also moves the selection to a row when that row is right-clicked. LoadingRow
 * keeps one entry per DataContext in Rows, replacing older containers for an equal item.
 * SelectedDataGridRow searches that list against SelectedItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
namespace questnotesWebSite.Extend
{
    public class DataGridExtend : DataGrid
    {
        public DataGridExtend()
        {
            this.Rows = new List<DataGridRow>();
            this.LoadingRow += new EventHandler<DataGridRowEventArgs>(DataGridExtend_LoadingRow);
        }

        void DataGridExtend_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // 右クリック時のイベントを定義
            e.Row.MouseRightButtonUp -= new MouseButtonEventHandler(Row_MouseRightButtonUp);
            // Removing the handler first keeps a reused row from receiving it twice.
            e.Row.MouseRightButtonUp += new MouseButtonEventHandler(Row_MouseRightButtonUp);

            // 前の行を削除する
            var list = this.Rows.Where(w => w.DataContext.Equals(e.Row.DataContext)).ToList();
            // Rows whose DataContext equals the new row's are dropped, so the newest container
            // replaces the old one.
            foreach (var item in list)
            {
                this.Rows.Remove(item);
            }

            // 行を常に保持しておく
            this.Rows.Add(e.Row);
        }

        private void Row_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // 行の番号を取得して、選択行とする
            DataGridRow dataGridRow = sender as DataGridRow;
            this.SelectedIndex = dataGridRow.GetIndex();
        }

        public DataGridRow SelectedDataGridRow
        {
            get
            {
                // Uses reference equality, unlike the Equals in LoadingRow. Returns null when no
                // stored row matches.
                return this.Rows.Where(p => p.DataContext == this.SelectedItem).FirstOrDefault();
            }
        }

        public List<DataGridRow> Rows { get; set; }
    }
}
