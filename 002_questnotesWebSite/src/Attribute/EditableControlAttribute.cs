/*
 * Links a data class to the user control type that edits it. The attribute stores a control type.
 * GetControl reads that attribute from an object's class, including one inherited from a base
 * class. It then creates the control, hands it the object through SetData and returns it. It
 * returns null when the class has no such attribute.
 */
using System;
using System.Linq;
using System.Windows.Controls;

namespace questnotesWebSite.Attribute
{
    /// <summary>
    /// このクラスを編集するために使用するコントロールを指定する。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class EditableControlAttribute : System.Attribute
    {
        /// <summary>
        /// エディタークラスのtype
        /// </summary>
        private Type controlType;

        public EditableControlAttribute(Type type)
        {
            this.controlType = type;
        }

        /// <summary>
        /// 対象オブジェクトを設定してコントロールを取得する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static UserControl GetControl(object value)
        {
            var type = value.GetType();
            EditableControlAttribute[] attributes = type.GetCustomAttributes(typeof(EditableControlAttribute), true) as EditableControlAttribute[];
            if (attributes.Count() != 0)
            {
                // Only the first attribute found is used. The created control must derive from
                // Controls.EditableControlBase, because SetData is called on the cast result.
                var control = Activator.CreateInstance(attributes[0].controlType);
                var editableControl = control as Controls.EditableControlBase;
                editableControl.SetData(value);
                return editableControl;
            }
            return null;
        }
    }
}
