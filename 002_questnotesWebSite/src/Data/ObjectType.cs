using System;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Data
{
    /// <summary>
    /// オブジェクトタイプ
    /// </summary>
    public enum ObjectType
    {
        /// <summary>
        /// NPC
        /// </summary>
        [LabeledEnum("NPC")]
        NonPlayer,

        /// <summary>
        /// PC
        /// </summary>
        [LabeledEnum("PC")]
        Player,

        /// <summary>
        /// チップオブジェクト
        /// </summary>
        [LabeledEnum("オブジェクト")]
        Object,

        /// <summary>
        /// アイテムオブジェクト
        /// </summary>
        [LabeledEnum("アイテムオブジェクト")]
        Item,

        /// <summary>
        /// Unlike Object, whose doc names it a chip object, this member is also labelled as a chip
        /// object, so the two labels need telling apart in the editor.
        /// </summary>
        [LabeledEnum("チップオブジェクト")]
        TipObject,

        /// <summary>
        /// キャラクター
        /// </summary>
        [LabeledEnum("キャラクター")]
        Character,

        /// <summary>
        /// なし
        /// </summary>
        [LabeledEnum("なし")]
        None,
    }
}
