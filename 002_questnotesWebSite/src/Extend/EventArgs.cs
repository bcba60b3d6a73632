using System;

namespace questnotesWebSite.Extend
{
    /// <summary>
    /// イベント引数クラス
    /// </summary>
    /// <typeparam name="T">値の型</typeparam>
    public class EventArgs<T> : EventArgs
    {
        /// <summary>
        /// Set only in the constructor and exposed read-only, so handlers cannot replace the value.
        /// </summary>
        private T m_value;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">値</param>
        public EventArgs(T value)
        {
            m_value = value;
        }

        /// <summary>
        /// 値の取得
        /// </summary>
        public T Value
        {
            get { return m_value; }
        }
    }
}
