/*
 * One entry in an item or skill list. The entry's data lives in DataContext through DetailData,
 * while StackItems gathers the CharacterItem objects stacked into this entry; Amount is their
 * count and RefreshAmount shows it. PriceMode shows a buy or sell price for a CharacterItem,
 * hovering pushes help text to MainViewControl, and a right click opens a detail window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using questnotesWebSite.Manager;
using questnotesWebSite.Interface;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    public partial class ItemListBoxItemControl : UserControl
    {
        public int Amount { get { return StackItems.Count; } }
        private List<ServiceReference1.CharacterItem> stackItems;


        public List<ServiceReference1.CharacterItem> StackItems
        {
            get { return stackItems; }
            set
            {
                stackItems = value;
                RefreshAmount();
            }
        }
        /// <summary>
        /// The first call only sets DetailData, whose setter calls back into AddItem to put the
        /// same object into StackItems; later calls append. For example, two calls leave Amount at
        /// 2, with the first item as DetailData.
        /// </summary>
        public void AddItem(ServiceReference1.CharacterItem characterItem)
        {
            if (DetailData == null)
                DetailData = characterItem;
            else
            {
                StackItems.Add(characterItem);
            }
            RefreshAmount();
        }

        /// <summary>
        /// Removes the first stacked item with a matching Id. With no match nothing changes, but
        /// the count is still redrawn. DetailData is left as it is.
        /// </summary>
        public void DeleteItem(string characterItemId)
        {
            var delItem = StackItems.Where(p => p.Id == characterItemId).FirstOrDefault();
            if (delItem != null)
            {
                StackItems.Remove(delItem);
            }
            RefreshAmount();
        }

        private void RefreshAmount()
        {

            // The count is hidden only for exactly one item; zero, or two or more, show the
            // number, e.g. "3".
            if (Amount == 1)
            {
                textBlockAmount.Visibility = Visibility.Collapsed;
            }
            else
            {
                textBlockAmount.Text = Amount.ToString();
                textBlockAmount.Visibility = Visibility.Visible;
            }

        }

        
               

        /// <summary>
        /// DetailData may be an Item itself or a CharacterItem wrapping one; both give the Item,
        /// and any other type gives null.
        /// </summary>
        public ServiceReference1.Item CastItem()
        {
            var itemOfCastResult = DetailData as ServiceReference1.Item;

            if (itemOfCastResult == null)
            {
                var itemOfCharacterItem = DetailData as questnotesWebSite.ServiceReference1.CharacterItem;
                if (itemOfCharacterItem != null)
                {
                    itemOfCastResult = itemOfCharacterItem.Item;
                }

            }
            return itemOfCastResult;
        }

        public ServiceReference1.CharacterItem CastCharacterItem()
        {
            return DetailData as questnotesWebSite.ServiceReference1.CharacterItem;
        }
        public ServiceReference1.CharacterSkill CastCharacterSkill()
        {
            return DetailData as questnotesWebSite.ServiceReference1.CharacterSkill;
        }

        public ServiceReference1.Skill CastSkill()
        {
            return DetailData as questnotesWebSite.ServiceReference1.Skill;
        }

        PriceMode priceMode = PriceMode.None;
        public PriceMode PriceMode
        {
            get
            {
                return priceMode;
            }
            // The price is drawn only here, from the CharacterItem in DetailData, so PriceMode
            // must be set after DetailData for a price to appear. textBlockPrice is null before
            // InitializeComponent, which is why it is checked. With Price 100, Buy shows "100 L"
            // and Sell shows "50 L".
            set
            {
                priceMode = value;
                if (textBlockPrice != null)
                {
                    var item = CastCharacterItem();
                    if (item != null)
                    {
                        if (this.PriceMode == Controls.PriceMode.Buy)
                        {

                            textBlockPrice.Visibility = System.Windows.Visibility.Visible;
                            textBlockPrice.Text = item.Price.ToString() + " L";
                        }
                        else if (this.PriceMode == Controls.PriceMode.Sell)
                        {

                            textBlockPrice.Visibility = System.Windows.Visibility.Visible;
                            textBlockPrice.Text = (item.Price / 2).ToString() + " L";
                        }
                        else
                        {
                            textBlockPrice.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                }
            }
        }
        public IDetailData DetailData
        {
            get
            {
                return this.DataContext as IDetailData;
            }
            set
            {
                this.DataContext = value;
                if (DetailData != null)
                {
                    textBlockName.Text = DetailData.Name;
                    imageIcon.Source = new BitmapImage(DetailData.ThumbnailImageUri);

                    //ローカル変数のアイテムは未所持でも出現してしまうため，ここで微調整
                    var characterItem=DetailData as ServiceReference1.CharacterItem;
                    // The Contains check keeps one object from being stacked twice when DetailData
                    // is set again to the same CharacterItem.
                    if (characterItem != null&&this.StackItems.Contains(characterItem)==false)
                    {
                        this.AddItem(characterItem);
                    }
                }
            }
        }


        public ItemListBoxItemControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent because the setter redraws textBlockAmount. The
            // empty list gives Amount 0, which shows "0" until an item is added.
            this.StackItems = new List<ServiceReference1.CharacterItem>();
            this.PriceMode = Controls.PriceMode.None;
            this.MouseEnter += new MouseEventHandler(ItemListBoxItemControl_MouseEnter);
            this.MouseRightButtonDown += new MouseButtonEventHandler(ItemListBoxItemControl_MouseRightButtonDown);
            this.MouseRightButtonUp += new MouseButtonEventHandler(ItemListBoxItemControl_MouseRightButtonUp);
            this.Loaded += new RoutedEventHandler(ItemListBoxItemControl_Loaded);
        }

        void ItemListBoxItemControl_MouseEnter(object sender, MouseEventArgs e)
        {
            if (DetailData != null)
            {
                // The help text is the name in brackets followed by the entry's own help text,
                // e.g. "[Potion]" and then the text for an entry named Potion.
                MainViewControl.SetHelpText(string.Format("[{0}]{1}", DetailData.Name, DetailData.GetHelpText()));
            }
        }

        void ItemListBoxItemControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DetailData != null)
            {
                textBlockName.Text = DetailData.Name;
                imageIcon.Source = new BitmapImage(DetailData.ThumbnailImageUri);
                //共通要素の錬成品は一応ここで印をつけとく
                var characterItem = CastCharacterItem();
                var characterSkill = CastCharacterSkill();
                if (
                    (characterItem != null && string.IsNullOrEmpty(characterItem.LocalSourceId) == false) ||
                    (characterSkill != null && string.IsNullOrEmpty(characterSkill.LocalSourceId) == false))
                {
                    textBlockName.Foreground = new SolidColorBrush(Colors.Orange);
                }
                // The spinner's range ends at the stack size and starts full; with three stacked
                // items both Maximum and Value are 3.
                numericUpDown1.Maximum = Amount;
                numericUpDown1.Value = Amount;
            }
        }

        void ItemListBoxItemControl_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var detailWindow = new DetailChildWindow(this.DetailData);
            questnotesWebSite.Manager.WindowManager.ShowFloatableWindowForDetail(detailWindow);
        }

        void ItemListBoxItemControl_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled is what lets Silverlight raise MouseRightButtonUp for this
            // control, whose handler opens the detail window.
            e.Handled = true;
        }
    }
}
