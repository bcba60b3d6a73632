/*
 * Applies HP damage to a character. RunEffect stores the computed amount, raised to zero if it is
 * negative, along with the Damage type. ShowEffect adds that amount to DamageHP whether or not the
 * effect text is shown. When the text is visible, it also posts a chat line, plays a sound, shows
 * a popup and flashes the target. The sound depends on the amount: zero plays the block sound; any
 * other amount plays an element or damage-type sound, with Inherit values taken from the acting
 * character's revised data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Effect;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;
using questnotesWebSite.ServiceReference1;
using System.Windows.Media;

namespace questnotesWebSite.Effect
{
	[EditableControl( typeof( ElementalValueEffectControl ) )]
	[Header( "ダメージ" )]
	[Description("対象のHPにダメージを与えます。" )]
	public class DamageEffect : ElementalValueEffectBase
	{
		/// <summary>
		/// isContinue switches the ending to the continuing form, for chained effect text.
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

			return statusText + valueString + " ダメージを与" + endString;
		}

		public override string GetChainedText()
		{
			return "ダメージを与えた場合、";
		}

		/// <summary>
		/// Must run before ShowEffect. A negative result, such as -5, is stored as 0, so healing
		/// never comes through this effect.
		/// </summary>
		public override void RunEffect( IActionData currentData, ActionData action = null )
		{
			EffectData.ActualValue = GetEffectValue( currentData );
			if( EffectData.ActualValue < 0 )
			{
				EffectData.ActualValue = 0;//ダメージが負の値にならないように
			}

			EffectData.ActualType = EffectType.Damage;
		}

		public override Task<bool> ShowEffect( string actionOwner, BoardObjectControl targetObject, Character targetCharacterData )
		{
			if( EffectData.IsVisibleEffectText )
			{
				string text = string.Format( "{0}に{1}のダメージ", targetObject.ObjectData.DetailData.Name, EffectData.ActualValue );
				MainPage.GetMainViewControl().ChatChildWindow.AddContent( "", text, SystemColors.System, null );

				//ダメージ音
				if( UserDataManager.ConfigData.IsAllowEffectSound )
				{
					// A zero amount (fully blocked, or raised from a negative value) plays the
					// block sound instead of an element or hit sound.
					if( EffectData.ActualValue == 0 )
					{
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/block.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
					}
					else
					{
						DamageType currentDamageType = this.DamageType;
						ElementType currnetElement = this.ElementType;

						// If the owner is not found, Inherit values are left as they are.
						// PlayeSoundEffect then treats the element as absent, and an Inherit
						// damage type matches no case, so no sound plays.
						Character character = ServiceDataManager.GetCharacter( actionOwner );
						if( character != null )
						{
							if( this.ElementType == ElementType.Inherit )
							{
								currnetElement = character.RevisionData.ElementType;
							}

							if( this.DamageType == DamageType.Inherit )
							{
								currentDamageType = character.RevisionData.DamageType;
							}
						}

						PlayeSoundEffect( currnetElement, currentDamageType );
					}
				}
				
				targetObject.ShowMessage( EffectData.ActualValue.ToString(), EffectData.ClientEffectType );
				targetObject.Flash( Colors.White );
			}

			// HP damage is added even when IsVisibleEffectText is false, so hidden effects still
			// count.
			targetCharacterData.DamageHP += EffectData.ActualValue;

			return null;
		}

		/// <summary>
		/// A real element wins over the damage type; None or Inherit falls back to the damage-type
		/// sound. For example, Fire with Cut plays fire.mp3, and Inherit with Cut plays cut.mp3. A
		/// value listed in neither switch plays nothing.
		/// </summary>
		private void PlayeSoundEffect( ElementType elementType, DamageType damageType )
		{
			if( elementType != ElementType.None && elementType != ElementType.Inherit )
			{
				switch( elementType )
				{
					case ElementType.Fire:
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/fire.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
						break;
					case ElementType.Water:
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/water.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
						break;
					case ElementType.Wind:
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/wind.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
						break;
					case ElementType.Earth:
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/earth.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
						break;
					case ElementType.Light:
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/light.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
						break;
					case ElementType.Dark:
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/dark.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
						break;
				}
			}
			else
			{
				switch( damageType )
				{
					case DamageType.Blow:
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/hit.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
						break;
					case DamageType.Cut:
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/cut.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
						break;
					case DamageType.Sting:
						UserDataManager.SoundManager.Play( "/questnotesWebSite;component/Sound/sting.mp3", false, ActionUtility.GetSoundId(), 1, true, null );
						break;
				}
			}
		}
	}
}
