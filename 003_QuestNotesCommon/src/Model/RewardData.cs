/*
 * Holds one reward's value, description and variable ID as change-notifying properties. Each
 * setter stores the new value and raises PropertyChanged through StructuralObjectBase only when
 * the value differs. It names the property with a lambda such as () => Value.
 */
using QuestNotesCommon.Attribute;
using System;
using Description = QuestNotesCommon.Attribute.DescriptionAttribute;
using Header = QuestNotesCommon.Attribute.HeaderAttribute;

namespace QuestNotesCommon.Model
{
    public class RewardData : Model.StructuralObjectBase
    {
        private int ValueField;
        private string DescriptionField;
        private string VariableIdField;

        /// <summary>
        /// 報酬の値
        /// </summary>
        public int Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                if ((this.ValueField.Equals(value) != true))
                {
                    this.ValueField = value;
                    this.RaisePropertyChanged(() => Value);
                }
            }
        }
        /// <summary>
        /// 報酬の説明
        /// </summary>
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                // Compares references rather than text, so assigning a different string instance
                // with the same characters still raises PropertyChanged. VariableId below compares
                // by value instead.
                if ((object.ReferenceEquals(this.DescriptionField, value) != true))
                {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged(() => Description);
                }
            }
        }
        /// <summary>
        /// 報酬の取得対象とするアフターリザルトコマンドセットの変数ID
        /// </summary>
        public string VariableId
        {
            get
            {
                return this.VariableIdField;
            }
            set
            {
                if ((string.Equals(this.VariableIdField, value) != true))
                {
                    this.VariableIdField = value;
                    this.RaisePropertyChanged(() => VariableId);
                }
            }
        }

        /// <summary>
        /// Starts both strings as empty rather than null. Value already defaults to 0, so assigning
        /// it raises nothing, and no handlers can be attached yet during construction.
        /// </summary>
        public RewardData()
        {
            this.Description = "";
            this.Value = 0;
            this.VariableId = "";
        }
    }
}
