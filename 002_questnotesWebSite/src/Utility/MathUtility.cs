/*
 * Computes a character's HP and SP from its level and attribute values, and tests two numbers
 * against a ComparisonOperator.
 */
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;
using System;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 算術関連のユーティリティメソッドのクラス
    /// </summary>
    public static class MathUtility
    {
        #region HP,SP計算

        /// <summary>
        /// HPを算出する
        /// 切上げしている為、小数点以下は表記されない
        /// ((体力の属性値 - 10) ÷ 3) + ((生命力の属性値 - 10) ÷ 6) + (レベル ÷ 3) + 15
        /// </summary>
        /// <param name="character">キャラクター</param>
        /// <returns>HP</returns>
        public static int GetHP(Character character)
        {
            // キャラクターのレベル
            double tmpLevel = (double)character.CharacterBase.Level / 3;
            // キャラクターの体力の属性値
            double tmpConstitution = (double)(character.CharacterBase.Constitution - 10) / 3;
            // キャラクターの生命力の属性値
            double tmpStrength = (double)(character.CharacterBase.Strength - 10) / 6;
            // Worked example: level 10, Constitution 16 and Strength 13 give 3.33 + 2 + 0.5 + 15 =
            // 20.83, which rounds up to 21. Ceiling also moves negative fractions toward zero, so
            // a total of -0.5 becomes 0.
            return (int)Math.Ceiling(15 + tmpLevel + tmpConstitution + tmpStrength);
        }

        /// <summary>
        /// SPを算出する
        /// 切上げしている為、小数点以下は表記されない
        /// ((知力の属性値 - 10) ÷ 6) + ((感覚の属性値 - 10) ÷ 3) + (レベル ÷ 3) + 15
        /// </summary>
        /// <param name="character">キャラクター</param>
        /// <returns>SP</returns>
        public static int GetSP(Character character)
        {
            // キャラクターのレベル
            double tmpLevel = (double)character.CharacterBase.Level / 3;
            // キャラクターの知力の属性値
            double tmpIntelligence = (double)(character.CharacterBase.Intelligence - 10) / 6;
            // キャラクターの感覚の属性値
            double tmpSense = (double)(character.CharacterBase.Sense - 10) / 3;
            // Same shape as GetHP, with weights of 1/6 on Intelligence and 1/3 on Sense. Level 3
            // with both attributes at 10 gives 1 + 0 + 0 + 15 = 16.
            return (int)Math.Ceiling(15 + tmpLevel + tmpIntelligence + tmpSense);
        }

        /// <summary>
        /// Returns true only when value relates to targetValue as type says; any operator not
        /// tested below yields false. With NaN on either side, only NotEqual returns true, because
        /// every other floating-point comparison with NaN is false.
        /// </summary>
        public static bool IsSuitableComparison(double value, double targetValue, ComparisonOperator type)
        {
            if (type == ComparisonOperator.NotEqual && value != targetValue)
            {
                return true;
            }
            if (type == ComparisonOperator.Equal && value == targetValue)
            {
                return true;
            }
            else if (type == ComparisonOperator.Less && value < targetValue)
            {
                return true;
            }
            else if (type == ComparisonOperator.LessOrEqual && value <= targetValue)
            {
                return true;
            }
            else if (type == ComparisonOperator.Greater && value > targetValue)
            {
                return true;
            }
            else if (type == ComparisonOperator.GreaterOrEqual && value >= targetValue)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
