/*
 * Applies SP damage to a character. RunEffect stores the computed amount, raised to zero if it is
 * negative. ShowEffect adds it to DamageSP before any display, then posts a chat line, a popup and
 * a flash when the effect text is visible. Unlike the AP effect, the total is not capped here.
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
	[Header( "SPダメージ" )]
	[Description( "対象のSPにダメージを与えます。" )]
	public class DamageSpEffect : ElementalValueEffectBase
	{
		/// <summary>
		/// isContinue selects the continuing ending used when effects are chained.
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

			return statusText + valueString + " SPダメージを与" + endString;
		}

		public override string GetChainedText()
		{
			return "SPダメージを与えた場合、";
		}

		/// <summary>
		/// A negative result, for example -2, is stored as 0, and the type is recorded as DamageSP
		/// for ShowEffect.
		/// </summary>
		public override void RunEffect( IActionData currentData, ActionData action = null )
		{
			EffectData.ActualValue = GetEffectValue( currentData );
			if( EffectData.ActualValue < 0 )
			{
				EffectData.ActualValue = 0;//ダメージが負の値にならないように
			}

			EffectData.ActualType = EffectType.DamageSP;
		}

		public override Task<bool> ShowEffect( string actionOwner, BoardObjectControl targetObject, Character targetCharacterData )
		{
			// Added before the visibility check, so hidden effects still reduce SP.
			targetCharacterData.DamageSP += EffectData.ActualValue;

			if( EffectData.IsVisibleEffectText )
			{
				string text = string.Format( "{0}は{1}のSPを失った", targetObject.ObjectData.DetailData.Name, EffectData.ActualValue );
				MainPage.GetMainViewControl().ChatChildWindow.AddContent( "", text, SystemColors.System, null );

				targetObject.ShowMessage( EffectData.ActualValue.ToString(), EffectData.ClientEffectType );
				targetObject.Flash( System.Windows.Media.Colors.White );
			}
			
			return null;
		}
	}
}
