/*
 * Picks a board square one step away from the nearest other character. SetTargetCharacter measures
 * the Manhattan distance from the actor to each current target character and keeps the closest
 * ones at a non-zero distance. It takes the first of those and moves one step from the actor on
 * each axis, away from that character. When there is no candidate, TargetPoint is cleared.
 * Otherwise the character list is replaced by an empty list and TargetPoint is set, so the result
 * is a point, not characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using questnotesWebSite.Attribute;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Data.Target
{
    /// <summary>
    /// キャラクターから指定マスの選択先を現すクラスです
    /// </summary>
    [questnotesWebSite.Attribute.EditableControl( typeof( Controls.Target.NoArgumentTargetControl ) )]
    [Description( "判定中の対象と離れた地点を対象に指定します。" )]
    [Header("離れた地点")]
    public class AwayTarget : TargetBase
    {
        /// <summary>
        /// ターゲットキャラクターのリストを取得は設定します。
        /// </summary>
        /// <param name="targetResult">ターゲット情報を格納する結果オブジェクト</param>
        /// <param name="actor">ターゲットとなるキャラクター</param>
        /// <param name="actionData">影響を与えたアクションの情報</param>
        public override void SetTargetCharacter( ITargetResult targetResult, Character actor, ActionData actionData = null )
        {
            var east = new List<Character>();


            // Candidates are kept only when closer than 100, or at exactly 100 while nothing
            // closer has been found.
            var distance = 100;
            foreach ( var c in targetResult.TargetCharacters )
            {
                var x = actor.LocationX - c.LocationX;
                var y = actor.LocationY - c.LocationY;


                var d = Math.Abs( x ) + Math.Abs( y );

                // A distance of 0 skips characters on the actor's own square, which includes the
                // actor.
                if ( d != 0 )
                {
                    if ( d < distance )
                    {
                        // A strictly closer character replaces every earlier candidate; an equal
                        // distance adds to the tie list.
                        east.Clear();
                        east.Add( c );
                        distance = d;
                    }
                    else if ( d == distance )
                    {
                        east.Add( c );
                    }
                }

            }
            // Among ties, the first in TargetCharacters order wins.
            var e = east.FirstOrDefault();

            if ( e == null )
            {
                targetResult.TargetPoint = null;
            }
            else
            {
                

                // Offsets are actor minus nearest, so their signs point away from the nearest
                // character.
                var east_x = actor.LocationX - e.LocationX;
                var east_y = actor.LocationY - e.LocationY;

                var x = actor.LocationX;
                var y = actor.LocationY;
                if ( east_x == 0 )
                {
                    // Next(2) returns 0 or 1. When both share a column, x moves +1 or -1 at
                    // random.
                    var rand = UserDataManager.Random.Next( 2 );
                    if ( rand == 0 )
                    {
                        x++;
                    }
                    else
                    {
                        x--;
                    }
                }
                else
                {
                    // east_x divided by its absolute value is +1 or -1. For example, actor x=5 and
                    // nearest x=3 give east_x=2, so x becomes 6.
                    x = x + east_x / Math.Abs(east_x);
                }

                // Both axes always move, so the point is diagonal to the actor. For example, actor
                // (5,5) and nearest (3,5) give x=6 and y randomly 4 or 6.
                if ( east_y == 0 )
                {
                    var rand = UserDataManager.Random.Next( 2 );
                    if ( rand == 0 )
                    {
                        y++;
                    }
                    else
                    {
                        y--;
                    }
                }
                else
                {
                    y = y + east_y / Math.Abs( east_y );
                }

                targetResult.TargetCharacters = new List<Character>();
                targetResult.TargetPoint = new Point( x, y );
            }
        }

        /// <summary>
        /// 文字列に変換します
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "キャラクターから離れる";
        }
    }
}
