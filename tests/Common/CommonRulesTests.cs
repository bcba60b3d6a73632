/*
 * Tests shared rules of the common library. XML serialization round trips keep subtypes, clones
 * are deep copies, and unreadable text deserializes to null. Consumers are found through
 * ConsumerType attributes, and localized texts come from attributes. A table also sets out which
 * hit results count as failed or as hits.
 */
using System.Collections.Generic;
using QuestNotesCommon.Action;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Message;
using QuestNotesCommon.Utility;
using QuestNotesCommon.Variable;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using Xunit;

namespace QuestNotes.Tests.Common
{
    public class SerializeTests
    {
        [Fact]
        public void VariableSetterRoundTripKeepsItsXmlIncludeSubtype()
        {
            // The value is held in a variable of the base type. The check is that deserializing as
            // the base type still restores the RandomVariableSetter subtype and its Max.
            VariableSetterBase setter = new RandomVariableSetter { Max = "6" };
            var text = SerializeUtility.Serialize(setter);
            var back = SerializeUtility.Deserialize<VariableSetterBase>(text);
            var random = Assert.IsType<RandomVariableSetter>(back);
            Assert.Equal("6", random.Max);
        }

        [Fact]
        public void CloneIsADeepCopy()
        {
            var board = new BoardData();
            board.TipDataList.Add(new TipData { Type = BoardTipType.None });
            // Changing the copy's tip must leave the original at None, which shows that the tip
            // list is copied, not shared.
            var copy = board.Clone();
            copy.TipDataList[0].Type = BoardTipType.Normal;
            Assert.Equal(BoardTipType.None, board.TipDataList[0].Type);
            Assert.Equal(BoardTipType.Normal, copy.TipDataList[0].Type);
        }

        [Fact]
        public void UnreadableTextDeserializesToNull()
        {
            Assert.Null(SerializeUtility.Deserialize<RandomVariableSetter>("<not xml"));
            Assert.Null(SerializeUtility.Deserialize<RandomVariableSetter>(""));
            // Empty input gives null rather than an empty list.
            Assert.Null(SerializeUtility.DeserializeList<int>(""));
        }

        [Fact]
        public void ListRoundTrip()
        {
            var text = SerializeUtility.SerializeList(new[] { "a", "b" });
            Assert.Equal(new List<string> { "a", "b" }, SerializeUtility.DeserializeList<string>(text));
        }
    }

    public abstract class TestConsumerBase : IConsumer
    {
        /// <summary>
        /// Keeps whatever SetData received, so a test can check which entity the consumer was
        /// given.
        /// </summary>
        public object Data;
        public void SetData(object data) { Data = data; }
    }

    [ConsumerType(typeof(RandomVariableSetter))]
    public class RandomTestConsumer : TestConsumerBase { }

    [ConsumerType(typeof(BoardVariableSetter))]
    public class BoardTestConsumer : TestConsumerBase { }

    public class ConsumerUtilityTests
    {
        [Fact]
        public void FindsTheConsumerRegisteredForTheEntityType()
        {
            // Registers the consumers of this test assembly from their ConsumerType attributes.
            // Without this, no lookup below could find RandomTestConsumer.
            ConsumerUtility.InitializeDictionary(typeof(ConsumerUtilityTests).Assembly);
            var setter = new RandomVariableSetter();
            // RandomVariableSetter maps to RandomTestConsumer, and the setter is handed to the new
            // consumer through SetData.
            var consumer = ConsumerUtility.GetConsumer<TestConsumerBase, IVariableGetter>(setter);
            Assert.IsType<RandomTestConsumer>(consumer);
            Assert.Same(setter, consumer.Data);

            // A setter type with no registered consumer, or a null entity, gives null instead of
            // throwing.
            Assert.Null(ConsumerUtility.GetConsumer<TestConsumerBase, IVariableGetter>(new WebVariableSetter()));
            Assert.Null(ConsumerUtility.GetConsumer<TestConsumerBase, IVariableGetter>(null));
        }
    }

    public class LocalizableAttributeTests
    {
        [Fact]
        public void TextOfClassPropertyAndEnumMember()
        {
            Assert.Equal("乱数", LocalizableAttribute.GetText<HeaderAttribute>(typeof(RandomVariableSetter)));
            // The Name property returns the same header text as the class attribute.
            Assert.Equal("乱数", new RandomVariableSetter().Name);
            Assert.Equal("タイプ", LocalizableAttribute.GetText<HeaderAttribute>(typeof(BoardVariableSetter), "Type"));
            Assert.Equal("筋力", LocalizableAttribute.GetText<LabeledEnumAttribute>((object)Statuses.Strength));
            Assert.Equal("HPを指定します。", LocalizableAttribute.GetText<DescriptionAttribute>((object)Statuses.HP));
        }

        [Fact]
        public void MissingAttributeOrPropertyGivesNullOrTheName()
        {
            // A type or property without the attribute gives null, but an enum member without a
            // label gives its own name, as with "Hit".
            Assert.Null(LocalizableAttribute.GetText<HeaderAttribute>(typeof(string)));
            Assert.Null(LocalizableAttribute.GetText<HeaderAttribute>(typeof(BoardVariableSetter), "Nothing"));
            Assert.Equal("Hit", LocalizableAttribute.GetText<LabeledEnumAttribute>((object)HitResult.Hit));
            Assert.Equal("全て", LabeledEnumAttribute.GetLabel(Statuses.All));
        }
    }

    public class HitResultTests
    {
        [Theory]
        [InlineData(HitResult.Interrupt, true, false)]
        [InlineData(HitResult.FailedByCondition, true, false)]
        [InlineData(HitResult.Miss, false, false)]
        [InlineData(HitResult.FumbleHit, false, false)]
        [InlineData(HitResult.FumbleBlock, false, true)]
        [InlineData(HitResult.CriticalHit, false, true)]
        public void FailedAndHitOutcomes(HitResult result, bool failed, bool hit)
        {
            Assert.Equal(failed, ActionUtility.IsFailed(result));
            Assert.Equal(hit, ActionUtility.IsHit(result));
        }
    }
}
