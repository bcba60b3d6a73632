/*
 * Abstract base for the rules that choose targets. The XmlInclude list names the derived types so
 * XmlSerializer can write and read them through a member typed as TargetBase. Subclasses implement
 * SetTargetCharacter for an actor character, and this base adds an overload that takes a board
 * point instead. Name comes from the Header attribute, and EditableTimingType defaults to All.
 * Both are XmlIgnore, so they are not serialized.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Interface;

namespace questnotesWebSite.Data.Target
{
    /// <summary>
    /// 対象の選択方法を表す基底クラスです。
    /// </summary>
    [XmlInclude( typeof( TriggerTarget ) )]
    [XmlInclude( typeof( RangeTarget ) )]
    [XmlInclude( typeof( SideTarget ) )]
    [XmlInclude( typeof( BetweenTarget ) )]
    [XmlInclude( typeof( RandomPointTarget ) )]
    [XmlInclude( typeof( StatusTarget ) )]
    [XmlInclude( typeof( AwayTarget ) )]
    [XmlInclude( typeof( ActorTarget ) )]
    [XmlInclude( typeof( RandomTarget ) )]
    [XmlInclude( typeof( OwnTarget ) )]
    [XmlInclude( typeof( OtherTarget ) )]
    [XmlInclude( typeof( TargetedTarget ) )]
    public abstract class TargetBase : ITarget, ISerializedCloneable
    {
        /// <summary>
        /// ターゲットキャラクターのリストを設定します。
        /// </summary>
        /// <param name="targetResult">ターゲット情報を格納する結果オブジェクト</param>
        /// <param name="actor">判定の基準となるキャラクター</param>
        /// <param name="actionData">影響を与えたアクションの情報</param>
        public abstract void SetTargetCharacter( ITargetResult targetResult, Character actor, ActionData actionData = null );

        /// <summary>
        /// 編集可能なタイミングを取得します。
        /// </summary>
        [XmlIgnore]
        public virtual EditableTimingType EditableTimingType
        {
            get
            {
                // Subclasses override this to limit when the target can be edited.
                return EditableTimingType.All;
            }
        }

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get
            {
                // The Header attribute is read from the runtime instance, so each subclass shows
                // its own label without overriding Name.
                return QuestNotesCommon.Attribute.LocalizableAttribute.GetText<QuestNotesCommon.Attribute.HeaderAttribute>( this );
            }
        }

        /// <summary>
        /// 指定した座標を基準にターゲットキャラクターのリストを設定します。
        /// </summary>
        /// <param name="targetResult">ターゲット情報を格納する結果オブジェクト</param>
        /// <param name="location">基準となる座標</param>
        /// <param name="actionData">影響を与えたアクションの情報</param>
        public void SetTargetCharacter( ITargetResult targetResult, Point location, ActionData actionData = null )
        {
            // The point is wrapped in a new Character that only has a location. The int casts
            // truncate fractional coordinates.
            var actor = new Character();
            actor.LocationX = (int)location.X;
            actor.LocationY = (int)location.Y;
            // Calls the abstract overload, so each subclass serves both the character form and the
            // point form.
            SetTargetCharacter( targetResult, actor, actionData );
        }
    }
}
