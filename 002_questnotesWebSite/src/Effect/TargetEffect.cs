/*
 * Defines an effect that spreads its chained child effects over chosen targets. Targets is kept
 * serialized in EffectData.Tag: SetEffect reads it back and DataReflect writes it. RunEffect
 * passes each child's result, seeded with the board's active characters, to every target. It then
 * replaces the children with one clone per resulting character.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Windows;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Interface;
using QuestNotesCommon.Utility;
using questnotesWebSite.Extend;
using QuestNotesCommon.Interface;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Manager;
namespace questnotesWebSite.Effect
{
	#region ターゲット

	[Header("ターゲット")]
	[Description("エフェクトを指定した対象全員に与えます。")]
	[EditableControl(typeof(Controls.Effect.TargetEffectControl))]
	public class TargetEffect : EffectBase
	{
		#region フィールド

		private ObservableCollection<TargetBase> targets;

		#endregion

		#region プロパティ

		/// <summary>
		/// ターゲット
		/// </summary>
		[Header("ターゲット")]
		[Description("対象を変更するターゲットを設定します。")]
		public ObservableCollection<TargetBase> Targets
		{
			get { return targets; }
			set { targets = value; }
		}

		#endregion

		#region メソッド


		protected override void SetEffect()
		{
			// An empty Tag means no saved targets, so an empty list is used. If a non-empty Tag
			// deserializes to null, Targets keeps its current value.
			if (!string.IsNullOrEmpty(EffectData.Tag))
			{
				var len = SerializeUtility.DeserializeList<TargetBase>(EffectData.Tag);
				if (len != null)
				{
					Targets = len.ToObservableCollection();
				}
			}
			else
			{
				Targets = new ObservableCollection<TargetBase>();
			}



		}

		public override void DataReflect()
		{
			EffectData.Tag = SerializeUtility.SerializeList<TargetBase>(Targets);
		}

		#endregion

		//オーバーライド
		#region EffectBase メンバ

		#region Constructor

		public TargetEffect()
		{
			Targets = new ObservableCollection<TargetBase>();
		}

		#endregion


		/// <summary>
		/// 効果の簡単な説明文を取得します
		/// </summary>
		/// <returns></returns>
		public override string ToString(IEnumerable<SupportEffect> support = null, bool isContinue = false)
		{
			if (Targets.Count == 0)
			{
				return "全てのオブジェクトに";
			}
			else
			{
				string res = "";
				// Targets are joined with "、" and the last one gets "に", so targets A and B give
				// "A、Bに".
				for (int i = 0; i < Targets.Count; i++)
				{
					res += Targets[i].ToString();
					if (i == Targets.Count - 1)
					{
						res += "に";
					}
					else
					{
						res += "、";
					}
				}
				return res;
			}
		}

		/// <summary>
		/// 行動データを参照して、エフェクトを行います
		/// </summary>
		/// <param name="currentData">現在参照しているデータ</param>
		/// <param name="actionData">行動のデータ</param>
		public override void RunEffect(IActionData currentData, ActionData actionData = null)
		{
			EffectTargetResult resultData;
			
			//ターゲットにより処理を行います。
			List<EffectData> newEffectData = new List<EffectData>();
			// Tag is cleared before the children are expanded, but the in-memory Targets list is
			// still used below.
			EffectData.Tag = null;
			EffectData.ActualValue = 1;
			foreach (EffectData rawData in EffectData.ChainedEffect)
			{
				resultData = new EffectTargetResult();
				// Each child starts from a fresh result, so one child's targeting does not carry
				// over to the next.
				resultData.TargetCharacters.AddRange(UserDataManager.GetBoardActiveCharacterList(true, true));

				// When a target character id is set, the targets get that character; otherwise
				// they get the effect's location as a point.
				if(EffectData.TargetCharacterId != null)
				{
					foreach (TargetBase target in Targets)
					{
						target.SetTargetCharacter(resultData, ServiceDataManager.GetCharacter(EffectData.TargetCharacterId),actionData);
					}

				}
				else
				{
					foreach (TargetBase target in Targets)
					{
						target.SetTargetCharacter(resultData, new Point(EffectData.LocationX, EffectData.LocationY), actionData);
					}
				}

				// Clones are made only when no target set a point, so a child whose result has a
				// point adds nothing. For example, two children with three resulting characters
				// each give six new children.
				if (!resultData.TargetPoint.HasValue)
				{
					foreach (Character chara in  resultData.TargetCharacters)
					{
						EffectData newData = rawData.Clone();
						newData.TargetCharacterId = chara.Id;
						newEffectData.Add(newData);
					}
				}

			}
			// The original children are removed, and the per-character clones take their place in
			// the same list.
			EffectData.ChainedEffect.Clear();
			newEffectData.ForEach(e => EffectData.ChainedEffect.Add(e));
		}



		public override Task< bool> ShowEffect(string actionOwner, BoardObjectControl targetObject, Character targetCharacterData)
		{
			return null;
		}


		public override string ToString()
		{
			return "すべての子エフェクトを範囲";
		}
		#endregion
	}
	#endregion

	public class EffectTargetResult : ITargetResult
	{
		public Point? TargetPoint
		{
			get;
			set;
		}

		public List<Character> TargetCharacters
		{
			get;
			set;
		}

		public EffectTargetResult()
		{
			// The list starts empty, so targets can add to it without a null check.
			TargetCharacters = new List<Character>();
		}
	}
}
