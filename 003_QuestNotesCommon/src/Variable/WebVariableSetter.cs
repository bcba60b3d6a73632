/*
 * Setter whose value is taken from a request to Url. The class holds only that URL, marked as a
 * field taking a string or a variable, and VariableName is the fixed key "web".
 */
using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Variable
{
    [Description( "URLでリクエストした値を変数に代入します。" )]
    [Header("Webからの読み込み")]
    public class WebVariableSetter : VariableSetterBase
    {
        #region 変数
        /// <summary>
        /// URL
        /// </summary>
        private string url;
        #endregion

        #region プロパティ
        /// <summary>
        /// URL
        /// </summary>
        [Header("URL")]
        [Description( "リクエストする先のURLを指定します。" )]
        [CommandControlMember(CommandControlMemberType.None)]
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        /// <summary>
        /// 変数名
        /// </summary>
        override public string VariableName
        {
            get { return "web"; }
        }
        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebVariableSetter()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="argument">取得先URL</param>
        public WebVariableSetter( string type = null, string argument = null )
        {
            // Url stays null unless an argument is passed here; the empty constructor, which new
            // WebVariableSetter() binds to, also leaves it null.
            this.Url = argument;
        }
        #endregion
    }
}
