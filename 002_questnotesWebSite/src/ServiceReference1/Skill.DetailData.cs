/*
 * Extends the service-generated Skill entity with lazy parsing of its serialized fields, a detail
 * view and a way to turn the skill into an action. The Effect and Inherit strings hold serialized
 * lists that EffectList and InheritDataList parse on first read and cache. The Effect setter in
 * the generated half clears the effect cache, so the next read parses again. GetContent builds a
 * wrapped TextBlock from the skill's numbers plus revision totals taken from a given effect
 * sequence. The IDetailData members, GetHelpText and InvokeSkill all read the same entity fields.
 */
namespace questnotesWebSite.ServiceReference1 {
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Linq;
    using QuestNotesCommon.Utility;
    using questnotesWebSite.Data;
    using System.Runtime.Serialization;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;
    using System.Windows;

    public partial class Skill : questnotesWebSite.Interface.IDetailData
    {
        /// <summary>
        /// Parsed form of Inherit; null means not parsed yet. Nothing in this class resets it once
        /// it is filled.
        /// </summary>
        private List<SkillInheritData> inheritDataList;

        /// <summary>
        /// Parsed form of Effect; the generated Effect setter sets it back to null, forcing a
        /// re-parse on the next EffectList read.
        /// </summary>
        private List<EffectData> effectList;

        /// <summary>
        /// タイミングタイプ
        /// </summary>
        [DataMember]
        public SkillTimingType SkillTimingType
        {
            // Plain cast with no range check, so an int that is not a defined member comes back as
            // an unnamed enum value.
            get { return (SkillTimingType)this.TimingType; }
            set { this.TimingType = (int)value; }
        }

        /// <summary>
        /// スキルを召喚する。
        /// </summary>
        /// <param name="invokerCharacterId">召喚するキャラクターのID</param>
        /// <param name="target">ターゲット情報</param>
        /// <param name="type">アクションの種類</param>
        public void InvokeSkill(string invokerCharacterId, questnotesWebSite.Interface.ITargetResult target, questnotesWebSite.ServiceReference1.ActionType type = ActionType.Skill)
        {
            ActionData data = new ActionData();
            data.ActionType = type;
            data.TargetCharacterId = data.CharacterId;
            data.CharacterId = invokerCharacterId;
            // The skill is wrapped in a CharacterSkill so the action carries it as its effectable
            // data, with the skill's Id alongside.
            questnotesWebSite.ServiceReference1.CharacterSkill skill = new CharacterSkill();
            skill.Skill = this;
            data.EffectableData = skill;
            data.EffectableDataId = this.Id;

            // Only the first target's Id is used; with no targets FirstOrDefault yields null.
            string strTargetCharacters = target.TargetCharacters.Select(p => p.Id).FirstOrDefault();

            data.SelectTargetAction(strTargetCharacters, target.TargetPoint.Value);
        }

        /// <summary>
        /// 継承情報のリスト
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public List<SkillInheritData> InheritDataList
        {
            get
            {
                // Returns the cached list from the second read on, including an empty list cached
                // after a failure.
                if (this.inheritDataList != null)
                {
                    return this.inheritDataList;
                }

                // A null or empty Inherit gives an empty list, not null.
                if (string.IsNullOrEmpty(this.Inherit))
                {
                    this.inheritDataList = new List<SkillInheritData>();
                    return this.inheritDataList;
                }

                try
                {
                    // A null result from DeserializeList is stored and returned as is, so the
                    // cache stays null and parsing runs again on the next read.
                    List<SkillInheritData> ret = SerializeUtility.DeserializeList<SkillInheritData>(this.Inherit);
                    this.inheritDataList = ret;
                    return ret;
                }
                catch
                {
                    this.inheritDataList = new List<SkillInheritData>();
                    return this.inheritDataList;
                }
            }
        }

        /// <summary>
        /// 効果リスト
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public List<EffectData> EffectList
        {
            get
            {
                if (this.effectList != null)
                {
                    return this.effectList;
                }

                if (string.IsNullOrEmpty(this.Effect))
                {
                    this.effectList = new List<EffectData>();
                    return this.effectList;
                }

                try
                {
                    List<EffectData> ret = SerializeUtility.DeserializeList<EffectData>(this.Effect);
                    // A null result is turned into an empty list, so this getter never returns
                    // null.
                    this.effectList = ret ?? new List<EffectData>();
                    return this.effectList;
                }
                catch
                {
                    this.effectList = new List<EffectData>();
                    return this.effectList;
                }
            }
            set
            {
                // For a non-null list, writing Effect below makes the generated setter null this
                // cache again, so the next get re-parses the new XML instead of returning this
                // instance. Assigning null leaves Effect unchanged, so a later get re-parses the
                // old string.
                this.effectList = value;

                if (value != null)
                {
                    string xml = SerializeUtility.SerializeList(this.effectList);
                    this.Effect = xml;
                }
            }
        }

        /// <summary>
        /// 補正込みの内容を
        /// </summary>
        public FrameworkElement GetContent(IEnumerable<EffectData> effect)
        {
            // Revision totals come from the effect argument, not from EffectList; EffectList is
            // only checked for being non-empty.
            RevisionData revData = new RevisionData();
            revData.ApplyRevisionEffect(effect, null, new List<questnotesWebSite.Effect.SupportEffect>(), null);

            TextBlock textBlock = new TextBlock();
            textBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            textBlock.TextWrapping = System.Windows.TextWrapping.Wrap;

            // 値
            if (this.SkillTimingType != SkillTimingType.Passive)
            {
                if (this.EffectList.Count != 0)
                {
                    if (this.SkillTimingType == SkillTimingType.Action)
                    {
                        // The check uses base values only. With Hit 0, HitDice 0 and a revision
                        // Hit of 2, no hit line is written.
                        if (this.Hit != 0 || this.HitDice != 0)
                        {
                            Run hitRun = new Run();
                            string strHit = questnotesWebSite.Utility.TextUtility.GetDiceValueText(this.HitDice + revData.HitDice, this.Hit + revData.Hit, true);
                            hitRun.Text = string.Format("命中判定に {0}の修正を与える。", strHit);
                            textBlock.Inlines.Add(hitRun);
                        }
                    }

                    // The text also comes from the effect argument, with the timing type passed to
                    // the builder.
                    Run effectRun = new Run();
                    EffectStringBuilder es = new EffectStringBuilder() { TimingType = this.SkillTimingType };
                    effectRun.Text = es.GetEffectText(effect, null, true);
                    textBlock.Inlines.Add(effectRun);
                    textBlock.Inlines.Add(new LineBreak());
                }

                // 数値
                Run item = new Run();
                // Will, SP and Speed appear only when base plus revision is nonzero, while AP is
                // always shown, even as 0. If Will is skipped, the later += on a null Text acts
                // like an empty string.
                if (this.Will + revData.Will != 0) item.Text = string.Format("Will:{0}　", this.Will + revData.Will);
                if (this.SP + revData.SP != 0) item.Text += string.Format("SP:{0}　", this.SP + revData.SP);
                item.Text += string.Format("AP:{0}　", this.AP + revData.AP);
                if (this.Speed + revData.Speed != 0) item.Text += string.Format("スピード:{0}　", this.Speed + revData.Speed);
                // A base Range of -1 means self and is tested before any revision is added.
                // Otherwise, with Range 2, a revision of 1 and IsRangeFixed false, the text is
                // "レンジ補正:+3".
                if (this.Range == -1)
                    item.Text += string.Format("レンジ:自分　");
                else if (this.Range + revData.Range != 0)
                {
                    if (this.IsRangeFixed)
                        item.Text += string.Format("レンジ:{0}　", this.Range + revData.Range);
                    else
                        item.Text += string.Format("レンジ補正:+{0}　", this.Range + revData.Range);
                }
                textBlock.Inlines.Add(item);
                textBlock.Inlines.Add(new LineBreak());
            }

            // パッシブスキルの場合は効果のみ表示
            if (this.SkillTimingType == SkillTimingType.Passive)
            {
                // Passive skills show only the effect text, without hit or cost numbers.
                if (this.EffectList.Count != 0)
                {
                    Run effectRun = new Run();
                    EffectStringBuilder es = new EffectStringBuilder() { TimingType = this.SkillTimingType };
                    effectRun.Text = es.GetEffectText(effect, null, true);
                    textBlock.Inlines.Add(effectRun);
                    textBlock.Inlines.Add(new LineBreak());
                }
            }

            // 説明
            if (!string.IsNullOrEmpty(this.Description))
            {
                Run item = new Run();
                // The verbatim string matches the literal four characters backslash, r, backslash,
                // n stored in the text, not a real line break.
                item.Text = this.Description.Replace(@"\r\n", Environment.NewLine);
                item.FontStyle = FontStyles.Italic;
                item.Foreground = new SolidColorBrush(Colors.Gray);
                textBlock.Inlines.Add(item);
            }

            // Always a TextBlock; GetHelpText depends on this when it casts the result.
            return textBlock;
        }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Name))
            {
                // Gives lists and logs a visible label when Name is null or empty.
                return "[NoName]";
            }

            return this.Name;
        }

        [IgnoreDataMember]
        [XmlIgnore]
        public ActionType ActionType
        {
            // Fixed to Skill whatever the timing type; InvokeSkill takes its own type argument
            // instead.
            get { return ActionType.Skill; }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        string questnotesWebSite.Interface.IDetailData.Name
        {
            get { return this.Name; }
        }

        FrameworkElement questnotesWebSite.Interface.IDetailData.GetContent()
        {
            // The interface view uses the skill's own parsed effects for both the totals and the
            // text.
            return this.GetContent(this.EffectList); 
        }

        [XmlIgnore]
        [IgnoreDataMember]
        string questnotesWebSite.Interface.IDetailData.TypeText
        {
            get { return "スキル - " + questnotesWebSite.Utility.EnumUtility.GetSkillTimingTypeText(this.SkillTimingType); }
        }

        [IgnoreDataMember]
        [XmlIgnore]
        string questnotesWebSite.Interface.IDetailData.ImageUrl
        {
            get { return this.Image; }
        }

        [IgnoreDataMember]
        [XmlIgnore]
        string questnotesWebSite.Interface.IDetailData.Id
        {
            get { return this.Id; }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        string questnotesWebSite.Interface.IDetailData.IllustratorName
        {
            get { return this.Illustrator; }
        }

        [IgnoreDataMember]
        [XmlIgnore]
        string questnotesWebSite.Interface.IDetailData.TextRight
        {
            get { return ""; }
        }

        [IgnoreDataMember]
        [XmlIgnore]
        public Uri ThumbnailImageUri
        {
            get
            {
                if (string.IsNullOrEmpty(this.ThumbnailUrl))
                {
                    // Relative component URI to a built-in icon, used when no thumbnail URL is
                    // set.
                    return new Uri("/questnotesWebSite;component/Image/book_48.png", UriKind.Relative);
                }
                return Extend.UriExtend.CreateOrDefault(this.ThumbnailUrl);
            }
        }

        public string GetHelpText()
        {
            TextBlock tb = this.GetContent(this.EffectList) as TextBlock;
            // Returns the plain text of the block GetContent builds, so it follows every branch
            // taken there.
            return tb.Text;
        }
    }
}
