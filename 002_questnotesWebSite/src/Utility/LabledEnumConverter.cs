/*
 * Value converters that turn bound values into display text. Enum members become their
 * LabeledEnumAttribute label, EventData becomes its id and name, and ActionType or ReactionType
 * becomes the name of the default action that DefaultActionFactory builds for that type. In the
 * three enum converters, Convert swallows any exception and returns null, so a bad value shows as
 * empty rather than as an error.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Data;
using QuestNotesCommon.Attribute;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;

namespace questnotesWebSite.Utility
{
    public class LabledEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            try
            {
                // A value that is not an enum fails this cast and ends up in the catch block.
                Enum val = (Enum)value;
                return LocalizableAttribute.GetText<LabeledEnumAttribute>(val);
            }
            catch
            { }
            return null;
        }



        public object ConvertBack(object value, Type targetType, object parameter,
       System.Globalization.CultureInfo culture)
        {
            // Parses the text by member name, ignoring case; numeric strings also parse. Text that
            // is a label but not a member name makes Enum.Parse throw.
            return System.Enum.Parse(targetType, value.ToString(), true);
        }
    }


    public class EventDataConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            EventData data = value as EventData;
            // For example, Id 3 and Name "Intro" give "3:Intro".
            return data.Id + ":" + data.Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
       System.Globalization.CultureInfo culture)
        {
            // This converter is one-way only; converting back always throws.
            throw new NotImplementedException();
        }
    }

    public class ActionTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            try
            {
                ActionType val = (ActionType)value;
                // The default action is built just to read its Name; if the build fails, the catch
                // returns null.
                return DefaultActionFactory.GetDefaultAction(val).Name;
            }
            catch
            { }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
       System.Globalization.CultureInfo culture)
        {
            return System.Enum.Parse(targetType, value.ToString(), true);
        }
    }

    public class ReactionTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            try
            {
                ReactionType val = (ReactionType)value;
                // Works the same way as ActionTypeConverter, but uses the default reaction for a
                // ReactionType.
                return DefaultActionFactory.GetDetaulReaction(val).Name;
            }
            catch
            { }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
       System.Globalization.CultureInfo culture)
        {
            return System.Enum.Parse(targetType, value.ToString(), true);
        }
    }
}
