/*
 * A read-only rich text box that turns every "http" run in its text into a clickable link. Setting
 * Text replaces all blocks with one paragraph built by GetLinkParagraph, which wraps the inlines
 * from GetLinkInline. Clicks behave differently depending on UserDataManager.UsingCharacter. While
 * it is null, each link keeps its NavigateUri and navigates by itself. While it is set, the URI is
 * stripped and link_Click opens ".qns" paths through BoardUtility and other URIs in a new window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows;
using questnotesWebSite.Manager;
using System;

namespace questnotesWebSite.Controls
{
    public class LinkTextBox : RichTextBox
    {

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                // Clearing first keeps exactly one paragraph in the box, whatever it held before.
                this.Blocks.Clear();
                this.Blocks.Add(GetLinkParagraph(value));
            }
        }

        private string _text;


        public LinkTextBox()
        {
            this.IsReadOnly = true;
            this.Background = new SolidColorBrush(Colors.Transparent);
            this.BorderThickness = new Thickness(0);
        }


        /// <summary>
        /// One link span: headNum is the index where "http" starts (inclusive), and tailNum is the
        /// index of the separator that ends it, or the text length (exclusive).
        /// </summary>
        private class IntSet
        {
            public int headNum { get; set; }
            public int tailNum { get; set; }
        }



        /// <summary>
        /// 引数の文字列に埋め込まれたリンクを検索し、リンク化したテキストを返します
        /// </summary>
        /// <param name="originalText">リンク化を行いたい文字列</param>
        /// <returns>リンク化された文字列</returns>
        public static List<Inline> GetLinkInline(string originalText)
        {
            var resultInlines = new List<Inline>();

            var indexHttp = new List<int>();
            var spaceSwitch = new List<int>(); //IndexOfAny内で使う配列
            int indexStart = 0;
            //Http, spaceの場所を記録
            while (originalText.IndexOf("http", indexStart) != -1)
            {
                indexHttp.Add(originalText.IndexOf("http", indexStart));
                // The search advances 4 past each match, so overlapping matches are not recorded
                // twice.
                indexStart = originalText.IndexOf("http", indexStart) + 4;
            }
            indexStart = 0;
            char[] spaceCharacters = new char[] { ' ', '　', '\n' };
            int indexSpace = 0;
            while ((indexSpace = originalText.IndexOfAny(spaceCharacters, indexStart)) != -1)
            {
                spaceSwitch.Add(indexSpace);
                indexStart = indexSpace + 1;
            }


            //リンク化する場所を登録
            var switchHolder = new List<IntSet>();
            foreach (int linkStart in indexHttp)
            {
                // An "http" inside the previous link belongs to that link and starts no new one.
                if (switchHolder.Count != 0 && linkStart < switchHolder[switchHolder.Count - 1].tailNum)
                {
                    continue;
                }
                bool flag = false;
                // Only the first separator after the link start is used; flag blocks the later
                // ones.
                foreach (int separator in spaceSwitch)
                {
                    if (linkStart < separator && !flag)
                    {
                        var newSet = new IntSet();
                        newSet.headNum = linkStart;
                        newSet.tailNum = separator;
                        switchHolder.Add(newSet);
                        flag = true;
                    }
                }
                //見つからなかった場合（文字列の最後にhttpが来た場合）
                if (!flag)
                {
                    var newSet = new IntSet();
                    newSet.headNum = linkStart;
                    newSet.tailNum = originalText.Length;
                    switchHolder.Add(newSet);
                }
            }


            //リンク化
            if (switchHolder.Count != 0)
            {
                int switchC = 0;//switchHolder保存用のint
                foreach (var link in switchHolder)
                {
                    // The first link also emits the text from index 0, which is an empty Run when
                    // the text starts with "http". With a single link it also emits the trailing
                    // text, because the last-link branch is never reached.
                    if (switchC == 0)
                    {
                        var textBefore = new Run();
                        textBefore.Text = originalText.Substring(0, link.headNum);
                        resultInlines.Add(textBefore);

                        var hyperlink = CreateHyperlinkFromUritext(originalText.Substring(link.headNum, link.tailNum - link.headNum));
                        resultInlines.Add(hyperlink);

                        if (switchHolder.Count == 1)
                        {
                            var textAfter = new Run();
                            textAfter.Text = originalText.Substring(link.tailNum);
                            resultInlines.Add(textAfter);
                        }
                    }
                    else if (switchC == switchHolder.Count - 1)
                    {
                        var textBefore = new Run();
                        // Links do not overlap: an "http" match inside an earlier link is not
                        // registered, so this length is never negative.
                        textBefore.Text = originalText.Substring(switchHolder[switchC - 1].tailNum, link.headNum - switchHolder[switchC - 1].tailNum);
                        resultInlines.Add(textBefore);

                        var hyperlink = CreateHyperlinkFromUritext( originalText.Substring(link.headNum, link.tailNum - link.headNum));
                        resultInlines.Add(hyperlink);

                        var textAfter = new Run();
                        // The trailing text starts at the separator, so the space or newline that
                        // ended the link is kept as plain text.
                        textAfter.Text = originalText.Substring(link.tailNum);
                        resultInlines.Add(textAfter);
                    }
                    else
                    {
                        var textBefore = new Run();
                        // A middle link emits only the text since the previous link; its trailing
                        // text becomes the next link's leading text.
                        textBefore.Text = originalText.Substring(switchHolder[switchC - 1].tailNum, link.headNum - switchHolder[switchC - 1].tailNum);
                        resultInlines.Add(textBefore);

                        var hyperlink = CreateHyperlinkFromUritext( originalText.Substring(link.headNum, link.tailNum - link.headNum));
                        resultInlines.Add(hyperlink);
                    }
                    switchC++;

                }
            }
            else
            {
                var plainText = new Run();
                plainText.Text = originalText;
                resultInlines.Add(plainText);
            }

            return resultInlines;
        }

        private static Hyperlink CreateHyperlinkFromUritext(string uriText)
        {
            // During play the URI is removed, so clicking does not navigate on its own and
            // link_Click takes over.
            var url = new Hyperlink { NavigateUri = Extend.UriExtend.CreateOrDefault(uriText) };
            if (UserDataManager.UsingCharacter != null)
            {
                //プレイ中の場合はリンクを除去
                url.NavigateUri = null;
            }
            // InlineCollection.Add(string) wraps the text in a Run, which link_Click casts back to
            // read the URI.
            url.Inlines.Add(uriText);
            url.Click += link_Click;

            return url;
        }

        /// <summary>
        /// 引数の文字列に埋め込まれたリンクを検索し、リンク化したテキストを返します
        /// </summary>
        /// <param name="originalText">リンク化を行いたい文字列</param>
        /// <returns>リンク化された文字列</returns>
        public static Paragraph GetLinkParagraph(string originalText)
        {
            var paragraph = new Paragraph();

            foreach (var inline in GetLinkInline(originalText))
            {
                paragraph.Inlines.Add(inline);
            }

            return paragraph;
        }



        #region HyperLink Navigate

        /// <summary>
        /// hyperLinkClick event
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private static void link_Click(object sender, RoutedEventArgs e)
        {
            //プレイ中の場合
            if (UserDataManager.UsingCharacter != null)
            {
                Hyperlink link = sender as Hyperlink;
                if (link.Inlines.FirstOrDefault() != null)
                {
                    string uri = ((Run)link.Inlines.FirstOrDefault()).Text;
                    var linkUri = Extend.UriExtend.CreateOrDefault(uri);


                    //URIだった場合
                    if (linkUri != null)
                    {
                        // Paths ending in "qns" are opened as scenarios on the board. Any other
                        // URI goes to a new browser window through NavigateLink.
                        if (linkUri.AbsolutePath.EndsWith("qns"))
                        {
                            //questnotesのリンクならシナリオのオープン
                            Utility.BoardUtility.NavigateByUser(linkUri.ToString());
                        }
                        else
                        {
                            var newLink = new NavigateLink();
                            newLink.Navigate(linkUri.ToString());
                        }
                    }
                }

            }

        }

        /// <summary>
        /// A HyperlinkButton used only to open a URI in a "_blank" window from code.
        /// </summary>
        private class NavigateLink : HyperlinkButton
        {
            public NavigateLink()
                : base()
            {
                this.TargetName = "_blank";
            }

            public new void Navigate(string uri)
            {
                this.NavigateUri = new Uri(uri);
                // OnClick performs the button's navigation to the NavigateUri set just before.
                OnClick();
            }
        }

        #endregion

    }
}
