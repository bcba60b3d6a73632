/*
 * Base class for trigger editor controls; it fixes EditableControlBase's edited type to
 * TriggerBase.
 */
using System.Windows;
using questnotesWebSite.Data.Trigger;

namespace questnotesWebSite.Controls.Trigger
{
    /// <summary>
    /// トリガ着脱コントロール基底
    /// </summary>
    public class TriggerControlBase : EditableControlBase<questnotesWebSite.Data.Trigger.TriggerBase>
    {
        public TriggerControlBase()
        {
        }
    }
}
