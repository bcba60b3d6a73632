/*
 * Exception with a fixed message saying the connection to the server was lost; it carries no inner
 * exception or extra data.
 */
using System;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// サーバーとの通信路が切断されたことを表す例外です。
    /// </summary>
    public class NetworkException : Exception
    {
        public NetworkException()
            : base("サーバーとの通信が切断されました。")
        {
        }
    }
}
