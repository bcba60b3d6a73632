/*
 * Lets the user pick an event by id, either from the board's event list or from the scenario's
 * common event list, chosen with a check box. Text converts between a stored id, optionally
 * prefixed with "common:", and the combo box display. Setting Text looks the id up, sets the check
 * box and shows the event. Getting Text cuts the display text at its first ':' and adds the prefix
 * back. BoardData falls back to UserDataManager.BoardData when no value is set. The data context
 * follows the check box, and both check box handlers clear Text when the list switches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// イベントの選択に使用するコントロールを提供します。
    /// </summary>
    public partial class EventSelectorControl : UserControl
    {
        #region DependencyProperty

        /// <summary>
        /// Registered with no metadata. A value written straight through SetValue skips the extra
        /// steps in the BoardData setter.
        /// </summary>
        public static readonly DependencyProperty BoardDataProperty =
            DependencyProperty.Register( "BoardData", typeof( BoardData ), typeof( EventSelectorControl ), null );

        public static readonly DependencyProperty EventDataProperty =
            DependencyProperty.Register( "EventData", typeof( EventData ), typeof( EventSelectorControl ), null );

        /// <summary>
        /// 選択されたイベントを表す文字列の依存関係プロパティです。
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register( "Text", typeof( string ), typeof( EventSelectorControl ), null );

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示されているBoardDataを取得または設定します。
        /// </summary>
        public BoardData BoardData
        {
            get 
            {
                var data = (BoardData)GetValue( BoardDataProperty );
                // With no value set, the getter returns the shared board data, so BoardData is
                // null only when both are null.
                if ( data != null )
                {
                    return data;
                }
                else
                {
                    return UserDataManager.BoardData;
                }
            }
            set {
                // The selection is cleared before the new board is stored, so no item from the
                // previous list stays selected.
                comboBox1.SelectedItem = null;
                SetValue( BoardDataProperty, value );
                DataContext = value;
            }
        }

        /// <summary>
        /// 選択されたイベントを取得または設定します。
        /// </summary>
        public EventData EventData
        {
            get
            {
                return (EventData)GetValue( EventDataProperty );
            }
            set
            {
                SetValue( EventDataProperty, value );
            }
        }


        /// <summary>
        /// 選択されたイベントのIDを取得または設定します。
        /// </summary>
        public string Text
        {
            get
            {
                // The getter reads the combo box text, not TextProperty.
                var text = comboBox1.Text;

                if ( string.IsNullOrEmpty(text) == false )
                {
                    // Text starting with "http:" is returned exactly as typed, because its colon
                    // is not treated as an id separator.
                    if ( text.StartsWith( "http:" ) == false )
                    {
                        if ( text.Contains( ":" ) )
                        {
                            // Everything from the first colon onward is cut off. For example,
                            // "ev01:Opening" becomes "ev01", and with the check box checked the
                            // result is "common:ev01".
                            text = text.Remove( text.IndexOf( ":" ) );
                        }

                        if ( checkBoxCommon.IsChecked == true )
                        {
                            text = "common:" + text;
                        }
                    }
                }
                return text;
            }
            set
            {
                comboBox1.SelectedItem = null;


                var id = value;
                EventData ed = null;
                if ( string.IsNullOrEmpty( value ) == false )
                {

                    if ( id.StartsWith( "common:" ) )
                    {
                        checkBoxCommon.IsChecked = true;
                        // At this point value and id are the same string, so "common:ev01" becomes
                        // "ev01".
                        id = id.Remove( 0, value.IndexOf( ":" ) + 1 );
                    }
                    else
                    {
                        checkBoxCommon.IsChecked = false;
                    }
                    // The checkbox state now matches the prefix and decides which list is
                    // searched.
                    if ( checkBoxCommon.IsChecked == true )
                    {
                        // FirstOrDefault takes the first match when ids are duplicated, and null
                        // when there is no match.
                        ed = UserDataManager.ScenarioData.EventList.Where( p => p.Id == id ).FirstOrDefault();
                    }
                    else
                    {
                        ed = BoardData.EventList.Where( p => p.Id == id ).FirstOrDefault();
                    }


                    // A found event is shown through its ToString. An unknown id is shown as the
                    // bare id, and EventData keeps its previous value.
                    if ( ed != null )
                    {
                        EventData = ed;
                        comboBox1.Text = ed.ToString();
                        SetValue( TextProperty, ed.ToString() );
                    }
                    else
                    {
                        comboBox1.Text = id;
                        SetValue( TextProperty, id );
                    }
                }
                else
                {
                    // Null or empty input is written as it is, and the check box is left
                    // unchanged.
                    comboBox1.Text = id;
                    SetValue( TextProperty, id );
                }
            }
        }

        #endregion

        #region クラスの作成

        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        public EventSelectorControl()
        {
            InitializeComponent();

            // The test goes through the getter, so the fallback board data counts. If both are
            // null, no item filter is installed.
            if ( BoardData != null )
            {
                DataContext = BoardData;

                comboBox1.ItemFilter = (text, o) =>
                {
                    // An item matches when its name contains the typed text or its id starts with
                    // it. For example, "ev" matches id "ev01".
                    var e = o as EventData;
                    if ( e.Name.Contains( text ) || e.Id.StartsWith( text ) )
                    {
                        return true;
                    }
                    return false;
                };
            }
        }
        
        #endregion

        #region メソッド

        /// <summary>
        /// イベントリストの内容を再描画します。
        /// </summary>
        public void Refresh()
        {
            // Re-assigns BoardData, or its fallback, as the data context, which makes the list
            // bind again.
            DataContext = BoardData;
        }

        #endregion

        #region イベントハンドラ

        private void checkBoxCommon_Checked( object sender, RoutedEventArgs e )
        {
            // Clearing Text takes the setter's empty-value branch, which leaves the check box as
            // it is, so this handler is not triggered again.
            DataContext = UserDataManager.ScenarioData;
            Text = "";
        }

        private void checkBoxCommon_Unchecked( object sender, RoutedEventArgs e )
        {
            // The list switches back to the board's events, and the selection is cleared the same
            // way.
            DataContext = BoardData;
            Text = "";
        }




        #endregion
    }
}
