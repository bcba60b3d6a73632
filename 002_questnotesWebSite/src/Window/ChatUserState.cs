/*
 * Plain holder for two strings, Content and Target, with no validation and no change notification.
 */
namespace questnotesWebSite.Window
{
    public class ChatUserState
    {
        string m_content;
        public string Content
        {
            get { return m_content; }
            set { m_content = value; }
        }

        string m_target;

        public string Target
        {
            get { return m_target; }
            set { m_target = value; }
        }
    }
}
