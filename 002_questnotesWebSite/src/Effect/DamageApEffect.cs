/*
 * Applies AP damage to a character. RunEffect works out the amount with the base class's
 * GetEffectValue, raises a negative amount to zero and records the effect type. ShowEffect then
 * adds the stored amount to the target's DamageAP. When the effect text is visible, it also posts
 * a chat line, shows a popup, caps DamageAP at the revised AP and flashes the target. ToString
 * builds the effect's description.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Effect;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using QuestNotesCommon.Attribute;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Effect
{
	[EditableControl( typeof( ElementalValueEffectControl ) )]
	[Header( "APダメージ" )]
	[Description( "対象のAPにダメージを与えます。" )]
	public class DamageApEffect : ElementalValueEffectBase
	{
		/// <summary>
		/// isContinue picks the continuing ending, so a chain of effects reads as one sentence.
		/// </summary>
		public override string ToString( IEnumerable<SupportEffect> support = null, bool isContinue = false )
		{
			string statusText = GetStatusText();
			string valueString = GetValueString( support );
			string endString = "える。";
			if( isContinue )
			{
				endString = "え、";
			}

			return statusText + valueString + " APダメージを与" + endString;
		}

		public override string GetChainedText()
		{
			return "APダメージを与えた場合、";
		}

		/// <summary>
		/// Must run before ShowEffect, which reads only the stored ActualValue. A computed value of
		/// -3 is stored as 0.
		/// </summary>
		public override void RunEffect( IActionData currentData, ActionData action = null )
		{
			EffectData.ActualValue = GetEffectValue( currentData );
			if( EffectData.ActualValue < 0 )
			{
				EffectData.ActualValue = 0;//ダメージが負の値にならないように
			}

			EffectData.ActualType = EffectType.DamageAP;
		}

		public override Task<bool> ShowEffect( string actionOwner, BoardObjectControl targetObject, Character targetCharacterData )
		{
			targetCharacterData.DamageAP += EffectData.ActualValue;

			if( EffectData.IsVisibleEffectText )
			{
				string text = string.Format( "{0}は{1}のAPを失った", targetObject.ObjectData.DetailData.Name, EffectData.ActualValue );
				MainPage.GetMainViewControl().ChatChildWindow.AddContent( "", text, SystemColors.System, null );

				targetObject.ShowMessage( EffectData.ActualValue.ToString(), EffectData.ClientEffectType );

				// Inside the visible branch, the total is capped at the revised AP; for example,
				// DamageAP 12 with AP 10 becomes 10.
				if( targetCharacterData.DamageAP > targetCharacterData.RevisionData.AP )
				{
					targetCharacterData.DamageAP = targetCharacterData.RevisionData.AP;
				}

				targetObject.Flash( System.Windows.Media.Colors.White );
			}

			return null;
		}
	}
}
