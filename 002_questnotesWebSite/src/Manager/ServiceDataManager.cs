/*
 * Keeps a process-wide, in-memory cache of objects received from the QuestNotes service:
 * characters, character bases, player characters, character items and skills, and plain items and
 * skills. Each kind sits in a dictionary keyed by Id, guarded by its own lock object, and adding
 * an entry whose Id already exists replaces the old one. Lookups usually check the loaded scenario
 * data (UserDataManager.ScenarioData) first, so scenario definitions take precedence over cached
 * copies with the same Id, and the Task variants fall back to the service client when nothing
 * local matches. AddCharacter cascades: it first caches the character's base, player character,
 * items and skills through the other Add methods, then attaches a base taken from scenario data,
 * the cache, or an asynchronous service call.
 */
namespace questnotesWebSite.Manager
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using questnotesWebSite;
    using questnotesWebSite.Extend;
    using questnotesWebSite.Interface;
    using questnotesWebSite.ServiceReference1;
    using QuestNotesCommon;
    using questnotesWebSite.Utility;

    /// <summary>
    /// サービスのデータマネージャー。
    /// </summary>
    public static class ServiceDataManager
    {
        /// <summary>プレイヤーキャラクターのロック。</summary>
        private static object playerCharacterDictionaryLocker;

        /// <summary>キャラクターのロック。</summary>
        private static object characterBaseDictionaryLocker;

        /// <summary>キャラクターのロック。</summary>
        private static object characterDictionaryLocker;

        /// <summary>キャラクターアイテムのロック。</summary>
        private static object characterItemDictionaryLocker;

        /// <summary>キャラクタースキルのロック。</summary>
        private static object characterSkillDictionaryLocker;

        /// <summary>アイテムのロック。</summary>
        private static object itemDictionaryLocker;

        /// <summary>スキルのロック。</summary>
        private static object skillDictionaryLocker;

        /// <summary>プレイヤーキャラクターリスト。</summary>
        private static Dictionary<string, PlayerCharacter> PlayerCharacterDictionary { get; set; }

        /// <summary>キャラクター基礎リスト。</summary>
        private static Dictionary<string, CharacterBase> CharacterBaseDictionary { get; set; }

        /// <summary>キャラクターリスト。</summary>
        private static Dictionary<string, Character> CharacterDictionary { get; set; }

        /// <summary>キャラクターアイテムリスト。</summary>
        private static Dictionary<string, CharacterItem> CharacterItemDictionary { get; set; }

        /// <summary>キャラクタースキルリスト。</summary>
        private static Dictionary<string, CharacterSkill> CharacterSkillDictionary { get; set; }

        /// <summary>スキルリスト。</summary>
        private static Dictionary<string, Skill> SkillDictionary { get; set; }

        /// <summary>アイテムリスト。</summary>
        private static Dictionary<string, Item> ItemDictionary { get; set; }

        /// <summary>
        /// 静的初期化コンストラクタ。
        /// </summary>
        static ServiceDataManager()
        {
            // Created in the static constructor, so every lock object and dictionary exists before
            // any member can run; each cache has its own lock so unrelated kinds never block one
            // another.
            playerCharacterDictionaryLocker = new object();
            characterBaseDictionaryLocker = new object();
            characterDictionaryLocker = new object();
            characterItemDictionaryLocker = new object();
            characterSkillDictionaryLocker = new object();
            itemDictionaryLocker = new object();
            skillDictionaryLocker = new object();

            // Keys are the objects' Id strings; Dictionary does not accept a null key, so a null
            // Id makes Add and ContainsKey throw ArgumentNullException.
            PlayerCharacterDictionary = new Dictionary<string, PlayerCharacter>();
            CharacterBaseDictionary = new Dictionary<string, CharacterBase>();
            CharacterDictionary = new Dictionary<string, Character>();
            CharacterSkillDictionary = new Dictionary<string, CharacterSkill>();
            CharacterItemDictionary = new Dictionary<string, CharacterItem>();
            ItemDictionary = new Dictionary<string, Item>();
            SkillDictionary = new Dictionary<string, Skill>();
        }

        /// <summary>
        /// キャラクタースキルを追加します。
        /// </summary>
        /// <param name="characterSkill">キャラクタースキル。</param>
        public static void AddCharacterSkill(ServiceReference1.CharacterSkill characterSkill)
        {
            // While this lock is held, GetSkill and AddSkill take skillDictionaryLocker, so these
            // two locks nest in the order character skill, then skill.
            lock (characterSkillDictionaryLocker)
            {
                // The links back to the owning character base are cleared before the object is
                // cached, so the stored character skill does not carry its owner with it.
                characterSkill.CharacterBase = null;
                characterSkill.CharacterBaseReference = null;
                if (characterSkill.Skill != null)
                {
                    // スキルを取得する
                    Skill skill = GetSkill(characterSkill.Skill.Id);
                    // When a skill with this Id is already known from scenario data or the skill
                    // cache, the shared instance replaces the incoming copy, so every character
                    // skill with that skill Id refers to one Skill object; otherwise the incoming
                    // skill is cached itself.
                    if (skill != null)
                    {
                        // スキルが取得できた場合は入れ替える
                        characterSkill.Skill = skill;
                    }
                    else
                    {
                        AddSkill(characterSkill.Skill);
                    }
                }

                // 追加
                if (CharacterSkillDictionary.ContainsKey(characterSkill.Id))
                {
                    // Remove then Add behaves as an upsert: adding Id "a" twice leaves only the
                    // second object in the cache.
                    CharacterSkillDictionary.Remove(characterSkill.Id);
                }

                CharacterSkillDictionary.Add(characterSkill.Id, characterSkill);

                // Runs after storing, on the same object that was stored, so the cached entry also
                // receives the skill resolved from LocalSourceId; if GetSkill finds nothing, Skill
                // stays null.
                if (characterSkill.Skill == null && !string.IsNullOrEmpty(characterSkill.LocalSourceId))
                {
                    characterSkill.Skill = GetSkill(characterSkill.LocalSourceId);
                }
            }
        }

        /// <summary>
        /// キャラクタースキルを取得します。
        /// </summary>
        /// <param name="id">キャラクタースキルのID。</param>
        /// <returns>IDがなければnull。</returns>
        public static CharacterSkill GetCharacterSkill(string id)
        {
            // The scenario is searched by skill Id, so an id that names a scenario skill yields a
            // new, uncached CharacterSkill wrapper with Id set to that id on each call, never the
            // cached instance.
            lock (characterSkillDictionaryLocker)
            {
                // シナリオから取得を試みる
                if (UserDataManager.ScenarioData != null)
                {
                    // Only the first scenario skill with a matching Id is used.
                    Skill skill = UserDataManager.ScenarioData.Skills.Where(p => p.Id == id).FirstOrDefault();
                    if (skill != null)
                    {
                        return new CharacterSkill()
                        {
                            Id = id,
                            Skill = skill
                        };
                    }
                }

                if (CharacterSkillDictionary.ContainsKey(id))
                {
                    return CharacterSkillDictionary[id];
                }
            }

            // Reached when neither the scenario nor the cache holds the id.
            return null;
        }

        /// <summary>
        /// スキルを追加します。
        /// </summary>
        /// <param name="skill">スキル。</param>
        public static void AddSkill(ServiceReference1.Skill skill)
        {
            // Clears the skill's CharacterSkill back-link before caching, then replaces any skill
            // already stored under the same Id.
            lock (skillDictionaryLocker)
            {
                skill.CharacterSkill = null;

                if (SkillDictionary.ContainsKey(skill.Id))
                {
                    SkillDictionary.Remove(skill.Id);
                }

                SkillDictionary.Add(skill.Id, skill);
            }
        }

        /// <summary>
        /// アイテムを追加します。
        /// </summary>
        /// <param name="item">アイテム。</param>
        public static void AddItem(ServiceReference1.Item item)
        {
            // Mirrors AddSkill: the CharacterItem back-link is cleared and an existing item with
            // the same Id is replaced.
            lock (itemDictionaryLocker)
            {
                item.CharacterItem = null;

                if (ItemDictionary.ContainsKey(item.Id))
                {
                    ItemDictionary.Remove(item.Id);
                }

                ItemDictionary.Add(item.Id, item);
            }
        }

        /// <summary>
        /// スキルを取得します。
        /// </summary>
        /// <param name="id">スキルのID。</param>
        /// <returns>IDがなければnull。</returns>
        public static Skill GetSkill(string id)
        {
            // Because the scenario is checked first, a scenario skill hides a cached skill with
            // the same Id.
            lock (skillDictionaryLocker)
            {
                // シナリオから取得を試みる
                if (UserDataManager.ScenarioData != null)
                {
                    Skill skill = UserDataManager.ScenarioData.Skills.Where(p => p.Id == id).FirstOrDefault();
                    if (skill != null)
                    {
                        return skill;
                    }
                }

                if (SkillDictionary.ContainsKey(id))
                {
                    return SkillDictionary[id];
                }
            }

            return null;
        }

        /// <summary>
        /// アイテムを取得します。
        /// </summary>
        /// <param name="id">アイテムのID。</param>
        /// <returns>IDがなければnull。</returns>
        public static Item GetItem(string id)
        {
            // Scenario items are checked first, so a scenario item hides a cached item with the
            // same Id.
            lock (itemDictionaryLocker)
            {
                // シナリオから取得を試みる
                if (UserDataManager.ScenarioData != null)
                {
                    Item item = UserDataManager.ScenarioData.Items.Where(p => p.Id == id).FirstOrDefault();
                    if (item != null)
                    {
                        return item;
                    }
                }

                if (ItemDictionary.ContainsKey(id))
                {
                    return ItemDictionary[id];
                }
            }

            return null;
        }

        /// <summary>
        /// キャラクターアイテムを追加します。
        /// </summary>
        /// <param name="characterItem">キャラクターアイテム。</param>
        public static void AddCharacterItem(ServiceReference1.CharacterItem characterItem)
        {
            // Same flow as AddCharacterSkill; while this lock is held, GetItem and AddItem take
            // itemDictionaryLocker, so the locks nest in the order character item, then item.
            lock (characterItemDictionaryLocker)
            {
                characterItem.CharacterBase = null;
                characterItem.CharacterBaseReference = null;
                if (characterItem.Item != null)
                {
                    // アイテムを取得する
                    Item item = GetItem(characterItem.Item.Id);
                    if (item != null)
                    {
                        // アイテムが取得できた場合は入れ替える
                        characterItem.Item = item;
                    }
                    else
                    {
                        AddItem(characterItem.Item);
                    }
                }

                // 追加
                if (CharacterItemDictionary.ContainsKey(characterItem.Id))
                {
                    CharacterItemDictionary.Remove(characterItem.Id);
                }

                CharacterItemDictionary.Add(characterItem.Id, characterItem);

                // Resolves the item from LocalSourceId after storing, so the cached entry is
                // updated too; the item stays null if GetItem finds nothing.
                if (characterItem.Item == null && !string.IsNullOrEmpty(characterItem.LocalSourceId))
                {
                    characterItem.Item = GetItem(characterItem.LocalSourceId);
                }
            }
        }

        /// <summary>
        /// キャラクターアイテムを取得します。
        /// </summary>
        /// <param name="id">キャラクターアイテムのID。</param>
        /// <returns>IDがなければnull。</returns>
        public static CharacterItem GetCharacterItem(string id)
        {
            // A null or empty id returns null without touching the scenario or the dictionary.
            lock (characterItemDictionaryLocker)
            {
                if (!string.IsNullOrEmpty(id))
                {
                    // シナリオから取得を試みる
                    if (UserDataManager.ScenarioData != null)
                    {
                        // The id is matched against scenario item Ids; a hit is wrapped in a new
                        // CharacterItem that is not cached, so each call returns a different
                        // wrapper.
                        Item item = UserDataManager.ScenarioData.Items.Where(p => p.Id == id).FirstOrDefault();
                        if (item != null)
                        {
                            return new CharacterItem()
                            {
                                Id = id,
                                Item = item,
                            };
                        }
                    }

                    if (CharacterItemDictionary.ContainsKey(id))
                    {
                        return CharacterItemDictionary[id];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// キャラクターアイテムを取得します。
        /// </summary>
        /// <param name="id">キャラクターアイテムのID。</param>
        /// <returns>IDがなければnull。</returns>
        public static Task<CharacterItem> GetCharacterItemTask(string id)
        {
            // The local check runs synchronously on the caller's thread; only a miss goes to the
            // service, and the service result is not added to the cache by this method.
            CharacterItem characterItem = null;
            characterItem = GetCharacterItem(id);
            if (characterItem == null)
            {
                // A null or empty id also lands here, since GetCharacterItem returns null for it.
                return UserDataManager.QuestNotesClient.GetCharacterItemTaskAsync(id);
            }
            else
            {
                // ダミータスク
                return Task.Factory.StartNew(() =>
                {
                    // The already-found value is returned from a task started on the thread pool,
                    // so callers can await both paths the same way.
                    return characterItem;
                });
            }
        }

        /// <summary>
        /// キャラクタースキルを取得します。
        /// </summary>
        /// <param name="id">キャラクタースキルのID。</param>
        /// <returns>IDがなければnull。</returns>
        public static Task<CharacterSkill> GetCharacterSkillTask(string id)
        {
            // Same pattern as GetCharacterItemTask, using GetCharacterSkill for the local check
            // and the service's skill request on a miss.
            CharacterSkill characterSkill = null;
            characterSkill = GetCharacterSkill(id);
            if (characterSkill == null)
            {
                return UserDataManager.QuestNotesClient.GetCharacterSkillTaskAsync(id);
            }
            else
            {
                // ダミータスク
                return Task.Factory.StartNew(() =>
                {
                    return characterSkill;
                });
            }
        }

        /// <summary>
        /// キャラクターアイテムを非同期に設定する。
        /// </summary>
        /// <param name="id">キャラクターアイテムID。</param>
        /// <param name="data">データ。</param>
        public static void SetCharacterItem(string id, Action<CharacterItem> data)
        {
            // A null or empty id returns without ever calling the callback.
            if (!string.IsNullOrEmpty(id))
            {
                CharacterItem characterItem = null;
                lock (characterItemDictionaryLocker)
                {
                    // Only the character item cache is read here, not the scenario data that
                    // GetCharacterItem consults; the lock is released before the callback runs, so
                    // the callback may call back into this class.
                    if (CharacterItemDictionary.ContainsKey(id))
                    {
                        characterItem = CharacterItemDictionary[id];
                    }
                }

                if (characterItem != null)
                {
                    // On a cache hit the callback runs synchronously on the caller's thread.
                    data(characterItem);
                }
                else
                {
                    Action action = () =>
                    {
                        UserDataManager.QuestNotesClient.GetCharacterItemAsync(id, data);
                    };

                    // On a miss the service request, which receives the callback, is started
                    // through AsyncUtility.InvokeByWorker, so the callback runs later.
                    AsyncUtility.InvokeByWorker(action, false);
                }
            }
        }

        /// <summary>
        /// キャラクターを追加する。
        /// </summary>
        /// <param name="character">キャラクター。</param>
        /// <returns>追加タスク。</returns>
        public static Task<Character> AddCharacterAsyncTask(Character character)
        {
            // The task completes as soon as AddCharacter returns; no TaskCompletionSource is
            // passed, so a base character still being fetched from the service may not be attached
            // yet when the task finishes.
            Task<Character> task = Task.Factory.StartNew(() =>
            {
                AddCharacter(character);

                return character;
            });

            return task;
        }

        /// <summary>
        /// プレイヤーキャラクターを追加します。
        /// </summary>
        /// <param name="playerCharacter">プレイヤーキャラクター。</param>
        public static void AddPlayerCharacter(ServiceReference1.PlayerCharacter playerCharacter)
        {
            // Upsert by Id; unlike the item and skill caches, no back-references are cleared.
            lock (playerCharacterDictionaryLocker)
            {
                if (PlayerCharacterDictionary.ContainsKey(playerCharacter.Id))
                {
                    PlayerCharacterDictionary.Remove(playerCharacter.Id);
                }

                PlayerCharacterDictionary.Add(playerCharacter.Id, playerCharacter);
            }
        }

        /// <summary>
        /// プレイヤーキャラクターを取得します。
        /// </summary>
        /// <param name="id">プレイヤーキャラクターのID。</param>
        /// <returns>IDがなければnull。</returns>
        public static PlayerCharacter GetPlayerCharacter(string id)
        {
            // Only the player character cache is consulted; there is no scenario lookup here.
            lock (playerCharacterDictionaryLocker)
            {
                if (PlayerCharacterDictionary.ContainsKey(id))
                {
                    return PlayerCharacterDictionary[id];
                }
            }

            return null;
        }

        /// <summary>
        /// キャラクターの基礎情報をキャッシュする。
        /// </summary>
        /// <param name="characterBase">キャラクターの基礎情報。</param>
        public static void AddCharacterBase(ServiceReference1.CharacterBase characterBase)
        {
            // ドロップのキャラクターアイテムにシリアライズされるためサービスから取ってくる必要がある
            if (characterBase.Drop != null)
            {
                // Each drop's item is cached through AddCharacterItem and null drops are skipped;
                // when Drop itself is null it is replaced by an empty collection, so later code
                // can enumerate or add to it.
                foreach (Drop drop in characterBase.Drop)
                {
                    if (drop != null)
                    {
                        AddCharacterItem(drop.Item);
                    }
                }
            }
            else
            {
                // リモート使用
                characterBase.Drop = new ObservableCollection<Drop>();
            }

            // Skills are cached the same way, and a null CharacterSkill collection is replaced by
            // an empty one; InitializesServiceCharacter later adds passive skills to this
            // collection.
            if (characterBase.CharacterSkill != null)
            {
                foreach (CharacterSkill characterSkill in characterBase.CharacterSkill)
                {
                    if (characterSkill != null)
                    {
                        AddCharacterSkill(characterSkill);
                    }
                }
            }
            else
            {
                // リモート使用
                characterBase.CharacterSkill = new ObservableCollection<CharacterSkill>();
            }

            // Character items are cached the same way, and a null CharacterItem collection becomes
            // an empty one.
            if (characterBase.CharacterItem != null)
            {
                foreach (CharacterItem characterItem in characterBase.CharacterItem)
                {
                    if (characterItem != null)
                    {
                        AddCharacterItem(characterItem);
                    }
                }
            }
            else
            {
                // リモート使用
                characterBase.CharacterItem = new ObservableCollection<CharacterItem>();
            }

            // The base is stored last, after its nested items and skills, and only this step holds
            // the base lock, so the nested Add calls run without it.
            lock (characterBaseDictionaryLocker)
            {
                if (CharacterBaseDictionary.ContainsKey(characterBase.Id))
                {
                    CharacterBaseDictionary.Remove(characterBase.Id);
                }

                CharacterBaseDictionary.Add(characterBase.Id, characterBase);
            }
        }

        /// <summary>
        /// キャラクターを追加する。
        /// </summary>
        /// <param name="character">追加するキャラクター。</param>
        /// <param name="taskSource">タスク。</param>
        public static void AddCharacter(Character character, TaskCompletionSource<Character> taskSource = null)
        {
            // Flow: cache the nested objects, upsert the character under the character lock, then
            // attach a base from scenario data, the cache or the service, and complete taskSource
            // when that is done.
            Character cachedCharacter;
            string id = character.Id;

            // Runs before the character lock is taken, so the base, player character, items and
            // skills are cached first and their locks are never nested inside the character lock.
            InitializesServiceCharacter(character);

            lock (characterDictionaryLocker)
            {
                // GetCharacter takes the same lock again, which Monitor-based lock allows on the
                // same thread; the hit can be the using character or a party member, not only a
                // cached entry, and only its Location is copied from the incoming data.
                cachedCharacter = GetCharacter(character.Id);
                if (cachedCharacter != null)
                {
                    cachedCharacter.Location = character.Location;
                }

                // Any entry stored under the same Id is replaced.
                if (CharacterDictionary.ContainsKey(id))
                {
                    CharacterDictionary.Remove(id);
                }
                
                // Example: a temporary character stored under Id "t1" with PrivateId "p", then a
                // character with Id "c9" and PrivateId "p" arrives; "t1" is removed and "c9" is
                // added, so one entry remains for that PrivateId.
                if (!string.IsNullOrEmpty(character.PrivateId))
                {
                    // 一時キャラクターの同期処理
                    Character temporaryCharacter = CharacterDictionary.Where(p => !string.IsNullOrEmpty(p.Value.PrivateId) && p.Value.PrivateId == character.PrivateId).Select(p => p.Value).FirstOrDefault();
                    if (temporaryCharacter != null)
                    {
                        CharacterDictionary.Remove(temporaryCharacter.Id);
                    }
                }

                CharacterDictionary.Add(id, character);
            }

            // Attaches the resolved base, fills Side from the base only when the character has
            // none, and refreshes the revision; taskSource is completed even when no base was
            // found, and TrySetResult ignores any later completion.
            Action<CharacterBase> action = c =>
            {
                if (c != null)
                {
                    character.CharacterBase = c;

                    if (character.Side == null)
                    {
                        character.Side = c.Side;
                    }

                    character.RefreshRevision();
                }

                if (taskSource != null)
                {
                    taskSource.TrySetResult(character);
                }
            };

            // ローカルマスターを探す
            if (!string.IsNullOrEmpty(character.LocalSourceId))
            {
                // A LocalSourceId is resolved only against scenario characters; with no match the
                // action gets null and the character keeps the base set by
                // InitializesServiceCharacter.
                CharacterBase characterBase = UserDataManager.ScenarioData.Characters.Where(p => p.Id == character.LocalSourceId).FirstOrDefault();
                action(characterBase);
            }
            else if (!string.IsNullOrEmpty(character.BaseCharacterId))
            {
                // 基礎が設定されてる場合は、キャッシュか検索。
                CharacterBase baseCharacter = new CharacterBase();
                // Only the base cache is read here, not scenario data, unlike GetCharacterBase;
                // the lock is released before the action runs.
                bool isCached;
                lock (characterBaseDictionaryLocker)
                {
                    isCached = CharacterBaseDictionary.TryGetValue(character.BaseCharacterId, out baseCharacter);
                }

                if (isCached)
                {
                    // キャッシュにあれば取得
                    action(baseCharacter);
                }
                else
                {
                    // キャッシュになければサービスから取得
                    Action getCharacter = () =>
                    {
                        // The service receives the same action as its callback, so the base is
                        // attached and taskSource completed only when the response arrives; until
                        // then the cached character holds whatever base
                        // InitializesServiceCharacter gave it.
                        UserDataManager.QuestNotesClient.GetCharacterAsync(character.BaseCharacterId, action);
                    };

                    AsyncUtility.InvokeByWorker(getCharacter, true);
                }
            }
            else
            {
                // With neither id set, the action reuses the base already on the character, which
                // may be the empty placeholder created during initialization.
                action(character.CharacterBase);
            }
        }

        /// <summary>
        /// サービスのキャラクターの初期化を行います。
        /// </summary>
        /// <param name="character">サービスのキャラクター。</param>
        private static void InitializesServiceCharacter(Character character)
        {
            // Characters with IsMini set skip base and player-character setup; only their loading
            // lists below are processed.
            if (!character.IsMini)
            {
                if (character.CharacterBase != null)
                {
                    AddCharacterBase(character.CharacterBase);
                }
                else
                {
                    // The character's own Id is used as the base Id here; when nothing is found,
                    // an empty CharacterBase is assigned so later steps never see a null base on
                    // this path.
                    character.CharacterBase = GetCharacterBase(character.Id);
                    if (character.CharacterBase == null)
                    {
                        character.CharacterBase = new CharacterBase();
                    }
                }

                // A player character is cached only when it carries a non-empty Id; otherwise one
                // is looked up by the character's Id, with an empty PlayerCharacter as the
                // fallback.
                if (character.PlayerCharacter != null && !string.IsNullOrEmpty(character.PlayerCharacter.Id))
                {
                    AddPlayerCharacter(character.PlayerCharacter);
                }
                else
                {
                    // PlayerCharacterはリモート時にはサービスから取得できない。
                    character.PlayerCharacter = GetPlayerCharacter(character.Id);
                    if (character.PlayerCharacter == null)
                    {
                        character.PlayerCharacter = new PlayerCharacter();
                    }
                }
            }

            // Each equipped item is cached through AddCharacterItem, which also swaps in a shared
            // Item instance.
            if (character.EquippedItemsForLoading != null)
            {
                foreach (CharacterItem item in character.EquippedItemsForLoading)
                {
                    AddCharacterItem(item);
                }
            }

            if (character.PassiveSkillsForLoading != null)
            {
                foreach (CharacterSkill item in character.PassiveSkillsForLoading)
                {
                    AddCharacterSkill(item);

                    // サービス上思わぬ場所に所持スキルが入っているので位置を正す
                    if (character.CharacterBase != null)
                    {
                        // A passive skill is added to the base's skill collection only when no
                        // entry with the same Id is already there, so repeated loads do not create
                        // duplicates.
                        CharacterSkill temp = character.CharacterBase.CharacterSkill.Where(p => p.Id == item.Id).FirstOrDefault();
                        if (temp == null)
                        {
                            character.CharacterBase.CharacterSkill.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// エフェクトデータを取得する。
        /// </summary>
        /// <param name="effectableDataId">エフェクトデータのID。</param>
        /// <param name="isItem">アイテムか否か。</param>
        /// <returns>エフェクトデータ。</returns>
        public static IEffectableData GetEffectableData(string effectableDataId, bool isItem)
        {
            // Skill lookup order: character skill, skill cache, then default skill.
            // GetCharacterSkill already covers scenario skills, so for an id "x" found only in the
            // skill cache, GetSkill supplies it and it is wrapped in a CharacterSkill without an
            // Id.
            if (!isItem)
            {
                // キャラクタースキルから取得を試みる
                CharacterSkill characterSkill = GetCharacterSkill(effectableDataId);
                if (characterSkill != null)
                {
                    return characterSkill;
                }

                characterSkill = new CharacterSkill();

                // 一時スキルから取得を試みる
                Skill skill = GetSkill(effectableDataId);
                if (skill != null)
                {
                    characterSkill.Skill = skill;
                    return characterSkill;
                }

                // デフォルトスキルから取得を試みる
                skill = DefaultActionFactory.GetDefaultSkill(effectableDataId);
                if (skill != null)
                {
                    characterSkill.Skill = skill;
                    return characterSkill;
                }
            }
            else
            {
                // キャラクターアイテムから取得を試みる
                CharacterItem characterItem = GetCharacterItem(effectableDataId);
                if (characterItem != null)
                {
                    return characterItem;
                }

                // アイテムから取得を試みる
                Item item = GetItem(effectableDataId);
                if (item != null)
                {
                    return new CharacterItem()
                    {
                        Item = item
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// キャラクターの基礎情報を取得する。
        /// </summary>
        /// <param name="id">キャラクターの基礎情報のID。</param>
        /// <returns>IDがなければnull。</returns>
        public static CharacterBase GetCharacterBase(string id)
        {
            // A null or empty id returns null; otherwise scenario characters are checked before
            // the cache, so a scenario base hides a cached one with the same Id.
            lock (characterBaseDictionaryLocker)
            {
                if (!string.IsNullOrEmpty(id))
                {
                    if (UserDataManager.ScenarioData != null)
                    {
                        // シナリオから取得を試みる
                        CharacterBase characterBase = UserDataManager.ScenarioData.Characters.Where(p => p.Id == id).FirstOrDefault();
                        if (characterBase != null)
                        {
                            return characterBase;
                        }
                    }

                    // キャラクターの基礎リストから取得を試みる
                    if (CharacterBaseDictionary.ContainsKey(id))
                    {
                        return CharacterBaseDictionary[id];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// キャラクターを取得する。
        /// </summary>
        /// <param name="id">IDで検索する場合は指定。</param>
        /// <returns>キャラクターの取得タスク</returns>
        public static Task<Character> GetCharacterTask(string id)
        {
            // Same pattern as GetCharacterItemTask: a local hit is wrapped in a thread-pool task,
            // a miss goes to the service, and the result is not cached here.
            Character character = null;
            character = GetCharacter(id);
            if (character == null)
            {
                return UserDataManager.QuestNotesClient.GetCharacterTaskAsync(id);
            }
            else
            {
                // ダミータスク
                return Task.Factory.StartNew(() =>
                {
                    return character;
                });
            }
        }

        /// <summary>
        /// キャラクターを取得する。
        /// </summary>
        /// <param name="id">IDで検索する場合は指定。</param>
        /// <returns>キャラクター。</returns>
        public static Character GetCharacter(string id)
        {
            // Lookup order: the "@board" id, the using character, its party members, the cache by
            // Id, then the cache by PrivateId.
            lock (characterDictionaryLocker)
            {
                if (!string.IsNullOrEmpty(id))
                {
                    // "@board" yields a new empty Character on every call; it is never cached.
                    if (id == "@board")
                    {
                        // ダミーの空キャラクター
                        return new Character();
                    }

                    // 使用中のキャラクターから検索
                    if (UserDataManager.UsingCharacter != null)
                    {
                        // 自分自身なら当然キャッシュには存在しない
                        if (id == UserDataManager.UsingCharacter.Id)
                        {
                            // The using character is returned directly, since it is kept by
                            // UserDataManager rather than in this cache.
                            return UserDataManager.UsingCharacter;
                        }

                        // パーティーの仲間から検索
                        if (UserDataManager.UsingCharacter.Party != null)
                        {
                            // Party members are checked before the cache, so a party member hides
                            // a cached character with the same Id.
                            Character character = UserDataManager.UsingCharacter.Party.Character.Where(p => p.Id == id).FirstOrDefault();
                            if (character != null)
                            {
                                return character;
                            }
                        }
                    }

                    // キャッシュから検索
                    if (CharacterDictionary.ContainsKey(id))
                    {
                        return CharacterDictionary[id];
                    }

                    // Linear scan over all cached characters: a caller still holding a temporary
                    // character's PrivateId, such as "p" in the AddCharacter example, finds the
                    // character that replaced it under "c9".
                    Character temporaryCharacter = CharacterDictionary.Where(p => !string.IsNullOrEmpty(p.Value.PrivateId) && p.Value.PrivateId == id).Select(p => p.Value).FirstOrDefault();
                    if (temporaryCharacter != null)
                    {
                        return temporaryCharacter;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// キャッシュをクリアする。
        /// </summary>
        public static void Clear()
        {
            // Empties all seven caches; scenario data and the using character are untouched, so
            // the Get methods can still return objects from those sources.
            CharacterBaseDictionary.Clear();
            PlayerCharacterDictionary.Clear();
            CharacterDictionary.Clear();
            CharacterItemDictionary.Clear();
            CharacterSkillDictionary.Clear();
            ItemDictionary.Clear();
            SkillDictionary.Clear();
        }

        /// <summary>
        /// Stores any service result by its runtime type; null and unrecognized types are ignored,
        /// and each type check is independent of the others.
        /// </summary>
        internal static void Add(object result)
        {
            if (result != null)
            {
                if (result is Character)
                {
                    AddCharacter(result as Character);
                }

                if (result is CharacterBase)
                {
                    AddCharacterBase(result as CharacterBase);
                }

                if (result is CharacterItem)
                {
                    AddCharacterItem(result as CharacterItem);
                }

                if (result is CharacterSkill)
                {
                    AddCharacterSkill(result as CharacterSkill);
                }

                if (result is Skill)
                {
                    AddSkill(result as Skill);
                }

                if (result is Item)
                {
                    AddItem(result as Item);
                }

                // Replaces the current CharacterScenario for the same Scenario Id in
                // UserDataManager's list; the new one is appended at the end.
                if (result is CharacterScenario)
                {
                    CharacterScenario characterScenario = result as CharacterScenario;
                    CharacterScenario current = UserDataManager.GetCharacterScenario(characterScenario.Scenario.Id);
                    if (current != null)
                    {
                        UserDataManager.CharacterScenarioList.Remove(current);
                    }

                    UserDataManager.CharacterScenarioList.Add(characterScenario);
                }
            }
        }
    }
}
