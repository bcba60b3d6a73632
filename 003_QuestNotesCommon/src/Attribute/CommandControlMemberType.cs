/*
 * Kinds of value that a property marked with CommandControlMember accepts. The setters below mark
 * their ID and URL properties with None and the dice count with Number. Values follow declaration
 * order, with None at 0 through Number at 5.
 */
namespace QuestNotesCommon.Attribute
{
    /// <summary>
    /// IControllableCommandの変数にアタッチ出来る属性に設定出来る値の種類
    /// </summary>
    public enum CommandControlMemberType
    {
        /// <summary>
        /// Only these first six members carry a LabeledEnum label; the members after them have
        /// none.
        /// </summary>
        [LabeledEnum("文字列・変数可")]
        None,
        [LabeledEnum( "オブジェクトID・変数可" )]
        BoardObject,
        [LabeledEnum( "変数ID・変数可" )]
        Variable,
        [LabeledEnum( "コントロールID・変数可" )]
        Control,
        [LabeledEnum("イベントID")]
        Event,
        [LabeledEnum("数字・変数可")]
        Number,
        // Kinds that the commands, triggers and targets name; the editor chooses its input by them.
        AutoComplate,
        BoardElement,
        CharacterID,
        CheckBox,
        DecimalField,
        EffectText,
        /// <summary>
        /// ID (12) and Id (13) are separate members, told apart only by the case of their names.
        /// </summary>
        ID,
        Id,
        IdSelection,
        IndexNumber,
        Input,
        IntNullable,
        ItemID,
        LeftBoardElement,
        ListVariable,
        Local,
        Location,
        Normal,
        Numeric,
        Object,
        Range,
        ReplaceText,
        Resourceable,
        SelectReplace,
        SignedNumber,
        Special,
        String,
        StringOrOperation,
        Target,
        TargetId,
        Text,
        TextBox,
        TextBoxNumber,
        TextField,
        Thumbnail,
        VariableName,
        VariableNumberEditor,
        VariableText,
        VarialbeReference,
        VariavleId,
        キャラクター,
        文字列,
    }
}
