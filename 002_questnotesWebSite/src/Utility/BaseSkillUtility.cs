/*
 * Holds the fixed ids of the base skills as constants and hands them out together as a list.
 */
using System;
using System.Collections.Generic;

namespace questnotesWebSite.Utility
{
    public class BaseSkillUtility
    {
        //基礎技能起動技能
        public const String IdJump = "D3107815-4DB0-48bf-8128-14CC4C64DCD8";
        public const String IdBrave = "A4607FAF-FA54-4144-9E22-BB6A6199FF49";
        public const String IdServive = "7757B5B7-5BA2-4436-BAEB-22527181BBA1";
        public const String IdStealth = "DE5D2C68-6232-4b6c-84E2-00F9ECA00483";
        public const String IdMuscle = "134E1F49-2905-438c-AC1D-CBB436633436";
        public const String IdNegotiation = "8B8497D1-65DA-4187-9018-F2B7D64B206B";
        public const String IdPerception = "5A87EEDA-F30A-4da6-A890-505012BF4ED4";
        public const String IdCharisma = "F0CBF00E-2551-4995-A048-5C80FBB752B9";
        public const String IdKnowledge = "CBB9EC1E-2CDC-4eab-9038-BBCC2BDD3683";

        /// <summary>
        /// Builds a new list on every call, so a caller can change its copy without affecting
        /// others. It holds the nine ids in declaration order, starting with IdJump and ending with
        /// IdKnowledge.
        /// </summary>
        public static List<String> GetBaseSkillIdList()
        {
            return new List<string> { IdJump, IdBrave, IdServive, IdStealth, IdMuscle, IdNegotiation, IdPerception, IdCharisma, IdKnowledge };
        }
    }
}
