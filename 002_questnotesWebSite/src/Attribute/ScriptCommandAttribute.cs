/*
 * Links a class to the ScriptCommandBase type named in its ScriptCommandAttribute, and builds that
 * command for a given object. GetScriptCommand reads the attribute from the object's runtime type.
 * A BaseCommand is passed to the command's constructor, and any other object uses the
 * parameterless constructor. Objects without the attribute yield null.
 */
using System;
using System.Linq;

namespace questnotesWebSite.Attribute
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ScriptCommandAttribute : System.Attribute
    {
        Type controlType;

        public ScriptCommandAttribute(Type type)
        {
            this.controlType = type;
        }

        public static questnotesWebSite.Data.ScriptCommand.ScriptCommandBase GetScriptCommand(object value)
        {
            var type = value.GetType();
            var attributes = (ScriptCommandAttribute[])type.GetCustomAttributes(typeof(ScriptCommandAttribute), true);

            if (attributes.Count() != 0)
            {
                if(value is Command.BaseCommand)
                {
                    // The as cast yields null when the type named in the attribute does not derive
                    // from ScriptCommandBase, so callers get null rather than an exception.
                    return Activator.CreateInstance(attributes[0].controlType, new object[]{value}) as Data.ScriptCommand.ScriptCommandBase;
                }
                else
                {
                    return Activator.CreateInstance(attributes[0].controlType) as Data.ScriptCommand.ScriptCommandBase;
                }
            }
            else
            {
                return null;
            }
        }

    }
}
