/*
 * Declares a contract for objects that receive an untyped data value through one method.
 */
namespace QuestNotesCommon.Interface
{
    public interface IConsumer
    {
        #region Methods

        void SetData(object data);

        #endregion Methods
    }

}
